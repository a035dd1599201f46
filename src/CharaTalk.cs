/*
 * Typewriter display for story dialogue. StartCT sets the text, the two face slots, the picture
 * and the triangle position. Update then appends characters over time and plays a pitched sound
 * for visible ones. When tapf is set, a key press skips to the full text. talkf turns false once
 * every character is shown, and the tap prompt appears at that point if enabled. ResetCT hides the
 * text and all sprites.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

//文字送りスクリプト
public class CharaTalk : MonoBehaviour {
	//フェイスグラフィックスプライト情報の配列
	Sprite[,] faceChr = new Sprite[15,8];
	//イラストグラフィックスプライト情報の配列
	Sprite[] pictChr = new Sprite[12];
	//KeyCode格納先（Range:INT）
	private KeyCodeSetter configKCS = new KeyCodeSetter();
	//FaceSprite0
	SpriteRenderer[] face0SR = new SpriteRenderer[2];
	//FaceSprite1
	SpriteRenderer[] face1SR = new SpriteRenderer[2];
	//PictureSprite
	SpriteRenderer[] pictSR = new SpriteRenderer[2];

	//表示する文章
	string tlines;
	//タップの文字を出力するかどうか
	bool tapf;
	//効果音のピッチ
	int pitch;
	//表示中か完了か
	public bool talkf;
	//現在の文字位置
	int talkc;
	//現在の文字間隔
	int talkm;
	//スキップ発動
	bool skipf;

	//基本フォントオブジェクト
	Text tlinesTX;
	//案内フォントオブジェクト
	Text ttapTX;

	//三角のオブジェクト
	Transform triTR;

	//SE，BGM管理オブジェクト
	private SoundManager soundM;

	// Use this for initialization
	void Start (){
		//フェイスとイラストのChrの初期化

		tlinesTX = GameObject.Find("Talk_Lines").GetComponent<Text>();
		ttapTX = GameObject.Find("Talk_Tap").GetComponent<Text>();

		face0SR[0] = GameObject.Find("Face_0_F").GetComponent<SpriteRenderer>();
		face0SR[1] = GameObject.Find("Face_0_B").GetComponent<SpriteRenderer>();
		face1SR[0] = GameObject.Find("Face_1_F").GetComponent<SpriteRenderer>();
		face1SR[1] = GameObject.Find("Face_1_B").GetComponent<SpriteRenderer>();
		pictSR[0] = GameObject.Find("Picture_F").GetComponent<SpriteRenderer>();
		pictSR[1] = GameObject.Find("Picture_B").GetComponent<SpriteRenderer>();
		triTR = GameObject.Find("Talk_Tri").transform;
		soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();

		// Sprites are matched by name: storyface_i_j fills a 15x8 grid and storypicture_i fills
		// the picture array, and a name with no match leaves null.
		Sprite[] sprites = Resources.LoadAll<Sprite>("Images/story/");

		for(int i=0;i<15;i++){
			for(int j=0;j<8;j++){
				try{
					faceChr[i,j] = Array.Find(sprites, (sprite) => sprite.name.Equals("storyface_" + i.ToString() + "_"+j.ToString()));
				}
				catch(Exception){
					continue;
				}
			}
		}
		for(int i=0;i<12;i++){
			pictChr[i] = Array.Find(sprites, (sprite) => sprite.name.Equals("storypicture_" + i.ToString()));
		}

		talkc = 0;
		talkm = 0;
		skipf = false;
	}

	// Update is called once per frame
	void Update (){
		if(talkf){
			// When skipping, the whole text is shown at once and talkc jumps to the end, so the
			// completion check below fires in this same frame.
			if(skipf){
				tlinesTX.text = tlines;
				talkc = tlines.Length;
			}
			else{
				talkm ++;
				// talkm counts frames, so at normal speed one character is appended every four
				// frames.
				if(talkm >= 4){
					tlinesTX.text += tlines.Substring(talkc,1);
					// Half-width spaces, full-width spaces and newlines do not reset talkm, so the
					// next character follows on the very next frame without a sound.
					if(tlines.Substring(talkc,1) != " " && tlines.Substring(talkc,1) != "　" && tlines.Substring(talkc,1) != "\n"){
						// pitch -1 mutes the sound; any other value plays effect pitch + 65, e.g.
						// pitch 2 plays 67.
						talkm = 0;
						//空白と改行は効果音を出さない
						if(!skipf && pitch != -1)soundM.sePlay(pitch + 65, 0.075f * Title_ButtonCtrl.sevol);
					}
					talkc ++;
				}
			}
			// A press takes effect in the next frame's Update, and only when tapf is set.
			if(tapf && Input.anyKeyDown){
	 			skipf = true;
			}

			// Callers can poll the public talkf to know the line has finished.
			if(tlines.Length == talkc){
				if(tapf)ttapTX.enabled = true;
				talkf = false;
				skipf = false;
			}
		}
	}

	//文章、フェイス、イラスト、三角の位置を指定して呼び出してください。
	public void StartCT(string lines, bool tapflag, int pit, int[,] fac, int pic, int tripos){
		tlines = lines;
		tapf = tapflag;
		pitch = pit;

		talkc = 0;
		talkm = 0;
		talkf = true;
		skipf = false;

		tlinesTX.text = "";
		ttapTX.enabled = false;
		if(fac[0,0] == -1){
			face0SR[0].enabled = false;
			face0SR[1].enabled = false;
		}
		else{
			face0SR[0].enabled = true;
			face0SR[1].enabled = true;
			// Only the front renderer gets the new sprite; the back one is just shown or hidden.
			face0SR[0].sprite = faceChr[fac[0,0],fac[0,1]];
		}

		if(fac[1,0] == -1){
			face1SR[0].enabled = false;
			face1SR[1].enabled = false;
		}
		else{
			face1SR[0].enabled = true;
			face1SR[1].enabled = true;
			face1SR[0].sprite = faceChr[fac[1,0],fac[1,1]];
		}

		if(pic == -1){
			pictSR[0].enabled = false;
			pictSR[1].enabled = false;
		}
		else{
			pictSR[0].enabled = true;
			pictSR[1].enabled = true;
			pictSR[0].sprite = pictChr[pic];
		}

		triTR.position = new Vector3(tripos / 100f, triTR.position.y, triTR.position.z);
	}

	public void ResetCT(){
		tlinesTX.text = "";
		ttapTX.enabled = false;
		face0SR[0].enabled = false;
		face0SR[1].enabled = false;
		face1SR[0].enabled = false;
		face1SR[1].enabled = false;
		pictSR[0].enabled = false;
		pictSR[1].enabled = false;
		// 2.5 is the position StartCT gives for tripos 250.
		triTR.position = new Vector3(2.5f, triTR.position.y, triTR.position.z);
	}
}
