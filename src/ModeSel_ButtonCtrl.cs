using UnityEngine;

public class ModeSel_ButtonCtrl : MonoBehaviour {
	//選択モード [0]:ページ [1]:カーソル（キャラクター選択では対象のプレイヤー）
	public static int[] menun = new int[2];
}
