/*
 * Ending message screen: it stops the BGM and shows the Android or PC text by platform. After the
 * fade-in, any key plays sound 3 and starts the 26-frame countdown that fades out and loads the
 * title scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EndLetter_ButtonCtrl : MonoBehaviour {
	//KeyCode格納先（Range:INT）
	private KeyCodeSetter configKCS = new KeyCodeSetter();
	//シーン切替用、押下から切り替わるまでの処理フレーム
	private int pbn;
	//シーン切替用、押下から切り替わるまでの処理フレーム
	private int pbc;

	//SE，BGM管理オブジェクト
	private SoundManager soundM;

	// Use this for initialization
	void Start(){
		soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
		soundM.bgmStop();
		// iPhone also uses the text object named Android.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			GameObject.Find("Android").GetComponent<Text>().enabled = true;
		}
		else{
			GameObject.Find("PC").GetComponent<Text>().enabled = true;
		}

		//シーン切替定数の初期化
		pbn = -1;
		pbc = 26;
		FadeChange.isFadeIn = true;
	}

	// Update is called once per frame
	void Update(){
		if(pbn == -1){
			if(!FadeChange.isFadeIn){
				if(Input.anyKeyDown ){
					pbn = 0;
					soundM.sePlay(3, 0.075f * Title_ButtonCtrl.sevol);
				}
			}
		}
		else{
			pbc--;
			if(pbc == 25){
				FadeChange.isFadeOut = true;
			}
			if(pbc <= 0){
				// Keeps SoundManager alive across the scene load.
				DontDestroyOnLoad(GameObject.Find("SoundManager"));
				soundM.bgmStop();
				SceneManager.LoadScene("title");
			}
		}
	}
}
