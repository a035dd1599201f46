/*
 * Drives one effect made of two child sprite parts and tied to a player slot. EBorn starts or
 * reuses the effect: on first use it caches components, then it picks sprite frames, lifetime,
 * offset and motion from the three-number code and places the object. Each ListUpdate call is one
 * step: it advances a step counter, swaps sprites and moves the offset at scripted steps, and then
 * either pins the effect to its player or lets it drift by velocity. The effect never removes
 * itself. It raises a flag that GetDestroyFlug exposes, and DestroyObject removes the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game_EffectBCtrl : MonoBehaviour
{
	/// <summary>
	/// Effect code: [0] selects the group, [1] the variant within it, and [2] a sub-parameter such
	/// as a frame choice, spawn index or orbit phase. EBorn replaces this array with the caller's,
	/// so its length is whatever was passed.
	/// </summary>
	private int[] ebn=new int[3];
	/// <summary>
	/// Index into the player list. Every traced position, hit-stop check, death check and charge
	/// lookup goes through this slot.
	/// </summary>
	private int ebid;
	/// <summary>
	/// Facing sign. Horizontal offsets are multiplied by it, and -1 also mirrors the object by a
	/// 180-degree turn about Y.
	/// </summary>
	private int ebhoko;
	/// <summary>
	/// When true, each step sets the position to the player's position plus the offset. When false,
	/// the effect moves on its own by velocity and ignores hit stop.
	/// </summary>
	private bool ebtrace;
	private bool ebdie;
	/// <summary>
	/// Step counter starting at 0. Every scripted sprite swap and offset change tests it for exact
	/// equality.
	/// </summary>
	private int ebt;
	/// <summary>
	/// Holds the settei array from EBorn by reference. It is only read through GetAct.
	/// </summary>
	private float[] eba=new float[5];

	/// <summary>
	/// Attack index in the player's attack tables, or -1 for none. While tracing, the effect ends
	/// once the player's current attack differs from it.
	/// </summary>
	private int ebattackn;
	/// <summary>
	/// Last step the effect lives through. It ends once ebt reaches ebtlimit+1.
	/// </summary>
	private int ebtlimit;

	/// <summary>
	/// World position in game units. It is converted to transform space at the end of each step.
	/// </summary>
	private float ebx;
	private float eby;
	private float ebz;

	/// <summary>
	/// Offset from the player, scaled by 1.5 when applied. Horizontal values set in ListUpdate or
	/// EBorn are multiplied by the facing.
	/// </summary>
	private float ebtx;
	private float ebty;
	private float ebtz;

	/// <summary>
	/// Per-step velocity. ListUpdate zeroes it first, so after the addition each step it equals the
	/// constant term below instead of accumulating.
	/// </summary>
	private float ebvx;
	private float ebvy;
	private float ebvz;

	/// <summary>
	/// Constant term added to velocity every step. Only EBorn sets it.
	/// </summary>
	private float ebcvx;
	private float ebcvy;
	private float ebcvz;

	/// <summary>
	/// Set when the effect should be removed. It is read through GetDestroyFlug.
	/// </summary>
	private bool destroyf;

	/// <summary>
	/// Single-element loop counter cycling 0..7. EBorn sets it to -1 so the first step lands on 0.
	/// </summary>
	private int[] anit=new int[1];
	/// <summary>
	/// Sprite frames per part: row i feeds part i's renderer, with up to eight frames loaded by
	/// EBorn from Game_EffectABorn.b_Chr.
	/// </summary>
	private Sprite[,] Chr=new Sprite[2,8];
	private Transform ebTR;
	/// <summary>
	/// The two child parts Parts_0 and Parts_1. Part 1 is drawn above part 0.
	/// </summary>
	private Transform[] ebcTR=new Transform[2];
	private SpriteRenderer[] ebcSR=new SpriteRenderer[2];
	private Game_PlayerBorn plpOB;
	private Game_EffectABorn eapOB;
	private Game_EffectBBorn ebpOB;
	private Game_FinishJudge bgFJ;
	private SoundManager soundM;

	/// <summary>
	/// Advances the effect by one step, and does nothing unless gamef is 0, 1 or 2 and pausef is at
	/// most -20. During the player's hit stop a traced effect freezes its counter, sprite script
	/// and offset motion. The death and attack checks and the pinned position still run, so it
	/// stays on the player.
	/// </summary>
	public void ListUpdate()
	{
		if(Game_FinishJudge.gamef==0||Game_FinishJudge.gamef==1||Game_FinishJudge.gamef==2)
		{
			ebvx=0;
			ebvy=0;
			ebvz=0;
			if(Game_FinishJudge.pausef<=-20)
			{
				// Untraced effects ignore hit stop and always run their script.
				if(plpOB.plList[ebid].GetHitStopTime()<=0||!ebtrace)
				{
					switch(ebn[0])
					{
					case -1:
						switch(ebn[1])
						{
						case 0:
							// Swaps frames at fifths of the lifetime using integer division. For
							// example, ebtlimit 10 (num[2]=1 in EBorn) shows frames 1..4 at steps
							// 2, 4, 6 and 8.
							if(ebt==ebtlimit/5)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
							}
							if(ebt==ebtlimit/5*2)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,2];
								}
							}
							if(ebt==ebtlimit/5*3)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,3];
								}
							}
							if(ebt==ebtlimit/5*4)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,4];
								}
							}
							break;
						case 1:
							// Quarters of the lifetime: ebtlimit 8 swaps frames at steps 2, 4 and
							// 6.
							if(ebt==ebtlimit/4)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
							}
							if(ebt==ebtlimit/4*2)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,2];
								}
							}
							if(ebt==ebtlimit/4*3)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,3];
								}
							}
							break;
						case 3:
							// Copies the player's x and z every step, leaves y where it was born,
							// and flags removal when the player dies.
							if(plpOB.plList[ebid].GetDie())
							{
								destroyf=true;
							}
							else
							{
								ebx=plpOB.plList[ebid].GetPos().x;
								ebz=plpOB.plList[ebid].GetPos().z;
							}
							break;
						case 4:
							// Three scripted steps within a limit of 8: frame 1 at step 2, both
							// parts flipped horizontally at step 4, and frame 0 again at step 6.
							if(ebt==2)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
							}
							if(ebt==4)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].flipX=!ebcSR[i].flipX;
								}
							}
							if(ebt==6)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,0];
								}
							}
							break;
						}
						break;
					case 0:
					case 11:
						switch(ebn[1])
						{
						case 0:
							// Alternates a two-frame pair, with anit hitting 0 and 4 once every
							// eight steps. Shot charge picks the pair as charge/30*2, so charge 65
							// gives 4 and frames 4 and 5 alternate. Chr has eight columns, so
							// charge/30 must stay within 0..3.
							anit[0]=(anit[0]+1)%8;
							if(anit[0]==0)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,plpOB.plList[ebid].GetShotCharge()/30*2];
								}
							}
							if(anit[0]==4)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,plpOB.plList[ebid].GetShotCharge()/30*2+1];
								}
							}
							break;
						case 1:
							// Midpoint of the attack's span after its born time. With pfatlength
							// 20 and pfatborntime 6 this is (20-6)/2-1 = 6, and the second test
							// fires at the last step 20-1-6 = 13.
							if(ebt==(Game_PlayerBorn.pfatlength[ebid,ebattackn]-Game_PlayerBorn.pfatborntime[ebid,ebattackn])/2-1)
							{
								ebtx=16*ebhoko;
								ebty=30;
								ebtz=0;
							}
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								// Final pose: frame 1 and a closer offset. EBorn set the limit 6
								// steps past this step, so the pose stays for six more steps
								// before removal.
								ebtx=5*ebhoko;
								ebty=30;
								ebtz=0;
							}
							break;
						}
						break;
					case 1:
					case 12:
						switch(ebn[1])
						{
						case 0:
							// The same last-step switch that most attack variants use. The offsets
							// are fixed values mirrored by ebhoko.
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=16*ebhoko;
								ebty=18;
								ebtz=0;
							}
							break;
						}
						break;
					case 2:
					case 13:
						switch(ebn[1])
						{
						case 0:
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=10*ebhoko;
								ebty=18;
								ebtz=0;
							}
							break;
						}
						break;
					case 3:
					case 14:
						switch(ebn[1])
						{
						case 0:
							anit[0]=(anit[0]+1)%8;
							if(anit[0]==0)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,plpOB.plList[ebid].GetShotCharge()/30*2];
								}
							}
							if(anit[0]==4)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,plpOB.plList[ebid].GetShotCharge()/30*2+1];
								}
							}
							break;
						case 1:
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=7*ebhoko;
								ebty=19;
								ebtz=0;
							}
							break;
						}
						break;
					case 6:
					case 17:
						switch(ebn[1])
						{
						case 0:
							if(ebt==ebtlimit/5)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
							}
							if(ebt==ebtlimit/5*2)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,2];
								}
							}
							if(ebt==ebtlimit/5*3)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,3];
								}
							}
							if(ebt==ebtlimit/5*4)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,4];
								}
							}
							break;
						}
						break;
					case 8:
					case 19:
						switch(ebn[1])
						{
						case 0:
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=16*ebhoko;
								ebty=34;
								ebtz=0;
							}
							break;
						}
						break;
					case 9:
					case 20:
						switch(ebn[1])
						{
						case 0:
							if(ebt==(Game_PlayerBorn.pfatlength[ebid,ebattackn]-Game_PlayerBorn.pfatborntime[ebid,ebattackn])/2-1)
							{
								ebtx=11*ebhoko;
								ebty=29;
								ebtz=0;
							}
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=5*ebhoko;
								ebty=30;
								ebtz=0;
							}
							break;
						}
						break;
					case 10:
					case 21:
						switch(ebn[1])
						{
						case 0:
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=7*ebhoko;
								ebty=16;
								ebtz=0;
							}
							break;
						}
						break;
					case 23:
						switch(ebn[1])
						{
						case 0:
							if(ebt==(Game_PlayerBorn.pfatlength[ebid,ebattackn]-Game_PlayerBorn.pfatborntime[ebid,ebattackn])/2-1)
							{
								ebtx=12*ebhoko;
								ebty=27;
								ebtz=0;
							}
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=3*ebhoko;
								ebty=27;
								ebtz=0;
							}
							break;
						case 1:
							if(ebt==(Game_PlayerBorn.pfatlength[ebid,ebattackn]-Game_PlayerBorn.pfatborntime[ebid,ebattackn])/2-1)
							{
								ebtx=6*ebhoko;
								ebty=32;
								ebtz=0;
							}
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=6*ebhoko;
								ebty=23;
								ebtz=0;
							}
							break;
						}
						break;
					case 24:
						switch(ebn[1])
						{
						case 0:
							anit[0]=(anit[0]+1)%8;
							if(anit[0]==0)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,plpOB.plList[ebid].GetShotCharge()/30*2];
								}
							}
							if(anit[0]==4)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,plpOB.plList[ebid].GetShotCharge()/30*2+1];
								}
							}
							break;
						case 1:
							if(ebt==(Game_PlayerBorn.pfatlength[ebid,ebattackn]-Game_PlayerBorn.pfatborntime[ebid,ebattackn])/2-1)
							{
								ebtx=16*ebhoko;
								ebty=30;
								ebtz=0;
							}
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=5*ebhoko;
								ebty=30;
								ebtz=0;
							}
							break;
						}
						break;
					case 27:
						switch(ebn[1])
						{
						case 0:
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=7*ebhoko;
								ebty=18;
								ebtz=0;
							}
							break;
						}
						break;
					case 31:
						switch(ebn[1])
						{
						case 1:
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=8*ebhoko;
								ebty=20;
								ebtz=0;
							}
							break;
						}
						break;
					case 32:
						switch(ebn[1])
						{
						case 0:
							anit[0]=(anit[0]+1)%8;
							if(anit[0]==0)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,plpOB.plList[ebid].GetShotCharge()/30*2];
								}
							}
							if(anit[0]==4)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,plpOB.plList[ebid].GetShotCharge()/30*2+1];
								}
							}
							break;
						case 1:
							if(ebt==(Game_PlayerBorn.pfatlength[ebid,ebattackn]-Game_PlayerBorn.pfatborntime[ebid,ebattackn])/2-1)
							{
								ebtx=17*ebhoko;
								ebty=33;
								ebtz=0;
							}
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=6*ebhoko;
								ebty=33;
								ebtz=0;
							}
							break;
						}
						break;
					case 38:
						switch(ebn[1])
						{
						case 0:
							if(ebt==0)
							{
								// On the first step the x position is clamped to within 180 units
								// of Game_FieldScrl.scrx. ebvx is still zero here, so only ebx is
								// tested.
								if(ebx+ebvx<Game_FieldScrl.scrx-180)
								{
									ebx=Game_FieldScrl.scrx-180;
								}
								else if(Game_FieldScrl.scrx+180<ebx+ebvx)
								{
									ebx=Game_FieldScrl.scrx+180;
								}
							}
							if(ebt%5==3)
							{
								// Spawns an EffectA at steps 3, 8, 13 and 18. With ebtlimit 18 the
								// last one fires on the final step, four in all, passing the
								// player's character, 6 and this effect's ebn[2].
								eapOB.EffectABorn(new int[]{Game_PlayerBorn.plchara[ebid],6,ebn[2]},ebx,eby,ebz,ebhoko,ebid,ebattackn,1,new float[5]);
							}
							if(ebt==3)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
							}
							if(ebt==8)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,2];
								}
							}
							if(ebt==13)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,3];
								}
							}
							break;
						}
						break;
					case 40:
						switch(ebn[1])
						{
						case 0:
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=25*ebhoko;
								ebty=11;
								ebtz=0;
							}
							break;
						}
						break;
					case 42:
						switch(ebn[1])
						{
						case 0:
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=7*ebhoko;
								ebty=19;
								ebtz=0;
							}
							break;
						case 1:
							// Orbits the player: the angle advances 22.5 degrees per step, a full
							// turn every 16 steps, and each unit of ebn[2] adds 4 steps (90
							// degrees) of phase. The radius is 15 across and 3 in depth, and it is
							// not mirrored by facing. With ebcvy 1.25 the offset also rises 1.25
							// per step.
							ebtx=Mathf.Cos((ebt+ebn[2]*4)*22.5f*Mathf.Deg2Rad)*15;
							ebtz=Mathf.Sin((ebt+ebn[2]*4)*22.5f*Mathf.Deg2Rad)*3;
							anit[0]=(anit[0]+1)%8;
							if(anit[0]==0)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,0];
								}
							}
							if(anit[0]==4)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
							}
							break;
						}
						break;
					case 43:
						switch(ebn[1])
						{
						case 0:
							anit[0]=(anit[0]+1)%8;
							if(anit[0]==0)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,plpOB.plList[ebid].GetShotCharge()/30*2];
								}
							}
							if(anit[0]==4)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,plpOB.plList[ebid].GetShotCharge()/30*2+1];
								}
							}
							break;
						case 1:
							if(ebt==(Game_PlayerBorn.pfatlength[ebid,ebattackn]-Game_PlayerBorn.pfatborntime[ebid,ebattackn])/2-1)
							{
								ebtx=16*ebhoko;
								ebty=30;
								ebtz=0;
							}
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=7*ebhoko;
								ebty=30;
								ebtz=0;
							}
							break;
						}
						break;
					case 44:
						switch(ebn[1])
						{
						case 0:
							if(ebt==(Game_PlayerBorn.pfatlength[ebid,ebattackn]-Game_PlayerBorn.pfatborntime[ebid,ebattackn])/2-1)
							{
								ebtx=18*ebhoko;
								ebty=35;
								ebtz=0;
							}
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=7*ebhoko;
								ebty=35;
								ebtz=0;
							}
							break;
						}
						break;
					case 46:
						switch(ebn[1])
						{
						case 0:
							anit[0]=(anit[0]+1)%8;
							if(anit[0]==0)
							{
								for(int i=0;i<2;i++)
								{
									// Works like the other charge loops but divides by 20, so
									// charge 45 gives frames 4 and 5.
									ebcSR[i].sprite=Chr[i,plpOB.plList[ebid].GetShotCharge()/20*2];
								}
							}
							if(anit[0]==4)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,plpOB.plList[ebid].GetShotCharge()/20*2+1];
								}
							}
							break;
						case 1:
							if(ebt==(Game_PlayerBorn.pfatlength[ebid,ebattackn]-Game_PlayerBorn.pfatborntime[ebid,ebattackn])/2-1)
							{
								ebtx=18*ebhoko;
								ebty=33;
								ebtz=0;
							}
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=6*ebhoko;
								ebty=33;
								ebtz=0;
							}
							break;
						}
						break;
					case 48:
						switch(ebn[1])
						{
						case 0:
							// Shows frame 1 from step 3 until three steps before the end, then
							// frame 0 again.
							if(ebt==3)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
							}
							if(ebt==ebtlimit-3)
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,0];
								}
							}
							break;
						case 2:
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=9*ebhoko;
								ebty=16;
								ebtz=0;
							}
							break;
						}
						break;
					case 49:
						switch(ebn[1])
						{
						case 0:
							if(ebt==(Game_PlayerBorn.pfatlength[ebid,ebattackn]-Game_PlayerBorn.pfatborntime[ebid,ebattackn])/2-1)
							{
								ebtx=20*ebhoko;
								ebty=26;
								ebtz=0;
							}
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=9*ebhoko;
								ebty=26;
								ebtz=0;
							}
							break;
						}
						break;
					case 54:
						switch(ebn[1])
						{
						case 0:
							if(ebt==Game_PlayerBorn.pfatlength[ebid,ebattackn]-1-Game_PlayerBorn.pfatborntime[ebid,ebattackn])
							{
								for(int i=0;i<2;i++)
								{
									ebcSR[i].sprite=Chr[i,1];
								}
								ebtx=17*ebhoko;
								ebty=18;
								ebtz=0;
							}
							break;
						}
						break;
					}
					// The counter advances only when the script ran, so hit stop delays every
					// scripted step by the same amount.
					ebt++;
				}

				// A traced effect ends with its owner: when the player dies, or when the player's
				// attack number no longer matches the one this effect was born with. The attack
				// test is skipped when that number is -1.
				if(ebtrace)
				{
					if(plpOB.plList[ebid].GetDie())
					{
						destroyf=true;
					}
					if(ebattackn!=-1)
					{
						if(ebattackn!=plpOB.plList[ebid].GetAttackNum())
						{
							destroyf=true;
						}
					}
				}
				// This check runs even during hit stop, but ebt does not move then, so a frozen
				// traced effect cannot expire.
				if(ebt>=ebtlimit+1)
				{
					destroyf=true;
				}

				if(plpOB.plList[ebid].GetHitStopTime()<=0||!ebtrace)
				{
					// For a traced effect, velocity moves the offset relative to the player. For
					// an untraced one, velocity is only computed here and applied to the world
					// position below.
					if(ebtrace)
					{
						ebvx+=ebcvx;
						ebvy+=ebcvy;
						ebvz+=ebcvz;

						ebtx+=ebvx;
						ebty+=ebvy;
						ebtz+=ebvz;
					}
					else
					{
						ebvx+=ebcvx;
						ebvy+=ebcvy;
						ebvz+=ebcvz;
					}
				}

				if(ebtrace)
				{
					// Offset units become world units through the 1.5 scale, so ebty 30 puts the
					// effect 45 above the player.
					ebx=plpOB.plList[ebid].GetPos().x+ebtx*1.5f;
					eby=plpOB.plList[ebid].GetPos().y+ebty*1.5f;
					ebz=plpOB.plList[ebid].GetPos().z+ebtz*1.5f;
				}
				else
				{
					ebx+=ebvx;
					eby+=ebvy;
					ebz+=ebvz;
				}

				// Converts to transform space. x and y snap to half units (times 2, rounded, times
				// 0.005), depth is added into y, and z is scaled far down. Example: ebx 10.3 gives
				// round(20.6)=21, which becomes 0.105; eby 4 with ebz 2 gives round(10)=10, which
				// becomes 0.05.
				ebTR.localPosition=new Vector3(Mathf.Round(ebx*2)*0.005f,Mathf.Round(eby*2+ebz)*0.005f,Mathf.Round(ebz*2)*0.0001f*0.5f);
			}
		}
	}

	/// <summary>
	/// Starts or reuses this effect from a code, a world start position, a facing, a player slot,
	/// an attack index or -1, a color mode and an extra array kept for GetAct. The steps run in
	/// order: caching, tint, state reset, per-code setup, applying the offset to the position,
	/// loading sprites, facing and the initial transform.
	/// </summary>
	public void EBorn(GameObject o,int[] num,float x,float y,float z,int hoko,int playerid,int attacknum,int skillcolor,float[] settei)
	{
		// Lookups happen only on the first call, and later calls reuse the cached references, so
		// calling EBorn again re-arms the same object. It needs children named Parts_0 and Parts_1
		// with SpriteRenderers, plus objects named BGParent_Main and SoundManager.
		if(ebTR==null)
		{
			ebTR=o.transform;
			for(int i=0;i<2;i++)
			{
				ebcTR[i]=ebTR.transform.Find("Parts_"+i).transform;
				ebcSR[i]=ebcTR[i].GetComponent<SpriteRenderer>();
			}
			plpOB=GameObject.Find("BGParent_Main").GetComponent<Game_PlayerBorn>();
			eapOB=GameObject.Find("BGParent_Main").GetComponent<Game_EffectABorn>();
			ebpOB=GameObject.Find("BGParent_Main").GetComponent<Game_EffectBBorn>();
			bgFJ=GameObject.Find("BGParent_Main").GetComponent<Game_FinishJudge>();
			soundM=GameObject.Find("SoundManager").GetComponent<SoundManager>();
		}

		// Only part 0 is tinted. Any other skillcolor leaves part 0 with the color it already had,
		// including a tint from an earlier use.
		switch(skillcolor)
		{
		case 0:
			ebcSR[0].color=new Color(0.75f,0.75f,0.75f);
			break;
		case 1:
			ebcSR[0].color=Game_PlayerBorn.pfefcolor[playerid];
			break;
		case 2:
			ebcSR[0].color=new Color(0.5f,0.5f,0.5f);
			break;
		}

		ebid=playerid;
		ebn=num;
		ebhoko=hoko;
		ebtrace=true;
		ebdie=false;
		destroyf=false;
		ebt=0;
		eba=settei;
		ebattackn=attacknum;
		// Sets the default lifetime from the attack tables, which most cases below overwrite. With
		// attacknum -1 the previous value stays unless a case sets one.
		if(attacknum!=-1)
		{
			ebtlimit=Game_PlayerBorn.pfatborntime[playerid,attacknum]-Game_PlayerBorn.pfatdietime[playerid,attacknum];
		}

		ebx=x;
		eby=y;
		ebz=z;

		ebtx=0;
		ebty=0;
		ebtz=0;

		ebvx=0;
		ebvy=0;
		ebvz=0;

		ebcvx=0;
		ebcvy=0;
		ebcvz=0;

		// Starting at -1 makes the first ListUpdate increment land on 0, so a looping frame shows
		// on the first step.
		anit=new int[]{-1};

		// Frame list of indices into Game_EffectABorn.b_Chr, copied into Chr slot by slot. If no
		// case fills it, it stays empty and the sprites are left untouched.
		int[] chrn=new int[0];
		switch(num[0])
		{
		case -1:
			switch(num[1])
			{
			case 0:
				chrn=new int[]{200,201,202,203,204};
				ebtrace=false;
				// Lifetime grows with num[2]: 0 gives 5 steps and 2 gives 15, and ListUpdate swaps
				// frames at each fifth. The effect is untraced, so ebcvy 0.5 makes it rise 0.5 per
				// step.
				ebtlimit=(num[2]+1)*5;
				ebtx=0;
				ebty=0;
				ebtz=0;
				ebcvy=0.5f;
				break;
			case 1:
				chrn=new int[]{205,206,207,208};
				ebtrace=false;
				ebtlimit=(num[2]+1)*4;
				ebtx=0;
				ebty=0;
				ebtz=0;
				break;
			case 2:
				// Picks a single frame by num[2], counted from 209. It lasts 40 steps and rises
				// 0.5 per step.
				chrn=new int[]{209+num[2]};
				ebtrace=false;
				ebtlimit=40;
				ebtx=0;
				ebty=0;
				ebtz=0;
				ebcvy=0.5f;
				break;
			case 3:
				chrn=new int[]{400};
				ebtrace=false;
				// Uses a very long limit, so this variant in practice ends through the
				// player-death check in ListUpdate.
				ebtlimit=216000;
				ebtx=0;
				ebty=0;
				ebtz=0;
				ebcSR[0].color=new Color(0.125f,0.125f,0.125f,0.5f);
				break;
			case 4:
				chrn=new int[]{152,153};
				ebtlimit=8;
				// Random integer offsets. Range with int arguments excludes the maximum, so x is
				// -12..11 and y is 8..31 before facing and the 1.5 scale.
				ebtx=UnityEngine.Random.Range(-12,12);
				ebty=UnityEngine.Random.Range(8,32);
				ebtz=0;
				ebcSR[0].color=new Color(0,0.6f,0.6f,1);
				break;
			}
			break;
		case 0:
		case 11:
			switch(num[1])
			{
			case 0:
				chrn=new int[]{37,38,39,40,41,42,43,44};
				// Charge loops get a very long limit and end when the traced attack changes or the
				// player dies.
				ebtlimit=216000;
				ebtx=3;
				ebty=26;
				ebtz=0;
				break;
			case 1:
				// Limit is the attack's last step plus 6. For example, pfatlength 20 and
				// pfatborntime 6 give 19, so the final pose set at step 13 shows for six more
				// steps. num[2] 0..3 picks the starting frame; any other value leaves chrn empty
				// and the sprites unchanged.
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				switch(num[2])
				{
				case 0:
					chrn=new int[]{38,45};
					break;
				case 1:
					chrn=new int[]{40,45};
					break;
				case 2:
					chrn=new int[]{42,45};
					break;
				case 3:
					chrn=new int[]{44,45};
					break;
				}
				ebtx=3;
				ebty=26;
				ebtz=0;
				break;
			}
			break;
		case 1:
		case 12:
			switch(num[1])
			{
			case 0:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				chrn=new int[]{38,45};
				ebtx=-27;
				ebty=24;
				ebtz=0;
				break;
			}
			break;
		case 2:
		case 13:
			switch(num[1])
			{
			case 0:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				chrn=new int[]{38,45};
				ebtx=-12;
				ebty=32;
				ebtz=0;
				break;
			}
			break;
		case 3:
		case 14:
			switch(num[1])
			{
			case 0:
				chrn=new int[]{37,38,39,40,41,42,43,44};
				ebtlimit=216000;
				ebtx=-1;
				ebty=18;
				ebtz=0;
				break;
			case 1:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				switch(num[2])
				{
				case 0:
					chrn=new int[]{38,45};
					break;
				case 1:
					chrn=new int[]{40,45};
					break;
				case 2:
					chrn=new int[]{42,45};
					break;
				case 3:
					chrn=new int[]{44,45};
					break;
				}
				ebtx=-12;
				ebty=34;
				ebtz=0;
				break;
			}
			break;
		case 6:
		case 17:
			switch(num[1])
			{
			case 0:
				chrn=new int[]{200,201,202,203,204};
				ebtrace=false;
				ebtlimit=10;
				// The effect is untraced, so this offset becomes a fixed world displacement.
				// num[2] 1 starts it 92×1.5 = 138 units ahead along the facing.
				ebtx=num[2]*8+84;
				ebty=0;
				ebtz=0;
				break;
			}
			break;
		case 8:
		case 19:
			switch(num[1])
			{
			case 0:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				chrn=new int[]{38,45};
				ebtx=0;
				ebty=31;
				ebtz=0;
				break;
			}
			break;
		case 9:
		case 20:
			switch(num[1])
			{
			case 0:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				switch(num[2])
				{
				case 0:
					chrn=new int[]{38,45};
					break;
				case 1:
					chrn=new int[]{44,45};
					break;
				}
				ebtx=4;
				ebty=36;
				ebtz=0;
				break;
			}
			break;
		case 10:
		case 21:
			switch(num[1])
			{
			case 0:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				// The -1 entry leaves Chr slot 0 as it already was, and only slot 1 is loaded.
				chrn=new int[]{-1,45};
				ebtx=0;
				ebty=0;
				ebtz=0;
				break;
			}
			break;
		case 23:
			switch(num[1])
			{
			case 0:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				chrn=new int[]{94,45};
				ebtx=19;
				ebty=27;
				ebtz=0;
				break;
			case 1:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				chrn=new int[]{94,45};
				for(int i=0;i<2;i++)
				{
					// Turns both parts a quarter turn about z. Only this case sets the parts'
					// rotation.
					ebcTR[i].localRotation=Quaternion.Euler(new Vector3(0,0,90));
				}
				ebtx=6;
				ebty=39;
				ebtz=0;
				break;
			}
			break;
		case 24:
			switch(num[1])
			{
			case 0:
				chrn=new int[]{37,38,39,40,41,42,43,44};
				ebtlimit=216000;
				ebtx=3;
				ebty=26;
				ebtz=0;
				break;
			case 1:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				switch(num[2])
				{
				case 0:
					chrn=new int[]{38,45};
					break;
				case 1:
					chrn=new int[]{40,45};
					break;
				case 2:
					chrn=new int[]{42,45};
					break;
				case 3:
					chrn=new int[]{44,45};
					break;
				}
				ebtx=3;
				ebty=26;
				ebtz=0;
				break;
			}
			break;
		case 27:
			switch(num[1])
			{
			case 0:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				chrn=new int[]{38,45};
				ebtx=-12;
				ebty=32;
				ebtz=0;
				break;
			}
			break;
		case 31:
			switch(num[1])
			{
			case 0:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum];
				chrn=new int[]{113};
				ebtx=-15;
				ebty=39;
				ebtz=0;
				break;
			case 1:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				chrn=new int[]{113,45};
				ebtx=-15;
				ebty=42;
				ebtz=0;
				break;
			}
			break;
		case 32:
			switch(num[1])
			{
			case 0:
				chrn=new int[]{37,38,39,40,41,42,43,44};
				ebtlimit=216000;
				ebtx=4;
				ebty=29;
				ebtz=0;
				break;
			case 1:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				switch(num[2])
				{
				case 0:
					chrn=new int[]{38,45};
					break;
				case 1:
					chrn=new int[]{40,45};
					break;
				case 2:
					chrn=new int[]{42,45};
					break;
				case 3:
					chrn=new int[]{44,45};
					break;
				}
				ebtx=4;
				ebty=29;
				ebtz=0;
				break;
			}
			break;
		case 38:
			switch(num[1])
			{
			case 0:
				ebtlimit=18;
				chrn=new int[]{136,135,134,133};
				ebtrace=false;
				// Untraced start displacement: num[2] 0 gives 92×1.5 = 138 units along the facing,
				// and each further index adds 60.
				ebtx=num[2]*40+92;
				ebty=8;
				ebtz=0;
				break;
			}
			break;
		case 40:
			switch(num[1])
			{
			case 0:
				ebtlimit=6;
				chrn=new int[]{38,144};
				ebtx=25;
				ebty=26;
				ebtz=0;
				break;
			}
			break;
		case 42:
			switch(num[1])
			{
			case 0:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				chrn=new int[]{150,45};
				ebtx=-14;
				ebty=43;
				ebtz=0;
				break;
			case 1:
				ebtlimit=32;
				chrn=new int[]{82,83};
				// ebt is 0 here, so the start angle comes from num[2] alone (0 gives 0°, 1 gives
				// 90°), matching the orbit formula in ListUpdate.
				ebtx=Mathf.Cos((ebt+num[2]*4)*22.5f*Mathf.Deg2Rad)*15;
				ebty=2;
				ebtz=Mathf.Sin((ebt+num[2]*4)*22.5f*Mathf.Deg2Rad)*3;
				ebcvy=1.25f;
				break;
			}
			break;
		case 43:
			switch(num[1])
			{
			case 0:
				chrn=new int[]{37,38,39,40,41,42,43,44};
				ebtlimit=216000;
				ebtx=1;
				ebty=26;
				ebtz=0;
				break;
			case 1:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				switch(num[2])
				{
				case 0:
					chrn=new int[]{38,45};
					break;
				case 1:
					chrn=new int[]{40,45};
					break;
				case 2:
					chrn=new int[]{42,45};
					break;
				case 3:
					chrn=new int[]{44,45};
					break;
				}
				ebtx=-1;
				ebty=26;
				ebtz=0;
				break;
			}
			break;
		case 44:
			switch(num[1])
			{
			case 0:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				chrn=new int[]{38,45};
				ebtx=3;
				ebty=32;
				ebtz=0;
				break;
			}
			break;
		case 46:
			switch(num[1])
			{
			case 0:
				chrn=new int[]{37,38,39,40,41,42,43,44};
				ebtlimit=216000;
				ebtx=4;
				ebty=28;
				ebtz=0;
				break;
			case 1:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				switch(num[2])
				{
				case 0:
					chrn=new int[]{38,45};
					break;
				case 1:
					chrn=new int[]{40,45};
					break;
				case 2:
					chrn=new int[]{42,45};
					break;
				case 3:
					chrn=new int[]{44,45};
					break;
				}
				ebtx=4;
				ebty=28;
				ebtz=0;
				break;
			}
			break;
		case 48:
			switch(num[1])
			{
			case 0:
				// Lives for the whole attack length minus one, not counted from the born time.
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1;
				chrn=new int[]{163,164};
				ebtx=0;
				ebty=12;
				ebtz=0;
				break;
			case 1:
				// num[2] picks the limit. Any other value keeps the attack-table default set
				// above.
				switch(num[2])
				{
				case 0:
					ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum];
					break;
				case 1:
					ebtlimit=Game_PlayerBorn.pfatdietime[playerid,attacknum];
					break;
				}
				chrn=new int[]{40};
				ebtx=-7;
				ebty=21;
				ebtz=0;
				break;
			case 2:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				chrn=new int[]{165,45};
				ebtx=-12;
				ebty=41;
				ebtz=0;
				break;
			}
			break;
		case 49:
			switch(num[1])
			{
			case 0:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				chrn=new int[]{167,45};
				ebtx=14;
				ebty=21;
				ebtz=0;
				break;
			}
			break;
		case 53:
			switch(num[1])
			{
			case 0:
				ebtlimit=6;
				chrn=new int[]{45};
				ebtx=4;
				ebty=38;
				ebtz=0;
				break;
			}
			break;
		case 54:
			switch(num[1])
			{
			case 0:
				ebtlimit=Game_PlayerBorn.pfatlength[playerid,attacknum]-1-Game_PlayerBorn.pfatborntime[playerid,attacknum]+6;
				chrn=new int[]{38,45};
				ebtx=-27;
				ebty=22;
				ebtz=0;
				break;
			}
			break;
		}

		// Mirrors the horizontal offset before it is added, so the offsets above are written for
		// facing +1.
		ebtx*=hoko;
		ebx+=ebtx*1.5f;
		eby+=ebty*1.5f;
		ebz+=ebtz*1.5f;

		// Copies frames for both rows, and part i starts on frame 0. Chr has eight columns, so a
		// list longer than eight would throw.
		if(chrn.Length!=0)
		{
			for(int i=0;i<2;i++)
			{
				for(int i1=0;i1<chrn.Length;i1++)
				{
					if(chrn[i1]!=-1)
					{
						Chr[i,i1]=Game_EffectABorn.b_Chr[i,chrn[i1]];
					}
				}
				ebcSR[i].sprite=Chr[i,0];
			}
		}

		// Facing -1 turns the object 180° about Y to mirror both parts. Any other value resets it
		// to unrotated, which clears a mirror left from a previous use.
		if(hoko==-1)
		{
			ebTR.localRotation=Quaternion.Euler(new Vector3(0,180,0));
		}
		else
		{
			ebTR.localRotation=Quaternion.Euler(new Vector3(0,0,0));
		}

		ebcSR[0].sortingOrder=0;
		ebcSR[1].sortingOrder=1;

		// Places the object at once using the same snapping as ListUpdate, so it is positioned
		// before the first step.
		ebTR.localPosition=new Vector3(Mathf.Round(ebx*2)*0.005f,Mathf.Round(eby*2+ebz)*0.005f,Mathf.Round(ebz*2)*0.0001f*0.5f);
	}

	/// <summary>
	/// Forces expiry: the next step that advances the counter moves it to ebtlimit+1 and raises the
	/// destroy flag. A traced effect in hit stop waits until the stop ends.
	/// </summary>
	public void HitHitDestroy()
	{
		ebt=ebtlimit;
	}

	/// <summary>
	/// Overwrites the counter. Scripted events test exact steps, so jumping past one skips it.
	/// </summary>
	public void SetTime(int val)
	{
		ebt=val;
	}

	public int GetID()
	{
		return ebid;
	}

	/// <summary>
	/// Reads from the code array given to EBorn, so pt must be within its length.
	/// </summary>
	public int GetNum(int pt)
	{
		return ebn[pt];
	}

	public int GetHoko()
	{
		return ebhoko;
	}

	public bool GetTrace()
	{
		return ebtrace;
	}

	public bool GetDie()
	{
		return ebdie;
	}

	public int GetTime()
	{
		return ebt;
	}

	/// <summary>
	/// Reads the settei array passed to EBorn, so pt must be within its length.
	/// </summary>
	public float GetAct(int pt)
	{
		return eba[pt];
	}

	public int GetAttackNum()
	{
		return ebattackn;
	}

	public int GetTimeLimit()
	{
		return ebtlimit;
	}

	public Vector3 GetPos()
	{
		return new Vector3(ebx,eby,ebz);
	}

	public Vector3 GetVec()
	{
		return new Vector3(ebvx,ebvy,ebvz);
	}

	public Vector3 GetCVec()
	{
		return new Vector3(ebcvx,ebcvy,ebcvz);
	}

	/// <summary>
	/// ListUpdate only raises this flag. The object is removed through DestroyObject.
	/// </summary>
	public bool GetDestroyFlug()
	{
		return destroyf;
	}

	/// <summary>
	/// Destroys the whole game object EBorn was given, children included, which leaves the cached
	/// references pointing at a destroyed object.
	/// </summary>
	public void DestroyObject()
	{
		Destroy(ebTR.gameObject);
	}
}
