/*
 * Sets up the pre-match screen and then moves on to the "game" scene. Start reads the match
 * settings held in Game_FinishJudge statics and, depending on the game mode, fills
 * Game_PlayerBorn's static arrays with each of the four slots' control value and character id. It
 * then gives each slot a colour index for repeated characters, and dresses the Pl_0 to Pl_3
 * preview figures from each character's animation CSV and sprite folder. Update scrolls this
 * object in a looping diagonal and waits for the fade-in to finish and a key to be pressed.
 * Twenty-six frames after that key, it loads the game scene with the SoundManager kept alive, and
 * the Game_PlayerBorn arrays still hold what Start wrote.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Ready_ButtonCtrl : MonoBehaviour
{
    /// <summary>
    /// Only one reader is kept, so each slot's CSVRead happens immediately before that slot's
    /// csvDatas rows are read in the same loop pass.
    /// </summary>
    private CSVReader csvCB = new CSVReader();
    private KeyCodeSetter configKCS = new KeyCodeSetter();
    /// <summary>
    /// Root transforms of the four preview figures, filled in Start in slot order 0 to 3 from the
    /// objects named Pl_0 to Pl_3.
    /// </summary>
    private Transform[] playerTR = new Transform[4];
    /// <summary>
    /// Stays at -1 while the screen waits for input, and is set to 0 on the first accepted key
    /// press, which starts the countdown in Update.
    /// </summary>
    private int pbn;
    /// <summary>
    /// Frame countdown after the key press: starts at 26, triggers the fade-out at 25, and loads
    /// the game scene when it reaches 0.
    /// </summary>
    private int pbc;
    /// <summary>
    /// Current scroll offset of this object, kept between frames; x wraps in roughly -0.84 to 0.84
    /// and y in roughly -0.72 to 0.72.
    /// </summary>
    private float scrx;
    private float scry;
    private SoundManager soundM;

    // Start is called before the first frame update
    void Start()
    {
        int i, j;
        Sprite[] sprites;
        // Facing sign per slot: 1 keeps a figure unrotated and -1 turns it 180 degrees about Y.
        // The same sign is applied to sprite depth so layer order survives the turn.
        int[] xsigns = { 1, 1, 1, 1 };
        // Tournament entrant indices (0 to 7) for the two sides of the current bout, used as the
        // first index into tn_plctrl and tn_plchara.
        int[] ltm = { 0, 0 };

        // Each Pl_i object must exist in the scene, because GameObject.Find returns null when
        // nothing matches and reading .transform on null throws.
        for (i = 0; i < 4; i++)
        {
            playerTR[i] = GameObject.Find("Pl_" + i.ToString()).transform;
        }

        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        // Stops the music on entering this screen; the sound effect played on the key press in
        // Update goes through the same manager.
        soundM.bgmStop();

        // Each case writes both Game_PlayerBorn.plctrl (0 to 3 select a human controller, CTRL.CPU
        // a computer, -1 a closed slot) and plchara (character id, where 23 is the value the
        // comments mark as Null) for all four slots.
        switch (Game_FinishJudge.gamem)
        {
            case 0: //１Ｐ
                GameObject.Find("Mess").GetComponent<Text>().text = "";
                // The three loops run in order and each one overrides the last: identity first,
                // then CPU from playerc upward, then closed from plcpc upward. With playerc 1 and
                // plcpc 2 this gives [0, CPU, -1, -1]; if plcpc is below playerc, closing wins.
                for (i = 0; i < 4; i++) Game_PlayerBorn.plctrl[i] = i;
                for (i = Game_FinishJudge.playerc; i < 4; i++) Game_PlayerBorn.plctrl[i] = (int)CTRL.CPU;
                for (i = Game_FinishJudge.plcpc; i < 4; i++) Game_PlayerBorn.plctrl[i] = -1; //Ｃｌｏｓｅ
                // Characters come from even entries of plplchara, and the two unused slots get the
                // Null id 23.
                Game_PlayerBorn.plchara[0] = Game_FinishJudge.plplchara[0];
                Game_PlayerBorn.plchara[1] = Game_FinishJudge.plplchara[2];
                Game_PlayerBorn.plchara[2] = 23; //Ｎｕｌｌ
                Game_PlayerBorn.plchara[3] = 23;
                break;
            case 1: //２Ｐ
                GameObject.Find("Mess").GetComponent<Text>().text = "";
                // With teams on, the humans are arranged so teammates share a side: slots 0 and 1
                // face one way and slots 2 and 3 the other, as the xsigns setup below shows.
                if (Game_FinishJudge.teamf)
                {
                    // playerc is the number of humans. With 0 or 1 human no rearranging is needed,
                    // so plplchara entries 0 to 3 are copied straight across.
                    switch (Game_FinishJudge.playerc)
                    {
                        case 0:
                            Game_PlayerBorn.plctrl[0] = (int)CTRL.CPU;
                            Game_PlayerBorn.plctrl[1] = (int)CTRL.CPU;
                            Game_PlayerBorn.plctrl[2] = (int)CTRL.CPU;
                            Game_PlayerBorn.plctrl[3] = (int)CTRL.CPU;
                            Game_PlayerBorn.plchara[0] = Game_FinishJudge.plplchara[0];
                            Game_PlayerBorn.plchara[1] = Game_FinishJudge.plplchara[1];
                            Game_PlayerBorn.plchara[2] = Game_FinishJudge.plplchara[2];
                            Game_PlayerBorn.plchara[3] = Game_FinishJudge.plplchara[3];
                            break;
                        case 1:
                            Game_PlayerBorn.plctrl[0] = 0;
                            Game_PlayerBorn.plctrl[1] = (int)CTRL.CPU;
                            Game_PlayerBorn.plctrl[2] = (int)CTRL.CPU;
                            Game_PlayerBorn.plctrl[3] = (int)CTRL.CPU;
                            Game_PlayerBorn.plchara[0] = Game_FinishJudge.plplchara[0];
                            Game_PlayerBorn.plchara[1] = Game_FinishJudge.plplchara[1];
                            Game_PlayerBorn.plchara[2] = Game_FinishJudge.plplchara[2];
                            Game_PlayerBorn.plchara[3] = Game_FinishJudge.plplchara[3];
                            break;
                        case 2:
                            // If the two humans are on the same team they take slots 0 and 1.
                            // Otherwise human 1 moves to slot 2 so that each side gets one human
                            // and one CPU.
                            if (Game_FinishJudge.plteam[0] == Game_FinishJudge.plteam[1])
                            {
                                Game_PlayerBorn.plctrl[0] = 0;
                                Game_PlayerBorn.plctrl[1] = 1;
                                Game_PlayerBorn.plctrl[2] = (int)CTRL.CPU;
                                Game_PlayerBorn.plctrl[3] = (int)CTRL.CPU;
                                Game_PlayerBorn.plchara[0] = Game_FinishJudge.plplchara[0];
                                Game_PlayerBorn.plchara[1] = Game_FinishJudge.plplchara[2];
                                Game_PlayerBorn.plchara[2] = Game_FinishJudge.plplchara[4];
                                Game_PlayerBorn.plchara[3] = Game_FinishJudge.plplchara[5];
                            }
                            else
                            {
                                Game_PlayerBorn.plctrl[0] = 0;
                                Game_PlayerBorn.plctrl[1] = (int)CTRL.CPU;
                                Game_PlayerBorn.plctrl[2] = 1;
                                Game_PlayerBorn.plctrl[3] = (int)CTRL.CPU;
                                Game_PlayerBorn.plchara[0] = Game_FinishJudge.plplchara[0];
                                Game_PlayerBorn.plchara[1] = Game_FinishJudge.plplchara[1];
                                Game_PlayerBorn.plchara[2] = Game_FinishJudge.plplchara[2];
                                Game_PlayerBorn.plchara[3] = Game_FinishJudge.plplchara[3];
                            }
                            break;
                        case 3:
                            // Three humans: the pair sharing a team fills slots 0 and 1 and the
                            // odd one takes slot 2. For the 0-and-2 pair, human 2 goes to slot 1;
                            // for the 1-and-2 pair, human 0 goes to slot 2. Each move of a control
                            // value carries its plplchara entry with it.
                            if (Game_FinishJudge.plteam[0] == Game_FinishJudge.plteam[1])
                            {
                                Game_PlayerBorn.plctrl[0] = 0;
                                Game_PlayerBorn.plctrl[1] = 1;
                                Game_PlayerBorn.plctrl[2] = 2;
                                Game_PlayerBorn.plctrl[3] = (int)CTRL.CPU;
                                Game_PlayerBorn.plchara[0] = Game_FinishJudge.plplchara[0];
                                Game_PlayerBorn.plchara[1] = Game_FinishJudge.plplchara[2];
                                Game_PlayerBorn.plchara[2] = Game_FinishJudge.plplchara[4];
                                Game_PlayerBorn.plchara[3] = Game_FinishJudge.plplchara[5];
                            }
                            else if (Game_FinishJudge.plteam[0] == Game_FinishJudge.plteam[2])
                            {
                                Game_PlayerBorn.plctrl[0] = 0;
                                Game_PlayerBorn.plctrl[1] = 2;
                                Game_PlayerBorn.plctrl[2] = 1;
                                Game_PlayerBorn.plctrl[3] = (int)CTRL.CPU;
                                Game_PlayerBorn.plchara[0] = Game_FinishJudge.plplchara[0];
                                Game_PlayerBorn.plchara[1] = Game_FinishJudge.plplchara[4];
                                Game_PlayerBorn.plchara[2] = Game_FinishJudge.plplchara[2];
                                Game_PlayerBorn.plchara[3] = Game_FinishJudge.plplchara[3];
                            }
                            else
                            {
                                Game_PlayerBorn.plctrl[0] = 1;
                                Game_PlayerBorn.plctrl[1] = 2;
                                Game_PlayerBorn.plctrl[2] = 0;
                                Game_PlayerBorn.plctrl[3] = (int)CTRL.CPU;
                                Game_PlayerBorn.plchara[0] = Game_FinishJudge.plplchara[2];
                                Game_PlayerBorn.plchara[1] = Game_FinishJudge.plplchara[4];
                                Game_PlayerBorn.plchara[2] = Game_FinishJudge.plplchara[0];
                                Game_PlayerBorn.plchara[3] = Game_FinishJudge.plplchara[1];
                            }
                            break;
                        case 4:
                            // Four humans: human 0 stays in slot 0 and its teammate (1, 2 or 3,
                            // tested in that order) takes slot 1, while the other two fill slots 2
                            // and 3.
                            if (Game_FinishJudge.plteam[0] == Game_FinishJudge.plteam[1])
                            {
                                Game_PlayerBorn.plctrl[0] = 0;
                                Game_PlayerBorn.plctrl[1] = 1;
                                Game_PlayerBorn.plctrl[2] = 2;
                                Game_PlayerBorn.plctrl[3] = 3;
                                Game_PlayerBorn.plchara[0] = Game_FinishJudge.plplchara[0];
                                Game_PlayerBorn.plchara[1] = Game_FinishJudge.plplchara[2];
                                Game_PlayerBorn.plchara[2] = Game_FinishJudge.plplchara[4];
                                Game_PlayerBorn.plchara[3] = Game_FinishJudge.plplchara[6];
                            }
                            else if (Game_FinishJudge.plteam[0] == Game_FinishJudge.plteam[2])
                            {
                                Game_PlayerBorn.plctrl[0] = 0;
                                Game_PlayerBorn.plctrl[1] = 2;
                                Game_PlayerBorn.plctrl[2] = 1;
                                Game_PlayerBorn.plctrl[3] = 3;
                                Game_PlayerBorn.plchara[0] = Game_FinishJudge.plplchara[0];
                                Game_PlayerBorn.plchara[1] = Game_FinishJudge.plplchara[4];
                                Game_PlayerBorn.plchara[2] = Game_FinishJudge.plplchara[2];
                                Game_PlayerBorn.plchara[3] = Game_FinishJudge.plplchara[6];
                            }
                            else
                            {
                                Game_PlayerBorn.plctrl[0] = 0;
                                Game_PlayerBorn.plctrl[1] = 3;
                                Game_PlayerBorn.plctrl[2] = 1;
                                Game_PlayerBorn.plctrl[3] = 2;
                                Game_PlayerBorn.plchara[0] = Game_FinishJudge.plplchara[0];
                                Game_PlayerBorn.plchara[1] = Game_FinishJudge.plplchara[6];
                                Game_PlayerBorn.plchara[2] = Game_FinishJudge.plplchara[2];
                                Game_PlayerBorn.plchara[3] = Game_FinishJudge.plplchara[4];
                            }
                            break;
                    }
                }
                else
                {
                    //ＶＳ
                    for (i = 0; i < 4; i++) Game_PlayerBorn.plctrl[i] = i;
                    // Same override order as mode 0, with each slot taking an even entry of
                    // plplchara.
                    for (i = Game_FinishJudge.playerc; i < 4; i++) Game_PlayerBorn.plctrl[i] = (int)CTRL.CPU;
                    for (i = Game_FinishJudge.plcpc; i < 4; i++) Game_PlayerBorn.plctrl[i] = -1; //Ｃｌｏｓｅ
                    Game_PlayerBorn.plchara[0] = Game_FinishJudge.plplchara[0];
                    Game_PlayerBorn.plchara[1] = Game_FinishJudge.plplchara[2];
                    Game_PlayerBorn.plchara[2] = Game_FinishJudge.plplchara[4];
                    Game_PlayerBorn.plchara[3] = Game_FinishJudge.plplchara[6];
                }
                break;
            case 2: //ＣＰ
                // The message shows kc_zone plus 1, so zone 0 is shown as 1, followed by a fixed
                // suffix.
                GameObject.Find("Mess").GetComponent<Text>().text = (Game_FinishJudge.kc_zone + 1).ToString() + "人目";
                for (i = 0; i < 4; i++) Game_PlayerBorn.plctrl[i] = i;
                for (i = Game_FinishJudge.playerc; i < 4; i++) Game_PlayerBorn.plctrl[i] = (int)CTRL.CPU;
                for (i = Game_FinishJudge.plcpc; i < 4; i++) Game_PlayerBorn.plctrl[i] = -1; //Ｃｌｏｓｅ
                Game_PlayerBorn.plchara[0] = Game_FinishJudge.plplchara[0];
                // The opponent in slot 1 is the kc_enemy entry for the current zone, so kc_zone
                // must be a valid index into kc_enemy.
                Game_PlayerBorn.plchara[1] = Game_FinishJudge.kc_enemy[Game_FinishJudge.kc_zone];
                Game_PlayerBorn.plchara[2] = 23; //Ｎｕｌｌ
                Game_PlayerBorn.plchara[3] = 23;
                break;
            case 3: //ＳＶ
                // Shows sv_zanki[0] and sv_zanki[1] side by side.
                GameObject.Find("Mess").GetComponent<Text>().text = Game_FinishJudge.sv_zanki[0].ToString() + "　－　" + Game_FinishJudge.sv_zanki[1].ToString();
                for (i = 0; i < 4; i++) Game_PlayerBorn.plctrl[i] = i;
                for (i = Game_FinishJudge.playerc; i < 4; i++) Game_PlayerBorn.plctrl[i] = (int)CTRL.CPU;
                for (i = Game_FinishJudge.plcpc; i < 4; i++) Game_PlayerBorn.plctrl[i] = -1; //Ｃｌｏｓｅ
                // Each side's character is taken from its sv_enemy row at column sv_zanki minus 1.
                // A sv_zanki value of 0 would index -1 and throw, so both counts must be at least
                // 1 here.
                Game_PlayerBorn.plchara[0] = Game_FinishJudge.sv_enemy[0, Game_FinishJudge.sv_zanki[0] - 1];
                Game_PlayerBorn.plchara[1] = Game_FinishJudge.sv_enemy[1, Game_FinishJudge.sv_zanki[1] - 1];
                Game_PlayerBorn.plchara[2] = 23; //Ｎｕｌｌ
                Game_PlayerBorn.plchara[3] = 23;
                break;
            case 4: //Ｔｏｕｒｎａｍｅｎｔ
                // Each tn_zone value picks the two entrants for this bout. Zones 0 to 3 pair
                // entrants 2z and 2z+1.
                switch (Game_FinishJudge.tn_zone)
                {
                    case 0: //予選
                        GameObject.Find("Mess").GetComponent<Text>().text = "予選";
                        ltm[0] = 0;
                        ltm[1] = 1;
                        break;
                    case 1:
                        GameObject.Find("Mess").GetComponent<Text>().text = "予選";
                        ltm[0] = 2;
                        ltm[1] = 3;
                        break;
                    case 2:
                        GameObject.Find("Mess").GetComponent<Text>().text = "予選";
                        ltm[0] = 4;
                        ltm[1] = 5;
                        break;
                    case 3:
                        GameObject.Find("Mess").GetComponent<Text>().text = "予選";
                        ltm[0] = 6;
                        ltm[1] = 7;
                        break;
                    case 4: //敗者戦
                        GameObject.Find("Mess").GetComponent<Text>().text = "敗者戦";
                        // Zones 4 and 5 pick, from each fixed pair, the entrant whose tn_rank is
                        // 7, falling back to the second of the pair. For zone 5 with tn_rank[4] =
                        // 7 and tn_rank[6] = 3, ltm becomes {4, 7}.
                        if (Game_FinishJudge.tn_rank[0] == 7) ltm[0] = 0; else ltm[0] = 1;
                        if (Game_FinishJudge.tn_rank[2] == 7) ltm[1] = 2; else ltm[1] = 3;
                        break;
                    case 5:
                        GameObject.Find("Mess").GetComponent<Text>().text = "敗者戦";
                        if (Game_FinishJudge.tn_rank[4] == 7) ltm[0] = 4; else ltm[0] = 5;
                        if (Game_FinishJudge.tn_rank[6] == 7) ltm[1] = 6; else ltm[1] = 7;
                        break;
                    case 6: //準決
                        GameObject.Find("Mess").GetComponent<Text>().text = "準決勝";
                        // Same pattern as zones 4 and 5, but selecting the entrant whose tn_rank
                        // is 3.
                        if (Game_FinishJudge.tn_rank[0] == 3) ltm[0] = 0; else ltm[0] = 1;
                        if (Game_FinishJudge.tn_rank[2] == 3) ltm[1] = 2; else ltm[1] = 3;
                        break;
                    case 7:
                        GameObject.Find("Mess").GetComponent<Text>().text = "準決勝";
                        if (Game_FinishJudge.tn_rank[4] == 3) ltm[0] = 4; else ltm[0] = 5;
                        if (Game_FinishJudge.tn_rank[6] == 3) ltm[1] = 6; else ltm[1] = 7;
                        break;
                    case 8: //決７
                        GameObject.Find("Mess").GetComponent<Text>().text = "決７位";
                        // Zones 8 to 11 scan entrants 0 to 3 and 4 to 7 for tn_rank 7, 5, 3 and 1
                        // respectively. The first match wins, and if none of the first three
                        // match, the last entrant of the group (3 or 7) is used without being
                        // checked.
                        if (Game_FinishJudge.tn_rank[0] == 7) ltm[0] = 0;
                        else if (Game_FinishJudge.tn_rank[1] == 7) ltm[0] = 1;
                        else if (Game_FinishJudge.tn_rank[2] == 7) ltm[0] = 2;
                        else ltm[0] = 3;
                        if (Game_FinishJudge.tn_rank[4] == 7) ltm[1] = 4;
                        else if (Game_FinishJudge.tn_rank[5] == 7) ltm[1] = 5;
                        else if (Game_FinishJudge.tn_rank[6] == 7) ltm[1] = 6;
                        else ltm[1] = 7;
                        break;
                    case 9: //決５
                        GameObject.Find("Mess").GetComponent<Text>().text = "決５位";
                        if (Game_FinishJudge.tn_rank[0] == 5) ltm[0] = 0;
                        else if (Game_FinishJudge.tn_rank[1] == 5) ltm[0] = 1;
                        else if (Game_FinishJudge.tn_rank[2] == 5) ltm[0] = 2;
                        else ltm[0] = 3;
                        if (Game_FinishJudge.tn_rank[4] == 5) ltm[1] = 4;
                        else if (Game_FinishJudge.tn_rank[5] == 5) ltm[1] = 5;
                        else if (Game_FinishJudge.tn_rank[6] == 5) ltm[1] = 6;
                        else ltm[1] = 7;
                        break;
                    case 10: //決３
                        GameObject.Find("Mess").GetComponent<Text>().text = "決３位";
                        if (Game_FinishJudge.tn_rank[0] == 3) ltm[0] = 0;
                        else if (Game_FinishJudge.tn_rank[1] == 3) ltm[0] = 1;
                        else if (Game_FinishJudge.tn_rank[2] == 3) ltm[0] = 2;
                        else ltm[0] = 3;
                        if (Game_FinishJudge.tn_rank[4] == 3) ltm[1] = 4;
                        else if (Game_FinishJudge.tn_rank[5] == 3) ltm[1] = 5;
                        else if (Game_FinishJudge.tn_rank[6] == 3) ltm[1] = 6;
                        else ltm[1] = 7;
                        break;
                    case 11: //決勝
                        GameObject.Find("Mess").GetComponent<Text>().text = "決勝";
                        if (Game_FinishJudge.tn_rank[0] == 1) ltm[0] = 0;
                        else if (Game_FinishJudge.tn_rank[1] == 1) ltm[0] = 1;
                        else if (Game_FinishJudge.tn_rank[2] == 1) ltm[0] = 2;
                        else ltm[0] = 3;
                        if (Game_FinishJudge.tn_rank[4] == 1) ltm[1] = 4;
                        else if (Game_FinishJudge.tn_rank[5] == 1) ltm[1] = 5;
                        else if (Game_FinishJudge.tn_rank[6] == 1) ltm[1] = 6;
                        else ltm[1] = 7;
                        break;
                }
                // In team play each entrant contributes two members (columns 0 and 1) to fill all
                // four slots. Singles use only column 0 and close slots 2 and 3.
                if (Game_FinishJudge.teamf)
                {
                    Game_PlayerBorn.plctrl[0] = Game_FinishJudge.tn_plctrl[ltm[0], 0];
                    Game_PlayerBorn.plctrl[1] = Game_FinishJudge.tn_plctrl[ltm[0], 1];
                    Game_PlayerBorn.plctrl[2] = Game_FinishJudge.tn_plctrl[ltm[1], 0];
                    Game_PlayerBorn.plctrl[3] = Game_FinishJudge.tn_plctrl[ltm[1], 1];
                    Game_PlayerBorn.plchara[0] = Game_FinishJudge.tn_plchara[ltm[0], 0];
                    Game_PlayerBorn.plchara[1] = Game_FinishJudge.tn_plchara[ltm[0], 1];
                    Game_PlayerBorn.plchara[2] = Game_FinishJudge.tn_plchara[ltm[1], 0];
                    Game_PlayerBorn.plchara[3] = Game_FinishJudge.tn_plchara[ltm[1], 1];
                }
                else
                {
                    Game_PlayerBorn.plctrl[0] = Game_FinishJudge.tn_plctrl[ltm[0], 0];
                    Game_PlayerBorn.plctrl[1] = Game_FinishJudge.tn_plctrl[ltm[1], 0];
                    Game_PlayerBorn.plctrl[2] = -1; //Ｃｌｏｓｅ
                    Game_PlayerBorn.plctrl[3] = -1; //Ｃｌｏｓｅ
                    Game_PlayerBorn.plchara[0] = Game_FinishJudge.tn_plchara[ltm[0], 0];
                    Game_PlayerBorn.plchara[1] = Game_FinishJudge.tn_plchara[ltm[1], 0];
                    Game_PlayerBorn.plchara[2] = 23; //Ｎｕｌｌ
                    Game_PlayerBorn.plchara[3] = 23;
                }
                break;
            case 5: //ＣＰ－Ｍｉｄｇｅｔ
                GameObject.Find("Mess").GetComponent<Text>().text = "";
                Game_PlayerBorn.plctrl[0] = 0;
                // Slot 1 gets control value 5 and the Null character id, and the other two slots
                // are closed.
                Game_PlayerBorn.plctrl[1] = 5;
                Game_PlayerBorn.plctrl[2] = -1; //Ｃｌｏｓｅ
                Game_PlayerBorn.plctrl[3] = -1; //Ｃｌｏｓｅ
                Game_PlayerBorn.plchara[0] = Game_FinishJudge.plplchara[0];
                Game_PlayerBorn.plchara[1] = 23; //Ｎｕｌｌ
                Game_PlayerBorn.plchara[2] = 23;
                Game_PlayerBorn.plchara[3] = 23;
                break;
        }

        // ploline[k] ends up as the number of earlier slots holding the same character id. For ids
        // {4, 4, 7, 4} it is {0, 1, 0, 2}, and for {3, 9, 9, 3} it is {0, 0, 1, 1}. This includes
        // slots holding 23, so two Null slots also count as a repeat.
        Game_PlayerBorn.ploline[0] = 0;
        if (Game_PlayerBorn.plchara[0] == Game_PlayerBorn.plchara[1])
        {
            Game_PlayerBorn.ploline[1] = 1;
            if (Game_PlayerBorn.plchara[0] == Game_PlayerBorn.plchara[2])
            {
                Game_PlayerBorn.ploline[2] = 2;
                if (Game_PlayerBorn.plchara[0] == Game_PlayerBorn.plchara[3])
                {
                    Game_PlayerBorn.ploline[3] = 3;
                }
                else
                {
                    Game_PlayerBorn.ploline[3] = 0;
                }
            }
            else
            {
                Game_PlayerBorn.ploline[2] = 0;
                if (Game_PlayerBorn.plchara[0] == Game_PlayerBorn.plchara[3])
                {
                    Game_PlayerBorn.ploline[3] = 2;
                }
                else if (Game_PlayerBorn.plchara[2] == Game_PlayerBorn.plchara[3])
                {
                    Game_PlayerBorn.ploline[3] = 1;
                }
                else
                {
                    Game_PlayerBorn.ploline[3] = 0;
                }
            }
        }
        else
        {
            Game_PlayerBorn.ploline[1] = 0;
            if (Game_PlayerBorn.plchara[0] == Game_PlayerBorn.plchara[2])
            {
                Game_PlayerBorn.ploline[2] = 1;
                if (Game_PlayerBorn.plchara[0] == Game_PlayerBorn.plchara[3])
                {
                    Game_PlayerBorn.ploline[3] = 2;
                }
                else if (Game_PlayerBorn.plchara[1] == Game_PlayerBorn.plchara[3])
                {
                    Game_PlayerBorn.ploline[3] = 1;
                }
                else
                {
                    Game_PlayerBorn.ploline[3] = 0;
                }
            }
            else if (Game_PlayerBorn.plchara[1] == Game_PlayerBorn.plchara[2])
            {
                Game_PlayerBorn.ploline[2] = 1;
                if (Game_PlayerBorn.plchara[0] == Game_PlayerBorn.plchara[3])
                {
                    Game_PlayerBorn.ploline[3] = 1;
                }
                else if (Game_PlayerBorn.plchara[1] == Game_PlayerBorn.plchara[3])
                {
                    Game_PlayerBorn.ploline[3] = 2;
                }
                else
                {
                    Game_PlayerBorn.ploline[3] = 0;
                }
            }
            else
            {
                Game_PlayerBorn.ploline[2] = 0;
                if (Game_PlayerBorn.plchara[0] == Game_PlayerBorn.plchara[3])
                {
                    Game_PlayerBorn.ploline[3] = 1;
                }
                else if (Game_PlayerBorn.plchara[1] == Game_PlayerBorn.plchara[3])
                {
                    Game_PlayerBorn.ploline[3] = 1;
                }
                else if (Game_PlayerBorn.plchara[2] == Game_PlayerBorn.plchara[3])
                {
                    Game_PlayerBorn.ploline[3] = 1;
                }
                else
                {
                    Game_PlayerBorn.ploline[3] = 0;
                }
            }
        }


        //X軸：１Ｐ後ろ向き、２Ｐ前向き
        //Ｚ軸：Ｘ軸と同じで大きい程前優先
        if (Game_FinishJudge.teamf)
        {
            // Teams put slots 0 and 1 on one side and slots 2 and 3 on the other, while singles
            // alternate sides slot by slot.
            xsigns[0] = 1;
            xsigns[1] = 1;
            xsigns[2] = -1;
            xsigns[3] = -1;
        }
        else
        {
            xsigns[0] = 1;
            xsigns[1] = -1;
            xsigns[2] = 1;
            xsigns[3] = -1;
        }
        // Only slots below plcpc are dressed and labelled; the other figures and labels are left
        // unchanged.
        for (i = 0; i < Game_FinishJudge.plcpc; i++)
        {
            // Ids 11 to 21 divide by 11 to give 1, so they reuse the animation CSV of id minus 11
            // while still loading sprites from their own folder. For id 13, the CSV is
            // Animes/pl_2/pl_2 and the sprites come from Images/gplayer/pl_13/.
            if (Game_PlayerBorn.plchara[i] / 11 == 1)
            {
                csvCB.CSVRead("Animes/pl_" + (Game_PlayerBorn.plchara[i] - 11).ToString() + "/pl_" + (Game_PlayerBorn.plchara[i] - 11).ToString());
            }
            else
            {
                csvCB.CSVRead("Animes/pl_" + Game_PlayerBorn.plchara[i].ToString() + "/pl_" + Game_PlayerBorn.plchara[i].ToString());
            }
            sprites = Resources.LoadAll<Sprite>("Images/gplayer/pl_" + Game_PlayerBorn.plchara[i].ToString() + "/");

            // A sign of 1 gives a Y rotation of 0 degrees and a sign of -1 gives 180 degrees,
            // turning the figure around.
            playerTR[i].rotation = Quaternion.Euler(new Vector3(0, ((-1 * xsigns[i]) + 1) * 90, 0));
            // CSV rows 16 to 31 describe the 16 body parts. Child Pl_C_j gets the "_0_" sprite
            // variant and Pl_C_(j+16) the "_1_" variant of the same part, built from columns 0 and
            // 1.
            for (j = 0; j < 16; j++)
            {
                try
                {
                    // System.Array.Find returns null when no sprite has the built name, which
                    // leaves that renderer with no sprite.
                    playerTR[i].Find("Pl_C_" + j.ToString()).GetComponent<SpriteRenderer>().sprite = System.Array.Find(sprites, sprite => sprite.name.Equals("pl_" + Game_PlayerBorn.plchara[i].ToString() + "_0_" + csvCB.csvDatas[16 + j][0] + "_" + csvCB.csvDatas[16 + j][1]));
                    // Columns 2 and 3 are flip flags (1 means flipped), and column 4 is a Z
                    // rotation in quarter turns, so a value of 3 gives 270 degrees.
                    playerTR[i].Find("Pl_C_" + j.ToString()).GetComponent<SpriteRenderer>().flipX = (int.Parse(csvCB.csvDatas[16 + j][2]) == 1);
                    playerTR[i].Find("Pl_C_" + j.ToString()).GetComponent<SpriteRenderer>().flipY = (int.Parse(csvCB.csvDatas[16 + j][3]) == 1);
                    playerTR[i].Find("Pl_C_" + j.ToString()).transform.localRotation = Quaternion.Euler(new Vector3(0, 0, int.Parse(csvCB.csvDatas[16 + j][4]) * 90));
                    // Columns 5 and 6 are X and Y offsets in steps of 0.005, and column 7 is depth
                    // in steps of 0.0001 multiplied by the facing sign. A value of 10 gives a
                    // depth of 0.001, or -0.001 on a turned figure.
                    playerTR[i].Find("Pl_C_" + j.ToString()).transform.localPosition = new Vector3(int.Parse(csvCB.csvDatas[16 + j][5]) * 0.005f, int.Parse(csvCB.csvDatas[16 + j][6]) * 0.005f, int.Parse(csvCB.csvDatas[16 + j][7]) * 0.0001f * xsigns[i]);
                    playerTR[i].Find("Pl_C_" + (j + 16).ToString()).GetComponent<SpriteRenderer>().sprite = System.Array.Find(sprites, sprite => sprite.name.Equals("pl_" + Game_PlayerBorn.plchara[i].ToString() + "_1_" + csvCB.csvDatas[16 + j][0] + "_" + csvCB.csvDatas[16 + j][1]));
                    playerTR[i].Find("Pl_C_" + (j + 16).ToString()).GetComponent<SpriteRenderer>().flipX = (int.Parse(csvCB.csvDatas[16 + j][2]) == 1);
                    playerTR[i].Find("Pl_C_" + (j + 16).ToString()).GetComponent<SpriteRenderer>().flipY = (int.Parse(csvCB.csvDatas[16 + j][3]) == 1);
                    playerTR[i].Find("Pl_C_" + (j + 16).ToString()).transform.localRotation = Quaternion.Euler(new Vector3(0, 0, int.Parse(csvCB.csvDatas[16 + j][4]) * 90));
                    // The "_1_" layer sits at a fixed depth of 0.002 times the facing sign rather
                    // than at the CSV depth, so it keeps the same spot in depth order whichever
                    // way the figure faces.
                    playerTR[i].Find("Pl_C_" + (j + 16).ToString()).transform.localPosition = new Vector3(int.Parse(csvCB.csvDatas[16 + j][5]) * 0.005f, int.Parse(csvCB.csvDatas[16 + j][6]) * 0.005f, 0.002f * xsigns[i]);
                    // Tints the "_1_" layer by the repeat count from ploline: dark grey for a
                    // character's first use, light grey for the second, then reddish and bluish.
                    // Any other value leaves the colour unchanged.
                    switch (Game_PlayerBorn.ploline[i])
                    {
                        case 0:
                            playerTR[i].Find("Pl_C_" + (j + 16).ToString()).GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f);
                            break;
                        case 1:
                            playerTR[i].Find("Pl_C_" + (j + 16).ToString()).GetComponent<SpriteRenderer>().color = new Color(0.7f, 0.7f, 0.7f);
                            break;
                        case 2:
                            playerTR[i].Find("Pl_C_" + (j + 16).ToString()).GetComponent<SpriteRenderer>().color = new Color(0.7f, 0.3f, 0.3f);
                            break;
                        case 3:
                            playerTR[i].Find("Pl_C_" + (j + 16).ToString()).GetComponent<SpriteRenderer>().color = new Color(0.3f, 0.3f, 0.7f);
                            break;
                    }
                }
                catch (System.Exception)
                {
                    //素手対応用
                }
            }


            // Control values 0 to 3 get the 1P to 4P labels. Any other value, including CTRL.CPU,
            // -1 and 5, falls to the default COM label.
            switch (Game_PlayerBorn.plctrl[i])
            {
                case 0:
                    GameObject.Find("Ct_" + i.ToString()).GetComponent<Text>().text = "１Ｐ";
                    break;
                case 1:
                    GameObject.Find("Ct_" + i.ToString()).GetComponent<Text>().text = "２Ｐ";
                    break;
                case 2:
                    GameObject.Find("Ct_" + i.ToString()).GetComponent<Text>().text = "３Ｐ";
                    break;
                case 3:
                    GameObject.Find("Ct_" + i.ToString()).GetComponent<Text>().text = "４Ｐ";
                    break;
                default:
                    GameObject.Find("Ct_" + i.ToString()).GetComponent<Text>().text = "ＣＯＭ";
                    break;
            }
        }

        

        scrx = 0.0f;
        scry = 0.0f;
        // Puts Update into its waiting state; the countdown starts only after a key press sets
        // this to 0.
        pbn = -1;
        // Starts at 26 so that the first decrement after the key press lands on 25, the fade-out
        // trigger.
        pbc = 26;
        // Starts the fade-in. Update ignores input until FadeChange.isFadeIn is false again.
        FadeChange.isFadeIn = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Moves by a fixed amount per frame, so scroll speed depends on frame rate. A full X cycle
        // is 1.68 / 0.0025 = 672 frames.
        scrx += 0.0025f;//speed
        if (scrx > 0.84f)
        {
            scrx -= 1.68f;
        }
        // Y falls by 0.00125 per frame and wraps up by 1.44 once it reaches -0.72, a cycle of 1152
        // frames.
        scry -= 0.00125f;//speed
        if (scry <= -0.72f)
        {
            scry += 1.44f;
        }
        transform.position = new Vector3(scrx, scry, 0);

        // While waiting, nothing below runs. A key press during the fade-in is not remembered.
        if (pbn == -1)
        {
            if (!FadeChange.isFadeIn)
            {
                if(Input.anyKeyDown)
                {
                    pbn = 0;
                    // Sound effect 2 is played at a volume scaled by Title_ButtonCtrl.sevol.
                    soundM.sePlay(2, 0.075f * Title_ButtonCtrl.sevol);
                }
            }
            return;
        }

        pbc--;
        // The first frame after the key press takes the counter from 26 to 25, starts the fade-out
        // and returns.
        if (pbc == 25)
        {
            FadeChange.isFadeOut = true;
            return;
        }
        // The counter then falls from 24 to 0 over 25 more frames, so the scene loads on the 26th
        // frame after the key press.
        if (pbc <= 0)
        {
            // Marks the SoundManager so it survives the scene change instead of being unloaded
            // with this scene.
            DontDestroyOnLoad(GameObject.Find("SoundManager"));
            SceneManager.LoadScene("game");
        }
    }
}
