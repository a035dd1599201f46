/*
 * Keeps the list of active effects. EffectABorn instantiates the Effect prefab under World and
 * registers a Game_EffectACtrl for it. Update advances every effect, then destroys and removes the
 * ones flagged finished. The HitDestroy methods end matching effects by player id. Effect sprites
 * sit in a static table shared by all instances.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

//ゲームボーンオブジェクトの書き出しとリストの保管を行います。
public class Game_EffectABorn : MonoBehaviour {
	//オブジェクトが移動するスクリプト
	public List<Game_EffectACtrl> eaList = new List<Game_EffectACtrl>(256);

	//エフェクトのグラフィックス
	public static Sprite[,] b_Chr = new Sprite[2,600];

	//ワールドの親を格納
	private Transform worldTR;

	void Awake(){
		//エフェクトのChrの初期化
		if(b_Chr[0,0] == null){
			Sprite[] sprites = Resources.LoadAll<Sprite>("Images/geffect");
			for(int i=0;i<2;i++){
				// Three sprite groups go to offsets 0, 200 and 400 in each row, e.g. ef_1_0_5
				// lands at [0,205].
				for(int j=0;j<178;j++){
					b_Chr[i,j]     = Array.Find(sprites, (sprite) => sprite.name.Equals("ef_0_" + i.ToString() + "_"+j.ToString()));
				}
				for(int j=0;j<19;j++){
					b_Chr[i,j+200] = Array.Find(sprites, (sprite) => sprite.name.Equals("ef_1_" + i.ToString() + "_"+j.ToString()));
				}
				for(int j=0;j<1;j++){
					b_Chr[i,j+400] = Array.Find(sprites, (sprite) => sprite.name.Equals("ef_2_" + i.ToString() + "_"+j.ToString()));
				}
			}
		}

		worldTR = GameObject.Find("World").transform;
	}

	void Update(){
		for(int i=0;i<eaList.Count;i++){
			eaList[i].ListUpdate();
		}

		//Listから消すだけのそれ以上動かす必要のないものたち
		for(int i=0;i<eaList.Count;i++){
			if(eaList[i].GetDestroyFlug()){
				eaList[i].DestroyObject();
				eaList.RemoveAt(i);
				i--;
			}
		}
	}

	//攻撃に当たった時の処理
	public void HitDestroy(int plid){
		for(int i=0;i<eaList.Count;i++){
			if(eaList[i].GetID() == plid && eaList[i].GetTrace()){
				eaList[i].HitHitDestroy();
			}
		}
	}

	//キャラが降ったトラップで何らかアクションを起こす
	public void HitDestroy_KanbanTrap(int plid){
		for(int i=0;i<eaList.Count;i++){
			// Only that player's effects with GetNum(0) 30 and GetNum(1) 6 are ended.
			if(eaList[i].GetID() == plid && eaList[i].GetNum(0) == 30 && eaList[i].GetNum(1) == 6){
				eaList[i].HitHitDestroy();
			}
		}
	}

	//エフェクト誕生
	public void EffectABorn(int[] num, float x, float y, float z, int hoko, int playerid, int attacknum, int skillcolor, float[] settei){
		GameObject objb = Instantiate(Resources.Load("Prefabs/Effect") as GameObject);
		objb.transform.parent = worldTR;
		eaList.Add(new Game_EffectACtrl());
		// The controller is added first, then set up with the prefab instance through EBorn.
		eaList[eaList.Count - 1].EBorn(objb, num, x, y, z, hoko, playerid, attacknum, skillcolor, settei);
	}
}
