/*
 * Runs the menu pages of three scenes, picking the scene from the page: page 7 in charasel_0, 11
 * in over, all others in modesel. The static menun carries page and cursor across scene loads, so
 * whoever loads the scene sets it first and Start opens that page. Each frame Update scrolls the
 * background, reads keys, axes and the four on-screen buttons, and calls Decide, Back or a cursor
 * move. Decide writes each choice into Game_FinishJudge statics and moves on through Go, Chara or
 * Finish. Leaving starts a countdown that fades out, writes the pending page into menun and loads
 * the next scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// モード選択（modesel）・キャラクター選択（charasel_0）・試合結果（over）の画面。ページごとの題と選択肢と
/// カーソルを T_Menu に書き、決めた値を各モードが読む static に入れて次のシーンへ移る。
/// </summary>
public class ModeSel_ButtonCtrl : MonoBehaviour {
	//選択モード [0]:ページ [1]:カーソル（キャラクター選択では対象のプレイヤー）
	public static int[] menun = new int[2];

	//キャラクター選択のカーソル（選択肢の番号、最後の「？」はランダム）
	private int charan;
	//押しっぱなしのフレーム数（12フレーム毎、加速中は3フレーム毎に動く）
	private int rapidc;
	//シーン切替用、押下から切り替わるまでの処理フレーム
	private int pbn;
	/// <summary>
	/// Starts at 26 and counts down once pbn is 0: the first frame reaches 25 and starts the
	/// 20-frame fade-out, and the load comes at 0, 26 frames after the choice.
	/// </summary>
	private int pbc;
	//切替先のシーンと、そこで開くページ・カーソル（ページ-1はmenunを変えない）
	private string nexts;
	private int nextp;
	private int nextc;

	//背景用、移動距離
	private float scrx;
	private float scry;
	private Vector2 tp;
	private Collider2D col;

	//メニュー表示
	private Text menuTX;
	//SE，BGM管理オブジェクト
	private SoundManager soundM;

	//ページ名（6と10は使わない）
	private readonly string[] b_title = {"モード選択", "ファイル選択", "人数", "総勢", "チーム", "残機", "", "キャラクター選択", "オプション", "キーコンフィグ", "", "結果"};
	//モード（0～5はgamemと同じ並び）
	private readonly string[] b_mode = {"ストーリー", "対戦", "勝ち抜き", "サバイバル", "トーナメント", "サンドバッグ", "オプション", "キーコンフィグ"};
	private readonly string[] b_pl = {"１Ｐ", "２Ｐ", "３Ｐ", "４Ｐ"};
	//オプション：名前、PlayerPrefsのキー（Title_ButtonCtrl.Startが読む）、最大値
	private readonly string[] b_optname = {"ＢＧＭ音量", "ＳＥ音量", "ＣＯＭレベル", "体力の長さ"};
	private readonly string[] b_optkey = {"BGMVolume", "SEVolume", "ComLevel", "LifeLength"};
	/// <summary>
	/// Inclusive maximums with values from 0, so the volumes have 11 settings and the other two
	/// have 5; Option wraps with max+1.
	/// </summary>
	private readonly int[] b_optmax = {10, 10, 4, 4};
	//対戦・トーナメントのチーム分け [人数][組][p]：各pのチーム。1チーム2人まで、空きはCOM（Ready_ButtonCtrlの並べ方に合わせる）
	private readonly int[][][] b_team = {
		new int[][]{ new int[0] },
		new int[][]{ new int[]{0} },
		new int[][]{ new int[]{0, 0}, new int[]{0, 1} },
		new int[][]{ new int[]{0, 0, 1}, new int[]{0, 1, 0}, new int[]{1, 0, 0} },
		new int[][]{ new int[]{0, 0, 1, 1}, new int[]{0, 1, 0, 1}, new int[]{0, 1, 1, 0} }
	};

	//初期化
	void Start(){
		menuTX = GameObject.Find("T_Menu").GetComponent<Text>();
		//BGMが鳴っていなければBGM0を再生する
		soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
		if(!soundM.bgmCheck())
			soundM.bgmPlay(0, 0.05f * Title_ButtonCtrl.bgmvol);

		//背景初期化
		scrx = 0f;
		scry = 0f;

		//呼び出し元が決めたページを表示
		rapidc = 0;
		// On page 7 this also puts charan on the slot's current character.
		SetPage(menun[0], menun[1]);

		//シーン切替定数の初期化（pbnを0にするとpbc25でフェードアウト、0で切替）
		pbn = -1;
		pbc = 26;
		FadeChange.isFadeIn = true;
	}

	//フレーム毎の更新
	void Update(){
		//背景移動
		scrx += 0.0025f;
		// Both axes wrap by a full period, x within -0.84 to 0.84 and y within 0.72 to -0.72.
		if(scrx > 0.84f){
			scrx -= 1.68f;
		}
		scry -= 0.00125f;
		if(scry <= -0.72f){
			scry += 1.44f;
		}
		transform.position = new Vector3(scrx, scry, 0);

		// pbn is -1 while the page takes input and 0 after Leave, when only the countdown runs.
		if(pbn == -1){
			//フェードイン中は操作を受け付けない
			if(FadeChange.isFadeIn){
				return;
			}
			//マウス:押しているボタン（0:前 1:決定 2:次 3:戻る）
			int btn = -1;
			if(Input.GetMouseButton(0)){
				tp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				col = Physics2D.OverlapPoint(tp);
				for(int i = 0; i < 4; i++){
					// Only objects tagged Button_0 to Button_3 count; anything else under the
					// pointer leaves btn at -1.
					if(col != null && col.gameObject.tag == "Button_" + i){
						btn = i;
					}
				}
			}
			// Decide and back need a fresh click, while the previous and next buttons act as held
			// keys and repeat like the arrows.
			bool clickf = Input.GetMouseButtonDown(0);
			//上下（と前後のボタン）でカーソル、左右はオプションでは値、それ以外ではカーソル
			int mv = 0;
			int vl = 0;
			if(Input.GetKey(KeyCode.UpArrow) || Input.GetAxisRaw("Y_1P") > 0 || btn == 0) mv = -1;
			if(Input.GetKey(KeyCode.DownArrow) || Input.GetAxisRaw("Y_1P") < 0 || btn == 2) mv = 1;
			if(Input.GetKey(KeyCode.LeftArrow) || Input.GetAxisRaw("X_1P") < 0) vl = -1;
			if(Input.GetKey(KeyCode.RightArrow) || Input.GetAxisRaw("X_1P") > 0) vl = 1;
			// Only the options page uses left and right for the value; elsewhere they move the
			// cursor when up and down are not held, and down wins over up.
			if(menun[0] != 8){
				if(mv == 0) mv = vl;
				vl = 0;
			}
			//押しっぱなしは繰り返す、Shift・パッド1で加速
			if(mv != 0 || vl != 0){
				rapidc++;
			}
			else{
				rapidc = 0;
			}
			bool fastf = Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.Joystick1Button1);
			// The move fires on the first held frame, then every 12th or 3rd: rapidc 1, 13, 25 or
			// 1, 4, 7.
			bool stepf = rapidc % (fastf ? 3 : 12) == 1;

			if(Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.Joystick1Button0) || (clickf && btn == 1)){
				// On character select the cursor is charan, and the final ？ row's index equals the
				// Charas count, so it picks at random.
				Decide(menun[0] == 7 ? charan : menun[1]);
			}
			else if(Input.GetKeyDown(KeyCode.Backspace) || Input.GetKeyDown(KeyCode.Joystick1Button3) || (clickf && btn == 3)){
				soundM.sePlay(3, 0.075f * Title_ButtonCtrl.sevol);
				Back();
			}
			else if(menun[0] == 7 && (Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl) || Input.GetKeyDown(KeyCode.Joystick1Button2))){
				//キャラクター選択：ランダム
				Decide(int.MaxValue);
			}
			else if(stepf && mv != 0){
				int n = Rows().Length;
				if(menun[0] == 7){
					// The count includes ？: with 11 characters n is 12, and up from 0 gives
					// (0-1+12)%12 = 11, the ？ row.
					charan = (charan + mv + n) % n;
				}
				else{
					menun[1] = (menun[1] + mv + n) % n;
				}
				soundM.sePlay(0, 0.075f * Title_ButtonCtrl.sevol);
				Draw();
			}
			else if(stepf && vl != 0){
				// Reached only on page 8, since vl was cleared elsewhere.
				Option(menun[1], vl);
			}
		}
		else{
			pbc--;
			if(pbc == 25){
				FadeChange.isFadeOut = true;
			}
			if(pbc <= 0){
				//SoundManagerを次のシーンへ引き継ぐ
				DontDestroyOnLoad(GameObject.Find("SoundManager"));
				// Leave without a page passes -1 and leaves menun unchanged.
				if(nextp >= 0){
					menun[0] = nextp;
					menun[1] = nextc;
				}
				SceneManager.LoadScene(nexts);
			}
		}
	}

	//決定（cは選んだ選択肢、キャラクター選択で選択肢を越える番号はランダム）
	private void Decide(int c){
		int i;
		// Charas is empty only in story once every enemy of the zone is beaten; then only the
		// error sound plays.
		if(menun[0] == 7 && Charas().Count == 0){
			//選べる相手がいない
			soundM.sePlay(4, 0.075f * Title_ButtonCtrl.sevol);
			return;
		}
		soundM.sePlay(2, 0.075f * Title_ButtonCtrl.sevol);
		switch(menun[0]){
			case 0: //モード
				// Rows 6 and 7 are options and key config, on pages 8 and 9.
				if(c >= 6){
					Go(c + 2, 0);
					break;
				}
				Game_FinishJudge.gamem = c;
				Game_FinishJudge.playerc = 1;
				Game_FinishJudge.plcpc = 2;
				Game_FinishJudge.teamf = false;
				// Story goes to the file page at the last chosen file, modes 2 and 5 straight to
				// character select, and the rest to the player count at 1.
				if(c == 0){
					Go(1, Game_FinishJudge.st_filen);
				}
				else if(c == 2 || c == 5){
					Chara();
				}
				else{
					Go(2, 1);
				}
				break;
			case 1: //ストーリー：ファイル
				Game_FinishJudge.st_filen = c;
				// A saved file is known by its _Zone key; _Beat packs st_beat as bits, so 5
				// (binary 101) marks enemies 0 and 2 as beaten.
				if(PlayerPrefs.HasKey("File_" + c + "_Zone")){
					//続きから：地区・勝利記録(bit n = st_beat[n])・Sのみを読み、地区の相手を選ぶ
					Game_FinishJudge.st_zone = PlayerPrefs.GetInt("File_" + c + "_Zone");
					int beat = PlayerPrefs.GetInt("File_" + c + "_Beat");
					Game_FinishJudge.st_beat = new bool[10];
					for(i = 0; i < 10; i++){
						Game_FinishJudge.st_beat[i] = (beat >> i & 1) == 1;
					}
					Game_FinishJudge.st_superonly = PlayerPrefs.GetInt("File_" + c + "_Only") == 1;
					Game_FinishJudge.StoryEnemyList(Game_FinishJudge.st_zone);
					Game_FinishJudge.plplchara[0] = 0;
					Go(7, 2);
				}
				else{
					//はじめから：オープニングデモへ
					Game_FinishJudge.st_zone = 0;
					Game_FinishJudge.st_beat = new bool[10];
					Game_FinishJudge.st_superonly = false;
					Game_FinishJudge.StoryEnemyList(0);
					Story_ButtonCtrl.scenen = 0;
					Leave("story");
				}
				break;
			case 2: //人数
				Game_FinishJudge.playerc = c;
				// Only modes 1, 3 and 4 reach this page: versus asks the total, survival the lives
				// and tournament the teams.
				if(Game_FinishJudge.gamem == 1){
					Go(3, 0);
				}
				else if(Game_FinishJudge.gamem == 3){
					Go(5, 0);
				}
				else{
					Go(4, 0);
				}
				break;
			case 3: //総勢（4人のときだけチーム戦を選べる）
				// Rows start at MinCpc: with 3 players they are 3 and 4, so row 1 gives plcpc 4
				// and the team page.
				Game_FinishJudge.plcpc = c + MinCpc();
				Game_FinishJudge.teamf = false;
				if(Game_FinishJudge.plcpc == 4){
					Go(4, 0);
				}
				else{
					Chara();
				}
				break;
			case 4: //チーム
				Game_FinishJudge.teamf = c > 0;
				if(Game_FinishJudge.gamem == 4){
					// Tournament has no total page, so the total is set here: 4 with teams, 2
					// without.
					Game_FinishJudge.plcpc = c > 0 ? 4 : 2;
				}
				if(c > 0){
					// Row 0 is no teams, so row c uses layout c-1, which gives each player's team.
					Teams()[c - 1].CopyTo(Game_FinishJudge.plteam, 0);
				}
				Chara();
				break;
			case 5: //残機
				Game_FinishJudge.sv_zankim = c + 1;
				Game_FinishJudge.sv_zanki[0] = c + 1;
				Game_FinishJudge.sv_zanki[1] = c + 1;
				Chara();
				break;
			case 7: //キャラクター
				List<int> l = Charas();
				// A c past the list, from the ？ row or the random key's int.MaxValue, picks a
				// random character.
				SetChara(menun[1], l[c < l.Count ? c : Random.Range(0, l.Count)]);
				List<int> s = Slots();
				// Steps to the next slot in Slots order; after the last one the mode is finished.
				i = s.IndexOf(menun[1]) + 1;
				if(i < s.Count){
					SetPage(7, s[i]);
				}
				else{
					Finish();
				}
				break;
			case 8: //オプション（決定は値を1つ上げ、最大の次は0）
				// Row 4 is the sound test; the value rows step up with wrap.
				if(c == 4){
					Leave("sound");
				}
				else{
					Option(c, 0);
				}
				break;
			case 9: //キーコンフィグ：0～3キーボード、4～7パッド
				ConfigQ_ButtonCtrl.inputn_a[0] = c;
				Leave("configq");
				break;
			case 11: //結果：コンティニューは同じ試合をもう一度
				// Continue replays the same settings through ready_0; quit returns to the mode
				// list on the mode played.
				if(c == 0){
					Leave("ready_0");
				}
				else{
					Go(0, Game_FinishJudge.gamem);
				}
				break;
		}
	}

	//戻る
	private void Back(){
		switch(menun[0]){
			case 0:
				Leave("title");
				break;
			case 3:
			case 5:
				Go(2, Game_FinishJudge.playerc);
				break;
			case 4:
				if(Game_FinishJudge.gamem == 1){
					Go(3, Game_FinishJudge.plcpc - MinCpc());
				}
				else{
					Go(2, Game_FinishJudge.playerc);
				}
				break;
			case 7:
				List<int> s = Slots();
				int i = s.IndexOf(menun[1]);
				// From the first slot it returns to the page that led here for this mode.
				if(i > 0){
					SetPage(7, s[i - 1]);
				}
				else if(Game_FinishJudge.gamem == 0){
					Go(1, Game_FinishJudge.st_filen);
				}
				else if(Game_FinishJudge.gamem == 1 && Game_FinishJudge.plcpc < 4){
					Go(3, Game_FinishJudge.plcpc - MinCpc());
				}
				else if(Game_FinishJudge.gamem == 1 || Game_FinishJudge.gamem == 4){
					// Finds the current layout by comparing each with the start of plteam; +1
					// skips the none row, and a failed search gives -1+1 = 0.
					Go(4, Game_FinishJudge.teamf ? Teams().FindIndex(t => t.SequenceEqual(Game_FinishJudge.plteam.Take(t.Length))) + 1 : 0);
				}
				else if(Game_FinishJudge.gamem == 3){
					Go(5, Game_FinishJudge.sv_zankim - 1);
				}
				else{
					Go(0, Game_FinishJudge.gamem);
				}
				break;
			case 8:
				Go(0, 6);
				break;
			case 9:
				Go(0, 7);
				break;
			default: //ファイル・人数・結果
				Go(0, Game_FinishJudge.gamem);
				break;
		}
	}

	//モードの値を入れ終えて次のシーンへ
	private void Finish(){
		int i;
		switch(Game_FinishJudge.gamem){
			case 1: //対戦
				Leave(Game_FinishJudge.teamf ? "ready_1" : "ready_0");
				return;
			case 2: //勝ち抜き：最初の11人は隠しキャラクター抜きの0～10、その後に11～54（それぞれ順不同）
				Game_FinishJudge.kc_zone = 0;
				Game_FinishJudge.kc_missc = 0;
				for(i = 0; i < 55; i++){
					Game_FinishJudge.kc_enemy[i] = i;
				}
				// A Fisher–Yates shuffle kept within two ranges: from 11 up j is drawn from 11..i,
				// below 11 from 0..i, so places 0-10 hold 0-10 and places 11-54 hold 11-54;
				// Random.Range excludes its top, hence i+1.
				for(i = 54; i > 0; i--){
					int j = Random.Range(i < 11 ? 0 : 11, i + 1);
					int x = Game_FinishJudge.kc_enemy[i];
					Game_FinishJudge.kc_enemy[i] = Game_FinishJudge.kc_enemy[j];
					Game_FinishJudge.kc_enemy[j] = x;
				}
				// break leaves the switch, so this mode also ends at ready_0.
				break;
			case 4: //トーナメント：pは空いたエントリー0,2,4,6の順に入り、同じチームの2人目は先のpのエントリーの[1]に入る。残りはCOM（キャラクターはランダム）
				List<int> l = Charas();
				for(i = 0; i < 8; i++){
					Game_FinishJudge.tn_team[i] = i;
					Game_FinishJudge.tn_rank[i] = 7;
					// All eight entries start as COM; without teams the second member is off (-1,
					// character 23).
					Game_FinishJudge.tn_plctrl[i, 0] = (int)CTRL.CPU;
					Game_FinishJudge.tn_plctrl[i, 1] = Game_FinishJudge.teamf ? (int)CTRL.CPU : -1;
					Game_FinishJudge.tn_plchara[i, 0] = l[Random.Range(0, l.Count)];
					Game_FinishJudge.tn_plchara[i, 1] = Game_FinishJudge.teamf ? l[Random.Range(0, l.Count)] : 23;
				}
				int[] pe = new int[4];
				int e = 0;
				// Example, 3 players with teams 0,1,0: player 0 takes entry 0, player 1 takes
				// entry 2 with its chosen ally from plplchara[3] as [1], and player 2, whose mate
				// 0 came first, fills entry 0's [1]; the others stay COM.
				for(i = 0; i < Game_FinishJudge.playerc; i++){
					int j = Mate(i);
					if(j < i){
						Game_FinishJudge.tn_plctrl[pe[j], 1] = i;
						Game_FinishJudge.tn_plchara[pe[j], 1] = Game_FinishJudge.plplchara[i * 2];
						continue;
					}
					// pe[i] keeps player i's entry so a later teammate can join its [1].
					pe[i] = e;
					e += 2;
					Game_FinishJudge.tn_plctrl[pe[i], 0] = i;
					Game_FinishJudge.tn_plchara[pe[i], 0] = Game_FinishJudge.plplchara[i * 2];
					if(Game_FinishJudge.teamf && j == Game_FinishJudge.playerc){
						Game_FinishJudge.tn_plchara[pe[i], 1] = Game_FinishJudge.plplchara[i * 2 + 1];
					}
				}
				Game_FinishJudge.tn_zone = 0;
				Leave("tour");
				return;
		}
		Leave("ready_0");
	}

	//キャラクター選択の対象（ストーリーは相手の2、対戦はReady_ButtonCtrlが読むplplchara、サバイバルは側*7+名簿番号）
	private List<int> Slots(){
		List<int> s = new List<int>();
		int p, q;
		switch(Game_FinishJudge.gamem){
			case 0:
				s.Add(2);
				break;
			case 1:
				if(Game_FinishJudge.teamf){
					//各pの2p、同じチームにpがいなければ味方の2p+1、足りない分はCOMのチーム
					for(p = 0; p < Game_FinishJudge.playerc; p++){
						s.Add(p * 2);
						if(Mate(p) == Game_FinishJudge.playerc){
							s.Add(p * 2 + 1);
						}
					}
					for(p = Game_FinishJudge.playerc; s.Count < 4; p++){
						s.Add(p * 2);
						s.Add(p * 2 + 1);
					}
				}
				else{
					// Without teams every fighter, COMs included, gets slot 2p up to plcpc.
					for(p = 0; p < Game_FinishJudge.plcpc; p++){
						s.Add(p * 2);
					}
				}
				break;
			case 3:
				//名簿は最後から使うので、最初に戦う人から選ぶ
				for(p = 0; p < 2; p++){
					// With 3 lives this gives 2, 1, 0, 9, 8, 7, and Draw titles slot 2 as the
					// first.
					for(q = Game_FinishJudge.sv_zankim - 1; q >= 0; q--){
						s.Add(p * 7 + q);
					}
				}
				break;
			case 4:
				//各pの2p、チーム戦で同じチームにpがいなければ味方の2p+1
				for(p = 0; p < Game_FinishJudge.playerc; p++){
					s.Add(p * 2);
					if(Game_FinishJudge.teamf && Mate(p) == Game_FinishJudge.playerc){
						s.Add(p * 2 + 1);
					}
				}
				break;
			default:
				s.Add(0);
				break;
		}
		return s;
	}

	//キャラクター選択へ（選ぶ人がいなければそのまま次のシーンへ）
	private void Chara(){
		List<int> s = Slots();
		// Empty only in a tournament with no players, which goes straight to an all-COM bracket.
		if(s.Count == 0){
			Finish();
		}
		else{
			Go(7, s[0]);
		}
	}

	//選べるキャラクター（ストーリーはこの地区のまだ勝っていない相手）
	private List<int> Charas(){
		List<int> l = new List<int>();
		int i;
		if(Game_FinishJudge.gamem == 0){
			for(i = 0; i < 10; i++){
				if(Game_FinishJudge.st_enemy[i] != -1 && !Game_FinishJudge.st_beat[i]){
					l.Add(Game_FinishJudge.st_enemy[i]);
				}
			}
		}
		else{
			// Characters 11 to 54 are offered only when excharaf is set.
			for(i = 0; i <= (Title_ButtonCtrl.excharaf ? 54 : 10); i++){
				l.Add(i);
			}
		}
		return l;
	}

	private int GetChara(int slot){
		// Survival slots index sv_enemy as side slot/7 and place slot%7: slot 9 is side 1, place
		// 2.
		return Game_FinishJudge.gamem == 3 ? Game_FinishJudge.sv_enemy[slot / 7, slot % 7] : Game_FinishJudge.plplchara[slot];
	}

	private void SetChara(int slot, int c){
		if(Game_FinishJudge.gamem == 3){
			Game_FinishJudge.sv_enemy[slot / 7, slot % 7] = c;
		}
		else{
			Game_FinishJudge.plplchara[slot] = c;
		}
	}

	//総勢の最小（2人以上、人数以上）
	private int MinCpc(){
		return Mathf.Max(2, Game_FinishJudge.playerc);
	}

	//チーム戦でpと同じチームの最初のp（いなければ、チーム戦でなければplayerc）
	private int Mate(int p){
		int q;
		// Example with teams on, 3 players and plteam 0,1,0: Mate(0) is 2, Mate(2) is 0, and
		// Mate(1) is 3, no teammate.
		for(q = 0; q < Game_FinishJudge.playerc && (q == p || !Game_FinishJudge.teamf || Game_FinishJudge.plteam[q] != Game_FinishJudge.plteam[p]); q++);
		return q;
	}

	//チーム分けの選択肢（トーナメントは全員がCOMと組む分け方も。2人までは対戦の選択肢にある）
	private List<int[]> Teams(){
		List<int[]> l = new List<int[]>(b_team[Game_FinishJudge.playerc]);
		// The extra layout puts each player on its own team, filled out with COM.
		if(Game_FinishJudge.gamem == 4 && Game_FinishJudge.playerc > 2){
			l.Add(new int[]{0, 1, 2, 3});
		}
		return l;
	}

	private int Opt(int row){
		switch(row){
			case 0: return Title_ButtonCtrl.bgmvol;
			case 1: return Title_ButtonCtrl.sevol;
			case 2: return Title_ButtonCtrl.comlevel;
			default: return Title_ButtonCtrl.lifelength;
		}
	}

	//オプションの値を変えて保存（dは-1/1、0は1つ上げて一周）
	private void Option(int row, int d){
		int v = -1;
		if(row < 4){
			// d 0 steps up with wrap, so COM level 4 goes to 0; ±1 clamps to 0..max. Rows from 4
			// have no value and give -1.
			v = d == 0 ? (Opt(row) + 1) % (b_optmax[row] + 1) : Mathf.Min(Mathf.Max(Opt(row) + d, 0), b_optmax[row]);
		}
		// A row with no value or a change stopped at a limit plays the error sound and saves
		// nothing.
		if(v < 0 || v == Opt(row)){
			soundM.sePlay(4, 0.075f * Title_ButtonCtrl.sevol);
			return;
		}
		switch(row){
			case 0:
				Title_ButtonCtrl.bgmvol = v;
				soundM.bgmVolC(0.05f * v);
				break;
			case 1:
				Title_ButtonCtrl.sevol = v;
				break;
			case 2:
				Title_ButtonCtrl.comlevel = v;
				break;
			case 3:
				Title_ButtonCtrl.lifelength = v;
				break;
		}
		PlayerPrefs.SetInt(b_optkey[row], v);
		PlayerPrefs.Save();
		// Decide already played its sound, so this one plays only for left and right.
		if(d != 0){
			soundM.sePlay(0, 0.075f * Title_ButtonCtrl.sevol);
		}
		Draw();
	}

	//ページを開く（シーンが違えばフェードして切り替える）
	private void Go(int page, int cur){
		string sc = page == 7 ? "charasel_0" : (page == 11 ? "over" : "modesel");
		// In the same scene the page opens at once; otherwise page and cursor wait in nextp and
		// nextc until the load.
		if(sc == SceneManager.GetActiveScene().name){
			SetPage(page, cur);
		}
		else{
			Leave(sc, page, cur);
		}
	}

	private void Leave(string sc, int page = -1, int cur = 0){
		nexts = sc;
		nextp = page;
		nextc = cur;
		// Input stops from the next frame, as Update then runs only the countdown.
		pbn = 0;
	}

	private void SetPage(int page, int cur){
		menun[0] = page;
		menun[1] = cur;
		if(page == 7){
			// A character not in the list, such as a beaten enemy, puts the cursor on 0.
			charan = Mathf.Max(0, Charas().IndexOf(GetChara(cur)));
		}
		Draw();
	}

	//ページの選択肢
	private string[] Rows(){
		List<string> r = new List<string>();
		int i;
		switch(menun[0]){
			case 0:
				r.AddRange(b_mode);
				break;
			case 1:
				for(i = 0; i < 4; i++){
					r.Add("ファイル" + (i + 1) + "　" + (PlayerPrefs.HasKey("File_" + i + "_Zone") ? "地区" + (PlayerPrefs.GetInt("File_" + i + "_Zone") + 1) : "新規"));
				}
				break;
			case 2:
				// Survival offers 0 to 2 players, other modes 0 to 4.
				for(i = 0; i <= (Game_FinishJudge.gamem == 3 ? 2 : 4); i++){
					r.Add(i + "人");
				}
				break;
			case 3:
				for(i = MinCpc(); i <= 4; i++){
					r.Add(i + "人");
				}
				break;
			case 4:
				r.Add("なし");
				foreach(int[] t in Teams()){
					//例：１Ｐ・ＣＯＭ　対　２Ｐ・ＣＯＭ（3つ目からのチームはpがいるときだけ）
					string[] side = {"", "", "", ""};
					for(i = 0; i < Game_FinishJudge.playerc; i++){
						side[t[i]] += b_pl[i] + "・";
					}
					string x = "";
					for(i = 0; i < 4; i++){
						if(i < 2 || side[i] != ""){
							while(side[i].Length < 6){
								side[i] += "ＣＯＭ・";
							}
							x += "　対　" + side[i].TrimEnd('・');
						}
					}
					r.Add(x.Substring(3));
				}
				break;
			case 5:
				for(i = 1; i <= 7; i++){
					r.Add(i + "人");
				}
				break;
			case 7:
				foreach(int c in Charas()){
					r.Add(c.ToString("D2"));
				}
				r.Add("？");
				break;
			case 8:
				for(i = 0; i < 4; i++){
					r.Add(b_optname[i] + "　＜" + Opt(i) + "＞");
				}
				r.Add("サウンドテスト");
				break;
			case 9:
				for(i = 0; i < 8; i++){
					r.Add(b_pl[i % 4] + (i < 4 ? "　キーボード" : "　パッド"));
				}
				break;
			case 11:
				r.Add("コンティニュー");
				r.Add("やめる");
				break;
		}
		return r.ToArray();
	}

	//題・選択肢・カーソルを表示
	private void Draw(){
		string s;
		int slot = menun[1];
		switch(menun[0]){
			case 0:
			case 8:
			case 9:
				s = b_title[menun[0]];
				break;
			case 7:
				if(Game_FinishJudge.gamem == 0){
					s = "対戦相手";
				}
				else if(Game_FinishJudge.gamem == 3){
					s = b_pl[slot / 7] + (slot / 7 < Game_FinishJudge.playerc ? "" : "側ＣＯＭ") + "　" + (Game_FinishJudge.sv_zankim - slot % 7) + "人目";
				}
				else{
					// Odd slots are a player's ally and pairs past playerc are COM: with 2 players
					// slot 1 reads １Ｐの味方 and slot 4 ＣＯＭ.
					s = slot / 2 < Game_FinishJudge.playerc ? b_pl[slot / 2] + (slot % 2 == 1 ? "の味方" : "") : "ＣＯＭ";
				}
				s = b_title[7] + "　" + s;
				break;
			case 11:
				//試合結果：勝ち抜きは勝った数と再挑戦回数、ストーリーは地区
				if(Game_FinishJudge.gamem == 2){
					s = "勝ち抜き　" + Game_FinishJudge.kc_zone + "人　再挑戦" + Game_FinishJudge.kc_missc + "回";
				}
				else if(Game_FinishJudge.gamem == 0){
					s = "ストーリー　地区" + (Game_FinishJudge.st_zone + 1);
				}
				else{
					s = b_title[11];
				}
				break;
			default:
				s = b_mode[Game_FinishJudge.gamem] + "　" + b_title[menun[0]];
				break;
		}
		string[] r = Rows();
		int cur = menun[0] == 7 ? charan : menun[1];
		for(int i = 0; i < r.Length; i++){
			//キャラクターは11個ずつ1行に並べる
			if(menun[0] != 7 || i % 11 == 0){
				s += "\n";
			}
			s += (i == cur ? "▶" : "　") + r[i];
		}
		menuTX.text = s;
	}
}
