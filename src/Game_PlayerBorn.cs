/*
 * Spawns player objects, runs their per-frame updates, and ends the match once too few players are
 * left standing. Static arrays hold data for up to four players, including attack tables with 39
 * slots each, that other code can read. Update drives every controller in plList in order. Once
 * pausef is at or below -20 and gamef is 1, it calls AloneCheck, which counts survivors and ends
 * the game through Game_FinishJudge's static fields. CheckTarget_HurricanePress searches plList
 * for the nearest living opponent ahead of a given player.
 */
using System.Collections.Generic;
using UnityEngine;

public class Game_PlayerBorn : MonoBehaviour {
  public  static  int[] plctrl=new int[4];
  public  static  int[] plchara=new int[4];
  public  static  int[] ploline=new int[4];
  public  static	Color[] pfefcolor=new Color[4];
  public  static  int[,] pfsound=new int[4,2];
  public  static  int[,] pfaframe=new int[4,3];
  public  static  int[] pflifem=new int[4],pfskillm=new int[4];
  public  static  float[] pfwaspeed=new float[4],pfruspeed=new float[4];
  public  static  float[] pfjuheight=new float[4],pfjudash=new float[4],pfajheight=new float[4];
  public  static  int[] pfadtime=new int[4],pfamlimit=new int[4],pfrespeed=new int[4];
  public  static  float[,] pfthreach=new float[4,2];	//位置,Z軸
  /// <summary>
  /// Per-attack tables indexed as [player, attack slot], with 39 slots per player.
  /// </summary>
  public  static  int[,] pfatlength=new int[4,39],pfatborntime=new int[4,39],pfatdietime=new int[4,39];
  public  static  bool[,] pfatfallguard=new bool[4,39];
  public  static  int[,] pfatcost=new int[4,39],pfatpower=new int[4,39],pfatdamage=new int[4,39];
  public  static  int[,,] pfatsound=new int[4,39,2];
  public  static  int[] pllife=new int[4],plskill=new int[4];
  public  static  int[,] plhitcombo=new int[4,4]; //撃中者ID,撃中回数

  /// <summary>
  /// Controllers in spawn order; each one's ID equals its index in this list.
  /// </summary>
  public  List<Game_PlayerCtrl> plList=new List<Game_PlayerCtrl>(4);
  private Transform worldTR;
  private Game_MessageDraw msMD;
  private Game_FinishJudge bgFJ;
  void Awake () {
    worldTR  = GameObject.Find("World").transform;
    msMD     = GameObject.Find("BGParent_Main").GetComponent<Game_MessageDraw>();
    bgFJ     = GameObject.Find("BGParent_Main").GetComponent<Game_FinishJudge>();
  }
  void Update () {
    for(int a=0;a<plList.Count;a++){
      plList[a].ListUpdate();
    }
    // AloneCheck sets gamef to 2 whenever it ends the game, so the survivor check stops running
    // after that frame.
    if(Game_FinishJudge.pausef<=-20 && Game_FinishJudge.gamef==1){
      AloneCheck();
    }
  }
  void AloneCheck(){
    int a;
    int c  =0;
    // b collects the indices of living players in ascending order, and c counts them.
    int[] b=new int[4];
    for(a=0;a<plList.Count;a++){
      if(!plList[a].GetDie()){
        b[c]=a;
        c++;
      }
    }
    // In team mode, no survivors means a draw with winner -1. Because b is ascending, testing
    // (0,1) and (2,3) catches either surviving pair, and winner records the lower index of that
    // pair.
    if(Game_FinishJudge.teamf){
      if(c==0){
        Game_FinishJudge.gamef=2;
        Game_FinishJudge.gamec=181;
        Game_FinishJudge.winner=-1;
        msMD.StartMess(2,600);
      }else if(c==1){
        Game_FinishJudge.gamef=2;
        Game_FinishJudge.gamec=181;
        Game_FinishJudge.winner=b[0];
        plList[b[0]].HitWin();
        msMD.StartMess(2,600);
      }else if(c==2 && ((b[0]==0 && b[1]==1) || (b[0]==2 && b[1]==3))){
        Game_FinishJudge.gamef=2;
        Game_FinishJudge.gamec=181;
        Game_FinishJudge.winner=b[0];
        plList[b[0]].HitWin();
        plList[b[1]].HitWin();
        msMD.StartMess(2,600);
      }
    }else{
      if(c==0){
        Game_FinishJudge.gamef=2;
        Game_FinishJudge.gamec=181;
        Game_FinishJudge.winner=-1;
        msMD.StartMess(2,600);
      }else if(c==1){
        plList[b[0]].HitWin();
        Game_FinishJudge.gamef=2;
        Game_FinishJudge.gamec=181;
        Game_FinishJudge.winner=b[0];
        msMD.StartMess(2,600);
      }
    }
  }
  /// <summary>
  /// Returns the closest living other player on the side this player faces (GetHoko 1 searches +x),
  /// within 1600 units, or -1 if there is none. Strict comparisons skip players at the same x and
  /// keep the lower index on ties; with self at x 100 facing +x and others at 300 and 250, the one
  /// at 250 is returned.
  /// </summary>
  public int CheckTarget_HurricanePress(int plid){
    int a,b=-1; float c;
    if(plList[plid].GetHoko()==1){
      c=1600;
      for(a=0;a<plList.Count;a++){
        if(!plList[a].GetDie() && a!=plid && 0<plList[a].GetPos().x-plList[plid].GetPos().x && plList[a].GetPos().x-plList[plid].GetPos().x<c){
          b=a;
          c=plList[a].GetPos().x-plList[plid].GetPos().x;
        }
      }
    }else{
      c=-1600;
      for(a=0;a<plList.Count;a++){
        if(!plList[a].GetDie() && a!=plid && 0>plList[a].GetPos().x-plList[plid].GetPos().x && plList[a].GetPos().x-plList[plid].GetPos().x>c){
          b=a;
          c=plList[a].GetPos().x-plList[plid].GetPos().x;
        }
      }
    }
    return b;
  }
  public void PlayerBorn(){
    GameObject playerOB;
    playerOB = Instantiate(Resources.Load("Prefabs/Player")) as GameObject;
    playerOB.transform.parent=worldTR;
    plList.Add(new Game_PlayerCtrl());
    // The new controller's ID is set to its list index before ResetStatus receives the spawned
    // object.
    plList[plList.Count-1].SetID(plList.Count-1);
    plList[plList.Count-1].ResetStatus(playerOB);
  }
}
