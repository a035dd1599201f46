/*
 * Runs the logo scene by frame count: it may pick a random logo, starts BGM, fades in on frame 1,
 * fades out at frame 215 and loads "title" at frame 240.
 */
using UnityEngine;
using UnityEngine.UI;

public class RogoTimer : MonoBehaviour
{
    int rogocnt;

    public Sprite[] Chr;
    void Start()
    {
        // pick a random logo sprite once a zone file exists
        if (PlayerPrefs.HasKey("File_0_Zone") || PlayerPrefs.HasKey("File_1_Zone") || PlayerPrefs.HasKey("File_2_Zone") || PlayerPrefs.HasKey("File_3_Zone"))
        {
            // The integer Range excludes 12, so this picks Chr[0] to Chr[11], and Chr needs at
            // least 12 entries.
            GameObject.Find("rogo").GetComponent<SpriteRenderer>().sprite = Chr[UnityEngine.Random.Range(0, 12)];
        }

        // play music
        GameObject.Find("SoundManager").GetComponent<SoundManager>().bgmPlay(31, 0.05f * PlayerPrefs.GetInt("BGMVolume", 10));

        rogocnt = 0;
    }

    void Update()
    {
        // update our logocount
        rogocnt++;
        // Counts frames, not seconds, so the timing follows the frame rate.
        if (rogocnt == 1)
            FadeChange.isFadeIn = true;
        else if (rogocnt == 215)
        {
            FadeChange.isFadeOut = true;
        }
        else if (rogocnt == 60 * 4)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("title");
        }
    }
}
