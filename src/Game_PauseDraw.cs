/*
 * Draws the pause screen. Each frame it derives a black fade from Game_FinishJudge.pausef, and it
 * shows the background and three texts only while pausef is zero or above. It scrolls the
 * background diagonally with wrap-around, plus a parallax shift taken from the field scroll. While
 * paused, two button checks page backward and forward through summaryn, whose entries index into
 * the b_summarys text table. When pausef is -1 and pausev is set, the page and the help text are
 * reset. Start must run before Update, because Update uses the components that Start looks up.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game_PauseDraw : MonoBehaviour {

  /// <summary>
  /// Indices into b_summarys, one per page; since the array has five slots, pagem must not exceed
  /// five.
  /// </summary>
  public static int[] summaryn=new int[5];
  /// <summary>
  /// Number of active pages; it must be at least 1, because the paging steps in Update take a
  /// modulo by it.
  /// </summary>
  public static int   pagem;
  /// <summary>
  /// Current position in summaryn, kept within 0..pagem-1 by the modulo steps in Update.
  /// </summary>
  private int         page;
  /// <summary>
  /// Background scroll offsets, wrapped to roughly ±0.84 horizontally and ±0.72 vertically.
  /// </summary>
  private float       scrx,scry;
  private Transform   backgTR;
  private SpriteRenderer fadeSR,backgSR;
  private Text        pauseTX,summaryTX,htctrlTX;
  private Game_FinishJudge bgFJ;
  private SoundManager    soundM;
  /// <summary>
  /// Command-list texts that are shown in summaryTX through summaryn; the final entry is a shared
  /// table of normal attacks rather than one character's moves.
  /// </summary>
  private string[]    b_summarys={
"ヒトシ　コマンド表\n↓→攻（空可）－　火炎波動　　\n↓→防　－－－－　火炎波動タメ\n　　┣攻　－－－－　発射　　　\n　　┗防　－－－－　キャンセル\n跳＋攻　－－－－　火柱突き　　\n攻攻攻　－－－－　千連拳　　　",
"ミハル　コマンド表\n↓→攻　－　残像斬り　\n↑→攻　－　突風剣　　\n↓↑攻　－　高跳び斬り\n跳＋攻　－　回し斬り　",
"ヨウカ　コマンド表\n↓→攻　－　タンポポショット\n↑→攻　－　チェーンバイン　\n跳＋攻　－　つむじ回転　　　",
"ヤロン　コマンド表\n↓→攻　－－－－　電流球　　　　\n↓→防　－－－－　電流球タメ　　\n　　┣攻　－－－－　発射　　　　\n　　┗防　－－－－　キャンセル　\n↑→攻　－－－－　ボルトキック　\n跳＋攻　－－－－　回り込み　　　\n空で跳＋攻　－－　サンダーキック",
"トモ　コマンド表\n↓→攻　－－－－　アイススピア　\n↓↑攻（空可）－　スノーストーム\n跳＋攻　－－－－　フリーズボム　\n\n空中ジャンプ・空中ダッシュは４回まで",
"ナツメ　コマンド表\n↓→攻　－－－　漆黒刀　　　\n↓↑攻　－－－　昇煙脚　　　\n跳＋攻　－－－　幻輪舞　　　\n　　┗方向　－－　速度調整　\n空で跳＋攻　－　踏みつけ蹴り",
"ムスブ　コマンド表\n↓→攻（空可）－　スティングキック\n↑→攻　－－－－　地表針　　　　　\n↓↑防　－－－－　遠隔針（近距離）\n↓↑攻　－－－－　遠隔針（中距離）\n↓↑跳　－－－－　遠隔針（遠距離）\n跳＋攻　－－－－　全方針　　　　　",
"コノエ　コマンド表\n↓→攻　－－－－　ステップエルボー\n↓↑攻長押し　－　フラッシュコンボ\n跳＋攻　－－－－　バックローリング\n攻攻攻（空可）－　ネオンバルカン　",
"イトツグ　コマンド表\n↓→攻　－－－－　フォワードパンチ　\n↑→攻　－－－－　ストレートエナジー\n↓↑攻長押し　－　ナックルラッシュ　\n跳＋攻　－－－－　フラブシールド　　",
"フミモリ　コマンド表\n↓→攻　－　小水流砲\n↑→攻　－　大水流砲\n跳＋攻　－　噴水蹴り",
"ジエイ　コマンド表\n↓→攻　－－－　磁力脚　　\n↑→攻　－－－　輪投げ　　\n跳＋攻　－－－　瞬間移動　\n　　┗方向　－－　位置指定\n空で跳＋攻　－　流星脚　　",
"ロボヒトシ　コマンド表\n↓→攻（空可）－　火炎波動　　\n↓→防　－－－－　火炎波動タメ\n　　┣攻　－－－－　発射　　　\n　　┗防　－－－－　キャンセル\n跳＋攻　－－－－　火柱突き　　\n攻攻攻　－－－－　千連拳　　　",
"ロボミハル　コマンド表\n↓→攻　－　残像斬り　\n↑→攻　－　突風剣　　\n↓↑攻　－　高跳び斬り\n跳＋攻　－　回し斬り　",
"ロボヨウカ　コマンド表\n↓→攻　－　タンポポショット\n↑→攻　－　チェーンバイン　\n跳＋攻　－　つむじ回転　　　",
"ロボヤロン　コマンド表\n↓→攻　－－－－　電流球　　　　\n↓→防　－－－－　電流球タメ　　\n　　┣攻　－－－－　発射　　　　\n　　┗防　－－－－　キャンセル　\n↑→攻　－－－－　ボルトキック　\n跳＋攻　－－－－　回り込み　　　\n空で跳＋攻　－－　サンダーキック",
"ロボトモ　コマンド表\n↓→攻　－－－－　アイススピア　\n↓↑攻（空可）－　スノーストーム\n跳＋攻　－－－－　フリーズボム　\n\n空中ジャンプ・空中ダッシュは４回まで",
"ロボナツメ　コマンド表\n↓→攻　－－－　漆黒刀　　　\n↓↑攻　－－－　昇煙脚　　　\n跳＋攻　－－－　幻輪舞　　　\n　　┗方向　－－　速度調整　\n空で跳＋攻　－　踏みつけ蹴り",
"ロボムスブ　コマンド表\n↓→攻（空可）－　スティングキック\n↑→攻　－－－－　地表針　　　　　\n↓↑防　－－－－　遠隔針（近距離）\n↓↑攻　－－－－　遠隔針（中距離）\n↓↑跳　－－－－　遠隔針（遠距離）\n跳＋攻　－－－－　全方針　　　　　",
"ロボコノエ　コマンド表\n↓→攻　－－－－　ステップエルボー\n↓↑攻長押し　－　フラッシュコンボ\n跳＋攻　－－－－　バックローリング\n攻攻攻（空可）－　ネオンバルカン　",
"ロボイトツグ　コマンド表\n↓→攻　－－－－　フォワードパンチ　\n↑→攻　－－－－　ストレートエナジー\n↓↑攻長押し　－　ナックルラッシュ　\n跳＋攻　－－－－　フラブシールド　　",
"ロボフミモリ　コマンド表\n↓→攻　－　小水流砲\n↑→攻　－　大水流砲\n跳＋攻　－　噴水蹴り",
"ロボジエイ　コマンド表\n↓→攻　－－－　磁力脚　　\n↑→攻　－－－　輪投げ　　\n跳＋攻　－－－　瞬間移動　\n　　┗方向　－－　位置指定\n空で跳＋攻　－　流星脚　　",
"エリ　コマンド表\n↓↑攻　－　クレセントスラッシュ",
"レノン　コマンド表\n↓→攻　－　アローショット　\n↑→攻　－　ホライゾンアロー\n跳＋攻　－　ファリングアロー",
"アイキ　コマンド表\n↓→攻　－－－－　エクステンドフレイムブリット　　\n↓→防　－－－－　エクステンドフレイムブリットタメ\n　　┣攻　－－－－　発射　　　　　　　　　　　　　\n　　┗防　－－－－　キャンセル　　　　　　　　　　\n↑→攻　－－－－　フリップバーニングナックル　　　\n↓↑攻　－－－－　リバースブレイズフット　　　　　",
"ワカノ　コマンド表\n↓→攻　－　流星刃\n↑→攻　－　星邪刃\n攻攻攻　－　乱突き",
"タイカ　コマンド表\n↓→攻　－－－　回転虎襲\n↓↑攻　－－－　天昇虎襲\n空で跳＋攻　－　地降虎襲",
"シュタロウ　コマンド表\n↓→攻　－－－－　ジャラシショット\n↓↑攻長押し　－　ジャラシラッシュ\n攻攻攻　－－－－　アキカゼアタック",
"クラタカ　コマンド表\n↑→攻　－　雨降らし　　　　　\n　　┗防　－　キャンセル　　　\n↓↑防　－　雷落とし（近距離）\n↓↑攻　－　雷落とし（中距離）\n↓↑跳　－　雷落とし（遠距離）\n跳＋攻　－　雲隠れ　　　　　　\n\n空中ジャンプ・空中ダッシュは４回まで",
"ヤスエ　コマンド表\n↓→攻　－－　ヘアストライク\n↑→攻　－－　ヘアシャット　\n跳＋攻　－－　ヘアツイスター\n　　┗方向　－　移動　　　　",
"カンナ　コマンド表\n↓→攻　－　カンバンクラッシュ\n↑→攻　－　カンバントラップ　\n攻攻攻　－　スピニングカンバン",
"イサク　コマンド表\n↓→攻　－　爆弾投げ\n↑→攻　－　爆裂裏拳\n跳＋攻　－　爆風隠れ",
"マサ　コマンド表\n↓→攻　－－－－　プラズマボール　　　\n↓→防　－－－－　プラズマボールタメ　\n　　┣攻　－－－－　発射　　　　　　　\n　　┗防　－－－－　キャンセル　　　　\n空で跳＋攻　－－　プラズマスピンキック\n攻攻攻　－－－－　プラズマシールド　　",
"Ｐ－８４　コマンド表\n↓→攻　－　Ｘレーザー　　　\n↑→攻　－　Ｙレーザー　　　\n↓↑攻　－　Ｚレーザー　　　\n跳＋攻　－　ホールドブラスト",
"カヨ　コマンド表\n↓→攻　－　アックスマーチ　　\n↑→攻　－　フォーリバース　　\n跳＋攻　－　アックストルネード",
"ミツル　コマンド表\n↓→攻　－－－　円月斬り\n↑→攻　－－－　残像鉈　\n跳＋攻　－－－　隼　　　\n空で跳＋攻　－　鉈落とし",
"イッセイ　コマンド表\n↑→攻　－－－－　ハリケーンプレス\n↓↑攻（空可）－　タイフーンブロー\n跳＋攻　－－－－　トルネードバリア\n\n空中ジャンプ・空中ダッシュは４回まで",
"オトカズ　コマンド表\n↑→攻　－－－－　ビートプレス　　　\n↓↑攻長押し　－　リズミカルキック　\n攻攻攻　－－－－　アップテンポキック",
"アワシ　コマンド表\n↓→攻　－　シャボンショット　　　　　　　\n↓↑防　－　シャボンスプラッシュ（近距離）\n↓↑攻　－　シャボンスプラッシュ（中距離）\n↓↑跳　－　シャボンスプラッシュ（遠距離）\n跳＋攻　－　スプリンクラー　　　　　　　　",
"キガネ　コマンド表\n↓→攻　－－－－　棒跳びタックル\n↑→攻　－－－－　棒跳び対空　　\n↓↑攻長押し　－　棒打ちコンボ　\n跳＋攻　－－－－　大車輪キック　\n空で跳＋攻　－－　棒跳びホップ　",
"シラカネ　コマンド表\n↓→攻　－－－　ハンマーサイクロン\n↑→攻　－－－　ハンマーウェーブ　\n跳＋攻　－－－　大車輪スマッシュ　\n空で跳＋攻　－　ハンマープレス　　",
"ガクシ　コマンド表\n↓→攻　－　ハイウェイナックル\n↑→攻　－　ホイールアタック　\n跳＋攻　－　ドリフトアウェイ　",
"ハヅキ　コマンド表\n↓→攻　－　フライングキック　　\n↑→防　－　アクションブロッカー\n↑→攻　－　ステータスダウナー　\n↑→跳　－　スキルブロッカー　　\n攻攻攻　－　ヒーリング　　　　　",
"チュウシチ　コマンド表\n↓→攻　－－－－　妖光破　　　\n↓→防　－－－－　妖光破タメ　\n　　┣攻　－－－－　発射　　　\n　　┗防　－－－－　キャンセル\n↑→攻　－－－－　鬼火召喚　　\n　　┗防　－－－－　キャンセル\n↓↑攻（空可）－　鬼炎陣　　　",
"ブリッキー　コマンド表\n↓→攻（空可）－　ブリッキーキャノン　\n↑→攻　－－－－　ブリッキーストライク\n跳＋攻　－－－－　ブリッキーブレイズ　\n攻攻攻　－－－－　ブリッキーラピッド　",
"シキブ　コマンド表\n↓→攻　－　分銅投げ　　　　\n↓↑防　－　織空鎌（近距離）\n↓↑攻　－　織空鎌（中距離）\n↓↑跳　－　織空鎌（遠距離）\n跳＋攻　－　反鏡鎌　　　　　",
"エツハル　コマンド表\n↓→攻　－－－－　レーザーショット　　\n↓→防　－－－－　レーザーショットタメ\n　　┣攻　－－－－　発射　　　　　　　\n　　┗防　－－－－　キャンセル　　　　\n↑→攻　－－－－　レーザーブラスト　　\n跳＋攻　－－－－　サークルレイ　　　　",
"ホウゼン　コマンド表\n↓→攻　－－－　火炎断\n跳＋攻　－－－　燃昇砕\n空で跳＋攻　－　火降砕",
"ユヅル　コマンド表\n↓→攻　－－－－　ベーゴマダッシュ　\n↑→攻（空可）－　ヨーヨースイング　\n空で跳＋攻　－－　フライングバンブー\n攻攻攻　－－－－　オテダマアタック　",
"リイチ　コマンド表\n↓→攻　－－－　ハンドエナジー\n跳＋攻　－－－　ハンドタップ　\n空で跳＋攻　－　ハンドプレス　",
"ムユウ　コマンド表\n↓→攻　－　ビットダッシュ\n↓↑攻　－　ビットドロップ\n攻攻攻　－　ビットスピン　\n\n空中ジャンプ・空中ダッシュは４回まで",
"オキ　コマンド表\n↓→攻　－　ハンマーヘッド　\n↓↑攻　－　サイクロンヘッド\n跳＋攻　－　ローテートアーム",
"タケル　コマンド表\n↓→攻　－－－－　フォトンフット　\n↑→攻（空可）－　フォトンヘッド　\n跳＋攻　－－－－　ライジングフット\n空で跳＋攻　－－　ファリングフット",
"ヘイマ　コマンド表\n↓→攻　－　爆破ミサイル\n↑→攻　－　貫通ミサイル\n↓↑攻　－　追尾ミサイル\n攻攻攻　－　連射ミサイル",
"リョウ　コマンド表\n↓→攻（空可）－　玄影破\n↑→攻　－－－－　降燕撃\n跳＋攻　－－－－　旋風舞\n攻攻攻　－－－－　猛棒撃",
"通常攻撃表\n　　攻（空可）－　弱攻撃　　\n→＋攻（空可）－　強攻撃　　\n↑＋攻　－－－－　対空攻撃　\n↓＋攻　－－－－　はらい攻撃\n→＋攻（近く）－　つかみ攻撃"
  };

  void Start() {
    // Objects are found by scene name, so a missing or renamed object makes these lines throw a
    // null reference when its transform or component is read.
    backgTR = GameObject.Find("P_backg").transform;
    fadeSR  = GameObject.Find("P_Fade").GetComponent<SpriteRenderer>();
    backgSR = GameObject.Find("P_backg").GetComponent<SpriteRenderer>();
    pauseTX = GameObject.Find("T_Pause").GetComponent<Text>();
    summaryTX=GameObject.Find("T_Summary").GetComponent<Text>();
    htctrlTX= GameObject.Find("T_HTCtrl").GetComponent<Text>();
    bgFJ    = GameObject.Find("BGParent_Main").GetComponent<Game_FinishJudge>();
    soundM  = GameObject.Find("SoundManager").GetComponent<SoundManager>();
    // Paging starts at index 1, the same value the reset in Update uses.
    page    = 1;
    scrx    = 0.0f;
    scry    = 0.0f;
  }
  void Update() {
    // Alpha is 1 - |pausef|/20: pausef 0 gives opaque black, ±10 gives 0.5 and ±20 gives 0; values
    // beyond ±20 push the alpha below zero.
    fadeSR.color = new Color(0.0f,0.0f,0.0f,1-Mathf.Abs(Game_FinishJudge.pausef)/20f);
    // The background and all three texts appear only when pausef is non-negative, so any negative
    // value hides the whole pause screen.
    backgSR.enabled          = 0 <= Game_FinishJudge.pausef;
    pauseTX.enabled          = 0 <= Game_FinishJudge.pausef;
    summaryTX.enabled        = 0 <= Game_FinishJudge.pausef;
    htctrlTX.enabled         = 0 <= Game_FinishJudge.pausef;
    scrx                    += 0.0025f;
    // Wrapping by the full 1.68 span keeps the offset in (-0.84, 0.84]; for example, 0.8425
    // becomes -0.8375.
    if(scrx>0.84f){
      scrx                  -= 1.68f;
    }
    scry                    -= 0.00125f;
    // The vertical scroll moves downward at half the horizontal rate and jumps from -0.72 back to
    // +0.72 by adding 1.44.
    if(scry<=-0.72f){
      scry                  += 1.44f;
    }
    // Game_FieldScrl.scrx scaled by 0.01 adds a small parallax shift that follows the field's
    // scroll.
    backgTR.transform.position = new Vector3(scrx+Game_FieldScrl.scrx*0.01f,scry,0);
    if(0<=Game_FinishJudge.pausef){
      if(Game_GetButton.btn[0,1,2]){
        soundM.sePlay(0,0.075f*Title_ButtonCtrl.sevol);
        // Adding pagem before subtracting 1 keeps the dividend non-negative; with pagem 3, page 0
        // steps back to 2.
        page                    =(page+pagem-1)%pagem;
        summaryTX.text          =b_summarys[summaryn[page]];
      }
      if(Game_GetButton.btn[0,1,3]){
        soundM.sePlay(0,0.075f*Title_ButtonCtrl.sevol);
        // The forward step wraps to 0 after the last page; with pagem 3, page 2 goes to 0.
        page                    =(page+1)%pagem;
        summaryTX.text          =b_summarys[summaryn[page]];
      }
    }
    // Runs only on frames where pausef equals -1 and pausev is set, resetting the page to 1 and
    // refreshing both texts.
    if(Game_FinishJudge.pausef==-1 && Game_FinishJudge.pausev){
      page                      =1;
      summaryTX.text            =b_summarys[summaryn[page]];
      // Help text: player one's left and right keys switch pages, and five presses of the jump key
      // retire.
      htctrlTX.text             ="１Ｐの左右キーでページ切り替え、跳キー５回でリタイア。";
    }
  }
}
