/*
 * Builds the result screen from static state left by the game, then waits for a key and returns to
 * the "modesel" scene. Start picks a layout by Game_FinishJudge.gamem: mode 2 poses one character,
 * mode 3 poses both characters and names the winner, mode 4 places ranking icons, and any other
 * value only resets the timers. Each pose is read through CSVReader as a block of 16 CSV rows, one
 * row per body part, and each row sets a sprite and a dark copy of it. Update scrolls this object
 * and, after a key press that follows the fade-in, counts down to the fade-out and the scene load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class Result_ButtonCtrl : MonoBehaviour
{
    CSVReader csvCB = new CSVReader();
    KeyCodeSetter configKCS = new KeyCodeSetter();
    /// <summary>
    /// -1 while waiting for a key; 0 once a key has been pressed, which starts the countdown.
    /// </summary>
    int pbn;
    /// <summary>
    /// Frame countdown after the key press; it starts at 26, starts the fade-out at 25 and loads
    /// the scene at 0.
    /// </summary>
    int pbc;
    float scrx;
    float scry;
    SoundManager soundM;

    /// <summary>
    /// Index 0 is "Pl_0" and index 1 is "Pl_1"; mode 2 fills only index 0.
    /// </summary>
    Transform[] playerTR = new Transform[2];

    void Start()
    {
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        // Mode 4 starts no BGM here; the other modes start track 24 scaled by the title screen's
        // volume.
        if (Game_FinishJudge.gamem != 4)
            soundM.bgmPlay(24, 0.05f * Title_ButtonCtrl.bgmvol);

        Sprite[] sprites;

        switch (Game_FinishJudge.gamem)
        {
            // 勝ち抜き
            case 2:
                playerTR[0] = GameObject.Find("Pl_0").transform;

                GameObject.Find("Clear").GetComponent<Text>().text = "勝ち抜き達成！！";
                // The count is padded to three digits, so 7 is shown as "007".
                GameObject.Find("Cont").GetComponent<Text>().text = "再挑戦回数：" + Game_FinishJudge.kc_missc.ToString("D3");

                // The loop runs only for i = 0, so only the first player is posed.
                for (int i = 0; i< 1; i++)
                {
                    // Ids 11 to 21 give 1 under integer division and read the CSV of the id minus
                    // 11 (id 14 reads "Animes/pl_3/pl_3"), while their sprites still load from the
                    // folder of the id itself.
                    if (Game_PlayerBorn.plchara[i] / 11 == 1)
                        csvCB.CSVRead("Animes/pl_" + (Game_PlayerBorn.plchara[i] - 11) + "/pl_" + (Game_PlayerBorn.plchara[i] - 11));
                    else
                        csvCB.CSVRead("Animes/pl_" + Game_PlayerBorn.plchara[i] + "/pl_" + Game_PlayerBorn.plchara[i]);
                    sprites = Resources.LoadAll<Sprite>("Images/gplayer/pl_" + Game_PlayerBorn.plchara[i] + "/");

                    // The Y angle is (-(2i-1)+1)*90: i = 0 gives 180 and i = 1 gives 0, so the two
                    // sides face each other.
                    playerTR[i].transform.rotation = Quaternion.Euler(new Vector3(0, (-(i * 2 - 1) + 1) * 90, 0));

                    // Each part j reads row 16+j, the second 16-row block. Columns 0 and 1 build
                    // the sprite name, 2 and 3 are flip flags (1 flips), 4 is quarter turns about
                    // Z, 5 and 6 are X and Y offsets in steps of 0.0075, and 7 is depth in steps
                    // of 0.0001, with its sign set by the side.
                    for (int j = 0; j < 16; j++)
                    {
                        // A missing child, a missing row or a field that is not a number throws
                        // here and is swallowed. Any settings made earlier for that part are kept,
                        // and the loop moves on to the next part.
                        try
                        {
                            playerTR[i].transform.Find("Pl_C_" + j).GetComponent<SpriteRenderer>().sprite =
                                Array.Find(sprites, sprite => sprite.name.Equals(
                                    "pl_" + Game_PlayerBorn.plchara[i] + "_0_" + csvCB.csvDatas[16 + j][0] + "_" + csvCB.csvDatas[16 + j][1]
                                ));
                            playerTR[i].transform.Find("Pl_C_" + j).GetComponent<SpriteRenderer>().flipX = int.Parse(csvCB.csvDatas[16 + j][2]) == 1;
                            playerTR[i].transform.Find("Pl_C_" + j).GetComponent<SpriteRenderer>().flipY = int.Parse(csvCB.csvDatas[16 + j][3]) == 1;
                            playerTR[i].transform.Find("Pl_C_" + j).transform.localRotation = Quaternion.Euler(new Vector3(0, 0, int.Parse(csvCB.csvDatas[16 + j][4]) * 90));
                            playerTR[i].transform.Find("Pl_C_" + j).transform.localPosition = new Vector3(int.Parse(csvCB.csvDatas[16 + j][5]) * 0.0075f, int.Parse(csvCB.csvDatas[16 + j][6]) * 0.0075f, int.Parse(csvCB.csvDatas[16 + j][7])*0.0001f * (-(i * 2 - 1)));

                            // Child j+16 gets the "_1_" variant of the same sprite with the same
                            // flips, turn and offsets, but it uses a fixed depth of 0.002 on the
                            // side's sign and is tinted to 0.2 grey. For example, with id 5 and
                            // columns "3" and "2", the names are "pl_5_0_3_2" and "pl_5_1_3_2".
                            playerTR[i].transform.Find("Pl_C_" + (j + 16)).GetComponent<SpriteRenderer>().sprite =
                                Array.Find(sprites, sprite => sprite.name.Equals(
                                    "pl_" + Game_PlayerBorn.plchara[i] + "_1_" + csvCB.csvDatas[16 + j][0] + "_" + csvCB.csvDatas[16 + j][1]
                                ));
                            playerTR[i].transform.Find("Pl_C_" + (j + 16)).GetComponent<SpriteRenderer>().flipX = int.Parse(csvCB.csvDatas[16 + j][2]) == 1;
                            playerTR[i].transform.Find("Pl_C_" + (j + 16)).GetComponent<SpriteRenderer>().flipY = int.Parse(csvCB.csvDatas[16 + j][3]) == 1;
                            playerTR[i].transform.Find("Pl_C_" + (j + 16)).transform.localRotation = Quaternion.Euler(new Vector3(0, 0, int.Parse(csvCB.csvDatas[16 + j][4]) * 90));
                            playerTR[i].transform.Find("Pl_C_" + (j + 16)).transform.localPosition = new Vector3(int.Parse(csvCB.csvDatas[16 + j][5]) * 0.0075f, int.Parse(csvCB.csvDatas[16 + j][6]) * 0.0075f, 0.002f * (-(i * 2 - 1)));

                            playerTR[i].transform.Find("Pl_C_" + (j + 16)).GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f);
                        }
                        catch (System.Exception) {}
                    }
                }
                break;
            // クリアー
            case 3:
                for (int i = 0; i < 2; i++)
                {
                    playerTR[i] = GameObject.Find("Pl_" + i).transform;
                }

                // When sv_zanki[0] is 0 the second side is named the winner, as "２Ｐ" if playerc is
                // at least 2 and otherwise as "ＣＯＭ". In every other case the first side wins, as
                // "１Ｐ" if playerc is at least 1 and otherwise as "ＣＯＭ".
                if(Game_FinishJudge.sv_zanki[0] == 0)
                {
                    if(Game_FinishJudge.playerc >= 2)
                    {
                        GameObject.Find("Clear").GetComponent<Text>().text = "２Ｐ　勝利！";
                    }
                    else
                    {
                        GameObject.Find("Clear").GetComponent<Text>().text = "ＣＯＭ　勝利！";
                    }
                }
                else
                {
                    if(Game_FinishJudge.playerc >= 1)
                    {
                        GameObject.Find("Clear").GetComponent<Text>().text = "１Ｐ　勝利！";
                    }
                    else
                    {
                        GameObject.Find("Clear").GetComponent<Text>().text = "ＣＯＭ　勝利！";
                    }
                }

                GameObject.Find("Cont").GetComponent<Text>().text = "";

                // Selects the 16-row block for each side. The side named the winner uses block 1,
                // rows 16–31, which is the same block as mode 2. The other side uses block 9 for
                // id 28, block 7 for id 33 and block 15 otherwise. The row is sv_downan * 16 + j,
                // so block 15 reads rows 240–255.
                int sv_downan = 0;
                for (int i = 0; i < 2; i++)
                {
                    if (Game_FinishJudge.sv_zanki[0] == 0)
                    {
                        if (i == 0)
                        {
                            switch (Game_PlayerBorn.plchara[0])
                            {
                                case 28:
                                    sv_downan = 9;
                                    break;
                                case 33:
                                    sv_downan = 7;
                                    break;
                                default:
                                    sv_downan = 15;
                                    break;
                            }
                        }
                        else
                        {
                            sv_downan = 1;
                        }
                    }
                    else
                    {
                        if (i == 1)
                        {
                            switch (Game_PlayerBorn.plchara[1])
                            {
                                case 28:
                                    sv_downan = 9;
                                    break;
                                case 33:
                                    sv_downan = 7;
                                    break;
                                default:
                                    sv_downan = 15;
                                    break;
                            }
                        }
                        else
                        {
                            sv_downan = 1;
                        }
                    }
                    if(Game_PlayerBorn.plchara[i] / 11 == 1)
                        csvCB.CSVRead("Animes/pl_" + (Game_PlayerBorn.plchara[i] - 11) + "/pl_" + (Game_PlayerBorn.plchara[i] - 11));
                    else
                        csvCB.CSVRead("Animes/pl_" + Game_PlayerBorn.plchara[i] + "/pl_" + Game_PlayerBorn.plchara[i]);
                    sprites = Resources.LoadAll<Sprite>("Images/gplayer/pl_" + Game_PlayerBorn.plchara[i] + "/");

                    playerTR[i].transform.rotation = Quaternion.Euler(new Vector3(0, (-(i * 2 - 1) + 1) * 90, 0));

                    for (int j = 0; j < 16; j++)
                    {
                        try
                        {
                            playerTR[i].transform.Find("Pl_C_" + j).GetComponent<SpriteRenderer>().sprite =
                                Array.Find(sprites, sprite => sprite.name.Equals(
                                    "pl_" + Game_PlayerBorn.plchara[i] + "_0_" + csvCB.csvDatas[sv_downan * 16 + j][0] + "_" + csvCB.csvDatas[sv_downan * 16 + j][1]
                                ));
                            playerTR[i].transform.Find("Pl_C_" + j).GetComponent<SpriteRenderer>().flipX = int.Parse(csvCB.csvDatas[sv_downan * 16 + j][2]) == 1;
                            playerTR[i].transform.Find("Pl_C_" + j).GetComponent<SpriteRenderer>().flipY = int.Parse(csvCB.csvDatas[sv_downan * 16 + j][3]) == 1;
                            playerTR[i].transform.Find("Pl_C_" + j).transform.localRotation = Quaternion.Euler(new Vector3(0, 0, int.Parse(csvCB.csvDatas[sv_downan * 16 + j][4]) * 90));
                            playerTR[i].transform.Find("Pl_C_" + j).transform.localPosition = new Vector3(int.Parse(csvCB.csvDatas[sv_downan * 16 + j][5]) * 0.0075f, int.Parse(csvCB.csvDatas[sv_downan * 16 + j][6]) * 0.0075f, int.Parse(csvCB.csvDatas[sv_downan * 16 + j][7]) * 0.0001f * (-(i * 2 - 1)));

                            playerTR[i].transform.Find("Pl_C_" + (j + 16)).GetComponent<SpriteRenderer>().sprite =
                                Array.Find(sprites, sprite => sprite.name.Equals(
                                    "pl_" + Game_PlayerBorn.plchara[i] + "_1_" + csvCB.csvDatas[sv_downan * 16 + j][0] + "_" + csvCB.csvDatas[sv_downan * 16 + j][1]
                                ));
                            playerTR[i].transform.Find("Pl_C_" + (j + 16)).GetComponent<SpriteRenderer>().flipX = int.Parse(csvCB.csvDatas[sv_downan * 16 + j][2]) == 1;
                            playerTR[i].transform.Find("Pl_C_" + (j + 16)).GetComponent<SpriteRenderer>().flipY = int.Parse(csvCB.csvDatas[sv_downan * 16 + j][3]) == 1;
                            playerTR[i].transform.Find("Pl_C_" + (j + 16)).transform.localRotation = Quaternion.Euler(new Vector3(0, 0, int.Parse(csvCB.csvDatas[sv_downan * 16 + j][4]) * 90));
                            playerTR[i].transform.Find("Pl_C_" + (j + 16)).transform.localPosition = new Vector3(int.Parse(csvCB.csvDatas[sv_downan * 16 + j][5]) * 0.0075f, int.Parse(csvCB.csvDatas[sv_downan * 16 + j][6]) * 0.0075f, 0.002f * (-(i * 2 - 1)));

                            playerTR[i].transform.Find("Pl_C_" + (j + 16)).GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f);
                        }
                        catch (System.Exception) { }
                    }
                }
                break;
            // リザルト画面　順位表
            case 4:
                sprites = Resources.LoadAll<Sprite>("Images/gsub/");

                // Entry i always goes on the object "Icon_" + tn_rank[i], so with tn_rank[0] = 3
                // the icon of entry 0 goes on "Icon_3". teamf only decides whether that icon is
                // the team icon or the player icon of the entry's first character.
                if (Game_FinishJudge.teamf)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        GameObject.Find("Icon_" + Game_FinishJudge.tn_rank[i]).GetComponent<SpriteRenderer>().sprite
                            = Array.Find(sprites, sprite => sprite.name.Equals(
                                "iconteam_" + Game_FinishJudge.tn_team[i]
                            ));
                    }
                }
                else
                {
                    for (int i = 0; i < 8; i++)
                    {
                        GameObject.Find("Icon_" + Game_FinishJudge.tn_rank[i]).GetComponent<SpriteRenderer>().sprite
                            = Array.Find(sprites, sprite => sprite.name.Equals(
                                "iconplayer_" + Game_FinishJudge.tn_plchara[i, 0]
                            ));
                    }
                }
                break;
            default:
                break; 
        }

        // pbc starts at 59 - 33 = 26.
        scrx = 0f;
        scry = 0f;
        pbn = -1;
        pbc = 59 - 33;

        // Update ignores keys until isFadeIn is false again, and this class never clears it.
        FadeChange.isFadeIn = true;
    }

    void Update()
    {
        // X moves 0.0025 each frame and jumps back by 1.68 once it passes 0.84. Y drops 0.00125
        // each frame and jumps up by 1.44 at -0.72. The drift is counted per frame, so its speed
        // follows the frame rate.
        scrx += 0.0025f;
        if (scrx > 0.84f)
            scrx -= 1.68f;
        scry -= 0.00125f;
        if (scry <= -0.72f)
            scry += 1.44f;
        transform.position = new Vector3(scrx,scry,0);

        if (pbn == -1)
        {
            if (!FadeChange.isFadeIn)
            {
                // Only the first key is taken, because pbn is no longer -1 after it; that key
                // plays SE 3 at the title screen's SE volume.
                if (Input.anyKeyDown)
                {
                    pbn = 0;
                    soundM.sePlay(3, 0.075f * Title_ButtonCtrl.sevol);
                }
            }
        }
        else
        {
            // On the frame after the key, pbc drops from 26 to 25 and starts the fade-out; 25
            // frames later it reaches 0 and the scene loads.
            pbc--;
            if (pbc == 25)
            {
                FadeChange.isFadeOut = true;
            }
            else if (pbc <= 0)
            {
                // SoundManager is kept across the scene change and its BGM is stopped, and both
                // menu indexes are reset before "modesel" loads.
                DontDestroyOnLoad(GameObject.Find("SoundManager"));
                soundM.bgmStop();

                ModeSel_ButtonCtrl.menun[0] = 0;
                ModeSel_ButtonCtrl.menun[1] = 0;

                SceneManager.LoadScene("modesel");
            }
        }
    }
}
