/*
 * Shows control hints in a UI Text and changes them by frame count. Start picks the wording set
 * from the scene name. Update then swaps the text at fixed counts, using
 * ModeSel_ButtonCtrl.menun[0] to choose the wording.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.SceneManagement; using UnityEngine.UI; using System.Runtime.InteropServices; 
public class ModeSel_HowToDraw : MonoBehaviour {
	int scenen; int changec;
	Text htcTX;
	void Start () {
		if(SceneManager.GetActiveScene().name=="sound"){scenen=1;}else{scenen=0;}
		// Starting at -1 means the first Update raises changec to 0, so the text is set on the
		// first frame.
		changec=-1;
		htcTX=GameObject.Find("T_HTCtrl").GetComponent<Text>();
	}
	void Update () {
		if(Application.platform==RuntimePlatform.Android||Application.platform==RuntimePlatform.IPhonePlayer){
			// On mobile, the text is rewritten every 3000 frames.
			changec=(changec+1)%3000;
			if(changec==0){if(scenen==1){htcTX.text="ボタンで選択・決定、曲矢印で戻る。";}else{if(ModeSel_ButtonCtrl.menun[0]==7){htcTX.text="アイコンで選択・決定、？でランダム、曲矢印で戻る。";}else{htcTX.text="ボタンで選択・決定、曲矢印で戻る。";}}}
		}else{
			// On desktop the counter wraps every 900 frames, so counts 0, 300 and 600 each show
			// one input's hint for 300 frames.
			changec=(changec+1)%(300*3);
			if(scenen==1){
				if(changec==0){htcTX.text="マウス:ボタンで選択・決定、曲矢印で戻る。";}
				if(changec==300){htcTX.text="キーボード:矢印で選択、Enterで決定、BSで戻る。";}
				if(changec==600){htcTX.text="パッド:左スティックで選択、０で決定、３で戻る。";}
			}else{
				// When menun[0] is 7, the hints also give a random-pick control.
				if(ModeSel_ButtonCtrl.menun[0]==7){
					if(changec==0){htcTX.text="マウス:ボタンで選択・決定、？でランダム、曲矢印で戻る。";}
					if(changec==300){htcTX.text="キーボード:矢印で選択、Enterで決定、Ctrlでランダム、BSで戻る。";}
					if(changec==600){htcTX.text="パッド:左スティックで選択、０で決定、２でランダム、３で戻る。";}
				}else{
					if(changec==0){htcTX.text="マウス:ボタンで選択・決定、曲矢印で戻る。";}
					if(changec==300){htcTX.text="キーボード:矢印で選択、Enterで決定、Shiftで加速、BSで戻る。";}
					if(changec==600){htcTX.text="パッド:左スティックで選択、０で決定、１で加速、３で戻る。";}
				}
			}
		}
	}
}
