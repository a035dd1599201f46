/*
 * Key-assignment screen. inputn_a[0] picks which of eight configs is edited, with 0-3 for keyboard
 * and 4-7 for gamepad, and inputn_a[1] is the current step. Each accepted press stores a key index
 * into Title_ButtonCtrl.keyconf or padconf and moves the prompt to the next action. After the last
 * step, all entries are written to PlayerPrefs and a countdown fades out and returns to the mode
 * select scene. The background drifts diagonally and wraps every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ConfigQ_ButtonCtrl : MonoBehaviour {
	//KeyCode格納先（Range:INT）
	private KeyCodeSetter configKCS = new KeyCodeSetter();
	//コンフィグ状態を引き継ぐ変数
	public static int[] inputn_a = new int[2];
	//シーン切替用、押下から切り替わるまでの処理フレーム
	private int pbn;
	//シーン切替用、押下から切り替わるまでの処理フレーム
	private int pbc;

	//背景用、移動距離
	private float scrx;
	private float scry;
	private Vector2 tp;
	private Collider2D col;

	//SE，BGM管理オブジェクト
	private SoundManager soundM;

	//初期化
	void Start(){
		//BGMが鳴っていなければBGM0を再生する
		soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
		// BGM only starts when none is playing, so music carried over from the previous scene
		// continues.
		if(!soundM.bgmCheck())
			soundM.bgmPlay(0, 0.05f * Title_ButtonCtrl.bgmvol);

		//列番号用、タップボタン=0
		inputn_a[1] = 0;
		// Keyboard configs start at the up key and gamepad configs start at jump, matching step 0
		// of each branch in Update.
		switch(inputn_a[0]){
			case 0:
			case 1:
			case 2:
			case 3:
				GameObject.Find("T_Staff").GetComponent<Text>().text = "「上キー」\nを割り当てよう";
				break;
			case 4:
			case 5:
			case 6:
			case 7:
				GameObject.Find("T_Staff").GetComponent<Text>().text = "「ジャンプキー」\nを割り当てよう";
				break;
		}

		//背景初期化
		scrx = 0f;
		scry = 0f;

		//シーン切替定数の初期化
		pbn = -1;
		// The first decrement after confirmation reaches 25 and starts the fade-out; the scene
		// loads 25 frames later, when pbc hits 0.
		pbc = 26;
		FadeChange.isFadeIn = true;
	}

	//フレーム毎の更新
	void Update(){
		int i_a;
		int keyc = -1;
		string stext = "";

		//背景移動
		scrx += 0.0025f;
		// x wraps by 1.68 and y by 1.44, so the background loops; at 0.0025 per frame, x takes 672
		// frames per cycle.
		if(scrx > 0.84f){
			scrx -= 1.68f;
		}
		scry += -0.00125f;
		if(scry <= -0.72f){
			scry += 1.44f;
		}
		transform.position = new Vector3(scrx, scry, 0);

		if(pbn == -1){
			if(Input.anyKeyDown ){
				switch(inputn_a[0]){
					case 0: //キーボード
					case 1: //キーボード
					case 2: //キーボード
					case 3: //キーボード
						keyc = -1;
						// The first table index pressed this frame wins; a press outside the table
						// leaves keyc at -1, plays an error sound and keeps the same step.
						for (i_a=0; i_a<KeyCodeSetter.b_keyc.Length; i_a++) {
							if(Input.GetKeyDown(configKCS.KNumToKey(i_a))){
								keyc = i_a;
								break;
							}
						}
						if(keyc == -1){
							soundM.sePlay(4, 0.075f * Title_ButtonCtrl.sevol);
							break;
						}
						// Each step has its own confirmation sound.
						switch(inputn_a[1]){
							case 0:
								soundM.sePlay(2, 0.075f * Title_ButtonCtrl.sevol);
								break;
							case 1:
								soundM.sePlay(11, 0.075f * Title_ButtonCtrl.sevol);
								break;
							case 2:
								soundM.sePlay(6, 0.075f * Title_ButtonCtrl.sevol);
								break;
							case 3:
								soundM.sePlay(15, 0.075f * Title_ButtonCtrl.sevol);
								break;
							case 4:
								soundM.sePlay(7, 0.075f * Title_ButtonCtrl.sevol);
								break;
							case 5:
								soundM.sePlay(30, 0.075f * Title_ButtonCtrl.sevol);
								break;
							case 6:
								soundM.sePlay(16, 0.075f * Title_ButtonCtrl.sevol);
								break;
							case 7:
								soundM.sePlay(5, 0.075f * Title_ButtonCtrl.sevol);
								break;
						}
						// The table index is stored, not the KeyCode; KNumToKey maps it back.
						Title_ButtonCtrl.keyconf[inputn_a[0], inputn_a[1]] = keyc;
						// Keyboard configs have eight steps; after step 7, all eight are saved
						// under KeyConfig_<config>_<step> and pbn = 0 starts the scene change.
						if(inputn_a[1] == 7){
							for(i_a = 0; i_a < 8; i_a++){
								PlayerPrefs.SetInt("KeyConfig_" + inputn_a[0].ToString() + "_" + i_a.ToString(), Title_ButtonCtrl.keyconf[inputn_a[0],i_a]);
							}
							PlayerPrefs.Save();
							pbn = 0;
						}
						else{
							inputn_a[1]++;
							switch(inputn_a[1]){
								case 0:
									stext = "「上キー」";
									break;
								case 1:
									stext = "「下キー」";
									break;
								case 2:
									stext = "「左キー」";
									break;
								case 3:
									stext = "「右キー」";
									break;
								case 4:
									stext = "「ジャンプキー」";
									break;
								case 5:
									stext = "「攻撃キー」";
									break;
								case 6:
									stext = "「防御キー」";
									break;
								case 7:
									switch(inputn_a[0]){
										case 0:
											stext = "「ポーズキー」";
											break;
										case 1:
											stext = "「ポーズキー」";
											break;
										case 2:
											stext = "「ポーズキー」";
											break;
										case 3:
											stext = "「ポーズキー」";
											break;
									}
									break;
							}
							stext += "\nを割り当てよう";
							GameObject.Find("T_Staff").GetComponent<Text>().text = stext;
						}
						break;
					case 4: //ゲームパッド
					case 5: //ゲームパッド
					case 6: //ゲームパッド
					case 7: //ゲームパッド
						keyc = -1;
						// This loop keeps the last matching index, not the first.
						for (i_a=0; i_a<KeyCodeSetter.b_padc.Length; i_a++) {
							if(Input.GetKeyDown(configKCS.PNumToKey(i_a))){
								keyc = i_a;
							}
						}
						//ボタンが既に使われているかどうか
						for(i_a = 0; i_a < inputn_a[1]; i_a++){
							if(keyc == Title_ButtonCtrl.padconf[inputn_a[0] - 4,i_a]){
								keyc = -1;
								break;
							}
						}
						if(keyc == -1){
							soundM.sePlay(4, 0.075f * Title_ButtonCtrl.sevol);
							break;
						}
						switch(inputn_a[1]){
							case 0:
								soundM.sePlay(7, 0.075f * Title_ButtonCtrl.sevol);
								break;
							case 1:
								soundM.sePlay(30, 0.075f * Title_ButtonCtrl.sevol);
								break;
							case 2:
								soundM.sePlay(16, 0.075f * Title_ButtonCtrl.sevol);
								break;
							case 3:
								soundM.sePlay(5, 0.075f * Title_ButtonCtrl.sevol);
								break;
						}
						// padconf rows are offset by 4, so config 4 writes row 0.
						Title_ButtonCtrl.padconf[inputn_a[0] - 4,inputn_a[1]] = keyc;
						if(inputn_a[1] == 3){
							for(i_a = 0; i_a < 4; i_a++){
								// Pad configs save four entries, using config numbers 4-7 in the
								// key name so they stay apart from the keyboard entries.
								PlayerPrefs.SetInt("KeyConfig_" + inputn_a[0].ToString() + "_" + i_a.ToString(), Title_ButtonCtrl.padconf[inputn_a[0] - 4,i_a]);
							}
							PlayerPrefs.Save();
							pbn = 0;
						}
						else{
							inputn_a[1]++;
							switch(inputn_a[1]){
								case 0:
									stext = "「ジャンプキー」";
									break;
								case 1:
									stext = "「攻撃キー」";
									break;
								case 2:
									stext = "「防御キー」";
									break;
								case 3:
									switch(inputn_a[0]){
										case 4:
											stext = "「ポーズキー」";
											break;
										case 5:
											stext = "「ポーズキー」";
											break;
										case 6:
											stext = "「ポーズキー」";
											break;
										case 7:
											stext = "「ポーズキー」";
											break;
									}
									break;
							}
							stext += "\nを割り当てよう";
							GameObject.Find("T_Staff").GetComponent<Text>().text = stext;
						}
						break;
				}
			}
		}
		else{
			pbc--;
			if(pbc == 25){
				FadeChange.isFadeOut = true;
			}
			if(pbc <= 0){
				// SoundManager survives the load so music keeps playing, and menun is preset
				// before the mode select scene opens.
				DontDestroyOnLoad(GameObject.Find("SoundManager"));
				ModeSel_ButtonCtrl.menun[0] = 9;
				ModeSel_ButtonCtrl.menun[1] = 0;
				SceneManager.LoadScene("modesel");
			}
		}
	}
}
