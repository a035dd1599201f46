/*
 * Plays one story cutscene: a background that scrolls diagonally every frame, a scripted run of
 * dialogue lines picked by the static scene number, and a hand-off to the next game scene. Start
 * finds the text box and the sound manager by object name, picks the opening music from scenen,
 * resets the counters and raises the fade-in flag. Update waits for that fade to end, sends one
 * line for each talkn value to the CharaTalk component, and moves talkn on after a key press once
 * that component's own talkf reads false. Each script's closing case clears the box and starts a
 * fade-out. When the fade-out ends, the SoundManager object is kept across the load and a scene
 * chosen by scenen is loaded, sometimes after writing values into other classes' static arrays.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// All cutscene state lives in a few fields. scenen is static and only read here, starting at 0, so
/// it selects the script for whichever story scene is loaded. scrx and scry carry the background
/// position between frames. talkn indexes the current line within the chosen script. talkf is true
/// once that line has been sent. scenelf turns true at the script's closing case, after which
/// Update only waits for the fade-out and loads the next scene. storydCT and soundM are filled in
/// Start, which Unity runs before the first Update of an enabled component.
/// </summary>
public class Story_ButtonCtrl : MonoBehaviour
{
	// 次に遷移するシーン番号
	public static int scenen = 0;

	//スクロール最終値 x
	private float scrx = 0;

	//スクロール最終値 y
	private float scry = 0;

	//会話番号
	private int talkn = 0;

	//会話制御フラグ
	private bool talkf = false;

	//次のシーンへの遷移フラグ
	private bool scenelf = false;

	//文章表示オブジェクト用
	private CharaTalk storydCT;

	private KeyCodeSetter configKCS = new KeyCodeSetter();

	//BGM再生オブジェクト用
	private SoundManager soundM;

	/// <summary>
	/// Runs once before the first Update, so every lookup and reset here is in place before any
	/// line is sent; soundM must be found before the music switch below uses it.
	/// </summary>
	private void Start()
	{
		// The box is found by the exact object name Talk_Back; if no active object has that name,
		// GameObject.Find returns null and the GetComponent call throws, so the cutscene scene has
		// to contain it.
		storydCT = GameObject.Find ("Talk_Back").GetComponent <CharaTalk> ();
		// The exit path later keeps this same named object alive across the next scene load, so
		// the name here and the name passed to DontDestroyOnLoad must stay the same.
		soundM = GameObject.Find ("SoundManager").GetComponent<SoundManager> ();

		// Picks the track a story scene opens with, and several scene numbers share one track; for
		// example scenes 1, 2, 7 and 11 all start track 24. Numbers without a label, including 0,
		// 3, 15 and 19 to 22, fall to default and stop the music instead. Of those, scripts 0, 3,
		// 15, 20 and 21 start their own track later from inside Update.
		switch (scenen) {
		//ストーリーBGM再生
		case 1:
		case 2:
		case 7:
		case 11:
			// Volume is scaled from the title screen's bgmvol: a bgmvol of 10 gives 0.05 × 10 =
			// 0.5, and a bgmvol of 0 still calls bgmPlay, just with a volume of 0.
			soundM.bgmPlay (24, 0.05f*Title_ButtonCtrl.bgmvol);
			break;
		case 4:
		case 8:
		case 10:
			// Scenes 4, 8 and 10 share track 26, which scene 3 also switches to partway through
			// its script.
			soundM.bgmPlay (26, 0.05f*Title_ButtonCtrl.bgmvol);
			break;
		case 5:
		case 6:
		case 13:
		case 14:
			// Scenes 5, 6, 13 and 14 share track 22, the same track the opening script starts at
			// talkn 2.
			soundM.bgmPlay (22, 0.05f*Title_ButtonCtrl.bgmvol);
			break;
		case 9:
		case 12:
			// Scenes 9 and 12 share track 23; the opening script also switches to it at talkn 27.
			soundM.bgmPlay (23, 0.05f*Title_ButtonCtrl.bgmvol);
			break;
		case 16:
		case 18:
			// Scenes 16 and 18 share track 25, which scripts 0, 3, 7 and 11 also switch to partway
			// through.
			soundM.bgmPlay (25, 0.05f*Title_ButtonCtrl.bgmvol);
			break;
		case 17:
			// Only scene 17 opens with track 27; scripts 15 and 18 switch to the same track during
			// their lines.
			soundM.bgmPlay (27, 0.05f*Title_ButtonCtrl.bgmvol);
			break;
		//エンディング・デモBGM停止
		default:
			// Every scene number without a label above ends up here. The exit path keeps the
			// SoundManager object across scene loads, so whatever that object was still playing is
			// stopped here, before scripts that start music later or play none at all.
			soundM.bgmStop ();
			break;
		}

		// The counters are reset here even though their initializers hold the same values, so the
		// script starts at its first line with nothing sent and no exit pending.
		talkn = 0;
		talkf = false;
		scenelf = false;

		//最終値
		scrx = 0.0f;
		// The background starts at the origin, and Update moves it before the first draw, so the
		// first position shown is (0.0025, -0.00125). The fade-in flag raised next also holds back
		// the dialogue in Update until it reads false.
		scry = 0.0f;

		// フェードイン
		FadeChange.isFadeIn = true;
	}

	// Update is called once per frame
	private void Update()
	{
		//まずスクロールさせる
		scrx = scrx + 0.0025f;
		// The horizontal scroll moves 0.0025 units per frame, not scaled by Time.deltaTime, and
		// wraps once it passes 0.84. For example, from 0.84 the next frame gives 0.8425, which is
		// over the limit, so 1.68 is subtracted to give -0.8375. One full sweep takes 1.68 /
		// 0.0025 = 672 frames.
		if (scrx > 0.84f) {
			// Subtracting the full width, instead of setting a fixed value, keeps the small
			// overshoot, so every sweep has the same length.
			scrx = scrx - 1.68f;
		}
		// The vertical scroll runs downward at half the horizontal rate, 0.00125 per frame, and
		// stays within about -0.72 to 0.72.
		scry = scry - 0.00125f;
		// This uses <= where the x check uses >, so y wraps as soon as it reaches -0.72, and
		// adding 1.44 puts it at 0.72. A full vertical cycle takes 1.44 / 0.00125 = 1152 frames.
		if (scry <= -0.72f) {
			// The wrapped values go into this object's own transform right after. That runs before
			// the dialogue gate, so the background keeps moving during both fades and while
			// waiting for key presses.
			scry = scry + 1.44f;
		}
		//背景をスクロールさせる
		transform.position = new Vector3 (scrx, scry, 0);

		// Update has two phases. While scenelf is false the script is being played; once a closing
		// case sets it, only the lower branch runs until the next scene loads.
		if(scenelf == false){
			// Holds back the first line until the fade-in raised in Start is over, that is until
			// FadeChange.isFadeIn reads false again. Key presses during the fade-in do nothing,
			// because neither branch below runs.
			if(FadeChange.isFadeIn == false){
				//すべての文章が終わっているか否か
				if (talkf == false) {
					// シーン番号
					switch (scenen) {
					//---------------------------------------
					//オープニングデモ
					//---------------------------------------
					case 0:
						switch(talkn){
						// Each case runs on exactly one frame. Once it returns, talkf becomes true
						// after the scene switch, and the next case is reached only after a key
						// press raises talkn.
						case 0:
							//科学館
							storydCT.StartCT("天空防壁から少し離れた所にある大きな科学館。\n"+
								"建てたのは、謎の白衣の男性「シンゲツ」。\n"+
								"あっという間に、お客が集まったそうだ。",true,3,new int[2,2]{{-1,0},{-1,0}},0,250);
							break;
						case 1:
							//科学館全体場所時間
							storydCT.StartCT("場所：天空防壁\n時刻：午前５時",true,3,new int[2,2]{{-1,0},{-1,0}},1,250);
							break;
						case 2:
							//ヒトシ「科学館に行こうぜ。」
							storydCT.StartCT("なあみんな、科学館に行こうぜ。",true,1,new int[2,2]{{1,0},{-1,0}},-1,-64);
							// A music change sits in the same case as a dialogue line, so it
							// happens on the frame that line is sent, not on the key press that
							// led to it.
							soundM.bgmPlay (22, 0.05f*Title_ButtonCtrl.bgmvol);
							break;
						case 3:
							//シンゲツ「いいねー」
							storydCT.StartCT("いいねー。　行こう行こう。",true,0,new int[2,2]{{1,0},{2,1}},-1,64);
							break;
						case 4:
							//ミハル「科学館楽しみ」
							storydCT.StartCT("科学館…。　楽しみじゃの。",true,6,new int[2,2]{{1,0},{6,1}},-1,64);
							break;
						case 5:
							//メイ ミラクル「うん」
							storydCT.StartCT("うん。",true,9,new int[2,2]{{1,0},{5,2}},-1,64);
							break;
						case 6:
							//トモ「さんせーっ」
							storydCT.StartCT("さんせーっ！",true,6,new int[2,2]{{1,0},{3,1}},-1,64);
							break;
						case 7:
							//カオル「同じく～」
							storydCT.StartCT("同じく～。",true,4,new int[2,2]{{1,0},{4,2}},-1,64);
							break;
						case 8:
							//ヒトシ「よしっ、じゃあ決まりだな」
							storydCT.StartCT("よしっ、じゃあ決まりだな！",true,1,new int[2,2]{{1,2},{4,2}},-1,-64);
							break;
						case 9:
							//ダイチ「あっ、オレ行けねーんだ」
							storydCT.StartCT("あっ、オレ行けねーんだ。",true,5,new int[2,2]{{1,2},{0,3}},-1,64);
							break;
						case 10:
							//ブレッド「お、ヒトシどないした」
							storydCT.StartCT("お、ヒトシどないした？",true,7,new int[2,2]{{8,1},{0,3}},-1,-64);
							break;
						case 11:
							//リリー「科学はお嫌いですか」
							storydCT.StartCT("科学はお嫌いですか？　ヒトシさん。",true,2,new int[2,2]{{10,3},{0,3}},-1,-64);
							break;
						case 12:
							//ダイチ「ちげえちげえ」
							storydCT.StartCT("ちげえちげえ！",true,5,new int[2,2]{{10,3},{0,4}},-1,64);
							break;
						case 13:
							//ダイチ「実はな、今日はすでに用事が入ってんだ」
							storydCT.StartCT("実はな、今日はすでに用事が入ってんだ。\n何かは言えねーけど。",true,5,new int[2,2]{{10,3},{0,4}},-1,64);
							break;
						case 14:
							//ヒトシ「そっか、ならしょーがねーよな」
							storydCT.StartCT("そっか、ならしょーがねーよな。",true,1,new int[2,2]{{1,1},{0,4}},-1,-64);
							break;
						case 15:
							//エンリョ「となると別の日にするのが良いか」
							storydCT.StartCT("となると別の日にするのが良いか。",true,8,new int[2,2]{{9,0},{0,4}},-1,-64);
							break;
						case 16:
							//トモ「いーよいーよのやり取り」
							storydCT.StartCT("いーよいーよ。　オレ抜きの１０人で行って来いよ。",true,5,new int[2,2]{{9,0},{0,0}},-1,64);
							break;
						case 17:
							//ヒトシ「いーのか？　何かゴメンな」
							storydCT.StartCT("いーのか？　何かゴメンな。",true,1,new int[2,2]{{1,1},{0,0}},-1,-64);
							break;
						case 18:
							//ダイチ「いーって、気にすんな」
							storydCT.StartCT("いーって、気にすんな！",true,5,new int[2,2]{{1,1},{0,0}},-1,64);
							break;
						case 19:
							//ダイチ「でもな、お土産を忘れんじゃねーぜ」
							storydCT.StartCT("でもな、おみやげを忘れんじゃねーぜ！\n忘れたら、黒コゲにしてやるからな！",true,5,new int[2,2]{{1,1},{0,0}},-1,64);
							break;
						case 20:
							//チェリー「お土産の問題ありません」
							storydCT.StartCT("おどさなくっても、ちゃんと買って来るッスよ。",true,3,new int[2,2]{{7,0},{0,0}},-1,-64);
							break;
						case 21:
							//ダイチ「マジで大丈夫だよな？」
							storydCT.StartCT("マジで大丈夫だよな？",true,5,new int[2,2]{{7,0},{0,0}},-1,64);
							break;
						case 22:
							//チェリー「女に二言はないッス」
							storydCT.StartCT("女に二言はないッス！！",true,3,new int[2,2]{{7,0},{0,0}},-1,-64);
							break;
						case 23:
							//ヒトシ「うーん、じゃ１０人で行くことにするか」
							storydCT.StartCT("うーん、じゃ１０人で行くことにするか。",true,1,new int[2,2]{{1,0},{0,0}},-1,-64);
							break;
						case 24:
							//ダイチ「ああ、オレの分も楽しんで来いよ！」
							storydCT.StartCT("ああ、オレの分も楽しんで来いよ！",true,5,new int[2,2]{{1,0},{0,2}},-1,64);
							break;
						case 25:
							//ダイチ「おうっ」
							storydCT.StartCT("おうっ！！",true,1,new int[2,2]{{1,2},{0,2}},-1,-64);
							break;
						case 26:
							//科学館から天防全体場所時間
							storydCT.StartCT("場所：天空防壁\n時刻：午後１０時",true,3,new int[2,2]{{-1,0},{-1,0}},2,250);
							// Stopping here and starting track 23 one line later leaves this
							// caption line without music between the two tracks.
							soundM.bgmStop ();
							break;
						case 27:
							//あれから時間が経ち、全体が再びトモ
							storydCT.StartCT("戻ってからずいぶん時間がたつが、\nアイツらはまだ帰って来ねえ。",true,5,new int[2,2]{{0,1},{-1,0}},-1,-64);
							// Track 23 starts with the first line after the silent caption at
							// talkn 26.
							soundM.bgmPlay (23, 0.05f*Title_ButtonCtrl.bgmvol);
							break;
						case 28:
							//トモひとり
							storydCT.StartCT("もしや、科学館で何かあったんじゃ…。",true,5,new int[2,2]{{0,1},{-1,0}},-1,-64);
							break;
						case 29:
							//ダイチ「今日は寝て、明日に科学館に向かおうぜ」
							storydCT.StartCT("よし、今日は寝て、明日の早朝に科学館に向かうか。",true,5,new int[2,2]{{0,3},{-1,0}},-1,-64);
							break;
						case 30:
							//科学館エリア場所時間
							storydCT.StartCT("場所：科学館－生き物エリア\n時刻：翌日の午前５時",true,3,new int[2,2]{{-1,0},{-1,0}},0,250);
							// Another silent caption; track 25 follows with the next line.
							soundM.bgmStop ();
							break;
						case 31:
							//ダイチ「さーて、科学館にやってきたんだが」
							storydCT.StartCT("さーて、科学館の最初のコーナーにやって来たんだが…。",true,5,new int[2,2]{{0,4},{-1,0}},-1,-64);
							// Track 25 runs from here to the closing case, and the exit for scene
							// 0 stops it before ready_0 loads.
							soundM.bgmPlay (25, 0.05f*Title_ButtonCtrl.bgmvol);
							break;
						case 32:
							//ダイチ「あっ、ミハル　おかしいぞのやり取り」
							storydCT.StartCT("あっ、ミハル！\n…ん？　何か様子がヘンだな？",true,5,new int[2,2]{{0,5},{1,5}},-1,-64);
							break;
						case 33:
							//ヒトシ「主人公の直感だ」
							storydCT.StartCT("主人公の直感！！\nコイツは…、何かに操られてる目だ！",true,5,new int[2,2]{{0,5},{1,5}},-1,-64);
							break;
						case 34:
							//ダイチ「よおし　オレの炎で、コイツの目をさまさせてやるぜ」
							storydCT.StartCT("よおし！　オレの炎で、\nコイツの目をさまさせてやるぜ！！",true,5,new int[2,2]{{0,4},{1,5}},-1,-64);
							break;
						// This closing case sends no new line. It ends the cutscene in three
						// steps, and every script's closing case repeats them in the same order.
						case 35:
							//ミハルと戦闘：シーン進行
							storydCT.ResetCT ();
							// Starts the fade-out; the lower branch of Update waits until
							// FadeChange.isFadeOut reads false before it loads anything.
							FadeChange.isFadeOut = true;
							// From the next frame Update switches to its exit phase. talkf is
							// still set to true after the switch, but it is no longer read.
							scenelf = true;
							break;
						}
						break;

					//---------------------------------------
					//ミハル戦勝利後
					//---------------------------------------
					case 1:
						// Lines run from talkn 0 to 7 and close at 8, all over track 24 from Start
						// with no music calls. Like every scene number except 0 and 18 to 22, its
						// exit takes the default path to charasel_0.
						switch(talkn){
						case 0:
							//ミハル
							storydCT.StartCT("あれっ？　オレは何をしてたんだ？",true,1,new int[2,2]{{0,1},{1,1}},-1,64);
							break;
						case 1:
							//トモ
							storydCT.StartCT("正気に戻ったみてーだな。\nなあ、何があったんだ？",true,5,new int[2,2]{{0,1},{1,1}},-1,-64);
							break;
						case 2:
							//ミハル
							storydCT.StartCT("んー、詳しくは覚えてねーんだけど。\nオレたちが生き物エリアを観ている時に、\n黒くてデカイヤツが現れたんだ。",true,1,new int[2,2]{{0,1},{1,3}},-1,64);
							break;
						case 3:
							//ミハル
							storydCT.StartCT("何だろ？　と思ったら、\nソイツはオレたちにミョーなモノを向けて来た。\nとたんにオレは気が遠くなって…。",true,1,new int[2,2]{{0,1},{1,3}},-1,64);
							break;
						case 4:
							//ミハル
							storydCT.StartCT("そして起きたら、目の前にオマエがいた。",true,1,new int[2,2]{{0,1},{1,1}},-1,64);
							break;
						case 5:
							//トモ
							storydCT.StartCT("黒くてデカイヤツ…、何者なんだろう？",true,5,new int[2,2]{{0,3},{1,1}},-1,-64);
							break;
						case 6:
							//トモ
							storydCT.StartCT("他の９人も同じように操られてるんだ。\n手分けして目をさまさせるぞ！",true,5,new int[2,2]{{0,4},{1,1}},-1,-64);
							break;
						case 7:
							//ミハル
							storydCT.StartCT("よしきた！",true,1,new int[2,2]{{0,4},{1,0}},-1,64);
							break;
						case 8:
							//ミハル退場
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;

					//---------------------------------------
					//ミハル戦後２戦目以降
					//---------------------------------------
					case 2:
						switch(talkn){
						case 0:
							//トモ
							storydCT.StartCT("ふぅ…、ずいぶん正気に戻ったな。",true,5,new int[2,2]{{0,4},{1,1}},-1,-64);
							break;
						case 1:
							//ダイチ
							storydCT.StartCT("あと３人だ、気合入れていこーぜ！",true,1,new int[2,2]{{0,2},{1,2}},-1,64);
							break;
						case 2:
							//（中ボス戦後）
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;

					//---------------------------------------
					//中ボスミラクル戦後
					//---------------------------------------
					case 3:
						switch(talkn){
						case 0:
							//ダイチ「やった！全員目をさましたぜ」
							storydCT.StartCT("やった！　全員目をさましたぜ！！",true,5,new int[2,2]{{0,2},{10,2}},-1,-64);
							break;
						case 1:
							//リリー「やりましたね」
							storydCT.StartCT("やりましたね！",true,2,new int[2,2]{{0,2},{10,2}},-1,64);
							break;
						case 2:
							//シンゲツ「きみたち、見事な戦いぶり」
							storydCT.StartCT("きみたち、見事な戦いぶりだ。",true,7,new int[2,2]{{-1,0},{-1,0}},3,32);
							// Sound effects have their own volume base: 0.075 times
							// Title_ButtonCtrl.sevol, so a sevol of 10 gives 0.75.
							soundM.sePlay (76, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 3:
							//ヒトシ「！？」
							storydCT.StartCT("！？",true,5,new int[2,2]{{-1,0},{-1,0}},3,-48);
							break;
						case 4:
							//シンゲツ「安心してくれ、敵じゃないから」
							storydCT.StartCT("おっと、安心してくれ、敵じゃないから。",true,7,new int[2,2]{{-1,0},{-1,0}},3,32);
							break;
						case 5:
							//シンゲツ「詳しい話は向こうの部屋でさせてもらうよ。おいで」
							storydCT.StartCT("詳しい話は向こうの部屋でさせてもらうよ。　おいで。",true,7,new int[2,2]{{-1,0},{-1,0}},3,32);
							break;
						case 6:
							//ダイチ「何なんだこの兄ちゃん…？　とりあえず付いてくか」
							storydCT.StartCT("何なんだあの兄ちゃん…？　とりあえず付いてくか。",true,5,new int[2,2]{{-1,0},{-1,0}},3,-48);
							break;
						case 7:
							//会談部屋場所時間
							storydCT.StartCT("場所：会談部屋\n時刻：午前７時",true,3,new int[2,2]{{-1,0},{-1,0}},-1,250);
							break;
						case 8:
							//シンゲツ「ぼくはシンゲツ、科学館の館長として好きな事をしてた」
							storydCT.StartCT("ぼくは「シンゲツ」。　この科学館の館長として、\n穏やかな日々を送っていた。",true,7,new int[2,2]{{-1,0},{11,0}},-1,64);
							// Track 26 ends the silence from Start at the first line after the
							// caption at talkn 7.
							soundM.bgmPlay (26, 0.05f*Title_ButtonCtrl.bgmvol);
							break;
						case 9:
							//シンゲツ「昨日、ブリッキーが反乱を起こした」
							storydCT.StartCT("昨日、清掃ロボットの「ブリッキー」が\n反乱を起こすまではね。",true,7,new int[2,2]{{-1,0},{11,0}},-1,64);
							break;
						case 10:
							//シンゲツ「やつの電波を浴びたお客さんが大あばれしている」
							storydCT.StartCT("やつは館内に誘導電波を流し、\nそれを浴びたお客さんたちに大あばれを\nさせているんだ。",true,7,new int[2,2]{{-1,0},{11,0}},-1,64);
							break;
						case 11:
							//ヒトシ
							storydCT.StartCT("オレたちもそのブリッキーにやられたってわけか。",true,1,new int[2,2]{{1,1},{11,0}},-1,-64);
							break;
						case 12:
							//シンゲツ
							storydCT.StartCT("そういうことになるね。　ゴメン。",true,7,new int[2,2]{{1,1},{11,3}},-1,64);
							break;
						case 13:
							//メイ・ミラクル
							storydCT.StartCT("じゃあさ、ボクら以外にも大あばれしちゃってる\nお客さんがいるってことだね？",true,6,new int[2,2]{{3,0},{11,3}},-1,-64);
							break;
						case 14:
							//シンゲツ
							storydCT.StartCT("うん。　分かるだけであと３０人だ。\n急いで洗脳を解かなければならないが、\n凶暴化しすぎてぼくでは手が出せない。",true,7,new int[2,2]{{3,0},{11,3}},-1,64);
							break;
						case 15:
							//メイ・ミラクル
							storydCT.StartCT("わー、そりゃ大変。",true,6,new int[2,2]{{3,3},{11,3}},-1,-64);
							break;
						case 16:
							//シンゲツ
							storydCT.StartCT("そこでみんなの戦闘能力を見込んでお願いがある。\nさっきみたくお客さんたちと勝負して、\n目をさまさせてくれ。",true,7,new int[2,2]{{3,3},{11,4}},-1,64);
							break;
						case 17:
							//ダイチ
							storydCT.StartCT("分かった！　館長に協力するぜ！",true,5,new int[2,2]{{0,2},{11,4}},-1,-64);
							soundM.bgmPlay (24, 0.05f*Title_ButtonCtrl.bgmvol);
							break;
						case 18:
							//ダイチ
							storydCT.StartCT("あ…、ところでオメーらはどうする？",true,5,new int[2,2]{{0,4},{3,1}},-1,-64);
							break;
						case 19:
							//トモ・ミラクル
							storydCT.StartCT("ＯＫ！　行っちゃうよ！",true,6,new int[2,2]{{0,4},{3,1}},-1,64);
							break;
						case 20:
							//カオル
							storydCT.StartCT("行く行く行く！　アタシいなかったら、\n誰がヤロンさんを守るのさ！",true,4,new int[2,2]{{0,4},{4,2}},-1,64);
							break;
						case 21:
							//ヒトシ
							storydCT.StartCT("オレもだ！",true,1,new int[2,2]{{0,0},{1,2}},-1,64);
							break;
						case 22:
							//ダイチ
							storydCT.StartCT("オイラも、喜んで！",true,2,new int[2,2]{{0,0},{10,2}},-1,64);
							break;
						case 23:
							//ブレッド
							storydCT.StartCT("ちいさいのばっかりやと頼りないからな！\nワイも付いてったるでぇ！！",true,7,new int[2,2]{{0,2},{8,2}},-1,64);
							break;
						case 24:
							//エンリョ
							storydCT.StartCT("僕も行こう…。",true,9,new int[2,2]{{0,2},{5,1}},-1,64);
							break;
						case 25:
							//リリー
							storydCT.StartCT("館長さんの大ピンチッス。\n"+
								"つまり、自分の女を見せる時ッス！！",true,3,new int[2,2]{{0,2},{7,1}},-1,64);
							break;
						case 26:
							//リリー
							storydCT.StartCT("あ、危ないからアタシはやめておきたいな…。",true,0,new int[2,2]{{0,4},{2,4}},-1,64);
							break;
						case 27:
							//ダイチ
							storydCT.StartCT("ワタシもエンリョさせていただきたい。",true,8,new int[2,2]{{0,4},{9,0}},-1,64);
							break;
						case 28:
							//ヤロン
							storydCT.StartCT("いかーん！　オヌシらも行くんじゃっ！",true,6,new int[2,2]{{6,2},{9,0}},-1,-64);
							break;
						case 29:
							//ミハル・ミラクル
							storydCT.StartCT("は～ぃ…。",true,0,new int[2,2]{{6,2},{2,2}},-1,64);
							break;
						case 30:
							//エンリョ
							storydCT.StartCT("フッ。",true,8,new int[2,2]{{6,2},{9,2}},-1,64);
							break;
						case 31:
							//ダイチ
							storydCT.StartCT("館長、そーゆーわけだ！",true,5,new int[2,2]{{0,2},{11,1}},-1,-64);
							break;
						case 32:
							//シンゲツ
							storydCT.StartCT("ありがとう、ヒトシくん！　みんな！",true,7,new int[2,2]{{0,2},{11,1}},-1,64);
							break;
						case 33:
							//トモ・ミラクル
							storydCT.StartCT("がんばっちゃうぞー！",true,6,new int[2,2]{{3,1},{4,2}},-1,-64);
							break;
						case 34:
							//カオル
							storydCT.StartCT("おー！",true,4,new int[2,2]{{3,1},{4,2}},-1,64);
							break;
						// The caption stops the music, and track 25 resumes one line later, the
						// same pattern the opening script uses around its captions.
						case 35:
							//人体エリア場所時間
							storydCT.StartCT("場所：人体エリア\n時刻：午前７時半",true,3,new int[2,2]{{-1,0},{-1,0}},-1,250);
							soundM.bgmStop ();
							break;
						case 36:
							//シンゲツ
							storydCT.StartCT("さて、ここが人体エリアだ。",true,7,new int[2,2]{{0,1},{11,0}},-1,64);
							soundM.bgmPlay (25, 0.05f*Title_ButtonCtrl.bgmvol);
							break;
						case 37:
							//ダイチ
							storydCT.StartCT("ほー、ヤバそうなのがたくさんいるな。",true,5,new int[2,2]{{0,1},{11,0}},-1,-64);
							break;
						case 38:
							//シンゲツ
							storydCT.StartCT("ああ。　元は一般的なお客さんだったとは言え、\n手ごわい相手が多い。\n"+
								"みんな、充分に気を付けてくれ。",true,7,new int[2,2]{{0,1},{11,0}},-1,64);
							break;
						case 39:
							//ダイチ
							storydCT.StartCT("強けりゃ強いほど、勝負しがいがあるぞ。",true,5,new int[2,2]{{0,2},{11,0}},-1,-64);
							break;
						case 40:
							//トモ・ミラクル
							storydCT.StartCT("頼もしい人だな。",true,7,new int[2,2]{{0,2},{11,2}},-1,64);
							break;
						case 41:
							//2戦目へ
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;

					//---------------------------------------
					//人体エリア中ボス戦前
					//---------------------------------------
					case 4:
						// Lines run from talkn 0 to 9 over track 26 from Start, closing at 10 with
						// no sound calls.
						switch(talkn){
						case 0:
							//ダイチ「おーい、館長」
							storydCT.StartCT("おーい、館長！！",true,5,new int[2,2]{{0,4},{11,0}},-1,-64);
							break;
						case 1:
							//シンゲツ「どうした」
							storydCT.StartCT("どうした？",true,7,new int[2,2]{{0,4},{11,0}},-1,64);
							break;
						case 2:
							//ダイチ
							storydCT.StartCT("とりあえず１人目に勝ったけど、\n正気に戻りそうにねーぜ。",true,5,new int[2,2]{{0,4},{11,0}},-1,-64);
							break;
						case 3:
							//シンゲツ
							storydCT.StartCT("うーん…。　やはりアレを止めるしかないか。",true,7,new int[2,2]{{0,4},{11,4}},-1,64);
							break;
						case 4:
							//トモ・ミラクル
							storydCT.StartCT("アレって何？",true,0,new int[2,2]{{2,0},{11,4}},-1,-64);
							break;
						case 5:
							//シンゲツ
							storydCT.StartCT("ブリッキーの持っていた電波発生装置だ。\n"+
								"それのリセットボタンを押せば、全員元通りなんだが…。",true,7,new int[2,2]{{14,0},{11,4}},-1,64);
							break;
						case 6:
							//ヤロン
							storydCT.StartCT("なるほどのう。\nソレのあり場所が分かりゃええねんけど。",true,7,new int[2,2]{{8,1},{11,4}},-1,-64);
							break;
						case 7:
							//メイ・ミラクル
							storydCT.StartCT("それより、ここの９人を止めるんが先じゃ。",true,6,new int[2,2]{{6,0},{11,4}},-1,-64);
							break;
						case 8:
							//ダイチ
							storydCT.StartCT("そうだな。　早く片付けてしまおうぜ！",true,5,new int[2,2]{{0,2},{11,1}},-1,-64);
							break;
						case 9:
							//ブレッド
							storydCT.StartCT("よぉし、やったるでぇ！",true,7,new int[2,2]{{8,2},{11,1}},-1,-64);
							break;
						case 10:
							//中ボス戦闘：シーン進行
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;

					//---------------------------------------
					//人体エリア中ボス戦後
					//---------------------------------------
					case 5:
						switch(talkn){
						case 0:
							//カオル
							storydCT.StartCT("あっ、館長さん！　そのストラップいいね～。",true,4,new int[2,2]{{4,2},{14,1}},-1,-64);
							break;
						case 1:
							//シンゲツ
							storydCT.StartCT("これかい？　いいだろう。",true,7,new int[2,2]{{4,2},{11,1}},-1,64);
							break;
						case 2:
							//カオル
							storydCT.StartCT("ソレどこ買いなの？",true,4,new int[2,2]{{4,0},{11,1}},-1,-64);
							break;
						case 3:
							//トモ・ミラクル
							storydCT.StartCT("ボクも気になるー！！",true,6,new int[2,2]{{3,0},{11,1}},-1,-64);
							break;
						case 4:
							//シンゲツ
							storydCT.StartCT("どこ買いでもなく、ぼくが売っているんだ。\nおみやげとしてね。",true,7,new int[2,2]{{3,0},{11,2}},-1,64);
							break;
						case 5:
							//トモ・ミラクル
							storydCT.StartCT("マジ！",true,6,new int[2,2]{{3,2},{11,2}},-1,-64);
							break;
						case 6:
							//カオル
							storydCT.StartCT("じゃさ、ここで人数分ちょ～だい！",true,4,new int[2,2]{{4,0},{11,2}},-1,-64);
							break;
						case 7:
							//トモ・ミラクル
							storydCT.StartCT("人数分…、つまり全員が買うのか？\n"+
								"ワシ金欠なんじゃが…。",true,6,new int[2,2]{{4,0},{6,2}},-1,64);
							break;
						case 8:
							//カオル
							storydCT.StartCT("アタシが１１本分払うからご心配なく。",true,4,new int[2,2]{{4,1},{6,2}},-1,-64);
							break;
						case 9:
							//トモ・ミラクル
							storydCT.StartCT("おっ！　超カッコいい！",true,6,new int[2,2]{{4,1},{3,1}},-1,64);
							break;
						case 10:
							//リリー
							storydCT.StartCT("さすがッスね！",true,3,new int[2,2]{{4,1},{7,0}},-1,64);
							break;
						case 11:
							//カオル
							storydCT.StartCT("んで、おいくらなの？",true,4,new int[2,2]{{4,0},{11,2}},-1,-64);
							break;
						case 12:
							//シンゲツ
							storydCT.StartCT("１本１２０Ｐだよ。",true,7,new int[2,2]{{4,0},{11,2}},-1,64);
							break;
						case 13:
							//シンゲツ
							storydCT.StartCT("しかし！　みんなにはここを救ってもらっているから、\n１１本で１５００Ｐにまけてあげる！",true,7,new int[2,2]{{4,0},{11,1}},-1,64);
							break;
						case 14:
							//カオル
							storydCT.StartCT("あ、ありがと！　買いま～す！",true,4,new int[2,2]{{4,2},{11,1}},-1,-64);
							break;
						case 15:
							//シンゲツ
							storydCT.StartCT("まいどあり！",true,7,new int[2,2]{{4,2},{11,1}},-1,64);
							soundM.sePlay (77, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 16:
							//トモ・ミラクル
							storydCT.StartCT("なんか損した気がするのお…。",true,6,new int[2,2]{{6,2},{3,1}},-1,-64);
							break;
						case 17:
							//カオル
							storydCT.StartCT("気のせい気のせい。",true,6,new int[2,2]{{6,2},{3,1}},-1,64);
							break;
						case 18:
							//人体エリアクリア：シーン進行
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;
					
					//---------------------------------------
					//人体エリアボスクリア後
					//---------------------------------------
					case 6:
						// Lines run from talkn 0 to 4 over track 22 and close at 5, with no sound
						// calls.
						switch(talkn){
						case 0:
							//リリー
							storydCT.StartCT("ふぅ…、あと３人だね。",true,0,new int[2,2]{{2,0},{11,1}},-1,-64);
							break;
						case 1:
							//エンリョ
							storydCT.StartCT("人体エリアのヤツらも大したことないな。　ククッ。",true,8,new int[2,2]{{9,1},{11,1}},-1,-64);
							break;
						case 2:
							//シンゲツ
							storydCT.StartCT("ぼくはそろそろ地学エリアに向かうから、\n残りも鎮めておいて！",true,7,new int[2,2]{{9,1},{11,1}},-1,64);
							break;
						case 3:
							//リリー
							storydCT.StartCT("早めに追い付くから待っててねー！",true,0,new int[2,2]{{2,3},{11,1}},-1,-64);
							break;
						case 4:
							//ダイチ
							storydCT.StartCT("手っ取り早く済まそーぜ！",true,5,new int[2,2]{{2,3},{0,2}},-1,64);
							break;
						case 5:
							//人体エリア終了場所時刻：シーン進行
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;

					//---------------------------------------
					//地学エリア突入時
					//---------------------------------------
					case 7:
						switch(talkn){
						case 0:
							//リリー
							storydCT.StartCT("よし！　これで１０人止まったな。",true,5,new int[2,2]{{0,2},{2,3}},-1,-64);
							break;
						case 1:
							//リリー
							storydCT.StartCT("館長が地学エリアで待ってるよ！",true,0,new int[2,2]{{0,2},{2,3}},-1,64);
							break;
						case 2:
							//ヤロン
							storydCT.StartCT("向かうは地学エリアや！！",true,7,new int[2,2]{{0,2},{8,2}},-1,64);
							break;
						case 3:
							//トモ・ミラクル
							storydCT.StartCT("ガンガン行っちゃおー！",true,6,new int[2,2]{{3,1},{4,2}},-1,-64);
							break;
						case 4:
							//カオル
							storydCT.StartCT("そーしちゃおー！",true,4,new int[2,2]{{3,1},{4,2}},-1,64);
							break;
						case 5:
							//ヒトシ
							storydCT.StartCT("ちょっとは用心しろよオマエら。",true,1,new int[2,2]{{1,1},{4,2}},-1,-64);
							break;
						case 6:
							//地学エリア場所時間
							storydCT.StartCT("場所：地学エリア\n時刻：午前９時半",true,3,new int[2,2]{{-1,0},{-1,0}},-1,250);
							soundM.bgmStop ();
							break;
						case 7:
							//リリー
							storydCT.StartCT("地学エリアはここかあ。",true,0,new int[2,2]{{10,0},{2,0}},-1,64);
							soundM.bgmPlay (25, 0.05f*Title_ButtonCtrl.bgmvol);
							break;
						case 8:
							//ムスブ
							storydCT.StartCT("はい。　「観客戦隊オーディファイターズ」への\n勝利を目指しましょう！",true,2,new int[2,2]{{10,0},{2,0}},-1,-64);
							break;
						case 9:
							//トモ・ミラクル
							storydCT.StartCT("「オーディファイターズ」って、スゴそうな名前！",true,6,new int[2,2]{{10,0},{3,2}},-1,64);
							break;
						case 10:
							//チェリー
							storydCT.StartCT("なんかカッケーッス！",true,3,new int[2,2]{{10,0},{7,1}},-1,64);
							break;
						case 11:
							//ムスブ
							storydCT.StartCT("当然ですよ。　なんせオイラがたった今名付けたので。",true,2,new int[2,2]{{10,3},{7,1}},-1,-64);
							break;
						case 12:
							//トモ・ミラクル
							storydCT.StartCT("ガクッ！",true,-1,new int[2,2]{{3,3},{7,3}},-1,250);
							soundM.sePlay (78, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 13:
							//メイ・ミラクル
							storydCT.StartCT("さ、ペンシルスＶＳオーディ何とかをさっさと始めるぞ。",true,6,new int[2,2]{{6,3},{9,0}},-1,-64);
							break;
						case 14:
							//エンリョ
							storydCT.StartCT("まあ、楽勝って所だろう。",true,8,new int[2,2]{{6,3},{9,0}},-1,64);
							break;
						case 15:
							//キートン
							storydCT.StartCT("ちょっとムスブさーん！　フミモリさーん！",true,2,new int[2,2]{{10,4},{9,0}},-1,-64);
							break;
						case 16:
							//ヒトシ
							storydCT.StartCT("行くでぇ、ジエイ。",true,7,new int[2,2]{{10,4},{8,3}},-1,64);
							break;
						case 17:
							//リリー
							storydCT.StartCT("館長…、無事なのかな…。",true,9,new int[2,2]{{10,4},{5,0}},-1,64);
							break;
						case 18:
							//地学エリア突入2戦目へ
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;

					//---------------------------------------
					//「」けいたい電話
					//---------------------------------------
					case 8:
						switch(talkn){
						case 0:
							//「」けいたい電話
							storydCT.StartCT("ピリリリリリリリリリ…",true,-1,new int[2,2]{{0,1},{14,2}},-1,64);
							soundM.sePlay (79, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 1:
							//トモ・ミラクル
							storydCT.StartCT("あ、電話だ。　誰からだろ？",true,5,new int[2,2]{{0,1},{14,2}},-1,-64);
							break;
						case 2:
							//ヒトシ
							storydCT.StartCT("はい、こちらペンシルスのヒトシです。",true,5,new int[2,2]{{0,1},{1,4}},-1,-64);
							soundM.sePlay (80, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 3:
							//トモ・ミラクル
							storydCT.StartCT("ヒトシが普通に電話で…。",true,1,new int[2,2]{{0,1},{1,4}},-1,64);
							break;
						case 4:
							//シンゲツ
							storydCT.StartCT("ヒトシくんかい？",true,7,new int[2,2]{{0,1},{11,6}},-1,64);
							break;
						case 5:
							//ヒトシ
							storydCT.StartCT("ん、館長？",true,5,new int[2,2]{{0,4},{11,6}},-1,-64);
							break;
						case 6:
							//シンゲツ
							storydCT.StartCT("大変だ！　捕まって閉じ込められてしまったんだ。\n助けてくれ！",true,7,new int[2,2]{{0,4},{11,6}},-1,64);
							break;
						case 7:
							//ヒトシ
							storydCT.StartCT("閉じ込められたあ！？",true,5,new int[2,2]{{0,5},{11,6}},-1,-64);
							break;
						case 8:
							//ヒトシ
							storydCT.StartCT("それで場所は分かるのか？",true,5,new int[2,2]{{0,4},{11,6}},-1,-64);
							break;
						case 9:
							//シンゲツ
							storydCT.StartCT("地学エリアに物入れが１つある。\n"+
								"その中にいるから、お願い、早く出して！",true,7,new int[2,2]{{0,4},{11,6}},-1,64);
							break;
						case 10:
							//ヒトシ
							storydCT.StartCT("この辺の物入れだな。",true,5,new int[2,2]{{0,4},{11,6}},-1,-64);
							break;
						case 11:
							//ヒトシ
							storydCT.StartCT("て言うか何でオレの番号知ってたんだよ！",true,5,new int[2,2]{{0,5},{11,6}},-1,-64);
							break;
						case 12:
							//シンゲツ
							storydCT.StartCT("トモちゃんに聞いた…。",true,7,new int[2,2]{{0,5},{11,7}},-1,64);
							break;
						case 13:
							//カオル
							storydCT.StartCT("アタシが教えました～。　こんな事もあろうかとね。",true,4,new int[2,2]{{0,5},{4,1}},-1,64);
							break;
						case 14:
							//ヒトシ
							storydCT.StartCT("…まあいい。",true,5,new int[2,2]{{0,3},{11,7}},-1,-64);
							break;
						case 15:
							//ヒトシ
							storydCT.StartCT("探してやるから、もう泣くんじゃねーよ。",true,5,new int[2,2]{{0,4},{11,7}},-1,-64);
							break;
						case 16:
							//シンゲツ
							storydCT.StartCT("うん。　待ってる。",true,7,new int[2,2]{{0,4},{11,7}},-1,64);
							break;
						case 17:
							//「」けいたい電話
							storydCT.StartCT("ピーッ　ピーッ　ピーッ　ピーッ",true,-1,new int[2,2]{{0,4},{14,2}},-1,64);
							soundM.sePlay (81, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 18:
							//トモ・ミラクル
							storydCT.StartCT("厄介な事になったなー。",true,5,new int[2,2]{{0,3},{10,0}},-1,-64);
							break;
						case 19:
							//ムスブ
							storydCT.StartCT("それでは、誰かが相手をしている間に、\n残りで館長さんを探しましょうよ。",true,2,new int[2,2]{{0,3},{10,0}},-1,64);
							break;
						case 20:
							//ダイチ
							storydCT.StartCT("しょーがねー。　その手でまとめて面倒見てやるか！",true,5,new int[2,2]{{0,4},{10,0}},-1,-64);
							break;
						case 21:
							//物入れ探し：シーン進行
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;
					//---------------------------------------
					//物入れ探し中
					//---------------------------------------
					case 9:
						// Lines run from talkn 0 to 2 over track 23 and close at 3.
						switch(talkn){
						case 0:
							//ムスブ
							storydCT.StartCT("ダメだ、物入れの手がかりが全くつかめん…。\n本当にあるのか？",true,9,new int[2,2]{{5,2},{7,2}},-1,-64);
							break;
						case 1:
							//リリー
							storydCT.StartCT("大丈夫！　必ずどこかにあるッス。\n"+
								"女ならあきらめちゃダメッス！",true,3,new int[2,2]{{5,2},{7,2}},-1,64);
							break;
						case 2:
							//エンリョ
							storydCT.StartCT("いや、僕は男の子…、美男子だから。",true,9,new int[2,2]{{5,2},{7,2}},-1,-64);
							break;
						case 3:
							//物入れ見つけた：シーン進行
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;
					//---------------------------------------
					//「」物入れ発見！
					//---------------------------------------
					case 10:
						// Lines run from talkn 0 to 13 over track 26 and close at 14, with no
						// sound calls.
						switch(talkn){
						case 0:
							//ブレッド
							storydCT.StartCT("あったあった！\nソレっぽいの、見つかったでぇ！！",true,7,new int[2,2]{{8,2},{1,0}},-1,-64);
							break;
						case 1:
							//ヒトシ
							storydCT.StartCT("あったって？",true,1,new int[2,2]{{8,2},{1,0}},-1,64);
							break;
						case 2:
							//カオル
							storydCT.StartCT("じゃ早速開けて、館長さん助けちゃおう！",true,4,new int[2,2]{{8,2},{4,2}},-1,64);
							break;
						case 3:
							//ブレッド
							storydCT.StartCT("コレが物入れや。",true,7,new int[2,2]{{8,0},{14,3}},-1,-64);
							break;
						case 4:
							//リリー
							storydCT.StartCT("おや、取っ手が付いていないシャッターですね。",true,2,new int[2,2]{{10,1},{14,3}},-1,-64);
							break;
						case 5:
							//シンゲツ
							storydCT.StartCT("あっ、きみたち！",true,7,new int[2,2]{{10,1},{11,6}},-1,64);
							break;
						case 6:
							//ヒトシ
							storydCT.StartCT("館長！！",true,5,new int[2,2]{{0,5},{11,6}},-1,-64);
							break;
						case 7:
							//カオル
							storydCT.StartCT("館長さん！　大丈夫ー？",true,0,new int[2,2]{{2,2},{11,6}},-1,-64);
							break;
						case 8:
							//シンゲツ
							storydCT.StartCT("うん、何とか。",true,7,new int[2,2]{{2,2},{11,4}},-1,64);
							break;
						case 9:
							//ムスブ
							storydCT.StartCT("コレはどの様にして開くのです？",true,2,new int[2,2]{{10,0},{11,4}},-1,-64);
							break;
						case 10:
							//シンゲツ
							storydCT.StartCT("どこかにシャッターオープンボタンがある。\n"+
								"それで開閉できるんだ！",true,7,new int[2,2]{{10,0},{11,4}},-1,64);
							break;
						case 11:
							//ブレッド
							storydCT.StartCT("なぁ館長はん、\nワイのコブシでシャッターを破ったらアカンか？",true,7,new int[2,2]{{8,1},{11,4}},-1,-64);
							break;
						case 12:
							//シンゲツ
							storydCT.StartCT("破られたら困るな。　ボタンで開けてくれ。",true,7,new int[2,2]{{8,1},{11,4}},-1,64);
							break;
						case 13:
							//ブレッド
							storydCT.StartCT("館長はん、もうちょっとのシンボウやで！",true,7,new int[2,2]{{8,2},{11,4}},-1,-64);
							break;
						case 14:
							//オープンボタン探し：シーン進行
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;
					//---------------------------------------
					//「」オープンボタン発見
					//---------------------------------------
					case 11:
						switch(talkn){
						case 0:
							//トモ・ミラクル
							storydCT.StartCT("この辺も片付いたし、後は物入れを…。",true,6,new int[2,2]{{3,0},{-1,0}},-1,-64);
							break;
						case 1:
							//トモ・ミラクル
							storydCT.StartCT("ん？",true,6,new int[2,2]{{3,0},{-1,0}},-1,-64);
							break;
						case 2:
							//トモ・ミラクル
							storydCT.StartCT("オープンボタンはっけーん！！",true,6,new int[2,2]{{3,1},{14,5}},-1,-64);
							break;
						case 3:
							//トモ・ミラクル
							storydCT.StartCT("ポチッとな。",true,6,new int[2,2]{{3,1},{14,5}},-1,-64);
							// Effects sit on two consecutive lines, 82 here and 83 with the next
							// one, so each needs its own key press to be reached.
							soundM.sePlay (82, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 4:
							//ブレッド
							storydCT.StartCT("おっ、開いたで！！",true,7,new int[2,2]{{8,2},{14,4}},-1,-64);
							soundM.sePlay (83, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 5:
							//エンリョ
							storydCT.StartCT("大丈夫か？　館長。",true,8,new int[2,2]{{9,0},{11,1}},-1,-64);
							break;
						case 6:
							//シンゲツ
							storydCT.StartCT("あ、ありがとう。　助かったよ。",true,7,new int[2,2]{{9,0},{11,1}},-1,64);
							break;
						case 7:
							//リリー
							storydCT.StartCT("心配したッスよー。",true,3,new int[2,2]{{7,1},{11,1}},-1,-64);
							break;
						case 8:
							//ヤロン
							storydCT.StartCT("いやー、無事で良かったわい。",true,6,new int[2,2]{{6,1},{11,1}},-1,-64);
							break;
						case 9:
							//ムスブ
							storydCT.StartCT("ところで、ここのお客さんたちはもう止まったの？",true,7,new int[2,2]{{6,1},{11,0}},-1,64);
							break;
						case 10:
							//ヒトシ
							storydCT.StartCT("ああ、もう止めたぜ！",true,1,new int[2,2]{{1,2},{11,0}},-1,-64);
							break;
						case 11:
							//ムスブ
							storydCT.StartCT("それじゃ、次は天文エリアだ！",true,7,new int[2,2]{{1,2},{11,1}},-1,64);
							break;
						case 12:
							//天文エリア場所時間
							storydCT.StartCT("場所：天文エリア\n時刻：正午",true,3,new int[2,2]{{-1,0},{-1,0}},-1,250);
							soundM.bgmStop ();
							break;
						case 13:
							//リリー
							storydCT.StartCT("やって来ました、天文エリアへ！",true,2,new int[2,2]{{10,2},{11,0}},-1,-64);
							soundM.bgmPlay (25, 0.05f*Title_ButtonCtrl.bgmvol);
							break;
						case 14:
							//ダイチ
							storydCT.StartCT("ここにも操られたお客がたくさんいるな…。",true,5,new int[2,2]{{0,4},{11,0}},-1,-64);
							break;
						case 15:
							//シンゲツ
							storydCT.StartCT("この天文エリアにいるお客さんは、\n今までのよりはるかに手ごわいらしい。\n"+
								"みんな、気を引き締めてかかってくれ。",true,7,new int[2,2]{{0,4},{11,5}},-1,64);
							break;
						case 16:
							//ヒトシ
							storydCT.StartCT("充分に用心、だな。",true,1,new int[2,2]{{1,1},{11,5}},-1,-64);
							break;
						case 17:
							//リリー
							storydCT.StartCT("なんか冷や汗が…。",true,0,new int[2,2]{{2,4},{11,5}},-1,-64);
							break;
						case 18:
							//天文エリア突入戦闘：シーン進行
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;

					//---------------------------------------
					//地学エリア中ボス戦後
					//---------------------------------------
					case 12:
						// Lines run from talkn 0 to 10 over track 23 and close at 11. The first
						// two lines depend on Game_FinishJudge.plplchara[0], which this class also
						// writes on two of its exits.
						switch(talkn){
						// Picks one of two lines by whether plplchara[0] is exactly 1; any other
						// value, 0 included, takes the else text. Both calls share the first array
						// row {2,5} and differ in the second: {1,4} against {1,1}.
						case 0:
							//ヒトシ
							if(Game_FinishJudge.plplchara[0]==1){
								storydCT.StartCT("あー強かった！　勝てたのが奇跡だぜ！",true,1,new int[2,2]{{2,5},{1,4}},-1,64);
							}else{
								storydCT.StartCT("結構苦戦してたよーだな。",true,1,new int[2,2]{{2,5},{1,1}},-1,64);
							}
							break;
						// Same test as the case before, but both branches send the same text; only
						// the second array row changes, {1,4} when the value is 1 and {1,1}
						// otherwise.
						case 1:
							//トモ・ミラクル
							if(Game_FinishJudge.plplchara[0]==1){
								storydCT.StartCT("これほどハイレベルなのが、あと９人もいるの…。\n"+
									"不安すぎるよ…。",true,0,new int[2,2]{{2,5},{1,4}},-1,-64);
							}else{
								storydCT.StartCT("これほどハイレベルなのが、あと９人もいるの…。\n"+
									"不安すぎるよ…。",true,0,new int[2,2]{{2,5},{1,1}},-1,-64);
							}
							break;
						case 2:
							//リリー
							storydCT.StartCT("何言ってるスか、館長さんはもっと不安なんッスよ！！",true,3,new int[2,2]{{2,5},{7,2}},-1,64);
							break;
						case 3:
							//カオル
							storydCT.StartCT("うんうん。",true,7,new int[2,2]{{2,5},{11,0}},-1,64);
							break;
						case 4:
							//トモ・ミラクル
							storydCT.StartCT("ゴメンなさい、そーいうつもりじゃなかったの…。",true,0,new int[2,2]{{2,2},{11,0}},-1,-64);
							break;
						case 5:
							//シンゲツ
							storydCT.StartCT("いやいや、\nぼくはきみたちに助けてもらって感謝しているよ。",true,7,new int[2,2]{{2,2},{11,1}},-1,64);
							break;
						case 6:
							//リリー
							storydCT.StartCT("ヨカさん。　あともうちょっとッスから。",true,3,new int[2,2]{{2,2},{7,0}},-1,64);
							break;
						case 7:
							//トモ・ミラクル
							storydCT.StartCT("うん、がんばる。",true,0,new int[2,2]{{2,2},{7,0}},-1,-64);
							break;
						case 8:
							//カオル
							storydCT.StartCT("そうそう！　か弱い男の子を守るのが、\nレディの役目！",true,4,new int[2,2]{{2,2},{4,2}},-1,64);
							break;
						case 9:
							//ヒトシ
							storydCT.StartCT("残り９人くらい、何とかなる…。\nいや、何とかしてやる！",true,5,new int[2,2]{{0,2},{11,1}},-1,-64);
							break;
						case 10:
							//シンゲツ
							storydCT.StartCT("やっぱり、頼もしい人たちだ。",true,7,new int[2,2]{{0,2},{11,1}},-1,64);
							break;
						case 11:
							//天文エリアに進む
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;

					//---------------------------------------
					//研鑽のムスブ戦後
					//---------------------------------------
					case 13:
						switch(talkn){
						case 0:
							//シンゲツ
							storydCT.StartCT("きみたち、ビッグニュース！",true,7,new int[2,2]{{10,0},{11,1}},-1,64);
							break;
						case 1:
							//リリー
							storydCT.StartCT("え？　何ですって？",true,2,new int[2,2]{{10,0},{11,1}},-1,-64);
							break;
						case 2:
							//シンゲツ
							storydCT.StartCT("ビッグニュースだよ！！",true,7,new int[2,2]{{10,0},{11,1}},-1,64);
							break;
						case 3:
							//エンリョ
							storydCT.StartCT("その表情を見ると、良いニュースのようだな。",true,8,new int[2,2]{{9,0},{11,1}},-1,-64);
							break;
						case 4:
							//カオル
							storydCT.StartCT("内容は？",true,9,new int[2,2]{{5,1},{11,1}},-1,-64);
							break;
						case 5:
							//シンゲツ
							storydCT.StartCT("このゲームの隠しコマンドだ！",true,7,new int[2,2]{{5,1},{11,1}},-1,64);
							break;
						case 6:
							//ヒトシ
							storydCT.StartCT("隠しコマンド！　そりゃイケるぜ！\nで、ソレはどんなコマンドなのさ？",true,1,new int[2,2]{{1,2},{11,1}},-1,-64);
							break;
						case 7:
							//シンゲツ
							storydCT.StartCT("よし、では公表しよう。",true,7,new int[2,2]{{1,0},{11,0}},-1,64);
							break;
						// Picks the text by runtime platform. Android and iPhone players get one
						// string, and every other platform, the editor and desktop builds
						// included, gets the other. The check is made only on the frame the line
						// is sent.
						case 8:
							//シンゲツ
							if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
								storydCT.StartCT("人数選択画面で、戻るキーを４回タップすると…。",true,7,new int[2,2]{{1,0},{11,0}},-1,64);
							}else{
								storydCT.StartCT("人数選択画面で、キーボードを使って\n"+
									"「ＳＣＩＥＮＣＥＳＨＯＴＧＵＮ」と入力すると…。",true,7,new int[2,2]{{1,0},{11,0}},-1,64);
							}
							break;
						case 9:
							//シンゲツ
							storydCT.StartCT("何もおきない！！！！！",true,7,new int[2,2]{{1,0},{11,0}},-1,64);
							// The effect comes with the line after the platform-dependent one, so
							// it plays on whichever branch was taken.
							soundM.sePlay (84, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 10:
							//カオル
							storydCT.StartCT("え゛？？",true,1,new int[2,2]{{1,4},{11,0}},-1,-64);
							break;
						case 11:
							//ヒトシ
							storydCT.StartCT("ゴメンね、ヘンな期待させちゃって。",true,7,new int[2,2]{{1,4},{11,1}},-1,64);
							break;
						case 12:
							//カオル
							storydCT.StartCT("…。",true,1,new int[2,2]{{1,4},{11,1}},-1,-64);
							break;
						case 13:
							//リリー
							storydCT.StartCT("…。",true,2,new int[2,2]{{10,4},{11,1}},-1,-64);
							break;
						case 14:
							//エンリョ
							storydCT.StartCT("…。",true,8,new int[2,2]{{9,2},{11,1}},-1,-64);
							break;
						case 15:
							//カオル
							storydCT.StartCT("…。",true,9,new int[2,2]{{5,3},{11,1}},-1,-64);
							break;
						case 16:
							//ヒトシ
							storydCT.StartCT("あのさ、館長。",true,5,new int[2,2]{{0,1},{11,1}},-1,-64);
							break;
						case 17:
							//シンゲツ
							storydCT.StartCT("な、何だい？　（キレられるかな）",true,7,new int[2,2]{{0,1},{11,0}},-1,64);
							break;
						case 18:
							//ヒトシ
							storydCT.StartCT("結構前に、電波発生がどーこー言ってたよな。",true,5,new int[2,2]{{0,1},{11,0}},-1,-64);
							break;
						case 19:
							//シンゲツ
							storydCT.StartCT("そうそう、電波発生装置はこの辺にあるみたいだ。",true,7,new int[2,2]{{0,1},{11,0}},-1,64);
							break;
						case 20:
							//ヤロン
							storydCT.StartCT("だいたいのありかが分かるのか？",true,6,new int[2,2]{{6,0},{11,0}},-1,-64);
							break;
						case 21:
							//シンゲツ
							storydCT.StartCT("ああ。　電波が濃くなっているのが、ぼくには分かる。\nその電波を断てば、みんな正気に戻るはずだ。",true,7,new int[2,2]{{6,0},{11,5}},-1,64);
							break;
						case 22:
							//ヤロン
							storydCT.StartCT("それなら、せっせと止めんとのう。",true,6,new int[2,2]{{6,0},{11,5}},-1,-64);
							break;
						case 23:
							//シンゲツ
							storydCT.StartCT("ぼくは早速、電波を止めにかかる。\nその間に、残りの６人の相手をして！",true,7,new int[2,2]{{6,0},{11,5}},-1,64);
							break;
						case 24:
							//ダイチ
							storydCT.StartCT("よし、行こう！",true,6,new int[2,2]{{3,1},{11,1}},-1,-64);
							break;
						case 25:
							//天文エリアに進む
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;
					//---------------------------------------
					//機械エリア突突入前
					//---------------------------------------
					case 14:
						// Lines run from talkn 0 to 3 over track 22 and close at 4, with no sound
						// calls.
						switch(talkn){
						case 0:
							//カオル
							storydCT.StartCT("館長さ～ん、電波止まったかな～？",true,4,new int[2,2]{{4,1},{11,1}},-1,-64);
							break;
						case 1:
							//シンゲツ
							storydCT.StartCT("うん、もう止めちゃったよ。\n"+
								"これでみんなまともになるはずだ。",true,7,new int[2,2]{{4,1},{11,1}},-1,64);
							break;
						case 2:
							//シンゲツ
							storydCT.StartCT("しかし、\nここに残された３人は特に電波の影響を受けている。\n"+
								"きみたちに頼むしかないな。",true,7,new int[2,2]{{4,1},{11,0}},-1,64);
							break;
						case 3:
							//ブレッド
							storydCT.StartCT("あと一息、ちゅぅわけやね。",true,7,new int[2,2]{{8,2},{11,1}},-1,-64);
							break;
						case 4:
							//機械エリアに侵入
							storydCT.ResetCT();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;

					//---------------------------------------
					//「」機械エリアに侵入
					//---------------------------------------
					case 15:
						switch(talkn){
						case 0:
							//ヒトシ
							storydCT.StartCT("やった！　全員を救ったぞ！",true,5,new int[2,2]{{0,2},{-1,0}},-1,-64);
							break;
						case 1:
							//ヒトシ
							storydCT.StartCT("ん？　何だアレ？",true,5,new int[2,2]{{-1,0},{-1,0}},4,0);
							break;
						case 2:
							//ヒトシ
							storydCT.StartCT("うわー！　吸い込まれる！",true,5,new int[2,2]{{-1,0},{-1,0}},5,0);
							soundM.sePlay (85, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 3:
							//ヒトシ
							storydCT.StartCT("…。",true,5,new int[2,2]{{-1,0},{-1,0}},6,0);
							break;
						case 4:
							//場所時間
							storydCT.StartCT("場所：機械エリア（仮）\n時刻：午後３時",true,3,new int[2,2]{{-1,0},{-1,0}},-1,250);
							break;
						case 5:
							//ヒトシ
							storydCT.StartCT("吸い込まれて、どこかに来たみてーだが…。",true,5,new int[2,2]{{0,3},{6,2}},-1,-64);
							break;
						case 6:
							//ヤロン
							storydCT.StartCT("オヌシら、大丈夫かの？",true,6,new int[2,2]{{0,3},{6,2}},-1,64);
							break;
						case 7:
							//トモ・ミラクル
							storydCT.StartCT("ええ、何とか。",true,2,new int[2,2]{{10,1},{6,2}},-1,-64);
							break;
						case 8:
							//リリー
							storydCT.StartCT("ワイもや。",true,7,new int[2,2]{{8,1},{6,2}},-1,-64);
							break;
						case 9:
							//ダイチ
							storydCT.StartCT("僕も。",true,9,new int[2,2]{{5,2},{6,2}},-1,-64);
							break;
						case 10:
							//カオル
							storydCT.StartCT("ここ、何エリアなの？　暗いよ…。",true,0,new int[2,2]{{2,5},{6,2}},-1,-64);
							break;
						case 11:
							//カオル
							storydCT.StartCT("うん？　科学館にこんな所、あったっけ？",true,7,new int[2,2]{{2,5},{11,4}},-1,64);
							break;
						case 12:
							//ブリッキー
							storydCT.StartCT("フ、フフフフフフフフ、よく来たな、ペンシルス！",true,10,new int[2,2]{{-1,0},{-1,0}},7,-32);
							soundM.sePlay (86, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 13:
							//ヒトシ
							storydCT.StartCT("はっ…、おまえは！！",true,7,new int[2,2]{{-1,0},{-1,0}},7,40);
							break;
						case 14:
							//ダイチ
							storydCT.StartCT("アイツは、あの時の黒くてデカイヤツ、ブリッキー！",true,1,new int[2,2]{{1,4},{13,3}},-1,-64);
							break;
						case 15:
							//ブリッキー
							storydCT.StartCT("その通り！\nオレ様が極悪大掃除ロボット、ブリッキー様だ！",true,10,new int[2,2]{{1,4},{13,3}},-1,64);
							// Track 27 ends the silence here; scene 15 opens with no music because
							// it falls to the default branch in Start.
							soundM.bgmPlay (27, 0.05f*Title_ButtonCtrl.bgmvol);
							break;
						case 16:
							//メイ・ミラクル
							storydCT.StartCT("とうとう黒幕のお出ましかー！",true,6,new int[2,2]{{3,2},{13,3}},-1,-64);
							break;
						case 17:
							//ヒトシ
							storydCT.StartCT("やい、そこのブリッキーとかいうヤツ！\nよくもオレのダチに手を出してくれたな！",true,5,new int[2,2]{{0,6},{13,3}},-1,-64);
							break;
						case 18:
							//ダイチ
							storydCT.StartCT("今ここでオメーを灰にしてやる！　覚悟はいいな！",true,5,new int[2,2]{{0,6},{13,3}},-1,-64);
							break;
						case 19:
							//ブリッキー
							storydCT.StartCT("おおっと！　オメーらの相手はオレ様じゃねーぜ。",true,10,new int[2,2]{{0,6},{13,3}},-1,64);
							break;
						case 20:
							//ブリッキー
							storydCT.StartCT("出て来い！！！！！",true,10,new int[2,2]{{0,6},{13,3}},-1,64);
							break;
						case 21:
							//ブリッキー
							storydCT.StartCT("ロボペンシルス、参上！",true,10,new int[2,2]{{-1,0},{-1,0}},8,0);
							soundM.sePlay (87, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 22:
							//ブリッキー
							storydCT.StartCT("こっそり戦闘データを採集して作り上げられた、\n"+
								"貴様らのパワーアップ版である我々と勝負してもらう！",true,10,new int[2,2]{{-1,0},{-1,0}},8,0);
							break;
						case 23:
							//キートン
							storydCT.StartCT("わぁぁ、機械…。",true,0,new int[2,2]{{2,4},{13,3}},-1,-64);
							break;
						case 24:
							//ヤロン
							storydCT.StartCT("良う出来とるのう…。　ヒトシが抜けとったが…。",true,6,new int[2,2]{{6,1},{13,3}},-1,-64);
							break;
						case 25:
							//メイ・ミラクル
							storydCT.StartCT("メタく言うと、「コンパチキャラ」だね。",true,6,new int[2,2]{{3,0},{13,3}},-1,-64);
							break;
						case 26:
							//ブリッキー
							storydCT.StartCT("そーゆーこと☆",true,10,new int[2,2]{{3,0},{13,3}},-1,64);
							break;
						case 27:
							//ブリッキー
							storydCT.StartCT("それじゃ早速、コイツらをかわいがってもらおうか！",true,10,new int[2,2]{{3,0},{13,3}},-1,64);
							break;
						
						case 28:
							//５戦目開始
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;
					//---------------------------------------
					//機械エリアボス戦後
					//---------------------------------------
					case 16:
						switch(talkn){
						case 0:
							//エンリョ
							storydCT.StartCT("よーし、半分は片付いたな。",true,7,new int[2,2]{{8,0},{6,3}},-1,-64);
							break;
						case 1:
							//ヤロン
							storydCT.StartCT("いくらパワーアップしても、ニセ者はニセ者じゃ。\n"+
								"オリジナルにかなうわけがないわい。",true,6,new int[2,2]{{8,0},{6,3}},-1,64);
							break;
						case 2:
							//ブレッド
							storydCT.StartCT("オリジナルが優秀すぎるからな。",true,8,new int[2,2]{{8,0},{9,1}},-1,64);
							break;
						case 3:
							//シンゲツ
							storydCT.StartCT("あっ、誰かがこっちに…。",true,7,new int[2,2]{{8,0},{11,0}},-1,64);
							break;
						case 4:
							//レノン
							storydCT.StartCT("みなさん、お疲れ様でアリマス！",true,0,new int[2,2]{{12,0},{11,0}},-1,-64);
							soundM.bgmPlay (24, 0.05f*Title_ButtonCtrl.bgmvol);
							break;
						case 5:
							//ヒトシ
							storydCT.StartCT("あー！！　アンタはたしか生き物エリアの…。",true,6,new int[2,2]{{12,0},{3,2}},-1,64);
							break;
						case 6:
							//レノン
							storydCT.StartCT("レノンと申します。\n先ほどは助けてくださって、ありがとうございます、\n"+
								"でアリマス！",true,0,new int[2,2]{{12,1},{3,2}},-1,-64);
							break;
						case 7:
							//シンゲツ
							storydCT.StartCT("良かった。　正気に戻ったようですね。",true,2,new int[2,2]{{12,0},{10,2}},-1,64);
							break;
						case 8:
							//レノン
							storydCT.StartCT("はい。\n下名以外の方々も、無事に目をさまされたでアリマス。",true,0,new int[2,2]{{12,0},{10,2}},-1,-64);
							break;
						case 9:
							//ブレッド
							storydCT.StartCT("その、レノンちゃんの持っとる袋は何やろ？",true,7,new int[2,2]{{14,6},{8,1}},-1,64);
							break;
						case 10:
							//レノン
							storydCT.StartCT("みなさんへの差し入れ、飲み物色々でアリマス！",true,0,new int[2,2]{{12,1},{8,1}},-1,-64);
							break;
						case 11:
							//ヒトシ
							storydCT.StartCT("おっ、ちょうどほしかったんだ！　ありがとうな！",true,5,new int[2,2]{{12,0},{0,2}},-1,64);
							break;
						case 12:
							//カオル
							storydCT.StartCT("わーい、ドリンクブレイク！",true,4,new int[2,2]{{12,0},{4,2}},-1,64);
							break;
						case 13:
							//トモ・ミラクル
							storydCT.StartCT("さっ、みんな受け取ろう！",true,6,new int[2,2]{{12,0},{3,1}},-1,64);
							break;
						case 14:
							//シンゲツ
							storydCT.StartCT("あの、ぼくももらってもいいかな？",true,7,new int[2,2]{{12,0},{11,0}},-1,64);
							break;
						case 15:
							//レノン
							storydCT.StartCT("あなたの分も用意してあるでアリマス。",true,0,new int[2,2]{{12,0},{11,0}},-1,-64);
							break;
						case 16:
							//シンゲツ
							storydCT.StartCT("良かった、ありがたくいただくよ。",true,7,new int[2,2]{{12,0},{11,1}},-1,64);
							break;
						case 17:
							//レノン
							storydCT.StartCT("あっ、ブリッキーさんもどうぞでアリマス。",true,0,new int[2,2]{{12,0},{13,3}},-1,-64);
							break;
						case 18:
							//ブリッキー
							storydCT.StartCT("あぁ…、どっどうも…。（何でアタシに）",true,10,new int[2,2]{{12,0},{13,3}},-1,64);
							break;
						case 19:
							//レノン
							storydCT.StartCT("わたす物はわたしましたので、下名はこれにて、\nサラバでアリマス！",true,0,new int[2,2]{{12,1},{1,2}},-1,-64);
							break;
						case 20:
							//ヒトシ
							storydCT.StartCT("おうっ！　この先も頑張るぜ！",true,1,new int[2,2]{{12,1},{1,2}},-1,64);
							break;
						case 21:
							//機械エリア裏ボス突入
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;
					//---------------------------------------
					//機械エリア裏ボス突入準備
					//---------------------------------------
					case 17:
						switch(talkn){
						case 0:
							//ブリッキー
							storydCT.StartCT("おのれ、ロボペンシルスをっ！　こうなったら…。",true,10,new int[2,2]{{-1,0},{13,3}},-1,64);
							break;
						case 1:
							//ブリッキー
							storydCT.StartCT("屋上に逃げてやるっ！！",true,10,new int[2,2]{{-1,0},{13,3}},-1,64);
							break;
						case 2:
							//リリー
							storydCT.StartCT("あ！！　あいつ逃げるッスよ！",true,3,new int[2,2]{{7,2},{-1,0}},-1,-64);
							break;
						case 3:
							//廊下場所時間
							storydCT.StartCT("場所：廊下\n時刻：午後６時半",true,3,new int[2,2]{{-1,0},{-1,0}},-1,250);
							break;
						case 4:
							//ヒトシ
							storydCT.StartCT("こらー！　待てえ！",true,5,new int[2,2]{{0,6},{13,3}},-1,-64);
							break;
						case 5:
							//ブリッキー
							storydCT.StartCT("くっ、オメーらはこの「穴埋め三銃士」と勝負してろっ！",true,10,new int[2,2]{{0,6},{13,3}},-1,64);
							break;
						case 6:
							//裏ボス戦開始
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;

					//---------------------------------------
					//機械エリア裏ボス戦後と屋上準備
					//---------------------------------------
					case 18:
						switch(talkn){
						case 0:
							//ヤロン
							storydCT.StartCT("やー、苦戦した苦戦した。",true,6,new int[2,2]{{8,0},{6,3}},-1,64);
							break;
						case 1:
							//ブレッド
							storydCT.StartCT("次こそ、ブリッキーとの決戦やな。",true,7,new int[2,2]{{8,0},{6,3}},-1,-64);
							break;
						case 2:
							//ダイチ
							storydCT.StartCT("なあムッさん、ヒトシがいねーんだが、知らね？",true,1,new int[2,2]{{1,1},{6,3}},-1,-64);
							break;
						case 3:
							//ヤロン
							storydCT.StartCT("んー？　そう言やおらんのう…。\nワシゃ知らんぞ。",true,6,new int[2,2]{{1,1},{6,0}},-1,64);
							break;
						case 4:
							//リリー
							storydCT.StartCT("館長さんもいないッス。",true,3,new int[2,2]{{1,1},{7,3}},-1,64);
							break;
						case 5:
							//ダイチ
							storydCT.StartCT("主人公とヒロイン、\nラストバトルだってのに何をやってるんだ？",true,1,new int[2,2]{{1,3},{7,3}},-1,-64);
							break;
						case 6:
							//エンリョ
							storydCT.StartCT("ヒトシのことだから、囚われたりはせんだろう。\n館長は心配だが。",true,8,new int[2,2]{{1,3},{9,1}},-1,64);
							break;
						case 7:
							//屋上進入時間
							storydCT.StartCT("場所：屋上\n時刻：午後７時半",true,3,new int[2,2]{{-1,0},{-1,0}},-1,250);
							soundM.bgmStop ();
							break;
						case 8:
							//ダイチ
							storydCT.StartCT("やっと追い詰めたぜ！",true,5,new int[2,2]{{0,4},{13,3}},-1,-64);
							// Track 27 starts with the first line after the caption and is still
							// running at the closing case; the exit for scene 18 stops it before
							// ready_0 loads.
							soundM.bgmPlay (27, 0.05f*Title_ButtonCtrl.bgmvol);
							break;
						case 9:
							//ブリッキー
							storydCT.StartCT("ん…、もう逃げらんねーか。",true,10,new int[2,2]{{0,4},{13,3}},-1,64);
							break;
						case 10:
							//シンゲツ
							storydCT.StartCT("ブリッキー、おまえにはヒトシくんと戦ってほしくない！\nもう元の掃除ロボに戻るんだ！",true,7,new int[2,2]{{11,4},{13,3}},-1,-64);
							break;
						case 11:
							//ブリッキー
							storydCT.StartCT("何ぃ！？\nいっつもいっつもオレ様をこき使いやがって！！",true,10,new int[2,2]{{11,4},{13,3}},-1,64);
							break;
						case 12:
							//シンゲツ
							storydCT.StartCT("ぼくに良くない所があったら、治す努力をするから…。",true,7,new int[2,2]{{11,4},{13,3}},-1,-64);
							break;
						case 13:
							//ブリッキー
							storydCT.StartCT("ウルセーッ！！",true,10,new int[2,2]{{-1,0},{-1,0}},9,48);
							soundM.sePlay (88, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 14:
							//シンゲツ
							storydCT.StartCT("うわぁっ！",true,7,new int[2,2]{{-1,0},{-1,0}},9,-40);
							break;
						case 15:
							//ヒトシ
							storydCT.StartCT("もうカンベンできねえ…。　いくぞ、ブリッキー！！",true,5,new int[2,2]{{0,6},{13,3}},-1,-64);
							break;
						case 16:
							//ブリッキー
							storydCT.StartCT("フンッ、ロボの恐ろしさをオメーに、\nあと画面の前のコイツにも教えてやるぜ。",true,10,new int[2,2]{{0,6},{13,3}},-1,64);
							break;
						case 17:
							//シンゲツ
							storydCT.StartCT("ヒトシくん、後で修理できるくらいに加減してくれよ。",true,7,new int[2,2]{{0,6},{11,4}},-1,64);
							break;
						case 18:
							//ヒトシ
							storydCT.StartCT("ヒトシ様の怒りを思い知れええぇぇーーーーっ！！！！！",true,5,new int[2,2]{{-1,0},{-1,0}},10,0);
							soundM.sePlay (89, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 19:
							//屋上突入戦：シーン進行
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;

					//---------------------------------------
					//機械エリア裏ボス戦後
					//---------------------------------------
					case 19:
						// Lines run from talkn 0 to 5 and close at 6, with no sound calls. Start's
						// default branch stopped the music, so the whole script runs without a
						// track, and its exit loads demo_0 without touching the music.
						switch(talkn){
						case 0:
							//ヒトシ
							storydCT.StartCT("ふぅ…。　やったぜ。",true,5,new int[2,2]{{0,4},{13,3}},-1,-64);
							break;
						case 1:
							//ブリッキー
							storydCT.StartCT("チクショウ、やられた…。",true,10,new int[2,2]{{0,4},{13,3}},-1,64);
							break;
						case 2:
							//シンゲツ
							storydCT.StartCT("やつは弱っている。　今ならこれが使えるぞ！",true,7,new int[2,2]{{11,2},{14,7}},-1,-64);
							break;
						case 3:
							//ヒトシ
							storydCT.StartCT("館長、コレ何だ？",true,5,new int[2,2]{{0,1},{14,7}},-1,-64);
							break;
						case 4:
							//シンゲツ
							storydCT.StartCT("「良心電波」さ。\nこれで彼女の深部に残っているわずかな良心を増幅させ、\n元の良いロボに戻せる。",true,7,new int[2,2]{{0,0},{11,2}},-1,64);
							break;
						case 5:
							//ブリッキー
							storydCT.StartCT("…。",true,10,new int[2,2]{{0,0},{13,3}},-1,64);
							break;
						
						case 6:
							//後日談ほのぼのへ
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;
					//---------------------------------------
					//機械エリア裏ボス戦後とエンディング
					//---------------------------------------
					case 20:
						switch(talkn){
						case 0:
							//場所時間
							storydCT.StartCT("場所：屋上\n時刻：午後８時",true,3,new int[2,2]{{-1,0},{-1,0}},-1,250);
							break;
						case 1:
							//ダイチ
							storydCT.StartCT("あれ、館長？",true,10,new int[2,2]{{11,1},{13,0}},-1,64);
							// Track 28 starts here, and nothing in this script stops it; the exit
							// for scene 20 loads staff without a bgmStop call.
							soundM.bgmPlay (28, 0.05f*Title_ButtonCtrl.bgmvol);
							break;
						case 2:
							//シンゲツ
							storydCT.StartCT("よかった。　元に戻った！",true,7,new int[2,2]{{11,1},{13,0}},-1,-64);
							break;
						case 3:
							//ブリッキー
							storydCT.StartCT("オレ様はとんでもねーことを…。",true,10,new int[2,2]{{11,1},{13,0}},-1,64);
							break;
						case 4:
							//シンゲツ
							storydCT.StartCT("いや、ぼくこそムリをさせて悪かった。\nこれからは…。",true,7,new int[2,2]{{11,2},{13,0}},-1,-64);
							break;
						case 5:
							//ブリッキー
							storydCT.StartCT("ケッ、何言ってんだ…。",true,10,new int[2,2]{{11,2},{13,1}},-1,64);
							break;
						case 6:
							//ヒトシ
							storydCT.StartCT("和解できたみてーだな。",true,5,new int[2,2]{{0,0},{-1,0}},-1,-64);
							break;
						case 7:
							//エンリョ
							storydCT.StartCT("やっと見つけた！",true,1,new int[2,2]{{0,0},{1,0}},-1,64);
							break;
						case 8:
							//トモ・ミラクル
							storydCT.StartCT("あっ、オメーら！　やっと来たか！",true,5,new int[2,2]{{0,2},{1,2}},-1,-64);
							break;
						case 9:
							//ヤロン
							storydCT.StartCT("うむ、ワタシたちは全員無事だぞ。",true,8,new int[2,2]{{0,2},{9,1}},-1,64);
							break;
						case 10:
							//キートン
							storydCT.StartCT("いよいよブリッキーを…。",true,7,new int[2,2]{{0,2},{8,0}},-1,64);
							break;
						case 11:
							//ブレッド
							storydCT.StartCT("ありゃ？\nブリッキーと館長はんが抱きあっとるでぇ？",true,7,new int[2,2]{{0,2},{8,1}},-1,64);
							break;
						case 12:
							//ヒトシ
							storydCT.StartCT("実は、もうコイツは良いヤツに戻っちまったんだよ。",true,5,new int[2,2]{{0,0},{8,1}},-1,-64);
							break;
						case 13:
							//カオル
							storydCT.StartCT("えー！！　ラストバトルはナシ？",true,4,new int[2,2]{{0,0},{4,4}},-1,64);
							break;
						case 14:
							//ヒトシ
							storydCT.StartCT("オメーらが遅いから、オレ１人でやっちまった。\nワリイな！",true,5,new int[2,2]{{0,2},{4,4}},-1,-64);
							break;
						case 15:
							//メイ・ミラクル
							storydCT.StartCT("あーあ、ボクの活躍をもっと見せたかったなー。\n超残念！！",true,6,new int[2,2]{{3,3},{4,4}},-1,-64);
							break;
						case 16:
							//カオル
							storydCT.StartCT("まあまあ、後でソーダおごるから元気出して！",true,4,new int[2,2]{{3,3},{4,1}},-1,64);
							break;
						case 17:
							//トモ・ミラクル
							storydCT.StartCT("やったーｗｗ",true,6,new int[2,2]{{3,1},{4,2}},-1,-64);
							break;
						case 18:
							//シンゲツ
							storydCT.StartCT("みんな、ここまでやってくれて本当にありがとう。",true,7,new int[2,2]{{10,2},{11,1}},-1,64);
							break;
						case 19:
							//ダイチ
							storydCT.StartCT("オイラこそ、お役に立ててなによりです。",true,2,new int[2,2]{{10,2},{11,1}},-1,-64);
							break;
						case 20:
							//リリー
							storydCT.StartCT("女として当然のことをしただけッス！",true,3,new int[2,2]{{7,1},{11,1}},-1,-64);
							break;
						case 21:
							//エンリョ
							storydCT.StartCT("館長、これで科学館は安心だな。",true,9,new int[2,2]{{5,1},{11,1}},-1,-64);
							break;
						case 22:
							//シンゲツ
							storydCT.StartCT("ああ。　今後は彼女をより優しく扱うことにする。",true,7,new int[2,2]{{5,1},{11,3}},-1,64);
							break;
						case 23:
							//ブリッキー
							storydCT.StartCT("オレ様も、悪いことはやめる！\nこれからマジメに働くぜ。",true,10,new int[2,2]{{5,1},{13,1}},-1,64);
							break;
						case 24:
							//ブレッド
							storydCT.StartCT("良う言うた！　ソレでこそヒロインとラスボスや。",true,7,new int[2,2]{{8,2},{13,1}},-1,-64);
							break;
						case 25:
							//リリー
							storydCT.StartCT("平和になって良かった。",true,0,new int[2,2]{{2,1},{11,1}},-1,-64);
							break;
						case 26:
							//ミハル・ミラクル
							storydCT.StartCT("さて、時間も下がって来たし、\nそろそろ天空防壁に帰ろうぜ！",true,5,new int[2,2]{{0,2},{6,1}},-1,-64);
							break;
						case 27:
							//ヤロン
							storydCT.StartCT("よし、帰るとするかのう！",true,6,new int[2,2]{{0,2},{6,1}},-1,64);
							break;
						case 28:
							//シンゲツ
							storydCT.StartCT("うん。　さよなら、みんな！",true,7,new int[2,2]{{0,2},{11,1}},-1,64);
							break;
						case 29:
							//ブリッキー
							storydCT.StartCT("また来いよ！",true,10,new int[2,2]{{0,2},{13,1}},-1,64);
							break;
						case 30:
							//エンディング終了：シーン進行
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;
					//---------------------------------------
					//ドリンク後ほのぼの
					//---------------------------------------
					case 21:
						switch(talkn){
						case 0:
							//場所時間
							storydCT.StartCT("２週間後、ペンシルスは再び科学館にやって来た。",true,3,new int[2,2]{{-1,0},{-1,0}},0,250);
							break;
						case 1:
							//ブリッキー
							storydCT.StartCT("そうおまえはいつも一言余計だ。",true,7,new int[2,2]{{11,5},{13,2}},-1,-64);
							// Track 29 starts with the first line after the opening caption.
							soundM.bgmPlay (29, 0.05f*Title_ButtonCtrl.bgmvol);
							break;
						case 2:
							//ヒトシ
							storydCT.StartCT("なっ、オメーのことだろ！",true,10,new int[2,2]{{11,5},{13,2}},-1,64);
							break;
						case 3:
							//ブリッキー
							storydCT.StartCT("何だと！　人間様に向かってナマイキな！！",true,7,new int[2,2]{{11,5},{13,2}},-1,-64);
							break;
						case 4:
							//ヒトシ
							storydCT.StartCT("もういっぺん暴れてやってもいいんだぜ！",true,10,new int[2,2]{{11,5},{13,2}},-1,64);
							break;
						case 5:
							//ダイチ
							storydCT.StartCT("あ゛…。",true,1,new int[2,2]{{1,4},{3,3}},-1,-64);
							break;
						case 6:
							//トモ・ミラクル
							storydCT.StartCT("ありゃ、ケンカ再開しちゃったねー。",true,6,new int[2,2]{{1,4},{3,3}},-1,64);
							break;
						case 7:
							//カオル
							storydCT.StartCT("ケンカするほど仲が良いってね。",true,4,new int[2,2]{{1,4},{4,3}},-1,64);
							break;
						case 8:
							//リリー
							storydCT.StartCT("そういう関係でしょうねぇ？",true,2,new int[2,2]{{1,4},{10,3}},-1,64);
							break;
						case 9:
							//ミハル
							storydCT.StartCT("しょーがねー、オレが仲裁してやるか。",true,5,new int[2,2]{{0,0},{10,3}},-1,-64);
							break;
						case 10:
							//ヤロン
							storydCT.StartCT("何か策があるようじゃな。",true,6,new int[2,2]{{0,0},{6,1}},-1,64);
							break;
						case 11:
							//ミハル
							storydCT.StartCT("あるんだぜ、どんなケンカも一発で止める必殺技が！",true,5,new int[2,2]{{0,2},{6,1}},-1,-64);
							break;
						case 12:
							//キートン
							storydCT.StartCT("ケンカ止めの技…か。",true,9,new int[2,2]{{0,2},{5,1}},-1,64);
							break;
						case 13:
							//エンリョ
							storydCT.StartCT("非常に興味深い。　やってみてくれ。",true,8,new int[2,2]{{0,2},{9,1}},-1,64);
							break;
						case 14:
							//ミハル
							storydCT.StartCT("まずはこうしてだな…。",true,5,new int[2,2]{{0,2},{9,1}},-1,-64);
							break;
						case 15:
							//リリー
							storydCT.StartCT("あら？　コレって火炎波動のタメ…。",true,0,new int[2,2]{{0,2},{2,0}},-1,64);
							break;
						case 16:
							//リリー
							storydCT.StartCT("まさか！",true,0,new int[2,2]{{0,6},{2,4}},-1,64);
							break;
						case 17:
							//ヒトシ
							storydCT.StartCT("オメーらいい加減にしろっ！！！",true,5,new int[2,2]{{-1,0},{-1,0}},11,-48);
							soundM.bgmStop ();
							soundM.sePlay (91, 0.075f*Title_ButtonCtrl.sevol);
							break;
						case 18:
							//ブリッキー
							storydCT.StartCT("ぴゃああああああぁぁぁぁぁぁ！！！",true,7,new int[2,2]{{-1,0},{-1,0}},11,24);
							break;
						case 19:
							//ヒトシ
							storydCT.StartCT("ウゲゲゲゲゲゲェーーーーーーッ！！！",true,10,new int[2,2]{{-1,0},{-1,0}},11,48);
							break;
						case 20:
							//キートン
							storydCT.StartCT("…。",true,0,new int[2,2]{{0,0},{2,5}},-1,64);
							soundM.bgmPlay (30, 0.05f*Title_ButtonCtrl.bgmvol);
							break;
						case 21:
							//エンリョ
							storydCT.StartCT("…。",true,8,new int[2,2]{{0,0},{9,2}},-1,64);
							break;
						case 22:
							//カオル
							storydCT.StartCT("…。",true,9,new int[2,2]{{0,0},{5,3}},-1,64);
							break;
						case 23:
							//ムスブ
							storydCT.StartCT("あらあら。",true,2,new int[2,2]{{0,0},{10,4}},-1,64);
							break;
						case 24:
							//ダイチ
							storydCT.StartCT("あーあ、やっちまったぜ。",true,1,new int[2,2]{{0,0},{1,4}},-1,64);
							break;
						case 25:
							//ミハル
							storydCT.StartCT("これでもう、アイツらも仲良くなるだろ。",true,5,new int[2,2]{{0,2},{1,4}},-1,-64);
							break;
						case 26:
							//ヤロン
							storydCT.StartCT("やれやれ、最悪の仲裁じゃのう。",true,6,new int[2,2]{{0,2},{6,2}},-1,64);
							break;
						case 27:
							//ブレッド
							storydCT.StartCT("こないなエピローグでええんかいな…。",true,7,new int[2,2]{{0,2},{8,3}},-1,64);
							break;
						case 28:
							//終わり2ボタン表示
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;
					//---------------------------------------
					//ブレッドからヤロンへ：終了２ボタン
					//---------------------------------------
					case 22:
						// The final script has lines at talkn 0 and 1 with no sound calls and
						// closes at 2. Its exit is the only one that branches on
						// Game_FinishJudge.st_superonly.
						switch(talkn){
						case 0:
							//ブレッド
							storydCT.StartCT("おい！　ホンマに終わってええんかい！",true,7,new int[2,2]{{8,4},{7,3}},-1,-64);
							break;
						case 1:
							//リリー
							storydCT.StartCT("まっ、いいんじゃないッスか？",true,3,new int[2,2]{{8,4},{7,3}},-1,64);
							break;
						case 2:
							//スタッフ
							storydCT.ResetCT ();
							FadeChange.isFadeOut = true;
							scenelf = true;
							break;
						}
						break;
					}
					// Marks the current line as sent, whichever case ran. If scenen or talkn
					// matched no case, nothing was sent but the flag is still set, so the next key
					// press simply moves on to the next number.
					talkf = true;
				} else {
					// Advances only when both conditions hold in the same frame: the CharaTalk
					// component's own talkf reads false, and a key or mouse button went down this
					// frame. Input.anyKeyDown is true only on the frame of the press, so a press
					// made while that flag is still true is not kept for later.
					if (storydCT.talkf == false && Input.anyKeyDown) {
						// For example, at talkn 7 in scene 1 a press makes it 8, which is the
						// closing case sent on the next frame.
						talkn = talkn + 1;
						// Clearing talkf is what sends the case for the new number on the next
						// frame; without it, talkn would keep climbing with each press while no
						// new line was sent.
						talkf = false;
					}
				}

			}
		}else{
			// Checked every frame of the exit phase, but it acts only once the fade-out started by
			// the closing case is over, that is once FadeChange.isFadeOut reads false. Before any
			// load, the SoundManager object is marked with DontDestroyOnLoad, so it survives the
			// scene change.
			if (FadeChange.isFadeOut == false) {

				//次のシーンへGO
				//シーンを越えて残る
				DontDestroyOnLoad (GameObject.Find ("SoundManager"));
				// The destination comes from the same scenen that chose the script. Only case 0,
				// case 18 and the default branch stop the music before loading; 19 to 22 leave it
				// as the persisted SoundManager has it.
				switch (scenen) {
				case 0:
					//オープニングデモ終わり：１P人数選択
					Game_FinishJudge.plplchara [0] = 0;
					// Index 0 is cleared and index 2 is set to 1 before ready_0 loads. Index 0 is
					// also the value script 12 tests against 1.
					Game_FinishJudge.plplchara [2] = 1;
					soundM.bgmStop ();
					// The scene is loaded by name, so the string must match a scene included in
					// the build.
					SceneManager.LoadScene ("ready_0");
					break;
				// Reached after script 18 closes at talkn 19. It mirrors the opening exit,
				// clearing index 0, stopping the music and loading ready_0, and differs only in
				// the value written to index 2.
				case 18:
					//平和エンド後デモ終わり：ドリンクプレゼント
					Game_FinishJudge.plplchara [0] = 0;
					Game_FinishJudge.plplchara [2] = 44;
					soundM.bgmStop ();
					SceneManager.LoadScene ("ready_0");
					break;
				// Goes straight to demo_0 with no static values written and no music call.
				case 19:
					//スタッフロールの最後：ドリンク後デモ
					SceneManager.LoadScene ("demo_0");
					break;
				// Scene 20 leads to staff, again with no music call, so track 28 from its script
				// is left to the persisted SoundManager.
				case 20:
					//ドリンク後デモの後半から：スタッフロール
					SceneManager.LoadScene ("staff");
					break;
				// Scene 21 leads to endphoto, leaving track 30 from its script as it is.
				case 21:
					//スタッフロール後：写真集
					SceneManager.LoadScene ("endphoto");
					break;
				// The last branch loads endletter when Game_FinishJudge.st_superonly is true and
				// title otherwise; neither path stops the music here.
				case 22:
					//写真集後：感想作文→タイトル
					if (Game_FinishJudge.st_superonly) {
						SceneManager.LoadScene ("endletter");
					} else {
						SceneManager.LoadScene ("title");
					}
					break;
				// Scenes 1 to 17, and any other number without a case, end here: the music is
				// stopped, two values are written into ModeSel_ButtonCtrl.menun, and charasel_0 is
				// loaded.
				default:
					//それ以外：人数選択へ
					soundM.bgmStop ();
					// Both values are fixed and do not depend on scenen, so every scene that takes
					// this path hands the same two numbers to the next scene.
					ModeSel_ButtonCtrl.menun [0] = 7;
					ModeSel_ButtonCtrl.menun [1] = 2;
					SceneManager.LoadScene ("charasel_0");
					break;
				}

			}
		}
	}
}
