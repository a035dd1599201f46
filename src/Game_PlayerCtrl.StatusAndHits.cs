/*
 * Sets up a fighter's per-round state and applies incoming hits, throws and escapes to it.
 * ResetStatus caches scene components once and loads the character's sprites, animation table and
 * hair table from Resources. It then places the fighter at a start position chosen by id and
 * fighter count, clears every action timer and spawns start effects. Other fighters change this
 * one through the Hit* methods, which clear overlapping action state, change the shared life and
 * skill gauges in Game_PlayerBorn, and set timers and carried velocity. ResetCol restores the hit
 * flags and the per-character hit range table, and several methods call it.
 */
using System;
using UnityEngine;

public partial class Game_PlayerCtrl : MonoBehaviour
{
	/// <summary>
	/// Call SetID first: every table lookup here, and ResetCol, indexes Game_PlayerBorn arrays by
	/// plid. The argument o is read only on the first call, while the cached transform is still
	/// null.
	/// </summary>
	public void ResetStatus(GameObject o)
	{
		// The component lookups run only once; later calls reuse the cached part transforms and
		// scene objects.
		if (this.plTR == null)
		{
			this.plTR = o.transform;
			for (int i = 0; i != 32; i++)
			{
				// Expects 32 children named Parts_0 to Parts_31, one for each slot of plcTR and
				// plcSR. If a child is missing, Find returns null and the .transform access
				// throws.
				this.plcTR[i] = this.plTR.transform.Find("Parts_" + i).transform;
				this.plcSR[i] = this.plcTR[i].GetComponent<SpriteRenderer>();
			}
			this.plpOB = GameObject.Find("BGParent_Main").GetComponent<Game_PlayerBorn>();
			this.eapOB = GameObject.Find("BGParent_Main").GetComponent<Game_EffectABorn>();
			this.ebpOB = GameObject.Find("BGParent_Main").GetComponent<Game_EffectBBorn>();
			this.bgFJ = GameObject.Find("BGParent_Main").GetComponent<Game_FinishJudge>();
			this.soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
		}
		// Each slot of Chr[2,8,64] is filled by the sprite named pl_<chara>_<i>_<j>_<k>.
		// Array.Find leaves a slot null when no sprite has that name.
		Sprite[] sprites = Resources.LoadAll<Sprite>("Images/gplayer/pl_" + Game_PlayerBorn.plchara[this.plid]);
		for (int i = 0; i != 2; i++)
		{
			for (int j = 0; j != 8; j++)
			{
				for (int k = 0; k != 64; k++)
				{
					try
					{
						this.Chr[i, j, k] = Array.Find<Sprite>(sprites, (Sprite sprite) => sprite.name.Equals("pl_" + Game_PlayerBorn.plchara[this.plid] + "_" + i + "_" + j + "_" + k));
					}
					catch (Exception)
					{
						break;
					}
				}
			}
		}
		CSVReader csvreader = new CSVReader();
		// Integer division by 11 gives 1 for ids 11 to 21, so those ids use the animation folder
		// of id minus 11. For example, 15 reads Animes/pl_4/pl_4, while its sprites above still
		// use 15.
		if (Game_PlayerBorn.plchara[this.plid] / 11 == 1)
		{
			csvreader.CSVRead("Animes/pl_" + (Game_PlayerBorn.plchara[this.plid] - 11) + "/pl_" + (Game_PlayerBorn.plchara[this.plid] - 11));
		}
		else
		{
			csvreader.CSVRead("Animes/pl_" + Game_PlayerBorn.plchara[this.plid] + "/pl_" + Game_PlayerBorn.plchara[this.plid]);
		}
		// CSV entries are grouped 16 to a row, and a count not divisible by 16 drops the leftover
		// entries. Each entry supplies eight integer columns, and a non-integer cell makes
		// int.Parse throw out of ResetStatus. The tables have 45 rows and one is kept for the end
		// marker, so at most 44 rows fit.
		for (int row = 0; row != csvreader.csvDatas.Count / 16; row++)
		{
			for (int col = 0; col != 16; col++)
			{
				this.chrlist_na[row, col] = int.Parse(csvreader.csvDatas[row * 16 + col][0]);
				this.chrlist_nb[row, col] = int.Parse(csvreader.csvDatas[row * 16 + col][1]);
				this.chrlist_rx[row, col] = int.Parse(csvreader.csvDatas[row * 16 + col][2]);
				this.chrlist_ry[row, col] = int.Parse(csvreader.csvDatas[row * 16 + col][3]);
				this.chrlist_rz[row, col] = int.Parse(csvreader.csvDatas[row * 16 + col][4]);
				this.chrlist_px[row, col] = int.Parse(csvreader.csvDatas[row * 16 + col][5]);
				this.chrlist_py[row, col] = int.Parse(csvreader.csvDatas[row * 16 + col][6]);
				this.chrlist_pz[row, col] = int.Parse(csvreader.csvDatas[row * 16 + col][7]);
			}
		}
		// Adds an end-marker row after the last loaded row, with na = -1 and zeros in every other
		// table. If the file has fewer than 16 entries, this marker is row 0.
		int lastRow = csvreader.csvDatas.Count / 16;
		for (int col = 0; col != 16; col++)
		{
			this.chrlist_na[lastRow, col] = -1;
			this.chrlist_nb[lastRow, col] = 0;
			this.chrlist_rx[lastRow, col] = 0;
			this.chrlist_ry[lastRow, col] = 0;
			this.chrlist_rz[lastRow, col] = 0;
			this.chrlist_px[lastRow, col] = 0;
			this.chrlist_py[lastRow, col] = 0;
			this.chrlist_pz[lastRow, col] = 0;
		}
		// Any failure while loading or parsing the hair table is swallowed. Rows parsed before the
		// failure stay, and later slots keep what earlier calls wrote, because the hair arrays are
		// not cleared here.
		try
		{
			if (Game_PlayerBorn.plchara[this.plid] / 11 == 1)
			{
				csvreader.CSVRead("Animes/pl_" + (Game_PlayerBorn.plchara[this.plid] - 11) + "/ph_" + (Game_PlayerBorn.plchara[this.plid] - 11));
			}
			else
			{
				csvreader.CSVRead("Animes/pl_" + Game_PlayerBorn.plchara[this.plid] + "/ph_" + Game_PlayerBorn.plchara[this.plid]);
			}
			for (int row = 0; row != csvreader.csvDatas.Count; row++)
			{
				this.hairlist_na[row] = int.Parse(csvreader.csvDatas[row][0]);
				this.hairlist_nb[row] = int.Parse(csvreader.csvDatas[row][1]);
				this.hairlist_rx[row] = int.Parse(csvreader.csvDatas[row][2]);
				this.hairlist_ry[row] = int.Parse(csvreader.csvDatas[row][3]);
				this.hairlist_rz[row] = int.Parse(csvreader.csvDatas[row][4]);
				this.hairlist_px[row] = int.Parse(csvreader.csvDatas[row][5]);
				this.hairlist_py[row] = int.Parse(csvreader.csvDatas[row][6]);
				this.hairlist_pz[row] = int.Parse(csvreader.csvDatas[row][7]);
				this.hairlist_dock[row] = int.Parse(csvreader.csvDatas[row][8]);
			}
		}
		catch (Exception)
		{
		}
		// With more than two fighters, the four ids start at the corners (x ±100, z ±72): ids 0
		// and 1 face +1, ids 2 and 3 face -1. With two fighters they start at x -100 and 100 on z
		// 0, facing each other. An id outside these cases keeps its previous position and facing.
		if (Game_FinishJudge.plcpc > 2)
		{
			switch (this.plid)
			{
			case 0:
				this.plhoko = 1;
				this.plx = -100f;
				this.plz = -72f;
				break;
			case 1:
				this.plhoko = 1;
				this.plx = -100f;
				this.plz = 72f;
				break;
			case 2:
				this.plhoko = -1;
				this.plx = 100f;
				this.plz = -72f;
				break;
			case 3:
				this.plhoko = -1;
				this.plx = 100f;
				this.plz = 72f;
				break;
			}
		}
		else
		{
			switch (this.plid)
			{
			case 0:
				this.plhoko = 1;
				this.plx = -100f;
				this.plz = 0f;
				break;
			case 1:
				this.plhoko = -1;
				this.plx = 100f;
				this.plz = 0f;
				break;
			}
		}
		this.pldash = false;
		this.pldasht = 0;
		this.pldashstt = 0;
		this.plbstep = false;
		this.plbstepg = false;
		this.plbstepstt = 0;
		this.pljump = false;
		this.pljumpstt = 0;
		// The air move count starts at the character's limit, and HitJumpAway spends one per air
		// jump.
		this.plairmc = Game_PlayerBorn.pfamlimit[this.plid];
		this.plairdt = 0;
		this.plattackn = 0;
		this.plattackfg = false;
		this.plattackt = 0;
		this.plattackid = -1;
		this.plguard = false;
		this.plguardstt = 0;
		this.plsrec = false;
		this.plsrect = 0;
		this.plshotc = 0;
		this.pldamagen = 0;
		this.pldamagel = false;
		this.plreversalt = 0;
		// New arrays are created here, so invincibility entries and input counters from the last
		// round do not carry over.
		this.plmutekia = new int[4, 32];
		this.plhitstopt = 0;
		this.plguardb = 0;
		this.plmoves = 0;
		this.plskillb = 0;
		this.pldie = false;
		this.plwin = false;
		this.ply = 0f;
		this.plvx = 0f;
		this.plvy = 0f;
		this.plvz = 0f;
		this.plcvx = 0f;
		this.plcvy = 0f;
		this.plcvz = 0f;
		this.btn_hojoc = new int[7];
		this.cmd_hojoc = new int[21];
		this.cmd_skill_list = new int[]
		{
			-1,
			-1,
			-1
		};
		this.cmd_skill_last = -1;
		this.cmd_skill_time = 0;
		this.cmd_skill_ac = 0;
		this.cmd_dash_lc = 0;
		this.cmd_dash_rc = 0;
		// Random.Range with ints excludes its upper bound. In team mode, plid / 2 * 2 is the first
		// id of the fighter's team (0 or 2), and an offset of 2 to plcpc - 1 skips both team
		// slots. With four fighters, id 3 gets (2 + 2 or 3) % 4, which is 0 or 1. Otherwise an
		// offset of 1 to plcpc - 1 picks any other fighter: with two fighters, id 1 gets (1 + 1) %
		// 2 = 0.
		if (Game_FinishJudge.teamf)
		{
			this.cptarget = (this.plid / 2 * 2 + UnityEngine.Random.Range(2, Game_FinishJudge.plcpc)) % Game_FinishJudge.plcpc;
		}
		else
		{
			this.cptarget = (this.plid + UnityEngine.Random.Range(1, Game_FinishJudge.plcpc)) % Game_FinishJudge.plcpc;
		}
		this.cpwalk = 0;
		this.cpwalkpx = 0f;
		this.cpwalkpz = 0f;
		this.cpwalkt = 0;
		this.cpjumpv = 0;
		// ResetCol reads plchara[plid], so the hit range table matches the character just loaded.
		this.ResetCol();
		this.throwok = new bool[2, 4];
		this.anic = 1;
		this.anit = new int[]
		{
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1
		};
		// A CPU-controlled character 45 gets two copies of effect 7, one facing 1 and one facing
		// -1.
		if (Game_PlayerBorn.plctrl[this.plid] == (int)CTRL.CPU && Game_PlayerBorn.plchara[this.plid] == 45)
		{
			this.eapOB.EffectABorn(new int[]
			{
				Game_PlayerBorn.plchara[this.plid],
				7,
				-1
			}, this.plx, this.ply, this.plz, 1, this.plid, -1, 1, new float[5]);
			this.eapOB.EffectABorn(new int[]
			{
				Game_PlayerBorn.plchara[this.plid],
				7,
				-1
			}, this.plx, this.ply, this.plz, -1, this.plid, -1, 1, new float[5]);
		}
		// Every fighter gets both of these start effects at its start x and z; the second is
		// placed at y 1024.
		this.ebpOB.EffectBBorn(new int[]
		{
			-1,
			3,
			0
		}, this.plx, 0f, this.plz, 1, this.plid, -1, 0, new float[5]);
		this.eapOB.EffectABorn(new int[]
		{
			-1,
			0,
			0
		}, this.plx, 1024f, this.plz, 1, this.plid, -1, 0, new float[5]);
		// Each axis is doubled and rounded, then scaled to the scene. x and y use a factor of
		// 0.005, and z is added to the screen height so depth shows as height. Rounded z is packed
		// into a small local z offset. Example: plx -100, ply 0, plz 72 gives (-1.0, 0.36,
		// 0.00721).
		this.plTR.localPosition = new Vector3(Mathf.Round(this.plx * 2f) * 0.005f, Mathf.Round(this.ply * 2f + this.plz) * 0.005f, Mathf.Round(this.plz * 2f) * 5E-05f + 1E-05f);
		this.Anime();
	}

	/// <summary>
	/// Drops any action in progress: dash, back step, air dash, attack, guard, skill recovery and
	/// damage. It leaves pljump, position, velocity, plreversalt and the gauges alone, then
	/// restores the hit flags through ResetCol. HitDamage and HitMutekiSkillAway call it before
	/// starting a new attack.
	/// </summary>
	public void CancelSkill()
	{
		this.pldash = false;
		this.pldasht = 0;
		this.pldashstt = 0;
		this.plbstep = false;
		this.plbstepg = false;
		this.plbstepstt = 0;
		this.pljumpstt = 0;
		this.plairdt = 0;
		this.plattackn = 0;
		this.plattackfg = false;
		this.plattackt = 0;
		this.plguard = false;
		this.plguardstt = 0;
		this.plsrec = false;
		this.pldamagen = 0;
		this.pldamagel = false;
		this.ResetCol();
	}

	/// <summary>
	/// Only a dash in progress gets a stand time. An air dash (plairdt &gt; 0) ends with stand time
	/// 0 and clears the air dash; a ground dash gets 8 with offset and 5 without. Dash state and
	/// the carried x velocity are cleared in every case, so a fighter that is not dashing only
	/// loses plcvx.
	/// </summary>
	public void HitDashStop(bool offset)
	{
		if (this.pldash)
		{
			if (this.plairdt > 0)
			{
				this.pldashstt = 0;
				this.plairdt = 0;
			}
			else if (offset)
			{
				this.pldashstt = 8;
			}
			else
			{
				this.pldashstt = 5;
			}
		}
		this.pldash = false;
		this.pldasht = 0;
		this.plcvx = 0f;
	}

	/// <summary>
	/// Stores 60 for this enemy and attack id. Attack ids wrap through 0 to 31 with % 32, matching
	/// the 32 columns; enemyid must be 0 to 3.
	/// </summary>
	public void HitMutekiAttack(int enemyid, int attackid)
	{
		this.plmutekia[enemyid, attackid] = 60;
	}

	/// <summary>
	/// Returns 1 when the hit deals no damage (hit flag 0 is 2, or the fighter is guarding) and 0
	/// when damage is applied. In every branch the fighter turns to face opposite to hoko. Damage
	/// codes 1 to 9 choose the stun and push; any other code sets neither.
	/// </summary>
	public int HitDamage(int enemyid, int hoko, bool trace, int power, int damage, bool guardblock, bool moveslow, bool skillblock, bool skillf, int sound)
	{
		int result;
		// A hit flag of 2 absorbs the hit with no life loss; ResetCol sets both flags back to 1.
		if (this.hitf[0] == 2)
		{
			this.plhoko = -hoko;
			this.soundM.sePlay(Game_PlayerBorn.pfsound[this.plid, 1], 0.075f * Title_ButtonCtrl.sevol);
			// Characters 9 and 20 in attack 15 switch to attack 28 if it exists. If attack 28 has
			// zero length, they keep attack 15.
			if ((Game_PlayerBorn.plchara[this.plid] == 9 || Game_PlayerBorn.plchara[this.plid] == 20) && this.plattackn == 15)
			{
				if (Game_PlayerBorn.pfatlength[this.plid, 28] > 0)
				{
					this.CancelSkill();
					this.plattackn = 28;
					this.plattackt = Game_PlayerBorn.pfatlength[this.plid, this.plattackn];
					this.plattackfg = Game_PlayerBorn.pfatfallguard[this.plid, this.plattackn];
					// Takes the next attack id, wrapping 31 to 0; a starting value of -1 becomes
					// 0.
					this.plattackid = (this.plattackid + 1) % 32;
				}
			}
			else
			{
				this.pldash = false;
				this.pldasht = 0;
				this.pldashstt = 0;
				this.plbstep = false;
				this.plbstepg = false;
				this.plbstepstt = 0;
				this.pljumpstt = 0;
				this.plairdt = 0;
				this.plattackn = 0;
				this.plattackfg = false;
				this.plattackt = 0;
				this.plguardstt = 0;
				this.plsrec = false;
				this.plreversalt = 0;
				this.ResetCol();
			}
			result = 1;
		}
		else
		{
			this.plhoko = -hoko;
			this.pldash = false;
			this.pldasht = 0;
			this.pldashstt = 0;
			this.plbstep = false;
			this.plbstepg = false;
			this.plbstepstt = 0;
			this.pljumpstt = 0;
			this.plairdt = 0;
			this.plattackn = 0;
			this.plattackfg = false;
			this.plattackt = 0;
			this.plguardstt = 0;
			this.plsrec = false;
			this.plreversalt = 0;
			this.ResetCol();
			if (this.plguard)
			{
				this.soundM.sePlay(Game_PlayerBorn.pfsound[this.plid, 1], 0.075f * Title_ButtonCtrl.sevol);
				// Guarding a skill hit costs 2 life, but never takes life below 2 (nor raises a life
				// already below it), so chip damage cannot kill. Mode 5 changes no life at all.
				if (skillf && Game_FinishJudge.gamem != 5)
				{
					Game_PlayerBorn.pllife[this.plid] = Mathf.Max(Game_PlayerBorn.pllife[this.plid] - 2, Mathf.Min(Game_PlayerBorn.pllife[this.plid], 2));
					this.bgFJ.DrawGuage(this.plid);
				}
				// Guarding still fills the skill gauge by half the power, using integer division
				// (power 5 adds 2), capped at pfskillm. Gauge index plid + 4 is then redrawn.
				Game_PlayerBorn.plskill[this.plid] = Mathf.Min(Game_PlayerBorn.plskill[this.plid] + power / 2, Game_PlayerBorn.pfskillm[this.plid]);
				this.bgFJ.DrawGuage(this.plid + 4);
				// Guard stun by damage code: 1 gives 20; 2 to 5 give 12, 17, 22 and 27; 6 to 8
				// give 22; 9 gives 27. plrknockbt stores that count signed by facing. Any other
				// code leaves plguardstt at 0.
				switch (damage)
				{
				case 1:
					this.plguardstt = 20;
					this.plrknockbt = this.plguardstt * this.plhoko;
					// With trace set, a defender outside the band scrx ± 176 gives the attacker a
					// reverse knockback of the same length. The value is negative when the
					// defender is past the left edge.
					if (trace)
					{
						if (this.plx < Game_FieldScrl.scrx - 176f)
						{
							this.plpOB.plList[enemyid].SetReverseKnockBackTime(-20);
						}
						if (this.plx > Game_FieldScrl.scrx + 176f)
						{
							this.plpOB.plList[enemyid].SetReverseKnockBackTime(20);
						}
					}
					break;
				case 2:
				case 3:
				case 4:
				case 5:
					this.plguardstt = (damage - 2) * 5 + 12;
					this.plrknockbt = this.plguardstt * this.plhoko;
					if (trace)
					{
						if (this.plx < Game_FieldScrl.scrx - 176f)
						{
							this.plpOB.plList[enemyid].SetReverseKnockBackTime(-((damage - 2) * 5 + 12));
						}
						if (this.plx > Game_FieldScrl.scrx + 176f)
						{
							this.plpOB.plList[enemyid].SetReverseKnockBackTime((damage - 2) * 5 + 12);
						}
					}
					break;
				case 6:
				case 7:
				case 8:
					this.plguardstt = 22;
					this.plrknockbt = this.plguardstt * this.plhoko;
					if (trace)
					{
						if (this.plx < Game_FieldScrl.scrx - 176f)
						{
							this.plpOB.plList[enemyid].SetReverseKnockBackTime(-22);
						}
						if (this.plx > Game_FieldScrl.scrx + 176f)
						{
							this.plpOB.plList[enemyid].SetReverseKnockBackTime(22);
						}
					}
					break;
				case 9:
					this.plguardstt = 27;
					this.plrknockbt = this.plguardstt * this.plhoko;
					if (trace)
					{
						if (this.plx < Game_FieldScrl.scrx - 176f)
						{
							this.plpOB.plList[enemyid].SetReverseKnockBackTime(-27);
						}
						if (this.plx > Game_FieldScrl.scrx + 176f)
						{
							this.plpOB.plList[enemyid].SetReverseKnockBackTime(27);
						}
					}
					break;
				}
				result = 1;
			}
			else
			{
				this.soundM.sePlay(sound, 0.075f * Title_ButtonCtrl.sevol);
				// Mode 5 skips life loss; in other modes life drops by power and stops at 0.
				if (Game_FinishJudge.gamem != 5)
				{
					Game_PlayerBorn.pllife[this.plid] = Mathf.Max(Game_PlayerBorn.pllife[this.plid] - power, 0);
					this.bgFJ.DrawGuage(this.plid);
				}
				// Guard block, move slow and skill block are granted, each for 360, only when none
				// of the three is still running. A hit during any active one grants none.
				if (this.plguardb <= 0 && this.plmoves <= 0 && this.plskillb <= 0)
				{
					if (guardblock)
					{
						this.plguardb = 360;
					}
					if (moveslow)
					{
						this.plmoves = 360;
					}
					if (skillblock)
					{
						this.plskillb = 360;
					}
				}
				// The combo count is kept per attacker and defender pair and capped at 10. From
				// the second hit on, a combo effect is spawned with index count - 2, which runs
				// from 0 to 8.
				Game_PlayerBorn.plhitcombo[enemyid, this.plid] = Mathf.Min(Game_PlayerBorn.plhitcombo[enemyid, this.plid] + 1, 10);
				if (Game_PlayerBorn.plhitcombo[enemyid, this.plid] >= 2)
				{
					this.ebpOB.EffectBBorn(new int[]
					{
						-1,
						2,
						Game_PlayerBorn.plhitcombo[enemyid, this.plid] - 2
					}, this.plx, this.ply + 24f, this.plz, 1, this.plid, -1, 0, new float[5]);
				}
				// At 0 life the fighter dies, and the damage code's stun and push are not applied.
				if (Game_PlayerBorn.pllife[this.plid] <= 0)
				{
					this.HitDie();
				}
				else
				{
					this.pldamagen = damage;
					switch (this.pldamagen)
					{
					// Code 1 gives a stun of 30 and stops all carried velocity.
					case 1:
						this.pldamagel = false;
						this.pldamaget = 30;
						this.plcvx = 0f;
						this.plcvy = 0f;
						this.plcvz = 0f;
						break;
					case 2:
					case 3:
					case 4:
					case 5:
						this.pldamagel = false;
						if (!this.pljump)
						{
							// Ground stun is (n - 2) * 5 + 12. The push is (stun / 5, integer
							// division) * 1.75 + 0.75, directed against the facing. For n = 3:
							// stun 17, 17 / 5 = 3, push -6 * plhoko.
							this.pldamaget = (this.pldamagen - 2) * 5 + 12;
							this.plcvx = -((this.pldamaget / 5) * 1.75f + 0.75f) * this.plhoko;
							this.plcvy = 0f;
							this.plcvz = 0f;
						}
						else
						{
							// In the air the stun is 10 longer and upward lift is added. For n =
							// 3: stun 27, push -(5 * 1.75 + 0.75) = -9.5 * plhoko, lift (1 + 3) *
							// 0.75 = 3.
							this.pldamaget = (this.pldamagen - 2) * 5 + 22;
							this.plcvx = -((this.pldamaget / 5) * 1.75f + 0.75f) * this.plhoko;
							this.plcvy = ((this.pldamagen - 2) * 1f + 3f) * 0.75f;
							this.plcvz = 0f;
						}
						// The attacker's reverse knockback uses the ground stun length even when
						// the victim is airborne.
						if (trace)
						{
							if (this.plx < Game_FieldScrl.scrx - 176f)
							{
								this.plpOB.plList[enemyid].SetReverseKnockBackTime(-((this.pldamagen - 2) * 5 + 12));
							}
							if (this.plx > Game_FieldScrl.scrx + 176f)
							{
								this.plpOB.plList[enemyid].SetReverseKnockBackTime((this.pldamagen - 2) * 5 + 12);
							}
						}
						break;
					// Codes 6 to 9 set pldamagel and pljump. Code 6 pushes far and lifts, code 7
					// lifts high with little push, and code 8 lifts straight up.
					case 6:
						this.pljump = true;
						this.pldamagel = true;
						this.pldamaget = 1;
						this.plcvx = -8f * this.plhoko;
						this.plcvy = 6f;
						this.plcvz = 0f;
						if (trace)
						{
							if (this.plx < Game_FieldScrl.scrx - 176f)
							{
								this.plpOB.plList[enemyid].SetReverseKnockBackTime(-22);
							}
							if (this.plx > Game_FieldScrl.scrx + 176f)
							{
								this.plpOB.plList[enemyid].SetReverseKnockBackTime(22);
							}
						}
						break;
					case 7:
						this.pljump = true;
						this.pldamagel = true;
						this.pldamaget = 1;
						this.plcvx = -1.25f * this.plhoko;
						this.plcvy = 12f;
						this.plcvz = 0f;
						if (trace)
						{
							if (this.plx < Game_FieldScrl.scrx - 176f)
							{
								this.plpOB.plList[enemyid].SetReverseKnockBackTime(-22);
							}
							if (this.plx > Game_FieldScrl.scrx + 176f)
							{
								this.plpOB.plList[enemyid].SetReverseKnockBackTime(22);
							}
						}
						break;
					case 8:
						this.pljump = true;
						this.pldamagel = true;
						this.pldamaget = 1;
						this.plcvx = 0f;
						this.plcvy = 15f;
						this.plcvz = 0f;
						if (trace)
						{
							if (this.plx < Game_FieldScrl.scrx - 176f)
							{
								this.plpOB.plList[enemyid].SetReverseKnockBackTime(-22);
							}
							if (this.plx > Game_FieldScrl.scrx + 176f)
							{
								this.plpOB.plList[enemyid].SetReverseKnockBackTime(22);
							}
						}
						break;
					case 9:
						this.pljump = true;
						this.pldamagel = true;
						this.pldamaget = 2;
						this.plcvx = -12.5f * this.plhoko;
						this.plcvy = 0f;
						this.plcvz = 0f;
						// Code 9 pushes flat with no lift, and raises y by 1.
						this.ply += 1f;
						if (trace)
						{
							if (this.plx < Game_FieldScrl.scrx - 176f)
							{
								this.plpOB.plList[enemyid].SetReverseKnockBackTime(-27);
							}
							if (this.plx > Game_FieldScrl.scrx + 176f)
							{
								this.plpOB.plList[enemyid].SetReverseKnockBackTime(27);
							}
						}
						break;
					}
				}
				result = 0;
			}
		}
		return result;
	}

	/// <summary>
	/// Places the fighter 24 units ahead of the thrower along the thrower's facing, at the
	/// thrower's y and z, facing back toward it. It also sets damage code 2, damage time 1 and hit
	/// stop 24, and clears all action state. Example: a thrower at x 50 facing -1 puts this fighter
	/// at x 26 facing 1.
	/// </summary>
	public void HitThrow(int enemyid)
	{
		this.plhoko = -this.plpOB.plList[enemyid].GetHoko();
		this.pldash = false;
		this.pldasht = 0;
		this.pldashstt = 0;
		this.plbstep = false;
		this.plbstepg = false;
		this.plbstepstt = 0;
		this.pljumpstt = 0;
		this.plairdt = 0;
		this.plattackn = 0;
		this.plattackfg = false;
		this.plattackt = 0;
		this.plguard = false;
		this.plguardstt = 0;
		this.plsrec = false;
		this.pldamagen = 2;
		this.pldamagel = false;
		this.pldamaget = 1;
		this.plreversalt = 0;
		this.plhitstopt = 24;
		this.plx = this.plpOB.plList[enemyid].GetPos().x + 24f * this.plpOB.plList[enemyid].GetHoko();
		this.ply = this.plpOB.plList[enemyid].GetPos().y;
		this.plz = this.plpOB.plList[enemyid].GetPos().z;
		this.plcvx = 0f;
		this.plcvy = 0f;
		this.plcvz = 0f;
		this.ResetCol();
	}

	/// <summary>
	/// On the ground the jump starts with stand time 4 and no air move is spent. In the air one air
	/// move is spent and stand time is 1. Both cases drop guard and set reversal time 6.
	/// </summary>
	public void HitJumpAway()
	{
		if (!this.pljump)
		{
			this.soundM.sePlay(Game_PlayerBorn.pfsound[this.plid, 0], 0.075f * Title_ButtonCtrl.sevol);
			this.plguard = false;
			this.pljumpstt = 4;
			this.plreversalt = 6;
			this.cpjumpv = 0;
		}
		else
		{
			this.soundM.sePlay(Game_PlayerBorn.pfsound[this.plid, 0], 0.075f * Title_ButtonCtrl.sevol);
			this.plguard = false;
			this.plairmc--;
			this.pljumpstt = 1;
			this.plreversalt = 6;
			this.cpjumpv = 0;
		}
	}

	/// <summary>
	/// Starts attack 15 only if the character has it (length &gt; 0) and the skill gauge covers its
	/// cost; the gauge is not reduced here. Otherwise nothing changes.
	/// </summary>
	public void HitMutekiSkillAway()
	{
		int attackNum = 15;
		if (Game_PlayerBorn.pfatlength[this.plid, attackNum] > 0 && Game_PlayerBorn.pfatcost[this.plid, attackNum] <= Game_PlayerBorn.plskill[this.plid])
		{
			this.CancelSkill();
			this.plattackn = attackNum;
			this.plattackt = Game_PlayerBorn.pfatlength[this.plid, this.plattackn];
			this.plattackfg = Game_PlayerBorn.pfatfallguard[this.plid, this.plattackn];
			this.plattackid = (this.plattackid + 1) % 32;
			this.plreversalt = 2;
		}
	}

	/// <summary>
	/// Plays sound 29, clears hit stop and horizontal carried velocity, and sends the fighter
	/// upward at 5.625.
	/// </summary>
	public void HitDie()
	{
		this.soundM.sePlay(29, 0.075f * Title_ButtonCtrl.sevol);
		this.pldie = true;
		this.plhitstopt = 0;
		this.plcvx = 0f;
		this.plcvy = 5.625f;
		this.plcvz = 0f;
	}

	public void HitWin()
	{
		this.plwin = true;
	}

	/// <summary>
	/// Sets both hit flags to 1 and picks a 2 by 6 hit range table by character id. Every id from 0
	/// to 54 has a table. Any other id returns early and keeps the previous table, which is all
	/// zeros on a new instance.
	/// </summary>
	public void ResetCol()
	{
		this.hitf = new int[]
		{
			1,
			1
		};
		switch (Game_PlayerBorn.plchara[this.plid])
		{
		default:
			return;
		case 1:
		case 2:
		case 4:
		case 10:
		case 12:
		case 13:
		case 15:
		case 21:
		case 22:
		case 25:
		case 27:
		case 30:
		case 39:
		case 40:
		case 47:
		case 48:
		case 49:
		case 54:
			this.hitr = new float[,]
			{
				{
					0f,
					19.5f,
					0f,
					12f,
					33f,
					12f
				},
				{
					0f,
					8f,
					0f,
					12f,
					16f,
					12f
				}
			};
			return;
		case 5:
		case 6:
		case 7:
		case 16:
		case 17:
		case 18:
		case 26:
		case 38:
			this.hitr = new float[,]
			{
				{
					0f,
					18f,
					0f,
					8f,
					30f,
					8f
				},
				{
					0f,
					8f,
					0f,
					8f,
					16f,
					8f
				}
			};
			return;
		case 8:
		case 19:
		case 44:
		case 53:
			this.hitr = new float[,]
			{
				{
					0f,
					24f,
					0f,
					16f,
					42f,
					16f
				},
				{
					0f,
					8f,
					0f,
					16f,
					16f,
					16f
				}
			};
			return;
		case 0:
		case 3:
		case 9:
		case 11:
		case 14:
		case 20:
		case 23:
		case 24:
		case 29:
		case 35:
		case 42:
		case 43:
		case 52:
			this.hitr = new float[,]
			{
				{
					0f,
					21f,
					0f,
					12f,
					36f,
					12f
				},
				{
					0f,
					8f,
					0f,
					12f,
					16f,
					12f
				}
			};
			return;
		case 28:
			this.hitr = new float[,]
			{
				{
					0f,
					29f,
					0f,
					12f,
					28f,
					12f
				},
				{
					0f,
					8f,
					0f,
					12f,
					16f,
					12f
				}
			};
			return;
		case 31:
		case 32:
		case 37:
		case 41:
		case 45:
		case 46:
			this.hitr = new float[,]
			{
				{
					0f,
					22.5f,
					0f,
					12f,
					39f,
					12f
				},
				{
					0f,
					8f,
					0f,
					12f,
					16f,
					12f
				}
			};
			return;
		// Character 33 is the only one whose row 0 has different values in columns 3 and 5 (36 and
		// 20); its row 1 stays at 12.
		case 33:
			this.hitr = new float[,]
			{
				{
					0f,
					20f,
					0f,
					36f,
					26f,
					20f
				},
				{
					0f,
					8f,
					0f,
					12f,
					16f,
					12f
				}
			};
			return;
		case 34:
		case 51:
			this.hitr = new float[,]
			{
				{
					0f,
					25.5f,
					0f,
					16f,
					45f,
					16f
				},
				{
					0f,
					8f,
					0f,
					16f,
					16f,
					16f
				}
			};
			return;
		// Character 36 widens row 1 columns 3 and 5 to 20, while row 0 keeps 12.
		case 36:
			this.hitr = new float[,]
			{
				{
					0f,
					23.5f,
					0f,
					12f,
					33f,
					12f
				},
				{
					0f,
					8f,
					0f,
					20f,
					16f,
					20f
				}
			};
			return;
		case 50:
			this.hitr = new float[,]
			{
				{
					0f,
					21f,
					0f,
					12f,
					36f,
					12f
				},
				{
					0f,
					8f,
					0f,
					12f,
					16f,
					12f
				}
			};
			return;
		}
	}

	/// <summary>
	/// Must be called before ResetStatus or ResetCol, which index shared tables by this id.
	/// </summary>
	public void SetID(int val)
	{
		this.plid = val;
	}

	public void SetHoko(int val)
	{
		this.plhoko = val;
	}

	public void SetBackStepGuard(bool val)
	{
		this.plbstepg = val;
	}

	public void SetGuard(bool val)
	{
		this.plguard = val;
	}

	public void SetHitStopTime(int val)
	{
		this.plhitstopt = val;
	}

	/// <summary>
	/// HitDamage on another fighter writes signed counts here when the defender is far from the
	/// scroll position.
	/// </summary>
	public void SetReverseKnockBackTime(int val)
	{
		this.plrknockbt = val;
	}

	public void SetCpuTarget(int val)
	{
		this.cptarget = val;
	}

	/// <summary>
	/// pt0 must be 0 or 1 and pt1 from 0 to 3, matching throwok; ResetStatus clears every entry to
	/// false.
	/// </summary>
	public void SetThrowOK(int pt0, int pt1, bool val)
	{
		this.throwok[pt0, pt1] = val;
	}

	public void PlusPosX(float val)
	{
		this.plx += val;
	}

	public int GetID()
	{
		return this.plid;
	}

	public int GetHoko()
	{
		return this.plhoko;
	}

	public bool GetDash()
	{
		return this.pldash;
	}

	public int GetDashTime()
	{
		return this.pldasht;
	}

	public int GetDashStandTime()
	{
		return this.pldashstt;
	}

	public bool GetBackStep()
	{
		return this.plbstep;
	}

	public bool GetBackStepGuard()
	{
		return this.plbstepg;
	}

	public int GetBackStepStandTime()
	{
		return this.plbstepstt;
	}

	public bool GetJump()
	{
		return this.pljump;
	}

	public int GetJumpStandTime()
	{
		return this.pljumpstt;
	}

	public int GetAirMoveCount()
	{
		return this.plairmc;
	}

	public int GetAirDashTime()
	{
		return this.plairdt;
	}

	public int GetAttackNum()
	{
		return this.plattackn;
	}

	public bool GetAttackFallGuard()
	{
		return this.plattackfg;
	}

	public int GetAttackTime()
	{
		return this.plattackt;
	}

	public int GetAttackID()
	{
		return this.plattackid;
	}

	public bool GetGuard()
	{
		return this.plguard;
	}

	public int GetGuardStandTime()
	{
		return this.plguardstt;
	}

	public bool GetSkillRecover()
	{
		return this.plsrec;
	}

	public int GetSkillRecoverCount()
	{
		return this.plsrect;
	}

	public int GetShotCharge()
	{
		return this.plshotc;
	}

	public int GetDamageNum()
	{
		return this.pldamagen;
	}

	public bool GetDamageLie()
	{
		return this.pldamagel;
	}

	public int GetDamageTime()
	{
		return this.pldamaget;
	}

	public int GetReversalTime()
	{
		return this.plreversalt;
	}

	/// <summary>
	/// pt0 is the enemy id and pt1 that enemy's attack id, as HitMutekiAttack writes them.
	/// </summary>
	public int GetMutekiAttack(int pt0, int pt1)
	{
		return this.plmutekia[pt0, pt1];
	}

	public int GetHitStopTime()
	{
		return this.plhitstopt;
	}

	public int GetGuardBlock()
	{
		return this.plguardb;
	}

	public int GetMoveSlow()
	{
		return this.plmoves;
	}

	public int GetSkillBlock()
	{
		return this.plskillb;
	}

	public bool GetDie()
	{
		return this.pldie;
	}

	public bool GetWin()
	{
		return this.plwin;
	}

	public Vector3 GetPos()
	{
		return new Vector3(this.plx, this.ply, this.plz);
	}

	public Vector3 GetVec()
	{
		return new Vector3(this.plvx, this.plvy, this.plvz);
	}

	public Vector3 GetCVec()
	{
		return new Vector3(this.plcvx, this.plcvy, this.plcvz);
	}

	/// <summary>
	/// Returns (-1024, -1024, -1024) when cptarget is -1. Otherwise it reads the target's position
	/// from plList, using the index set by ResetStatus or SetCpuTarget.
	/// </summary>
	public Vector3 GetTargetPos()
	{
		float x = -1024f;
		float y = -1024f;
		float z = -1024f;
		if (this.cptarget != -1)
		{
			x = this.plpOB.plList[this.cptarget].GetPos().x;
			y = this.plpOB.plList[this.cptarget].GetPos().y;
			z = this.plpOB.plList[this.cptarget].GetPos().z;
		}
		return new Vector3(x, y, z);
	}

	/// <summary>
	/// HitDamage takes a hit without damage when flag 0 is 2.
	/// </summary>
	public int GetHitFlag(int pt)
	{
		return this.hitf[pt];
	}

	public float GetHitRange(int pt0, int pt1)
	{
		return this.hitr[pt0, pt1];
	}

	/// <summary>
	/// False for the 14 character ids listed and true for every other id.
	/// </summary>
	public bool GetMutekiSkill()
	{
		return Game_PlayerBorn.plchara[this.plid] != 22 && Game_PlayerBorn.plchara[this.plid] != 24 && Game_PlayerBorn.plchara[this.plid] != 25 && Game_PlayerBorn.plchara[this.plid] != 26 && Game_PlayerBorn.plchara[this.plid] != 27 && Game_PlayerBorn.plchara[this.plid] != 30 && Game_PlayerBorn.plchara[this.plid] != 32 && Game_PlayerBorn.plchara[this.plid] != 37 && Game_PlayerBorn.plchara[this.plid] != 42 && Game_PlayerBorn.plchara[this.plid] != 43 && Game_PlayerBorn.plchara[this.plid] != 45 && Game_PlayerBorn.plchara[this.plid] != 48 && Game_PlayerBorn.plchara[this.plid] != 50 && Game_PlayerBorn.plchara[this.plid] != 53;
	}

	/// <summary>
	/// Indexed by enemy id (0 to 3) and attack id (0 to 31); HitMutekiAttack writes 60.
	/// </summary>
	private int[,] plmutekia = new int[4, 32];

	private int[] btn_hojoc = new int[7];

	private int[] cmd_hojoc = new int[21];

	/// <summary>
	/// Three slots reset to -1 each round, with cmd_skill_last also reset to -1.
	/// </summary>
	private int[] cmd_skill_list = new int[]
	{
		-1,
		-1,
		-1
	};

	/// <summary>
	/// ResetCol sets both entries to 1.
	/// </summary>
	private int[] hitf = new int[2];

	/// <summary>
	/// Two rows of six values chosen per character by ResetCol.
	/// </summary>
	private float[,] hitr = new float[2, 6];

	private bool[,] throwok = new bool[2, 4];

	/// <summary>
	/// Seven entries reset to -1 by ResetStatus, which also sets anic to 1.
	/// </summary>
	private int[] anit = new int[]
	{
		-1,
		-1,
		-1,
		-1,
		-1,
		-1,
		-1
	};

	/// <summary>
	/// Each table holds 45 rows of 16, one table per animation CSV column. The row after the last
	/// loaded row has na = -1.
	/// </summary>
	private int[,] chrlist_na = new int[45, 16];

	private int[,] chrlist_nb = new int[45, 16];

	private int[,] chrlist_rx = new int[45, 16];

	private int[,] chrlist_ry = new int[45, 16];

	private int[,] chrlist_rz = new int[45, 16];

	private int[,] chrlist_px = new int[45, 16];

	private int[,] chrlist_py = new int[45, 16];

	private int[,] chrlist_pz = new int[45, 16];

	/// <summary>
	/// One entry per hair CSV row, up to 45 rows; the nine hair tables take the nine columns, the
	/// last being dock.
	/// </summary>
	private int[] hairlist_na = new int[45];

	private int[] hairlist_nb = new int[45];

	private int[] hairlist_rx = new int[45];

	private int[] hairlist_ry = new int[45];

	private int[] hairlist_rz = new int[45];

	private int[] hairlist_px = new int[45];

	private int[] hairlist_py = new int[45];

	private int[] hairlist_pz = new int[45];

	private int[] hairlist_dock = new int[45];

	/// <summary>
	/// Indexed [2, 8, 64] to match the three loops that fill it by sprite name in ResetStatus.
	/// </summary>
	private Sprite[,,] Chr = new Sprite[2, 8, 64];

	/// <summary>
	/// One slot per child Parts_0 to Parts_31.
	/// </summary>
	private Transform[] plcTR = new Transform[32];

	private SpriteRenderer[] plcSR = new SpriteRenderer[32];
}
