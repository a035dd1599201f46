/*
 * Runs one fighter's frame. For a pad-controlled fighter it first turns the pad's edge and hold
 * flags into short-lived input flags: btn_hojoc for single buttons and cmd_hojoc for recognised
 * sequences and double taps. Unless hit-stop is running, it then hands control to the win, player,
 * CPU or sandbag behaviour, applies gravity and advances every timer. It also keeps the fighter
 * inside the scrolled stage, resolves landing and finally moves the transform. Movement uses two
 * layers: plcv* is the velocity carried from frame to frame, and plv* is rebuilt from zero each
 * frame and then added to the position. AttackCountDown moves the current attack on by one frame,
 * and the public reset methods let hits and effects move that timer from outside.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class Game_PlayerCtrl : MonoBehaviour
{
	/// <summary>
	/// Index of this fighter in the per-player arrays of Game_PlayerBorn; plctrl[plid] picks the
	/// pad row in Game_GetButton, or the CPU or sandbag mode.
	/// </summary>
	private int plid;
	/// <summary>
	/// Facing sign that scales horizontal speeds and effect spawns; a back step uses -plhoko, so it
	/// moves against the facing.
	/// </summary>
	private int plhoko;
	private bool pldash;
	private int pldasht;
	/// <summary>
	/// Counts down each frame; landing, AttackLandReset and a winner's forced dash stop all set it
	/// to 5.
	/// </summary>
	private int pldashstt;
	private bool plbstep;
	private bool plbstepg;
	/// <summary>
	/// Countdown to the back-step takeoff; PlayerBackStepVec runs on the frame it reaches 0.
	/// </summary>
	private int plbstepstt;
	private bool pljump;
	/// <summary>
	/// Countdown to the jump takeoff; the jump vector for the current controller type is applied on
	/// the frame it reaches 0.
	/// </summary>
	private int pljumpstt;
	/// <summary>
	/// Refilled from pfamlimit on every landing.
	/// </summary>
	private int plairmc;
	/// <summary>
	/// Air-dash timer; when it runs out, pldash and pldasht are cleared.
	/// </summary>
	private int plairdt;
	/// <summary>
	/// Current attack number, 0 when idle; it indexes the pfat* tables of Game_PlayerBorn.
	/// </summary>
	private int plattackn;
	private bool plattackfg;
	/// <summary>
	/// Frames left in the current attack; AttackCountDown ends the attack when it reaches 0.
	/// </summary>
	private int plattackt;
	/// <summary>
	/// Attack identity, kept in 0..31 by the % 32 wrap; a new value lets effects spawned again hit
	/// the same target again.
	/// </summary>
	private int plattackid;
	private bool plguard;
	private int plguardstt;
	/// <summary>
	/// When set, the gauge refills one point every 5 frames instead of every 30.
	/// </summary>
	private bool plsrec;
	private int plsrect;
	/// <summary>
	/// Charge frames of a charge shot, capped at three stages; plshotc / chargeframes gives the
	/// stage from 0 to 3.
	/// </summary>
	private int plshotc;
	/// <summary>
	/// Damage state, 0 when unhurt. States 1..5 are timed by pldamaget on the ground, 6..9 end on
	/// landing, and 9 with pldamaget 2 bounces off a stage edge.
	/// </summary>
	private int pldamagen;
	/// <summary>
	/// When set, running out the damage timer or landing in states 6..9 puts the fighter into state
	/// 1 for 30 frames, not back to 0.
	/// </summary>
	private bool pldamagel;
	private int pldamaget;
	/// <summary>
	/// Set to 4 when state 1 ends normally, then counts down each frame.
	/// </summary>
	private int plreversalt;
	/// <summary>
	/// While it is still above 0 after its decrement, all control, gravity and timers are skipped
	/// for the frame.
	/// </summary>
	private int plhitstopt;
	/// <summary>
	/// Signed push timer: a negative value pushes toward +x and a positive one toward -x, both
	/// decaying toward 0.
	/// </summary>
	private int plrknockbt;
	/// <summary>
	/// Each of plguardb, plmoves and plskillb counts down and spawns an effect every 4 frames while
	/// it is at least 8; plmoves also cuts jump and back-step speed to two thirds.
	/// </summary>
	private int plguardb;
	private int plmoves;
	private int plskillb;
	private bool pldie;
	private bool plwin;
	/// <summary>
	/// Field-space position; plz is depth, clamped to -80..80.
	/// </summary>
	private float plx;
	private float ply;
	private float plz;
	/// <summary>
	/// This frame's displacement, zeroed at the top of ListUpdate and added to the position at the
	/// end.
	/// </summary>
	private float plvx;
	private float plvy;
	private float plvz;
	/// <summary>
	/// Carried velocity, added into plv* on every non-hit-stop frame.
	/// </summary>
	private float plcvx;
	private float plcvy;
	private float plcvz;
	/// <summary>
	/// Direction button (0..3) last pushed into the sequence buffer while it is still held; -1 once
	/// released, so holding a direction pushes it only once.
	/// </summary>
	private int cmd_skill_last;
	/// <summary>
	/// Frames left before the sequence buffer is cleared; every entry resets it to 12.
	/// </summary>
	private int cmd_skill_time;
	/// <summary>
	/// Triple-tap tracker for button 5: values below 500 mean one press within 12 frames, and
	/// 1001..1012 mean a second press.
	/// </summary>
	private int cmd_skill_ac;
	/// <summary>
	/// 12-frame windows since the last press of button 2 (cmd_dash_lc) and button 3 (cmd_dash_rc);
	/// larger means more recent.
	/// </summary>
	private int cmd_dash_lc;
	private int cmd_dash_rc;
	/// <summary>
	/// Also used as the effect index of AttackCountDown for chara 53's attack g 13.
	/// </summary>
	private int cptarget;
	private int cpwalk;
	private float cpwalkpx;
	private float cpwalkpz;
	private int cpwalkt;
	/// <summary>
	/// Horizontal direction of a CPU jump (-1, 0 or 1), multiplied by pfwaspeed at takeoff.
	/// </summary>
	private int cpjumpv;
	private int anic;
	private bool anief;
	private Color aniec;
	private Sprite nullChr;
	/// <summary>
	/// Transform that receives the snapped position at the end of ListUpdate.
	/// </summary>
	private Transform plTR;
	private Game_PlayerBorn plpOB;
	private Game_EffectABorn eapOB;
	private Game_EffectBBorn ebpOB;
	private Game_FinishJudge bgFJ;
	private SoundManager soundM;
	/// <summary>
	/// Does nothing unless gamef is 0, 1 or 2 and pausef is -20 or less. Otherwise it follows the
	/// fixed order input, hit-stop, control, physics, position, animation.
	/// </summary>
	public void ListUpdate()
	{
		if (Game_FinishJudge.gamef == 0 || Game_FinishJudge.gamef == 1 || Game_FinishJudge.gamef == 2)
		{
			// Cleared first, so plv* holds only this frame's contributions; during hit-stop it
			// stays zero and the fighter does not move.
			plvx = 0f;
			plvy = 0f;
			plvz = 0f;
			if (Game_FinishJudge.pausef <= -20)
			{
				// Only controllers 0..3 read pads; CPU and sandbag fighters skip the whole input
				// stage.
				if (0 <= Game_PlayerBorn.plctrl[plid] && Game_PlayerBorn.plctrl[plid] < 4)
				{
					// Each button's flag is aged before it is set, so a press shows 9 on its own
					// frame and lasts 9 frames.
					var a = 0;
					while (a < 7)
					{
						if (btn_hojoc[a] > 0)
						{
							btn_hojoc[a]--;
						}
						if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 1, a])
						{
							btn_hojoc[a] = 9;
						}
						a++;
					}
					if (cmd_skill_time > 0)
					{
						cmd_skill_time--;
					}
					// After 12 frames with no new entry, all three slots go back to -1.
					if (cmd_skill_time <= 0)
					{
						a = 0;
						while (a < 3)
						{
							cmd_skill_list[a] = -1;
							a++;
						}
					}
					// Releasing the locked direction unlocks it, so the same direction has to be
					// pressed again to be pushed again.
					if ((cmd_skill_last == 0 && !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 0])
						|| cmd_skill_last == 1 && !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 1]
						|| cmd_skill_last == 2 && !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 2]
						|| cmd_skill_last == 3 && !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 3])
					{
						cmd_skill_last = -1;
					}
					// A direction is pushed only when it is the only one of 0..3 held; the buffer
					// shifts left and the newest entry goes in slot 2.
					if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 0]
						&& !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 1]
						&& !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 2]
						&& !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 3]
						&& cmd_skill_last != 0)
					{
						cmd_skill_list[0] = cmd_skill_list[1];
						cmd_skill_list[1] = cmd_skill_list[2];
						cmd_skill_list[2] = 0;
						cmd_skill_last = 0;
						cmd_skill_time = 12;
					}
					if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 1]
						&& !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 0]
						&& !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 2]
						&& !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 3]
						&& cmd_skill_last != 1)
					{
						cmd_skill_list[0] = cmd_skill_list[1];
						cmd_skill_list[1] = cmd_skill_list[2];
						cmd_skill_list[2] = 1;
						cmd_skill_last = 1;
						cmd_skill_time = 12;
					}
					if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 2]
						&& !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 0]
						&& !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 1]
						&& !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 3]
						&& cmd_skill_last != 2)
					{
						cmd_skill_list[0] = cmd_skill_list[1];
						cmd_skill_list[1] = cmd_skill_list[2];
						cmd_skill_list[2] = 2;
						cmd_skill_last = 2;
						cmd_skill_time = 12;
					}
					if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 3]
						&& !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 0]
						&& !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 1]
						&& !Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 2]
						&& cmd_skill_last != 3)
					{
						cmd_skill_list[0] = cmd_skill_list[1];
						cmd_skill_list[1] = cmd_skill_list[2];
						cmd_skill_list[2] = 3;
						cmd_skill_last = 3;
						cmd_skill_time = 12;
					}
					// Action buttons 4..6 are pushed only when the two newest entries are both
					// directions, so a valid sequence is direction, direction, action.
					if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 1, 4]
						&& 0 <= cmd_skill_list[1] && cmd_skill_list[1] < 4
						&& 0 <= cmd_skill_list[2] && cmd_skill_list[2] < 4)
					{
						cmd_skill_list[0] = cmd_skill_list[1];
						cmd_skill_list[1] = cmd_skill_list[2];
						cmd_skill_list[2] = 4;
						cmd_skill_time = 12;
					}
					if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 1, 5]
						&& 0 <= cmd_skill_list[1] && cmd_skill_list[1] < 4
						&& 0 <= cmd_skill_list[2] && cmd_skill_list[2] < 4)
					{
						cmd_skill_list[0] = cmd_skill_list[1];
						cmd_skill_list[1] = cmd_skill_list[2];
						cmd_skill_list[2] = 5;
						cmd_skill_time = 12;
					}
					if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 1, 6]
						&& 0 <= cmd_skill_list[1] && cmd_skill_list[1] < 4
						&& 0 <= cmd_skill_list[2] && cmd_skill_list[2] < 4)
					{
						cmd_skill_list[0] = cmd_skill_list[1];
						cmd_skill_list[1] = cmd_skill_list[2];
						cmd_skill_list[2] = 6;
						cmd_skill_time = 12;
					}
					// Ages all 21 command flags before this frame's sequences set any of them.
					a = 0;
					while (a < 21)
					{
						if (cmd_hojoc[a] > 0)
						{
							cmd_hojoc[a]--;
						}
						a++;
					}
					// Maps the two directions and the action to a command flag, with either order
					// of the pair giving the same result. For example, pressing 1, then 2, then 5
					// fills the buffer as [1,2,5] and sets cmd_hojoc[1]; [2,1,5] sets the same
					// flag. Slot 2 is cleared to -1 afterwards so the command fires once.
					switch (cmd_skill_list[0])
					{
						case 0:
							switch (cmd_skill_list[1])
							{
								case 1:
									switch (cmd_skill_list[2])
									{
										case 4:
											cmd_hojoc[12] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 5:
											cmd_hojoc[13] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 6:
											cmd_hojoc[14] = 9;
											cmd_skill_list[2] = -1;
											break;
									}
									break;
								case 2:
									switch (cmd_skill_list[2])
									{
										case 4:
											cmd_hojoc[6] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 5:
											cmd_hojoc[7] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 6:
											cmd_hojoc[8] = 9;
											cmd_skill_list[2] = -1;
											break;
									}
									break;
								case 3:
									switch (cmd_skill_list[2])
									{
										case 4:
											cmd_hojoc[9] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 5:
											cmd_hojoc[10] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 6:
											cmd_hojoc[11] = 9;
											cmd_skill_list[2] = -1;
											break;
									}
									break;
							}
							break;
						case 1:
							switch (cmd_skill_list[1])
							{
								case 0:
									switch (cmd_skill_list[2])
									{
										case 4:
											cmd_hojoc[12] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 5:
											cmd_hojoc[13] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 6:
											cmd_hojoc[14] = 9;
											cmd_skill_list[2] = -1;
											break;
									}
									break;
								case 2:
									switch (cmd_skill_list[2])
									{
										case 4:
											cmd_hojoc[0] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 5:
											cmd_hojoc[1] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 6:
											cmd_hojoc[2] = 9;
											cmd_skill_list[2] = -1;
											break;
									}
									break;
								case 3:
									switch (cmd_skill_list[2])
									{
										case 4:
											cmd_hojoc[3] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 5:
											cmd_hojoc[4] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 6:
											cmd_hojoc[5] = 9;
											cmd_skill_list[2] = -1;
											break;
									}
									break;
							}
							break;
						case 2:
							switch (cmd_skill_list[1])
							{
								case 0:
									switch (cmd_skill_list[2])
									{
										case 4:
											cmd_hojoc[6] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 5:
											cmd_hojoc[7] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 6:
											cmd_hojoc[8] = 9;
											cmd_skill_list[2] = -1;
											break;
									}
									break;
								case 1:
									switch (cmd_skill_list[2])
									{
										case 4:
											cmd_hojoc[0] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 5:
											cmd_hojoc[1] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 6:
											cmd_hojoc[2] = 9;
											cmd_skill_list[2] = -1;
											break;
									}
									break;
							}
							break;
						case 3:
							switch (cmd_skill_list[1])
							{
								case 0:
									switch (cmd_skill_list[2])
									{
										case 4:
											cmd_hojoc[9] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 5:
											cmd_hojoc[10] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 6:
											cmd_hojoc[11] = 9;
											cmd_skill_list[2] = -1;
											break;
									}
									break;
								case 1:
									switch (cmd_skill_list[2])
									{
										case 4:
											cmd_hojoc[3] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 5:
											cmd_hojoc[4] = 9;
											cmd_skill_list[2] = -1;
											break;
										case 6:
											cmd_hojoc[5] = 9;
											cmd_skill_list[2] = -1;
											break;
									}
									break;
							}
							break;
						case 5:
							if (cmd_skill_list[1] == 5 && cmd_skill_list[2] == 5)
							{
								cmd_hojoc[16] = 9;
								cmd_skill_list[0] = -1;
							}
							break;
					}
					// Holding 4 while newly pressing 5, or the reverse, sets cmd_hojoc[15].
					if ((Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 4]
						&& Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 1, 5])
						|| (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 5]
						&& Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 1, 4]))
					{
						cmd_hojoc[15] = 9;
					}
					// Trace of a triple tap. The first press at 0 gives 12. A second press within
					// 12 frames gives 1012. A third press while the value is still above 1000 sets
					// cmd_hojoc[16] and restarts at 1012. Without a press, 1012 falls to 1000 in
					// 12 frames and is then reset to 0.
					if (cmd_skill_ac >= 500)
					{
						if (cmd_skill_ac > 1000)
						{
							cmd_skill_ac--;
						}
						else
						{
							cmd_skill_ac = 0;
						}
						if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 1, 5])
						{
							if (cmd_skill_ac > 1000)
							{
								cmd_hojoc[16] = 9;
							}
							cmd_skill_ac = 1012;
						}
					}
					else
					{
						if (cmd_skill_ac > 0)
						{
							cmd_skill_ac--;
						}
						if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 1, 5])
						{
							if (cmd_skill_ac > 0)
							{
								cmd_skill_ac = 1012;
							}
							else
							{
								cmd_skill_ac = 12;
							}
						}
					}
					if (cmd_dash_lc > 0)
					{
						cmd_dash_lc--;
					}
					if (cmd_dash_rc > 0)
					{
						cmd_dash_rc--;
					}
					// A second button-2 press inside the window sets 17 if button 2 was the more
					// recent of the two, or 20 if button 3 was; a button-3 press alone before it
					// also gives 20.
					if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 1, 2])
					{
						if (cmd_dash_lc > 0)
						{
							if (cmd_dash_rc > 0)
							{
								if (cmd_dash_lc > cmd_dash_rc)
								{
									cmd_hojoc[17] = 9;
								}
								else
								{
									cmd_hojoc[20] = 9;
								}
							}
							else
							{
								cmd_hojoc[17] = 9;
							}
						}
						else
						{
							if (cmd_dash_rc > 0)
							{
								cmd_hojoc[20] = 9;
							}
						}
						cmd_dash_lc = 12;
					}
					// Mirror of the button-2 case: 18 for a repeated button 3, or 19 when button 2
					// was the more recent press.
					if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 1, 3])
					{
						if (cmd_dash_rc > 0)
						{
							if (cmd_dash_lc > 0)
							{
								if (cmd_dash_rc > cmd_dash_lc)
								{
									cmd_hojoc[18] = 9;
								}
								else
								{
									cmd_hojoc[19] = 9;
								}
							}
							else
							{
								cmd_hojoc[18] = 9;
							}
						}
						else
						{
							if (cmd_dash_lc > 0)
							{
								cmd_hojoc[19] = 9;
							}
						}
						cmd_dash_rc = 12;
					}
				}
				if (plhitstopt > 0)
				{
					plhitstopt--;
				}
				if (plhitstopt <= 0)
				{
					// With gamef 0 no behaviour runs and the gauge does not refill, but gravity,
					// timers and landing still do.
					if (Game_FinishJudge.gamef != 0 && !pldie)
					{
						if (plwin)
						{
							PlayerWin();
						}
						else
						{
							if (0 <= Game_PlayerBorn.plctrl[plid] && Game_PlayerBorn.plctrl[plid] < 4)
							{
								PlayerPl();
							}
							else
							{
								if (Game_PlayerBorn.plctrl[plid] == (int)CTRL.CPU)
								{
									PlayerCp();
								}
								else
								{
									PlayerSa();
								}
							}
						}
					}
					// A dead fighter only falls at a fixed 0.1875 per frame with its carried
					// velocity; the clamp makes ply + plvy land exactly on -512.
					if (pldie)
					{
						plcvy -= 0.1875f;
						plvx += plcvx;
						plvy += plcvy;
						plvz += plcvz;
						if (ply + plvy <= -512f)
						{
							ply = -512f - plvy;
						}
					}
					else
					{
						// Gravity acts only in the air, not while dashing and not during an attack
						// whose fall-guard flag is set. A hurt fighter falls at 0.75, except in
						// state 9 with timer 2, which hangs until it reaches a stage edge.
						if (!pldash && pljump && !plattackfg)
						{
							if (pldamagen == 0)
							{
								plcvy -= Game_PlayerBorn.pfjudash[plid];
							}
							else
							{
								if (pldamagen != 9 || pldamaget != 2)
								{
									plcvy -= 0.75f;
								}
							}
						}
						// Runs before the other timers, so an attack that ends here leaves
						// plattackn at 0 for the landing check below.
						AttackCountDown();
						if (Game_FinishJudge.gamef != 0)
						{
							// The counter always runs; with plsrec set, 5 frames add one gauge
							// point, otherwise 30 do. The gauge is capped at pfskillm.
							plsrect++;
							if (plsrec)
							{
								if (plsrect >= 5)
								{
									plsrect = 0;
									Game_PlayerBorn.plskill[plid] = Mathf.Min(Game_PlayerBorn.plskill[plid] + 1, Game_PlayerBorn.pfskillm[plid]);
									bgFJ.DrawGuage(plid + 4);
								}
							}
							else
							{
								if (plsrect >= 30)
								{
									plsrect = 0;
									Game_PlayerBorn.plskill[plid] = Mathf.Min(Game_PlayerBorn.plskill[plid] + 1, Game_PlayerBorn.pfskillm[plid]);
									bgFJ.DrawGuage(plid + 4);
								}
							}
						}
						if (pldash)
						{
							pldasht++;
							// Dust appears on dash frames 1, 7, 13 and so on, and only near the
							// ground (ply + plvy at most 32).
							if (pldasht % 6 == 1 && ply + plvy <= 32f)
							{
								ebpOB.EffectBBorn(new int[]{ - 1, 0, 3 }, plx, 0f, plz, 1, plid, - 1, 0, new float[]{ 0f, 0f, 0f, 0f, 0f });
							}
						}
						if (pldashstt > 0)
						{
							pldashstt--;
						}
						if (plbstepstt > 0)
						{
							plbstepstt--;
							if (plbstepstt <= 0)
							{
								PlayerBackStepVec();
							}
						}
						if (pljumpstt > 0)
						{
							pljumpstt--;
							if (pljumpstt <= 0)
							{
								if (0 <= Game_PlayerBorn.plctrl[plid] && Game_PlayerBorn.plctrl[plid] < 4)
								{
									PlayerPl_JumpVec();
								}
								else
								{
									if (Game_PlayerBorn.plctrl[plid] == (int)CTRL.CPU)
									{
										PlayerCp_JumpVec();
									}
									else
									{
										PlayerSa_JumpVec();
									}
								}
							}
						}
						if (plairdt > 0)
						{
							plairdt--;
							if (plairdt <= 0)
							{
								pldash = false;
								pldasht = 0;
							}
						}
						if (plguardstt > 0)
						{
							plguardstt--;
							if (plguardstt <= 0)
							{
								if (!pljump)
								{
									plcvx = 0f;
								}
							}
						}
						// Only ground states 1..5 use this timer. When it runs out the fighter
						// either enters state 1 (pldamagel) or recovers and clears every
						// attacker's combo count against it.
						if (pldamaget > 0 && 1 <= pldamagen && pldamagen < 6)
						{
							pldamaget--;
							if (pldamaget <= 0)
							{
								if (pldamagel)
								{
									soundM.sePlay(28, 0.075f * Title_ButtonCtrl.sevol);
									pldamagen = 1;
									pldamaget = 30;
									if (!pljump)
									{
										plcvx = 0f;
									}
								}
								else
								{
									if (pldamagen == 1)
									{
										plreversalt = 4;
									}
									pldamagen = 0;
									var attacker = 0;
									while (attacker < 4)
									{
										Game_PlayerBorn.plhitcombo[attacker, plid] = 0;
										attacker++;
									}
									if (!pljump)
									{
										plcvx = 0f;
									}
								}
								pldamagel = false;
							}
							else
							{
								// In states 2..5 the slide speed is set again on every fifth frame
								// and shrinks as the timer falls. With pldamaget 15 it is
								// (3-1)*1.5+0.75 = 3.75 against the facing; at 10 it is 2.25 and
								// at 5 it is 0.75.
								if (2 <= pldamagen && pldamagen < 6 && pldamaget % 5 == 0)
								{
									plcvx = - ((pldamaget / 5 - 1) * 1.5f + 0.75f) * plhoko;
								}
							}
						}
						if (plreversalt > 0)
						{
							plreversalt--;
						}
						// The unary minus and integer division come before the float math. For
						// example, -10 steps to -9, 9/5 = 1, and 1.5+0.75 = 2.25 is added to plvx;
						// the last step at 0 adds 0.75.
						if (plrknockbt < 0)
						{
							plrknockbt++;
							plvx += - plrknockbt / 5 * 1.5f + 0.75f;
						}
						else
						{
							if (plrknockbt > 0)
							{
								plrknockbt--;
								plvx -= plrknockbt / 5 * 1.5f + 0.75f;
							}
						}
						// Ages all 4x32 counters in plmutekia toward 0.
						var a = 0;
						while (a < 4)
						{
							var b = 0;
							while (b < 32)
							{
								if (plmutekia[a, b] > 0)
								{
									plmutekia[a, b] -= 1;
								}
								b++;
							}
							a++;
						}
						if (plguardb > 0)
						{
							plguardb--;
							if (plguardb % 4 == 0 && plguardb >= 8)
							{
								ebpOB.EffectBBorn(new int[]{ - 1, 4, 0 }, plx, ply, plz, 1, plid, - 1, 0, new float[]{ 0f, 0f, 0f, 0f, 0f });
							}
						}
						if (plmoves > 0)
						{
							plmoves--;
							if (plmoves % 4 == 0 && plmoves >= 8)
							{
								ebpOB.EffectBBorn(new int[]{ - 1, 4, 0 }, plx, ply, plz, 1, plid, - 1, 0, new float[]{ 0f, 0f, 0f, 0f, 0f });
							}
						}
						if (plskillb > 0)
						{
							plskillb--;
							if (plskillb % 4 == 0 && plskillb >= 8)
							{
								ebpOB.EffectBBorn(new int[]{ - 1, 4, 0 }, plx, ply, plz, 1, plid, - 1, 0, new float[]{ 0f, 0f, 0f, 0f, 0f });
							}
						}
						plvx += plcvx;
						plvy += plcvy;
						plvz += plcvz;
						// The edge clamp sets plx to the edge but then only lets plvx point back
						// inside. A fighter in state 9 with timer 2 instead bounces: its carried
						// velocity becomes pfwaspeed away from the wall and 7.5 upward, and the
						// timer drops to 1 so the bounce happens once.
						if (plx + plvx < Game_FieldScrl.scrx - 180f)
						{
							plx = Game_FieldScrl.scrx - 180f;
							if (pldamagen == 9 && pldamaget == 2)
							{
								pldamaget--;
								plvx -= plcvx;
								plcvx = Game_PlayerBorn.pfwaspeed[plid];
								plvx += plcvx;
								plvy -= plcvy;
								plcvy = 7.5f;
								plvy += plcvy;
							}
							else
							{
								plvx = Mathf.Max(plvx, 0f);
							}
						}
						else
						{
							if (Game_FieldScrl.scrx + 180f < plx + plvx)
							{
								plx = Game_FieldScrl.scrx + 180f;
								if (pldamagen == 9 && pldamaget == 2)
								{
									pldamaget--;
									plvx -= plcvx;
									plcvx = - Game_PlayerBorn.pfwaspeed[plid];
									plvx += plcvx;
									plvy -= plcvy;
									plcvy = 7.5f;
									plvy += plcvy;
								}
								else
								{
									plvx = Mathf.Min(plvx, 0f);
								}
							}
						}
						// Depth keeps the same rule: it is clamped to ±80 and only motion back
						// inside is kept.
						if (plz + plvz < -80f)
						{
							plz = - 80f;
							plvz = Mathf.Max(plvz, 0f);
						}
						else
						{
							if (80f < plz + plvz)
							{
								plz = 80f;
								plvz = Mathf.Min(plvz, 0f);
							}
						}
						// Landing happens when an airborne fighter would reach y ≤ 0 this frame;
						// the sound depends on the damage flag, then on chara 39, 40 or 49 doing
						// attack 26, and otherwise on pfsound.
						if (pljump && ply + plvy <= 0f)
						{
							if (pldamagel)
							{
								soundM.sePlay(28, 0.075f * Title_ButtonCtrl.sevol);
							}
							else
							{
								if (Game_PlayerBorn.plchara[plid] == 39 && plattackn == 26)
								{
									soundM.sePlay(12, 0.075f * Title_ButtonCtrl.sevol);
								}
								else
								{
									if ((Game_PlayerBorn.plchara[plid] == 40
										|| Game_PlayerBorn.plchara[plid] == 49)
										&& plattackn == 26)
									{
										soundM.sePlay(61, 0.075f * Title_ButtonCtrl.sevol);
									}
									else
									{
										soundM.sePlay(Game_PlayerBorn.pfsound[plid, 0] + 4, 0.075f * Title_ButtonCtrl.sevol);
									}
								}
							}
							// Landing clears the back step and jump, refills plairmc and zeroes
							// every vertical term, so ply ends at exactly 0.
							plbstep = false;
							plbstepg = false;
							pljump = false;
							plairmc = Game_PlayerBorn.pfamlimit[plid];
							ply = 0f;
							plvy = 0f;
							plcvy = 0f;
							// An unhurt landing locks dashing for 5 frames; if an attack is
							// running, AttackLandReset also ends it.
							if (pldamagen == 0)
							{
								if (plattackn == 0)
								{
									pldashstt = 5;
								}
								else
								{
									AttackLandReset();
								}
							}
							else
							{
								// Airborne damage states 6..9 end on landing. pldamagel gives 30
								// frames of state 1 with dust 12 units to each side; otherwise the
								// fighter recovers and combo counts are cleared.
								if (6 <= pldamagen && pldamagen < 10)
								{
									if (pldamagel)
									{
										pldamagen = 1;
										pldamaget = 30;
										plcvx = 0f;
										plcvy = 0f;
										plcvz = 0f;
										ebpOB.EffectBBorn(new int[]{ - 1, 0, 3 }, plx - 12f, 0f, plz, 1, plid, - 1, 0, new float[]{ 0f, 0f, 0f, 0f, 0f });
										ebpOB.EffectBBorn(new int[]{ - 1, 0, 3 }, plx + 12f, 0f, plz, 1, plid, - 1, 0, new float[]{ 0f, 0f, 0f, 0f, 0f });
									}
									else
									{
										pldamagen = 0;
										var attacker = 0;
										while (attacker < 4)
										{
											Game_PlayerBorn.plhitcombo[attacker, plid] = 0;
											attacker++;
										}
										plcvx = 0f;
										plcvy = 0f;
										plcvz = 0f;
									}
									pldamagel = false;
								}
							}
						}
					}
				}
				// Applied even during hit-stop, when plv* is zero, so the transform still updates.
				plx += plvx;
				ply += plvy;
				plz += plvz;
				// x and z are doubled and rounded to snap the sprite; plx 10.3 gives round(20.6) =
				// 21, so x is 0.105. Depth is added into the screen y, and z gets a small offset
				// taken from plz.
				plTR.localPosition = new Vector3(Mathf.Round(plx * 2f) * 0.005f, Mathf.Round(ply * 2f + plz) * 0.005f, Mathf.Round(plz * 2f) * 0.00005f + 0.00001f);
				Anime();
			}
		}
	}

	/// <summary>
	/// 攻撃の進行。plattackt を攻撃開始時の長さ（pfatlength）から1ずつ減らし、出の時間
	/// （pfatborntime）になったフレームでその攻撃のエフェクトを出してコストを払い、0で攻撃を終える。
	/// </summary>
	private void AttackCountDown()
	{
		// 攻撃していない間はショットのタメを持ち越さない
		if (plattackn == 0)
		{
			plshotc = 0;
			return;
		}
		var chara = Game_PlayerBorn.plchara[plid];
		var ctrl = Game_PlayerBorn.plctrl[plid];
		// ↓→防でタメ（攻撃8）、攻で発射、防でキャンセルのショットを持つキャラ。発射は攻撃7
		// （↓→攻）で、エフェクトBの溜め（種類0）と発射（種類1）が plshotc を読む。
		var shotf = chara == 0 || chara == 11 || chara == 3 || chara == 14 || chara == 24 || chara == 32 || chara == 43 || chara == 46;
		// タメ1段階のフレーム数。段階は0～3で、エツハルだけ20フレームごと
		// （Game_EffectBCtrl の GetShotCharge()/20 と /30 に合わせる）
		var chargeframes = 30;
		if (chara == 46)
		{
			chargeframes = 20;
		}
		// The decrement comes before every check, so an attack started with plattackt equal to its
		// length is first seen at length - 1; with length 20, first is true at 19.
		plattackt--;
		// 長さ0で始まった攻撃（CPUの「無敵」などでその技がないとき）は出だしもなく下の0判定で終わる
		var first = Game_PlayerBorn.pfatlength[plid, plattackn] > 0 && plattackt == Game_PlayerBorn.pfatlength[plid, plattackn] - 1;
		//タメ中
		if (shotf && plattackn == 8)
		{
			// The cap is three stages: 90 frames normally, or 60 for chara 46, where 60 / 20 is
			// still stage 3.
			plshotc = Mathf.Min(plshotc + 1, chargeframes * 3);
			if (first)
			{
				//溜めの光（攻撃8が終わると消える）
				ebpOB.EffectBBorn(new int[]{ chara, 0, 0 }, plx, ply, plz, plhoko, plid, plattackn, 1, new float[5]);
			}
			else if (0 <= ctrl && ctrl < 4)
			{
				// 出だしのフレームは技を出したボタンと重なるので見ない
				if (Game_GetButton.btn[ctrl, 1, 6])
				{
					//防：キャンセル
					plattackn = 0;
					plattackfg = false;
					plattackt = 0;
					plshotc = 0;
					ResetCol();
					return;
				}
				// The skip happens only while the appearance frame is still ahead; the comparison
				// below then matches on the next processed frame.
				if (Game_GetButton.btn[ctrl, 1, 5] && plattackt > Game_PlayerBorn.pfatborntime[plid, plattackn])
				{
					//攻：発射（出の時間まで飛ばす）
					plattackt = Game_PlayerBorn.pfatborntime[plid, plattackn];
				}
			}
		}
		// kind -1 means no effect is spawned, idx is the first effect index and pieces is how many
		// consecutive indices are spawned.
		var kind = -1;
		var idx = 0;
		var pieces = 1;
		// The effect is looked up on the opening frame for the reach check and on the appearance
		// frame for the spawn.
		if (first || plattackt == Game_PlayerBorn.pfatborntime[plid, plattackn])
		{
			// エフェクトは（キャラ、種類、番号）。通常攻撃1～5は種類0～4（打撃、スラッシュ、突き、
			// ローキック、ハンマー＝通常攻撃表の弱、強、対空、はらい、つかみ）で、弱と強は空中なら番号1。
			// Ｐ－８４だけは種類0～4が自前の技なので、通常攻撃はどれも種類0（ショット）。
			if (plattackn < 6)
			{
				kind = plattackn - 1;
				if (chara == 33)
				{
					kind = 0;
				}
				if (pljump && plattackn <= 2)
				{
					idx = 1;
				}
			}
			else
			{
				// 技は種類5から、ポーズ画面のコマンド表に載る順。空中版（17～25、27）は地上版と同じ
				// 技、空で跳＋攻（26）は別の技。表にない技（移動だけの技など）はエフェクトを出さない。
				// count は番号で並べて置くエフェクト（輪、列、左右など）の数で、番号を続けて出す。
				// 次の番号を自分で出すもの（Ｘレーザー、レーザーブラスト）と、並びの数が決まらない
				// ものは1つ。
				var g = plattackn;
				// Aerial entries map to their ground entries: 17..25 become 6..14 and 27 becomes
				// 16.
				if ((17 <= g && g <= 25) || g == 27)
				{
					g -= 11;
				}
				// kind becomes kbase plus the position of g in order. For example, chara 2 with g
				// 15 is at position 2, so kind is 7 and pieces is 3. A g not in order leaves kind
				// at -1, and a count array shorter than order leaves pieces at 1.
				var kbase = 5;
				var order = new int[0];
				var count = new int[0];
				switch (chara)
				{
					case 0:	//火炎波動、火柱突き、千連拳
					case 11:
						order = new int[]{ 7, 15, 16 };
						count = new int[]{ 1, 3, 1 };
						break;
					case 1:	//残像斬り、突風剣、高跳び斬り、回し斬り
					case 12:
						order = new int[]{ 7, 10, 13, 15 };
						break;
					case 2:	//タンポポショット、チェーンバイン、つむじ回転
					case 13:
						order = new int[]{ 7, 10, 15 };
						count = new int[]{ 1, 1, 3 };
						break;
					case 3:	//電流球、ボルトキック、サンダーキック（回り込みはなし）
					case 14:
						order = new int[]{ 7, 10, 26 };
						break;
					case 4:	//アイススピア、スノーストーム、フリーズボム
					case 15:
						order = new int[]{ 7, 13, 15 };
						count = new int[]{ 1, 3, 1 };
						break;
					case 5:	//漆黒刀、昇煙脚、踏みつけ蹴り（幻輪舞はなし）
					case 16:
						order = new int[]{ 7, 13, 26 };
						break;
					case 6:	//スティングキック、地表針、遠隔針、全方針
					case 17:
						order = new int[]{ 7, 10, 13, 15 };
						count = new int[]{ 1, 1, 5, 12 };
						break;
					case 7:	//ステップエルボー、フラッシュコンボ、ネオンバルカン（バックローリングはなし）
					case 18:
						order = new int[]{ 7, 13, 16 };
						count = new int[]{ 1, 1, 4 };
						break;
					case 8:	//フォワードパンチ、ストレートエナジー、ナックルラッシュ、フラブシールド
					case 19:
						order = new int[]{ 7, 10, 13, 15 };
						break;
					case 9:	//小水流砲、大水流砲、噴水蹴り（受けの15から出る28）
					case 20:
						order = new int[]{ 7, 10, 28 };
						break;
					case 10:	//磁力脚、輪投げ、流星脚（瞬間移動はなし）
					case 21:
						order = new int[]{ 7, 10, 26 };
						break;
					case 22:	//クレセントスラッシュ
						order = new int[]{ 13 };
						break;
					case 23:	//アローショット、ホライゾンアロー、ファリングアロー
						order = new int[]{ 7, 10, 15 };
						count = new int[]{ 1, 4, 2 };
						break;
					case 24:	//エクステンドフレイムブリット、フリップバーニングナックル、リバースブレイズフット
						order = new int[]{ 7, 10, 13 };
						break;
					case 25:	//流星刃、星邪刃、乱突き
						order = new int[]{ 7, 10, 16 };
						break;
					case 26:	//回転虎襲、天昇虎襲、地降虎襲
						order = new int[]{ 7, 13, 26 };
						count = new int[]{ 1, 1, 2 };
						break;
					case 27:	//ジャラシショット、ジャラシラッシュ、アキカゼアタック
						order = new int[]{ 7, 13, 16 };
						break;
					case 28:	//雨降らし、雷落とし、雲隠れ
						order = new int[]{ 10, 13, 15 };
						count = new int[]{ 8, 5, 1 };
						break;
					case 29:	//ヘアストライク、ヘアシャット（ヘアツイスターはなし）
						order = new int[]{ 7, 10 };
						break;
					case 30:	//カンバンクラッシュ、カンバントラップ、スピニングカンバン
						order = new int[]{ 7, 10, 16 };
						break;
					case 31:	//爆弾投げ、爆裂裏拳、爆風隠れ
						order = new int[]{ 7, 10, 15 };
						count = new int[]{ 1, 1, 4 };
						break;
					case 32:	//プラズマボール、プラズマスピンキック、プラズマシールド
						order = new int[]{ 7, 26, 16 };
						break;
					case 33:	//Ｘレーザー、Ｙレーザー、Ｚレーザー、ホールドブラスト（種類1から）
						kbase = 1;
						order = new int[]{ 7, 10, 13, 15 };
						count = new int[]{ 1, 1, 4, 3 };
						break;
					case 34:	//アックスマーチ、フォーリバース、アックストルネード
						order = new int[]{ 7, 10, 15 };
						count = new int[]{ 1, 4, 1 };
						break;
					case 35:	//円月斬り、残像鉈、鉈落とし（隼はなし）
						order = new int[]{ 7, 10, 26 };
						break;
					case 36:	//ハリケーンプレス、タイフーンブロー、トルネードバリア
						order = new int[]{ 10, 13, 15 };
						count = new int[]{ 1, 3, 1 };
						break;
					case 37:	//ビートプレス、リズミカルキック、アップテンポキック
						order = new int[]{ 10, 13, 16 };
						break;
					case 38:	//シャボンショット、シャボンスプラッシュ、スプリンクラー
						order = new int[]{ 7, 13, 15 };
						count = new int[]{ 1, 1, 3 };
						break;
					case 39:	//棒跳びタックル・棒跳び対空、棒打ちコンボ、大車輪キック、棒跳びホップ
						order = new int[]{ 7, 13, 15, 26 };
						count = new int[]{ 2, 1, 1, 1 };
						break;
					case 40:	//ハンマーサイクロン、ハンマーウェーブ、大車輪スマッシュ、ハンマープレス
						order = new int[]{ 7, 10, 15, 26 };
						break;
					case 41:	//ハイウェイナックル、ホイールアタック（ドリフトアウェイはなし）
						order = new int[]{ 7, 10 };
						break;
					case 42:	//フライングキック、ブロッカー3種（ヒーリングはなし）
						order = new int[]{ 7, 10 };
						break;
					case 43:	//妖光破、鬼火召喚、鬼炎陣
						order = new int[]{ 7, 10, 13 };
						count = new int[]{ 1, 1, 6 };
						break;
					case 44:	//ブリッキーキャノン、ストライク、ブレイズ、ラピッド
						order = new int[]{ 7, 10, 15, 16 };
						count = new int[]{ 1, 1, 3, 1 };
						break;
					case 45:	//分銅投げ、織空鎌、反鏡鎌、跳ね返し（37）
						order = new int[]{ 7, 13, 15, 37 };
						break;
					case 46:	//レーザーショット、レーザーブラスト、サークルレイ
						order = new int[]{ 7, 10, 15 };
						count = new int[]{ 1, 1, 12 };
						break;
					case 47:	//火炎断、燃昇砕、火降砕
						order = new int[]{ 7, 15, 26 };
						count = new int[]{ 1, 2, 2 };
						break;
					case 48:	//ベーゴマダッシュ、ヨーヨースイング、フライングバンブー、オテダマアタック
						order = new int[]{ 7, 10, 26, 16 };
						count = new int[]{ 1, 5, 1, 5 };
						break;
					case 49:	//ハンドエナジー、ハンドタップ、ハンドプレス
						order = new int[]{ 7, 15, 26 };
						break;
					case 50:	//ビットダッシュ、ビットドロップ、ビットスピン
						order = new int[]{ 7, 13, 16 };
						count = new int[]{ 2, 1, 2 };
						break;
					case 51:	//ハンマーヘッド、サイクロンヘッド、ローテートアーム
						order = new int[]{ 7, 13, 15 };
						count = new int[]{ 1, 2, 1 };
						break;
					case 52:	//フォトンフット、フォトンヘッド、ライジングフット、ファリングフット
						order = new int[]{ 7, 10, 15, 26 };
						count = new int[]{ 1, 2, 1, 1 };
						break;
					case 53:	//爆破ミサイル、貫通ミサイル、追尾ミサイル、連射ミサイル
						order = new int[]{ 7, 10, 13, 16 };
						break;
					case 54:	//玄影破、降燕撃、旋風舞、猛棒撃
						order = new int[]{ 7, 10, 15, 16 };
						count = new int[]{ 1, 1, 2, 1 };
						break;
				}
				// 同じ技の別入力は番号で分ける
				switch (chara)
				{
					case 38:	//↓↑防・攻・跳＝近・中・遠距離
					case 45:
						if (12 <= g && g <= 14)
						{
							// g 12, 13 and 14 give idx 2, 1 and 0 and are folded into entry 13.
							idx = 14 - g;
							g = 13;
						}
						break;
					case 6:	//遠隔針と雷落としは5本ずつの列が近・中・遠距離
					case 17:
					case 28:
						if (12 <= g && g <= 14)
						{
							// The same folding, scaled to rows of five: g 12 gives idx 10, 13
							// gives 5 and 14 gives 0.
							idx = (14 - g) * 5;
							g = 13;
						}
						break;
					case 42:	//↑→防・攻・跳＝アクションブロッカー、ステータスダウナー、スキルブロッカー
						if (9 <= g && g <= 11)
						{
							idx = 11 - g;
							g = 10;
						}
						break;
					case 39:	//棒跳び対空は棒跳びタックルと同じ棒（正面と後ろ側の2本）
						if (g == 10)
						{
							g = 7;
						}
						break;
					case 53:	//追尾ミサイルの番号は追う相手
						if (g == 13)
						{
							idx = cptarget;
						}
						break;
				}
				// ↓↑攻長押しの続き（28～）は同じ技の2段目から
				if ((chara == 7 || chara == 18 || chara == 8 || chara == 19 || chara == 27 || chara == 37 || chara == 39) && 28 <= g && g <= 31)
				{
					// g 28..31 give idx 1..4 of entry 13.
					idx = g - 27;
					g = 13;
				}
				// ネオンバルカンの空中版は下向きの番号4
				if ((chara == 7 || chara == 18) && plattackn == 27)
				{
					idx = 4;
				}
				// タメ撃ちの発射はタメの段階が番号
				if (shotf && g == 7)
				{
					idx = plshotc / chargeframes;
				}
				// Scans the whole order array, so if g appeared twice the later match would win.
				var a = 0;
				while (a < order.Length)
				{
					if (order[a] == g)
					{
						kind = kbase + a;
						if (a < count.Length)
						{
							pieces = count[a];
						}
					}
					a++;
				}
			}
		}
		if (first)
		{
			// リーチ技（↓→攻）は出だしからリーチ判定（番号-1、反射フラグ2）を出しておく
			if (kind == 5 && (chara == 5 || chara == 16 || chara == 8 || chara == 19 || chara == 10 || chara == 21 || chara == 25 || chara == 35 || chara == 42))
			{
				eapOB.EffectABorn(new int[]{ chara, kind, -1 }, plx, ply, plz, plhoko, plid, plattackn, 1, new float[5]);
			}
			// タメからの発射は発射の光（番号＝段階）
			if (shotf && (plattackn == 7 || plattackn == 18) && plshotc > 0)
			{
				ebpOB.EffectBBorn(new int[]{ chara, 1, plshotc / chargeframes }, plx, ply, plz, plhoko, plid, plattackn, 1, new float[5]);
			}
		}
		// On the appearance frame pfatcost is paid, with the gauge floored at 0, and the gauge is
		// redrawn.
		if (plattackt == Game_PlayerBorn.pfatborntime[plid, plattackn])
		{
			Game_PlayerBorn.plskill[plid] = Mathf.Max(Game_PlayerBorn.plskill[plid] - Game_PlayerBorn.pfatcost[plid, plattackn], 0);
			bgFJ.DrawGuage(plid + 4);
			if (shotf && plattackn == 8)
			{
				// タメの出の時間で発射（攻撃7へ）。溜めた段階は plshotc のまま持っていく
				if (Game_PlayerBorn.pfatlength[plid, 7] > 0)
				{
					// A release is a new attack 7 with a new id; the return skips the end check so
					// the new attack is not ended on the same frame. If attack 7 has no length,
					// the charge just ends.
					CancelSkill();
					plattackn = 7;
					plattackt = Game_PlayerBorn.pfatlength[plid, plattackn];
					plattackfg = Game_PlayerBorn.pfatfallguard[plid, plattackn];
					plattackid = (plattackid + 1) % 32;
					return;
				}
				plattackt = 0;
			}
			else if ((chara == 9 || chara == 20) && plattackn == 15)
			{
				// 噴水蹴りの受け：出の時間から消える時間まで受け状態（HitDamage で28へ）
				hitf[0] = 2;
			}
			else if (kind != -1)
			{
				if (chara == 38 && kind == 6)
				{
					// シャボンスプラッシュは離れた所の泡（エフェクトB）が水しぶきを出す
					ebpOB.EffectBBorn(new int[]{ chara, 0, idx }, plx, ply, plz, plhoko, plid, plattackn, 1, new float[5]);
				}
				else
				{
					// Spawns consecutive indices. For chara 6 at far range, idx 0 with 5 pieces
					// gives 0..4; at near range idx 10 gives 10..14.
					var p = 0;
					while (p < pieces)
					{
						eapOB.EffectABorn(new int[]{ chara, kind, idx + p }, plx, ply, plz, plhoko, plid, plattackn, 1, new float[5]);
						p++;
					}
				}
			}
			// The charge is cleared only after the release flash and the effect have read it.
			if (shotf && (plattackn == 7 || plattackn == 18))
			{
				plshotc = 0;
			}
		}
		// At the die time of attack 15 for chara 9 or 20, hitf[0] goes back from 2 to 1.
		if ((chara == 9 || chara == 20) && plattackn == 15 && plattackt == Game_PlayerBorn.pfatdietime[plid, plattackn])
		{
			hitf[0] = 1;
		}
		//攻撃終了
		if (plattackt <= 0)
		{
			plattackn = 0;
			plattackfg = false;
			plattackt = 0;
			ResetCol();
		}
	}

	/// <summary>
	/// 攻撃中の着地。攻撃を終え、普通の着地と同じくダッシュを5フレーム止める。
	/// </summary>
	private void AttackLandReset()
	{
		// Same cleanup as a normal attack end in AttackCountDown, plus the landing dash lock.
		plattackn = 0;
		plattackfg = false;
		plattackt = 0;
		ResetCol();
		pldashstt = 5;
	}

	/// <summary>
	/// 自分のエフェクトが当たったとき。攻撃は止めず（攻撃中に出し直すエフェクトがある）、攻撃IDだけ
	/// 新しくして、出し直したエフェクトが同じ相手にもう一度当たれるようにする。
	/// </summary>
	public void AttackHitReset()
	{
		if (plattackn != 0)
		{
			// Wraps within 0..31, matching every other id bump.
			plattackid = (plattackid + 1) % 32;
		}
	}

	/// <summary>
	/// リーチ判定（反射フラグ2）が敵に触れたとき。出の前なら残りの溜めを切り上げ、次のフレームで
	/// 本命のエフェクトを出す。
	/// </summary>
	public void AttackReachReset()
	{
		if (plattackn != 0 && plattackt > Game_PlayerBorn.pfatborntime[plid, plattackn] + 1)
		{
			// The +1 is needed because AttackCountDown decrements before it compares, so the next
			// frame lands exactly on pfatborntime. Timers already at that value or below are left
			// alone.
			plattackt = Game_PlayerBorn.pfatborntime[plid, plattackn] + 1;
		}
	}

	/// <summary>
	/// 反鏡鎌（シキブの攻撃15、エフェクト種類7）が飛び道具を跳ね返したとき。HitDamage の
	/// 噴水蹴り（9/20の15→28）と同じように、派生の攻撃37（跳ね返し）へつなぐ。
	/// </summary>
	public void AttackReflectReset()
	{
		// Works only out of attack 15, and only if this fighter has an attack 37 with a length
		// above 0; CancelSkill runs before the switch.
		if (plattackn == 15 && Game_PlayerBorn.pfatlength[plid, 37] > 0)
		{
			CancelSkill();
			plattackn = 37;
			plattackt = Game_PlayerBorn.pfatlength[plid, plattackn];
			plattackfg = Game_PlayerBorn.pfatfallguard[plid, plattackn];
			plattackid = (plattackid + 1) % 32;
		}
	}

	/// <summary>
	/// 勝者の操作。入力は読まずにダッシュとガードをやめ、地上で手が空いたら立ち止まって勝利の光
	/// （Anime の plsrec の表示）を出す。出ている攻撃や空中の動きはそのまま終わらせる。
	/// </summary>
	private void PlayerWin()
	{
		// Stopping a dash here also gives the 5-frame dash lock used on landing.
		if (pldash)
		{
			pldashstt = 5;
		}
		pldash = false;
		pldasht = 0;
		plguard = false;
		if (!pljump && pldamagen == 0)
		{
			plcvx = 0f;
			plcvz = 0f;
			if (plattackn == 0)
			{
				plsrec = true;
			}
		}
	}

	/// <summary>
	/// サンドバッグ（操作5）。自分からは何もしない。飛ばされている間の動きはそのままにして、
	/// 地上で被弾中でなければその場に止まる。
	/// </summary>
	private void PlayerSa()
	{
		// While it is airborne or hurt, the carried velocity is left alone so knockback and falls
		// play out.
		if (!pljump && pldamagen == 0)
		{
			pldash = false;
			pldasht = 0;
			plguard = false;
			plcvx = 0f;
			plcvz = 0f;
		}
	}

	/// <summary>
	/// バックステップの踏み切り（plbstepstt が0になったフレーム）。向きを変えずに後ろへ、ジャンプの
	/// 半分の速さで低く跳ぶ。着地で plbstep、plbstepg、pljump が消える。plbstepg の間は
	/// 打ち消しランク0の攻撃をさばける。
	/// </summary>
	private void PlayerBackStepVec()
	{
		plbstep = true;
		plbstepg = true;
		pljump = true;
		// Speed is pfruspeed against the facing; with plmoves active a speed of 6 becomes 4.
		plcvx = -plhoko * Game_PlayerBorn.pfruspeed[plid];
		if (plmoves > 0)
		{
			plcvx = plcvx / 3f * 2f;
		}
		// Half of the ground jump's vertical speed, so the step is lower than a jump.
		plcvy = Game_PlayerBorn.pfjuheight[plid] * Game_PlayerBorn.pfjudash[plid] / 2f;
		plcvz = 0f;
	}

	/// <summary>
	/// CPUのジャンプの踏み切り。PlayerPl_JumpVec と同じで、横の向きだけボタンでなく cpjumpv
	/// （-1、0、1）から取る。
	/// </summary>
	private void PlayerCp_JumpVec()
	{
		//地上からは pfjuheight、空中からは pfajheight
		if (!pljump)
		{
			plcvy = Game_PlayerBorn.pfjuheight[plid] * Game_PlayerBorn.pfjudash[plid];
		}
		else
		{
			plcvy = Game_PlayerBorn.pfajheight[plid] * Game_PlayerBorn.pfjudash[plid];
		}
		pljump = true;
		// cpjumpv -1, 0 or 1 picks back, straight up or forward along x; with plmoves active the
		// speed becomes two thirds.
		plcvx = cpjumpv * Game_PlayerBorn.pfwaspeed[plid];
		if (plmoves > 0)
		{
			plcvx = plcvx / 3f * 2f;
		}
		plcvz = 0f;
	}

	/// <summary>
	/// サンドバッグのジャンプの踏み切り。CPUと同じ高さで、横には動かない。
	/// </summary>
	private void PlayerSa_JumpVec()
	{
		// Zeroing cpjumpv before delegating removes horizontal motion, and cpjumpv stays 0
		// afterwards.
		cpjumpv = 0;
		PlayerCp_JumpVec();
	}
}
