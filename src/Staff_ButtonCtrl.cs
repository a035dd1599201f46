/*
 * Plays an 11-page credits sequence. Each page shows one Cast_N sprite, tints the background and
 * sets the text, then waits 300 frames, or less if a key is held, before fading out and moving to
 * the next page. After the last page it keeps the SoundManager across the scene load and opens the
 * story scene at scene 21. It is driven by FadeChange's static flags: frame counting starts only
 * once the fade-in clears isFadeIn, and the page changes only once the fade-out clears isFadeOut.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Staff_ButtonCtrl : MonoBehaviour
{
   //設定条件
    private string[] b_staff = new string[11]
    {
        "　　　　　　スタッフ　　　　　　　　　　　　　",
        "　　　　　　　　　　　　　　　企画　　　　　　\n" +
        "　　　　　　　　　　　　　ＸＹＺ７７　　　　",
        "　　　　　プログラム　　　　　　　　　　　　　\n" +
        "　　　　　ＸＹＺ７７　　　　　　　　　　　　",
        "　　　　　　　　　　　　　　　美術　　　　　　\n" +
        "　　　　　　　　　　　　　ＸＹＺ７７　　　　",
        "　　　　　キャラクター　　　　　　　　　　　　\n" +
        "　　　　　ＸＹＺ７７　　　　　　　　　　　　",
        "　　　　　　　　　　　　　　ステージ　　　　　\n" +
        "　　　　　　　　　　　　　ＸＹＺ７７　　　　",
        "　　　　　デモシナリオ　　　　　　　　　　　　\n" +
        "　　　　　ＸＹＺ７７　　　　　　　　　　　　",
        "　　　　　　　　　　　　　　効果音　　　　　　\n" +
        "　　　　　　　　　　（Ｃ）　効果音ラボ　さん　",
        "　　　　　　　音楽　　　　　　　　　　　　　　\n" +
        "（Ｃ）　ＰｅｒｉＴｕｎｅ　さん　　　　　　　　\n" +
        "（Ｃ）　ＴＡＭ　ＭＵＳＩＣ　　　　　　　　　　\n" +
        "　　　　　ＦＡＣＴＯＲＹ　さん　　　　　　　　",
        "　　　　　　　　　　　　　その他感謝　　　　　\n" +
        "　　　　　　　　Ｇｕｅｓｔ１２３　さん",
        "　　製作・著作　　　　　　ＡＢ－ＸＹＺ７７\n"
    };

    /// <summary>
    /// One background tint per page, indexed by srn in step with b_staff. Both arrays need 11
    /// entries to match the srn &lt; 11 check.
    /// </summary>
    private Color[] b_castcolor = new Color[11]
    {
        new Color(0.4509804f, 0.14901961f, 0.6f),
        new Color(0.31764707f, 0.31764707f, 0.8f),
        new Color(0.8f, 0.31764707f, 0.15686275f),
        new Color(0.31764707f, 0.6392157f, 0.8f),
        new Color(0.4f, 0.4f, 0.4f),
        new Color(0.8f, 0.31764707f, 0.6392157f),
        new Color(0.8f, 0.6392157f, 0.15686275f),
        new Color(0.29803923f, 0.6f, 0.0f),
        new Color(0.13333334f, 0.4f, 0.26666668f),
        new Color(0.4f, 0.26666668f, 0.13333334f),
        new Color(0.8f, 0.15686275f, 0.0f)
    };

    int srn;//show number
    /// <summary>
    /// Frames shown on the current page. A value of 300 or more means the page is done and waiting
    /// for its fade-out.
    /// </summary>
    int srt;//time number
    //画像＋文字変更用
    SpriteRenderer bgSR;
    Text srTX;
    SoundManager soundM;

    //コンフィグ変更用（保存不可）
    KeyCodeSetter configKCS = new KeyCodeSetter();

    // Use this for initialization
    void Start()
    {
        //初期設定
        bgSR = GameObject.Find("backg").GetComponent<SpriteRenderer>();
        srTX = GameObject.Find("Talk_Lines").GetComponent<Text>();
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        srn = 0;
        srt = 0;
        // Page 0's sprite is turned on here because Update only turns on pages from 1 onward.
        GameObject.Find("Cast_" + srn.ToString()).GetComponent<SpriteRenderer>().enabled = true;
        bgSR.color = b_castcolor[srn];
        srTX.text = b_staff[srn];
        //フェイドイン
        FadeChange.isFadeIn = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (srt < 300)
        {
            // Frame counting is paused while the fade-in runs.
            if (FadeChange.isFadeIn == false)
            {
                if (Input.anyKey)
                {
                    // Any held key skips the rest of the page by jumping straight to the limit.
                    srt = 300;
                }
                else
                {
                    srt++;
                }
                // Sets the fade-out flag only once per page, since srt at 300 leaves the outer
                // branch on later frames.
                if(srt>=300)
                {
                    FadeChange.isFadeOut = true;
                }
            }
        }
        else if(FadeChange.isFadeOut == false)
        {
            // Runs after the fade-out clears isFadeOut. For example, leaving page 10 makes srn 11,
            // which loads the story scene.
            srn++;
            srt = 0;
            if (srn < 11)
            {
                // Hides the previous page's sprite so only one Cast_ object shows at a time.
                GameObject.Find("Cast_" + (srn-1).ToString()).GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Cast_" + srn.ToString()).GetComponent<SpriteRenderer>().enabled = true;
                bgSR.color = b_castcolor[srn];
                srTX.text = b_staff[srn];
                //フェイドイン
                FadeChange.isFadeIn = true;
            }
            else
            {
                // Keeps the sound manager alive through the scene load.
                DontDestroyOnLoad(GameObject.Find("SoundManager"));
                Story_ButtonCtrl.scenen = 21;
                SceneManager.LoadScene("story");
            }
        }
    }
}
