/*
 * Runs a sound test screen. Start stops any playing music and shows the label for entry 0. Each
 * frame, Update drifts this object diagonally. While pbn is -1, Update reads the arrow keys, the
 * X_1P axis, the Return, Backspace and joystick buttons, and clicks on colliders tagged Button_0
 * to Button_3. These step setrack through the 125 labels in b_soundt or play the chosen entry
 * through SoundManager. Entry 0 stops music, entries 1–32 play music and entries 33–124 play sound
 * effects. Cancelling sets pbn, and from then on Update only counts pbc down to fade out and load
 * the modesel scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Sound_ButtonCtrl : MonoBehaviour {
        
	/// <summary>
	/// Selected index into b_soundt, kept within 0–124 because every step is taken modulo 125.
	/// </summary>
	int setrack;
	/// <summary>
	/// Count of consecutive frames a step input has been held, or 0 when none is held. A step fires
	/// when rapidc % 12 == 1, so a held input steps on frames 1, 13, 25 and so on.
	/// </summary>
	int rapidc;
	/// <summary>
	/// Stays -1 while the screen accepts input. Cancelling sets it to 1, which switches Update to
	/// the exit countdown.
	/// </summary>
	int pbn;
	/// <summary>
	/// Frames left in the exit countdown, starting from 26.
	/// </summary>
	int pbc;
	float scrx;
	float scry;
    /// <summary>
    /// Last mouse point in world space and the collider under it, both overwritten by every hit
    /// test.
    /// </summary>
    Vector2 tp;
	Collider2D col;
	
	Text stestTX;
	SoundManager soundM;


	// Use this for initialization
	void Start () {
		
		stestTX = GameObject.Find ("T_Staff").GetComponent<Text> ();
		soundM = GameObject.Find ("SoundManager").GetComponent<SoundManager> ();
		soundM.bgmStop ();
		
		rapidc = 0;
		setrack = 0;
		stestTX.text = b_soundt [setrack];
		
		scrx = 0.0f;
		scry = 0.0f;
		
		pbn = -1;
		pbc = 26;
		
		FadeChange.isFadeIn = true;
	}


    // UpdateはFixedUpdateと違い、画面更新の間のフレーム毎に呼ばれます。
    void Update () {
		
		// Moves right by 0.0025 per frame. Past 0.84 it jumps back by 1.68 to about -0.84, so the
		// drift loops across the same span.
		scrx += 0.0025f;
		if (scrx > 0.84f) {
			scrx -= 1.68f;
		}
		// Moves down by 0.00125 per frame. At -0.72 it jumps up by 1.44 to 0.72.
		scry -= 0.00125f;
		if (scry <= -0.72f) {
			scry += 1.44f;
		}
		
		transform.position = new Vector3 (scrx, scry, 0.0f);
		
		if (pbn == -1) {
			// rfg limits rapidc to one increment per frame, even when a mouse button and a key are
			// held together. If no step input is held, rapidc resets to 0, so the next press fires
			// at once.
			bool rfg = false;
			if (Input.GetMouseButton (0)) {
				tp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				col = Physics2D.OverlapPoint (tp);
				if (col != null) {
					if (col.gameObject.tag == "Button_0") {
						if (!rfg) {
							rapidc++;
							rfg = true;
						}
					}
					else if (col.gameObject.tag == "Button_2") {
						if (!rfg) {
							rapidc++;
							rfg = true;
						}
					}
				}
			}
			if (Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.RightArrow) || Input.GetAxisRaw ("X_1P") != 0) {
				if (!rfg) {
					rapidc++;
					rfg = true;
				}
			}
			if (!rfg) {
				rapidc = 0;
			}
			
			// Confirm plays the selection. Because of the else-if order, a confirm frame ignores
			// arrows and clicks. Example: setrack 1 plays music 0, and setrack 40 plays effect 7.
			if (Input.GetKeyDown (KeyCode.Return) || Input.GetKeyDown (KeyCode.Joystick1Button0)) {
				if (setrack == 0) {
					soundM.bgmStop ();
				}
				else {
					if (setrack < 33) {
						soundM.bgmPlay (setrack - 1, 0.05f * Title_ButtonCtrl.bgmvol);
					}
					else {
						soundM.sePlay (setrack - 33, 0.075f * Title_ButtonCtrl.sevol);
					}
				}
			}
			else if (Input.GetKey (KeyCode.Backspace) || Input.GetKey (KeyCode.Joystick1Button3)) {
				soundM.sePlay (3, 0.075f * Title_ButtonCtrl.sevol);
				pbn = 1;
			}
			else if ((Input.GetKey (KeyCode.LeftArrow) || Input.GetAxisRaw ("X_1P") < 0.0f) && rapidc % 12 == 1) {
				setrack = (setrack + 124) % 125;
				stestTX.text = b_soundt [setrack];
			}
			else if ((Input.GetKey (KeyCode.RightArrow) || Input.GetAxisRaw ("X_1P") > 0.0f) && rapidc % 12 == 1) {
				setrack = (setrack + 1) % 125;
				stestTX.text = b_soundt [setrack];
			}
			else if (Input.GetMouseButtonDown (0)) {
				tp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				col = Physics2D.OverlapPoint (tp);
				if (col != null) {
					if (col.gameObject.tag == "Button_0") {
						setrack = (setrack + 124) % 125;
						stestTX.text = b_soundt [setrack];
					}
					else if (col.gameObject.tag == "Button_1") {
						if (setrack == 0) {
							soundM.bgmStop ();
						}
						else {
							if (setrack < 33) {
								soundM.bgmPlay (setrack - 1, 0.05f * Title_ButtonCtrl.bgmvol);
							}
							else {
								soundM.sePlay (setrack - 33, 0.075f * Title_ButtonCtrl.sevol);
							}
						}
					}
					else if (col.gameObject.tag == "Button_2") {
						setrack = (setrack + 1) % 125;
						stestTX.text = b_soundt [setrack];
					}
					else if (col.gameObject.tag == "Button_3") {
						soundM.sePlay (3, 0.075f * Title_ButtonCtrl.sevol);
						pbn = 1;
					}
				}
			}
			else if (Input.GetMouseButton (0)) {
				if (rapidc % 12 == 1) {
					tp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
					col = Physics2D.OverlapPoint (tp);
					if (col != null) {
						if (col.gameObject.tag == "Button_0") {
							setrack = (setrack + 124) % 125;
							stestTX.text = b_soundt [setrack];
						}
						else if (col.gameObject.tag == "Button_2") {
							setrack = (setrack + 1) % 125;
							stestTX.text = b_soundt [setrack];
						}
					}
				}
			}
		}
		else {
			// The first countdown frame takes pbc from 26 to 25 and starts the fade-out. After 25
			// more frames pbc reaches 0 and the scene changes.
			pbc--;
			
			if (pbc == 25) {
				FadeChange.isFadeOut = true;
			}
			else if (pbc <= 0) {
				// DontDestroyOnLoad keeps the SoundManager object through the single-mode load,
				// which would otherwise unload it with this scene.
				DontDestroyOnLoad (GameObject.Find ("SoundManager"));
				ModeSel_ButtonCtrl.menun [0] = 8;
				ModeSel_ButtonCtrl.menun [1] = 0;
				soundM.bgmStop ();
				SceneManager.LoadScene ("modesel", LoadSceneMode.Single);
			}
		}
	}

	/// <summary>
	/// Holds 125 labels, indexed by setrack. Entry 0 is the stop entry, entries 1–32 carry the tag
	/// shown for music and entries 33–124 the tag shown for effects. Adding or removing an entry
	/// means changing the modulus of 125 and the split at 33 to match.
	/// </summary>
	private readonly string[] b_soundt = {
		"音楽停止",
		"　　〔Ｂ〕　モード選択　　　　　　　　",
		"　　〔Ｂ〕　対ヒトシ　　　　　　　　　",
		"　　〔Ｂ〕　対ミハル　　　　　　　　　",
		"　　〔Ｂ〕　対ヨウカ　　　　　　　　　",
		"　　〔Ｂ〕　対ヤロン　　　　　　　　　",
		"　　〔Ｂ〕　対トモ　　　　　　　　　　",
		"　　〔Ｂ〕　対ナツメ　　　　　　　　　",
		"　　〔Ｂ〕　対ムスブ　　　　　　　　　",
		"　　〔Ｂ〕　対コノエ　　　　　　　　　",
		"　　〔Ｂ〕　対イトツグ　　　　　　　　",
		"　　〔Ｂ〕　対フミモリ　　　　　　　　",
		"　　〔Ｂ〕　対ジエイ　　　　　　　　　",
		"　　〔Ｂ〕　対敵キャラクター　１　　　",
		"　　〔Ｂ〕　対敵キャラクター　２　　　",
		"　　〔Ｂ〕　対敵キャラクター　３　　　",
		"　　〔Ｂ〕　対敵キャラクター　４　　　",
		"　　〔Ｂ〕　対敵キャラクター　５　　　",
		"　　〔Ｂ〕　対敵キャラクター　６　　　",
		"　　〔Ｂ〕　対敵キャラクター　７　　　",
		"　　〔Ｂ〕　対敵キャラクター　８　　　",
		"　　〔Ｂ〕　対敵キャラクター　９　　　",
		"　　〔Ｂ〕　対敵キャラクター　１０　　",
		"　　〔Ｂ〕　ストーリーデモ　１　　　　",
		"　　〔Ｂ〕　ストーリーデモ　２　　　　",
		"　　〔Ｂ〕　ストーリーデモ　３　　　　",
		"　　〔Ｂ〕　ストーリーデモ　４　　　　",
		"　　〔Ｂ〕　ストーリーデモ　５　　　　",
		"　　〔Ｂ〕　ストーリーデモ　６　　　　",
		"　　〔Ｂ〕　ストーリーデモ　７　　　　",
		"　　〔Ｂ〕　ストーリーデモ　８　　　　",
		"　　〔Ｂ〕　ストーリーデモ　９　　　　",
		"　　〔Ｂ〕　ＴＪロゴ　　　　　　　　　",
		"　　〔Ｓ〕　カーソル移動　　　　　　　",
		"　　〔Ｓ〕　決定　弱　　　　　　　　　",
		"　　〔Ｓ〕　決定　強　　　　　　　　　",
		"　　〔Ｓ〕　キャンセル　　　　　　　　",
		"　　〔Ｓ〕　選択不可　　　　　　　　　",
		"　　〔Ｓ〕　ポーズ　　　　　　　　　　",
		"　　〔Ｓ〕　走る　　　　　　　　　　　",
		"　　〔Ｓ〕　ジャンプ　１　　　　　　　",
		"　　〔Ｓ〕　ジャンプ　２　　　　　　　",
		"　　〔Ｓ〕　ジャンプ　３　　　　　　　",
		"　　〔Ｓ〕　ジャンプ　４　　　　　　　",
		"　　〔Ｓ〕　着地　１　　　　　　　　　",
		"　　〔Ｓ〕　着地　２　　　　　　　　　",
		"　　〔Ｓ〕　着地　３　　　　　　　　　",
		"　　〔Ｓ〕　着地　４　　　　　　　　　",
		"　　〔Ｓ〕　スキルゲージ回復　　　　　",
		"　　〔Ｓ〕　防御　１　　　　　　　　　",
		"　　〔Ｓ〕　防御　２　　　　　　　　　",
		"　　〔Ｓ〕　ダメージ　弱打　　　　　　",
		"　　〔Ｓ〕　ダメージ　中打　　　　　　",
		"　　〔Ｓ〕　ダメージ　強打　　　　　　",
		"　　〔Ｓ〕　ダメージ　特強打　　　　　",
		"　　〔Ｓ〕　ダメージ　弱刺　　　　　　",
		"　　〔Ｓ〕　ダメージ　中刺　　　　　　",
		"　　〔Ｓ〕　ダメージ　強刺　　　　　　",
		"　　〔Ｓ〕　ダメージ　特強刺　　　　　",
		"　　〔Ｓ〕　ダメージ　焼　　　　　　　",
		"　　〔Ｓ〕　ダメージ　呪　　　　　　　",
		"　　〔Ｓ〕　ダウン　　　　　　　　　　",
		"　　〔Ｓ〕　やられた　　　　　　　　　",
		"　　〔Ｓ〕　攻撃　弱　　　　　　　　　",
		"　　〔Ｓ〕　攻撃　中　　　　　　　　　",
		"　　〔Ｓ〕　攻撃　強　　　　　　　　　",
		"　　〔Ｓ〕　攻撃　特強　　　　　　　　",
		"　　〔Ｓ〕　火炎波動　　　　　　　　　",
		"　　〔Ｓ〕　火柱突き　　　　　　　　　",
		"　　〔Ｓ〕　千連拳　　　　　　　　　　",
		"　　〔Ｓ〕　残像斬り　　　　　　　　　",
		"　　〔Ｓ〕　突風剣　　　　　　　　　　",
		"　　〔Ｓ〕　チェーンバイン　　　　　　",
		"　　〔Ｓ〕　つむじ回転　　　　　　　　",
		"　　〔Ｓ〕　ボルトキック　　　　　　　",
		"　　〔Ｓ〕　持ち上げ投げ　　　　　　　",
		"　　〔Ｓ〕　アイススピア　　　　　　　",
		"　　〔Ｓ〕　スノーストーム　　　　　　",
		"　　〔Ｓ〕　漆黒刀　　　　　　　　　　",
		"　　〔Ｓ〕　踏みつけ蹴り　　　　　　　",
		"　　〔Ｓ〕　フラッシュコンボ　１　　　",
		"　　〔Ｓ〕　フラッシュコンボ　２　　　",
		"　　〔Ｓ〕　ストレートエナジー　　　　",
		"　　〔Ｓ〕　噴水蹴り　　　　　　　　　",
		"　　〔Ｓ〕　瞬間移動　　　　　　　　　",
		"　　〔Ｓ〕　星邪刃　　　　　　　　　　",
		"　　〔Ｓ〕　雨降らし　　　　　　　　　",
		"　　〔Ｓ〕　雷落とし　　　　　　　　　",
		"　　〔Ｓ〕　カンバントラップ　　　　　",
		"　　〔Ｓ〕　爆発　　　　　　　　　　　",
		"　　〔Ｓ〕　プラズマシールド　　　　　",
		"　　〔Ｓ〕　Ｘレーザー　　　　　　　　",
		"　　〔Ｓ〕　Ｙレーザー　　　　　　　　",
		"　　〔Ｓ〕　シャボンショット　　　　　",
		"　　〔Ｓ〕　ハンマーウェーブ　　　　　",
		"　　〔Ｓ〕　ハイウェイナックル　　　　",
		"　　〔Ｓ〕　ホイールアタック　　　　　",
		"　　〔Ｓ〕　ドリフトアウェイ　　　　　",
		"　　〔Ｓ〕　セリフ　ヨウカ　　　　　　",
		"　　〔Ｓ〕　セリフ　ミハル　　　　　　",
		"　　〔Ｓ〕　セリフ　ジエイ　　　　　　",
		"　　〔Ｓ〕　セリフ　コノエ　　　　　　",
		"　　〔Ｓ〕　セリフ　トモ　　　　　　　",
		"　　〔Ｓ〕　セリフ　ヒトシ　　　　　　",
		"　　〔Ｓ〕　セリフ　ヤロン・ムスブ　　",
		"　　〔Ｓ〕　セリフ　イトツグ・シンゲツ",
		"　　〔Ｓ〕　セリフ　フミモリ　　　　　",
		"　　〔Ｓ〕　セリフ　ナツメ　　　　　　",
		"　　〔Ｓ〕　セリフ　ブリッキー　　　　",
		"　　〔Ｓ〕　ストーリー　ドアが開く　　",
		"　　〔Ｓ〕　ストーリー　購入　　　　　",
		"　　〔Ｓ〕　ストーリー　ズッコケ　　　",
		"　　〔Ｓ〕　ストーリー　電話　１　　　",
		"　　〔Ｓ〕　ストーリー　電話　２　　　",
		"　　〔Ｓ〕　ストーリー　電話　３　　　",
		"　　〔Ｓ〕　ストーリー　スイッチオン　",
		"　　〔Ｓ〕　ストーリー　シャッター開く",
		"　　〔Ｓ〕　ストーリー　ここだけの話　",
		"　　〔Ｓ〕　ストーリー　体が浮かぶ　　",
		"　　〔Ｓ〕　ストーリー　あの娘が登場　",
		"　　〔Ｓ〕　ストーリー　ヤツらも登場　",
		"　　〔Ｓ〕　ストーリー　ヤケクソ　　　",
		"　　〔Ｓ〕　ストーリー　オレは怒ったぞ",
		"　　〔Ｓ〕　ストーリー　元通り　　　　",
		"　　〔Ｓ〕　ストーリー　燃焼成敗　　　"
	};
	KeyCodeSetter configKCS = new KeyCodeSetter ();
}
