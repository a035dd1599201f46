/*
 * After the fade-in, the scene waits 61 frames, then plays sound 90 and blinks a sprite for 93
 * frames. It shows the sprite steadily for 61 more frames, then fades out and loads story scene
 * 20. Any key press jumps straight to the fade-out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Demo0_ButtonCtrl : MonoBehaviour {
	//KeyCode格納先（Range:INT）
	private KeyCodeSetter configKCS = new KeyCodeSetter();
	//シーン切替用、押下から切り替わるまでの処理フレーム
	private int pbn;
	//シーン切替用、押下から切り替わるまでの処理フレーム
	private int pbc;

	//演出用、フェードイン終了から処理開始までの割込み用
	private int sgn;
	//演出用、フェードイン終了から処理開始までの割込み用
	private int sgc;

	//点滅させるスプライト
	SpriteRenderer whiteSR;

	//SE，BGM管理オブジェクト
	private SoundManager soundM;

	// Use this for initialization
	void Start (){
		whiteSR = GameObject.Find("Face_F_1").GetComponent<SpriteRenderer>();

		//BGM,BSE管理装置
		soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();

		soundM.bgmStop();

		//演出定数の初期化
		sgn = 0;
		sgc = 1 + 60;

		//シーン切替定数の初期化
		pbn = -1;
		pbc = 26;
		FadeChange.isFadeIn = true;
	}

	//フレーム毎の更新
	void Update(){
		if(pbn == -1){
			if(!FadeChange.isFadeIn){
				// The press only sets pbn, so the sequence below still advances once in this
				// frame.
				if(Input.anyKeyDown ){
					pbn = 0;
				}
				sgc--;
				switch(sgn){
					case 0:
						whiteSR.enabled = false;
						if(sgc <= 0){
							sgn ++;
							sgc = 1 + 90 + 1 + 1;
							soundM.sePlay(90, 0.075f * Title_ButtonCtrl.sevol);
						}
						break;
					case 1:
						// sgc % 8 >= 4 shows the sprite for four frames, then hides it for four.
						whiteSR.enabled = (sgc % 8) >= 4;
						if(sgc <= 0){
							sgn ++;
							sgc = 1 + 60;
						}
						break;
					case 2:
						whiteSR.enabled = true;
						if(sgc <= 0){
							pbn = 0;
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
				DontDestroyOnLoad(GameObject.Find("SoundManager"));
				// Tells the story scene which scene number to open.
				Story_ButtonCtrl.scenen = 20;
				soundM.bgmStop();
				SceneManager.LoadScene("story");
			}
		}
	}
}
