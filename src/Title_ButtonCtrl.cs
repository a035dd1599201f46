/*
 * Runs the title scene. Start loads the saved key, pad and option settings from PlayerPrefs into
 * static fields that later scenes read, finds the two logo objects and the SoundManager, and
 * starts a fade-in. After that, Update runs once per frame: it scrolls this object as a wrapping
 * background, slides the two logos together and then blinks one, and watches for a
 * hidden-character key sequence. It also waits for Enter or for a click on empty space. After a
 * confirm it counts frames down, starts the fade-out, keeps the SoundManager across the load and
 * switches to the mode select scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Title_ButtonCtrl : MonoBehaviour
{
    private CSVReader csvCB = new CSVReader(); // CSVを扱う

    /// <summary>
    /// Rows are players 0 to 3 and columns are the eight direction entries; being static, the
    /// values read in Start stay available after the scene changes.
    /// </summary>
    public static int[,] keyconf = new int[4, 8]; // キーボード入力値(最大4人/人ごとに8方向)
    /// <summary>
    /// Filled from the saved keys KeyConfig_4_* to KeyConfig_7_*, so pad row p comes from key row p
    /// + 4.
    /// </summary>
    public static int[,] padconf = new int[4, 4]; // 入力デバイス(最大4人/人ごとのボタン4種類)
    public static int bgmvol;                     // BGM音量
    /// <summary>
    /// Sound effect calls use 0.075f * sevol as the volume; the default of 10 gives 0.75.
    /// </summary>
    public static int sevol;                      // SE音量
    public static int comlevel;                   // 対コンピュータ対戦レベル
    public static int lifelength;                 // 体力の長さ
    /// <summary>
    /// Static, so once set it survives a return to this scene; Start then sets excharac to 17,
    /// which matches no step of either hidden command and so turns the command off.
    /// </summary>
    public static bool excharaf = false;          // 隠しキャラクターフラグ
    /// <summary>
    /// Index of the next expected step of the hidden command; 17 means it is done.
    /// </summary>
    private int excharac;                         // 隠しキャラクターコマンドカウンタ
    /// <summary>
    /// -1 while waiting for a confirm; 0 once Enter or an empty-space click is taken, which stops
    /// input handling and starts the countdown.
    /// </summary>
    private int pbn;                              // 画面タッチ管理
    /// <summary>
    /// Frames left after the confirm: the fade-out starts at 25 and the scene changes at 0.
    /// </summary>
    private int pbc;                              // 画面タッチカウンタ
    /// <summary>
    /// Kept within (-0.84, 0.84] by the wrap in Update.
    /// </summary>
    private float scrx;                           // 背景のスクロール(X座標)
    private float scry;                           // 背景のスクロール(Y座標)
    private Transform[] rogoTR = new Transform[2];         // ロゴーのTransform
    private SpriteRenderer[] rogoSR = new SpriteRenderer[2]; // ロゴーのSpriteRenderer
    /// <summary>
    /// Logo phase: above 1000 means sliding, 1 to 999 means blinking, and any multiple of 1000,
    /// including 0, means idle.
    /// </summary>
    private int rogoc;                            // ロゴー用カウンタ
    private Vector2 tp;                           // タッチ位置
    private Collider2D col;                       // コライダーで当たったもの
    /// <summary>
    /// Must hold at least two sprites; entries 0 and 1 replace the logo sprites once the logos
    /// meet.
    /// </summary>
    public Sprite[] Chr;
    private SoundManager soundM;                  // SoundManagerを扱う

    // Use this for initialization
    private void Start()
    {
        // スマホ向けにButtonを変更
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // Touch platforms get a tap prompt; every other platform gets a click prompt that also
            // mentions Enter, set in a smaller rich-text size.
            GameObject.Find("T_Press").GetComponent<Text>().text = "画面をタップだ！";
        }
        else
        {
            GameObject.Find("T_Press").GetComponent<Text>().text = "画面をクリックだ！<size=\"11\">\nＥｎｔｅｒでもＯＫ！\n</size> ";
        }

        // 著作権表記値入力
        GameObject.Find("T_Copyright").GetComponent<Text>().text = "(C) SampleWorks 2026-" + System.DateTime.Now.Year.ToString();

        // キーボード入力値読み込み
        keyconf[0, 0] = PlayerPrefs.GetInt("KeyConfig_0_0", 96);
        // Each default applies only when that key has never been saved; rows 2 and 3 share one
        // default for every direction.
        keyconf[0, 1] = PlayerPrefs.GetInt("KeyConfig_0_1", 30);
        keyconf[0, 2] = PlayerPrefs.GetInt("KeyConfig_0_2", 62);
        keyconf[0, 3] = PlayerPrefs.GetInt("KeyConfig_0_3", 82);
        keyconf[0, 4] = PlayerPrefs.GetInt("KeyConfig_0_4", 20);
        keyconf[0, 5] = PlayerPrefs.GetInt("KeyConfig_0_5", 99);
        keyconf[0, 6] = PlayerPrefs.GetInt("KeyConfig_0_6", 101);
        keyconf[0, 7] = PlayerPrefs.GetInt("KeyConfig_0_7", 80);
        keyconf[1, 0] = PlayerPrefs.GetInt("KeyConfig_1_0", 51);
        keyconf[1, 1] = PlayerPrefs.GetInt("KeyConfig_1_1", 45);
        keyconf[1, 2] = PlayerPrefs.GetInt("KeyConfig_1_2", 47);
        keyconf[1, 3] = PlayerPrefs.GetInt("KeyConfig_1_3", 49);
        keyconf[1, 4] = PlayerPrefs.GetInt("KeyConfig_1_4", 46);
        keyconf[1, 5] = PlayerPrefs.GetInt("KeyConfig_1_5", 44);
        keyconf[1, 6] = PlayerPrefs.GetInt("KeyConfig_1_6", 48);
        keyconf[1, 7] = PlayerPrefs.GetInt("KeyConfig_1_7", 52);
        keyconf[2, 0] = PlayerPrefs.GetInt("KeyConfig_2_0", 91);
        keyconf[2, 1] = PlayerPrefs.GetInt("KeyConfig_2_1", 91);
        keyconf[2, 2] = PlayerPrefs.GetInt("KeyConfig_2_2", 91);
        keyconf[2, 3] = PlayerPrefs.GetInt("KeyConfig_2_3", 91);
        keyconf[2, 4] = PlayerPrefs.GetInt("KeyConfig_2_4", 91);
        keyconf[2, 5] = PlayerPrefs.GetInt("KeyConfig_2_5", 91);
        keyconf[2, 6] = PlayerPrefs.GetInt("KeyConfig_2_6", 91);
        keyconf[2, 7] = PlayerPrefs.GetInt("KeyConfig_2_7", 91);
        keyconf[3, 0] = PlayerPrefs.GetInt("KeyConfig_3_0", 91);
        keyconf[3, 1] = PlayerPrefs.GetInt("KeyConfig_3_1", 91);
        keyconf[3, 2] = PlayerPrefs.GetInt("KeyConfig_3_2", 91);
        keyconf[3, 3] = PlayerPrefs.GetInt("KeyConfig_3_3", 91);
        keyconf[3, 4] = PlayerPrefs.GetInt("KeyConfig_3_4", 91);
        keyconf[3, 5] = PlayerPrefs.GetInt("KeyConfig_3_5", 91);
        keyconf[3, 6] = PlayerPrefs.GetInt("KeyConfig_3_6", 91);
        keyconf[3, 7] = PlayerPrefs.GetInt("KeyConfig_3_7", 91);

        // データ入力デバイス読み込み
        padconf[0, 0] = PlayerPrefs.GetInt("KeyConfig_4_0", 3);
        // Pad rows come from the saved key rows 4 to 7, one row per player.
        padconf[0, 1] = PlayerPrefs.GetInt("KeyConfig_4_1", 2);
        padconf[0, 2] = PlayerPrefs.GetInt("KeyConfig_4_2", 1);
        padconf[0, 3] = PlayerPrefs.GetInt("KeyConfig_4_3", 8);
        padconf[1, 0] = PlayerPrefs.GetInt("KeyConfig_5_0", 23);
        padconf[1, 1] = PlayerPrefs.GetInt("KeyConfig_5_1", 22);
        padconf[1, 2] = PlayerPrefs.GetInt("KeyConfig_5_2", 21);
        padconf[1, 3] = PlayerPrefs.GetInt("KeyConfig_5_3", 28);
        padconf[2, 0] = PlayerPrefs.GetInt("KeyConfig_6_0", 43);
        padconf[2, 1] = PlayerPrefs.GetInt("KeyConfig_6_1", 42);
        padconf[2, 2] = PlayerPrefs.GetInt("KeyConfig_6_2", 41);
        padconf[2, 3] = PlayerPrefs.GetInt("KeyConfig_6_3", 48);
        padconf[3, 0] = PlayerPrefs.GetInt("KeyConfig_7_0", 63);
        padconf[3, 1] = PlayerPrefs.GetInt("KeyConfig_7_1", 62);
        padconf[3, 2] = PlayerPrefs.GetInt("KeyConfig_7_2", 61);
        padconf[3, 3] = PlayerPrefs.GetInt("KeyConfig_7_3", 68);

        // オプション初期設定読み込み
        bgmvol = PlayerPrefs.GetInt("BGMVolume", 10);
        // These defaults apply only when no value is stored for the key.
        sevol = PlayerPrefs.GetInt("SEVolume", 10);
        comlevel = PlayerPrefs.GetInt("ComLevel", 0);
        lifelength = PlayerPrefs.GetInt("LifeLength", 1);

        // ロゴー用設定
        int loop;
        // The logos must be named Title_0 and Title_1; GameObject.Find returns null otherwise, and
        // reading .transform would throw.
        for (loop = 0; loop < 2; loop++)
        {
            rogoTR[loop] = GameObject.Find("Title_" + loop.ToString()).transform;
            rogoSR[loop] = GameObject.Find("Title_" + loop.ToString()).GetComponent<SpriteRenderer>();
        }

        // SoundManagerを扱う
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();

        // BGMを止める
        soundM.bgmStop();

        // 背景スクロール初期化
        scrx = 0f;
        scry = 0f;

        // 処理進行用カウンタ初期化
        rogoc = 1061;

        // 隠しキャラクターフラグが立っているか
        if (excharaf)
        {
            excharac = 17;
        }
        else
        {
            excharac = 0;
        }

        // 画面タッチ初期化
        pbn = -1;
        // pbc starts one above the fade-out value, so the fade begins on the first frame after the
        // confirm.
        pbc = 26;

        // 画面フェードイン開始
        FadeChange.isFadeIn = true; // フェードイン開始フラグをON
    }

    // Update is called once per frame
    private void Update()
    {
        // 背景スクロール
        scrx += 0.0025f;

        // Moves 0.0025 per frame without Time.deltaTime, so the speed follows the frame rate; past
        // 0.84 it jumps back by 1.68, one full period of 672 frames.
        if (scrx > 0.84f)
        {
            scrx -= 1.68f;
        }

        scry -= 0.00125f;

        // Y falls half as fast and wraps by 1.44 once it reaches -0.72 or below, every 1152
        // frames.
        if (scry <= -0.72f)
        {
            scry += 1.44f;
        }

        // 背景位置情報を入力
        transform.position = new Vector3(scrx, scry, 0f);

        // ロゴー移動
        if ((rogoc % 1000) != 0)
        {
            // カウンタを進める
            rogoc--;

            // 移動中の場合
            if (1000 <= rogoc)
            {
                // Starting from 1061, the first moving frame has rogoc 1060, which puts logo 0 at
                // x -4.8 and logo 1 at x 4.8; both then move 0.08 a frame toward x 0 and reach it
                // 60 frames later.
                rogoTR[0].position = new Vector3((rogoc - 1000) * (-0.08f), 0.48f, 0f);
                rogoTR[1].position = new Vector3((rogoc - 1000) * (+0.08f), 0.48f, 0f);

                // 移動終了で確定音
                if (1000 == rogoc)
                {
                    soundM.sePlay(87, 0.075f * sevol);

                    // Jumping to 31 switches to the blink phase, which runs down to 0 and then
                    // stops because 0 % 1000 is 0.
                    rogoc = 31;
                }
            }
            else
            {
                rogoTR[0].position = new Vector3(0f, 0.48f, 0f);
                rogoTR[1].position = new Vector3(0f, 0.48f, 0f);

                rogoSR[0].sprite = Chr[0];
                rogoSR[1].sprite = Chr[1];
                // Visible while rogoc % 4 is 2 or 3, which gives a four-frame blink; on the last
                // frame rogoc is 0, so this logo is left hidden.
                rogoSR[1].enabled = 2 <= rogoc % 4;
            }
        }

        // 画面を選んでいない場合
        if (pbn == -1)
        {
            // 隠しキャラクターコマンド確認
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // On touch devices the command is five Escape presses, which is how Unity reports
                // the Android back key; it is checked only while no confirm has been taken.
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    excharac++;

                    if (excharac == 5)
                    {
                        soundM.sePlay(89, 0.075f * sevol);

                        // Setting rogoc to 61 restarts the blink without the slide, even if the
                        // slide was still running; excharac becomes 17, so later presses never
                        // equal 5 again.
                        rogoc = 61;
                        excharac = 17;
                        excharaf = true;
                    }
                }
            }
            else
            {
                // Each case accepts only its own key and advances one step; a wrong key does not
                // reset progress, so the 17 keys may be typed with other keys in between.
                switch (excharac)
                {
                case 0:
                    if (Input.GetKeyDown(KeyCode.C))
                    {
                        excharac++;
                    }

                    break;

                case 1:
                    if (Input.GetKeyDown(KeyCode.O))
                    {
                        excharac++;
                    }

                    break;

                case 2:
                    if (Input.GetKeyDown(KeyCode.L))
                    {
                        excharac++;
                    }

                    break;

                case 3:
                    if (Input.GetKeyDown(KeyCode.O))
                    {
                        excharac++;
                    }

                    break;

                case 4:
                    if (Input.GetKeyDown(KeyCode.R))
                    {
                        excharac++;
                    }

                    break;

                case 5:
                    if (Input.GetKeyDown(KeyCode.M))
                    {
                        excharac++;
                    }

                    break;

                case 6:
                    if (Input.GetKeyDown(KeyCode.A))
                    {
                        excharac++;
                    }

                    break;

                case 7:
                    if (Input.GetKeyDown(KeyCode.G))
                    {
                        excharac++;
                    }

                    break;

                case 8:
                    if (Input.GetKeyDown(KeyCode.I))
                    {
                        excharac++;
                    }

                    break;

                case 9:
                    if (Input.GetKeyDown(KeyCode.C))
                    {
                        excharac++;
                    }

                    break;

                case 10:
                    if (Input.GetKeyDown(KeyCode.P))
                    {
                        excharac++;
                    }

                    break;

                case 11:
                    if (Input.GetKeyDown(KeyCode.E))
                    {
                        excharac++;
                    }

                    break;

                case 12:
                    if (Input.GetKeyDown(KeyCode.N))
                    {
                        excharac++;
                    }

                    break;

                case 13:
                    if (Input.GetKeyDown(KeyCode.C))
                    {
                        excharac++;
                    }

                    break;

                case 14:
                    if (Input.GetKeyDown(KeyCode.I))
                    {
                        excharac++;
                    }

                    break;

                case 15:
                    if (Input.GetKeyDown(KeyCode.L))
                    {
                        excharac++;
                    }

                    break;

                case 16:
                    if (Input.GetKeyDown(KeyCode.S))
                    {
                        // The last key unlocks the character in the same way as the touch path:
                        // sound, a blink restart at 61, and the counter moved to 17, a value that
                        // no case handles.
                        soundM.sePlay(89, 0.075f * sevol);

                        rogoc = 61;
                        excharac++;
                        excharaf = true;
                    }

                    break;
                }
            }

            // 画面タッチで決定
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                // Enter and keypad Enter confirm at once, wherever the pointer is.
                soundM.sePlay(2, 0.075f * sevol);
                pbn = 0;
            }
            else if (Input.GetMouseButtonDown(0))
            {
                // ScreenToWorldPoint returns a Vector3; assigning it to a Vector2 drops z, which
                // OverlapPoint does not use.
                tp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                col = Physics2D.OverlapPoint(tp);

                // A click confirms only when it hits no 2D collider, so a click on an object with
                // a collider, such as the one Title_PrivacyLink watches, does not leave the scene.
                if (col == null)
                {
                    soundM.sePlay(2, 0.075f * sevol);
                    pbn = 0;
                }
            }
        }
        else
        {
            // カウンタを進める
            pbc--;

            // フェードアウト開始
            if (pbc == 25)
            {
                // The fade then has 25 frames before the scene load at 0.
                FadeChange.isFadeOut = true; // フェードアウト開始フラグをON
            }
            else
            {
                // DontDestroyOnLoad is applied just before LoadScene so that the SoundManager is
                // not destroyed with this scene and the next scene can use it.
                if (pbc <= 0)
                {
                    // SoundManagerを次のシーンへ引き継ぐ
                    DontDestroyOnLoad(GameObject.Find("SoundManager"));

                    // モード選択に移行
                    ModeSel_ButtonCtrl.menun[0] = 0;
                    // Both mode select menu positions are reset to 0 before that scene loads.
                    ModeSel_ButtonCtrl.menun[1] = 0;
                    SceneManager.LoadScene("modesel");
                }
            }
        }
    }
}
