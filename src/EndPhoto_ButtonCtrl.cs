/*
 * Ending picture scene: the BGM volume fades each frame. After the fade-in, the scene moves to
 * story scene 22 after 301 frames or on any key press.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndPhoto_ButtonCtrl : MonoBehaviour {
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

	//遷移用
	float bgmvol;

	//SE，BGM管理オブジェクト
	private SoundManager soundM;

	// Use this for initialization
	void Start (){
		soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();

		//演出定数の初期化
		bgmvol = 0.05f;
		sgn = 0;
		sgc = 1 + 300;

		//シーン切替定数の初期化
		pbn = -1;
		pbc = 26;
		FadeChange.isFadeIn = true;
	}

	void Update(){
		if(bgmvol > 0){
			// Starting from 0.05 and dropping 0.0005 per frame, the volume reaches zero after
			// about 100 frames, scaled by the player's BGM setting.
			bgmvol -= 0.0005f;
			soundM.bgmVolC(bgmvol * Title_ButtonCtrl.bgmvol);
		}
		if(pbn == -1){
			if(!FadeChange.isFadeIn){
				if(Input.anyKeyDown ){
					pbn = 0;
				}
				sgc--;
				if(sgc <= 0){
					pbn = 0;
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
				Story_ButtonCtrl.scenen = 22;
				soundM.bgmStop();
				SceneManager.LoadScene("story");
			}
		}
	}
}
