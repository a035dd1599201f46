/*
 * Sets up and runs one bout, then routes to the next scene based on the result. Start reads each
 * fighter's CSV into the shared Game_PlayerBorn arrays and spawns the fighters, then sets the
 * backdrop, status icons, frames and gauges, and begins the fade-in. Update moves through the
 * phase value gamef: 0 counts down and starts the music, 1 handles pausing and the held exit, 2
 * fades the music and then records the result for the current mode, and 3 leaves after an exit
 * from pause. The static fields keep their values across scene loads, so they carry story, kumite,
 * survival and tournament progress between bouts. DrawGuage redraws one life or skill bar, and
 * SaveFile writes story progress to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Game_FinishJudge : MonoBehaviour
{
    /// <summary>
    /// One reader serves every slot in Start: each fighter's file is read just before its values
    /// are copied, so all copying for a slot must finish before the next CSVRead.
    /// </summary>
    CSVReader csvCB = new CSVReader();

    public static int playerc;//プレイヤー人数
    /// <summary>
    /// Bounds every per-slot loop in Start, so it must not exceed 4, the number of Status_ objects
    /// and the size of the gauge arrays.
    /// </summary>
    public static int plcpc;//総勢p数
    public static int[] plteam = new int[4];//各pの所属チーム
    public static bool[] plpartf = new bool[4];//各pの分身使用ab
    public static int[] plplchara = new int[8];//各プロレスラー
    /// <summary>
    /// When true, slots 0–1 form one side and slots 2–3 the other: the status frames are shaded in
    /// those pairs, and the tournament result divides winner by 2 to get the side.
    /// </summary>
    public static bool teamf;//各pの所属チームab
    public static int st_filen;//story:選択しているファイルナンバー
    public static int sv_zankim;//survival:初期残機数
    /// <summary>
    /// Values handled here are 0 story, 1 battle, 2 kumite, 3 survival, 4 tournament and 5 sandbag;
    /// each picks its own result branch in phase 2.
    /// </summary>
    public static int gamem;//試合モード記録
    /// <summary>
    /// Phases are 0 countdown, 1 fighting, 2 decided and 3 leaving from pause; Update runs exactly
    /// one branch per frame.
    /// </summary>
    public static int gamef;//試合フェイズ記録
    public static int gamec;//試合フェイズカウント
    /// <summary>
    /// Ranges from -20 (fully closed) to 20 (fully open) and moves one step per frame toward
    /// pausev, so a full open or close takes 20 frames.
    /// </summary>
    public static int pausef;//ポーズ開閉状態記録
    public static bool pausev;//ポーズ開閉切替不能ab
    /// <summary>
    /// -1 means no winner, which reloads the game scene in phase 2; otherwise it holds a slot
    /// index, and the mode branches treat 0 as the slot-0 side winning.
    /// </summary>
    public static int winner;//勝者記録
    public static int st_zone;//story:挑戦地区
    public static bool st_superonly;//story:次に挑む相手はS
    public static int[] st_enemy = new int[10];//story:各地区の対戦相手
    /// <summary>
    /// Saved as a bitmask by SaveFile, one bit per zone enemy slot.
    /// </summary>
    public static bool[] st_beat = new bool[10];//story:勝利記録ab
    public static int kc_zone;//kumite:次に挑む対戦相手
    public static int kc_missc;//kumite:試合に負けた回数
    public static int[] kc_enemy = new int[55];//kumite:各対戦相手
    /// <summary>
    /// Index 0 drops when winner is 1 and index 1 drops when winner is 0; the run ends when either
    /// reaches 0.
    /// </summary>
    public static int[] sv_zanki = new int[2];//survival:残機
    public static int[,] sv_enemy = new int[2, 7];//survival:敵
    public static int tn_zone;//tournament:次に挑む試合
    public static int[] tn_team = new int[8];//tournament:シード(不使用)
    public static int[,] tn_plctrl = new int[8, 2];//tournament:各pコントローラー
    public static int[,] tn_plchara = new int[8, 2];//tournament:各pプレイヤー
    /// <summary>
    /// Lowered by 4, 2 or 1 as a slot wins, so a smaller value means a better placing.
    /// </summary>
    public static int[] tn_rank = new int[8];//tournament:プレイヤー順位記録
    /// <summary>
    /// Counts frames of the exit input while fully paused; five of them leave the bout.
    /// </summary>
    private int escapebtnc;//pause:連続押ししない対策カウント
    /// <summary>
    /// Local fade level for the music: it starts at 0.05 and drops 0.0005 per frame in phase 2, so
    /// the fade lasts 100 frames.
    /// </summary>
    private float bgmvol;//BGM音量

    private SpriteRenderer[] plguageSR = new SpriteRenderer[16];//[0-7:p0-p3 life(f,b),8-15:p0-p3 skill(f,b)]
    private Transform[] plguageTR = new Transform[8];//[0-3:p0-p3 life,4-7:p0-p3 skill]
    public Sprite[] plplChr;//players  //pl_X/pl_X_Y:X=lifem%8,Y=flapnum(0,1)
    public Sprite[] pliconChr;//icons  //pl_X/

    private Transform worldTR;//開始時に全オブジェクト削除
    private Game_MessageDraw messMD;//文章描画
    private Game_PlayerBorn plpOB;//p生成
    private Game_EffectABorn eapOB;//エフェクト生成
    private Game_EffectBBorn ebpOB;
    private SoundManager soundM;//bgm変更のためのものだけ発見


    /// <summary>
    /// Order matters: stats must be in the shared arrays before PlayerBorn spawns anyone, and the
    /// pause summary and gauges read values set earlier in this method.
    /// </summary>
    void Start()
    {
        worldTR = GameObject.Find("World").transform;//開始時に全オブジェクト削除
        for (int num = 0; num < 4; num++)
        {
            // The loop always covers four slots, so Status_0 to Status_3 must all exist in the
            // scene even when fewer fighters play; a missing one makes Find return null and the
            // next call throw.
            plguageSR[num * 2] = GameObject.Find("Status_" + num).transform.Find("Life_F").gameObject.GetComponent<SpriteRenderer>();
            plguageSR[num * 2 + 1] = GameObject.Find("Status_" + num).transform.Find("Life_B").gameObject.GetComponent<SpriteRenderer>();
            plguageSR[num * 2 + 8] = GameObject.Find("Status_" + num).transform.Find("Skill_F").gameObject.GetComponent<SpriteRenderer>();
            plguageSR[num * 2 + 9] = GameObject.Find("Status_" + num).transform.Find("Skill_B").gameObject.GetComponent<SpriteRenderer>();
            // The gauge transforms are those of the front sprites, so scaling them in DrawGuage
            // shortens only the coloured front bar, and the back bar stays full.
            plguageTR[num] = plguageSR[num * 2].transform;
            plguageTR[num + 4] = plguageSR[num * 2 + 8].transform;
        }
        messMD = GetComponent<Game_MessageDraw>();//文章描画
        plpOB = GetComponent<Game_PlayerBorn>();//p生成
        eapOB = GetComponent<Game_EffectABorn>();//エフェクト生成
        ebpOB = GetComponent<Game_EffectBBorn>();
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();//bgm変更のためのものだけ発見
        soundM.bgmStop();//bgm変更
        gamef = 0;//試合フェイズ記録
        // Update counts down only after the fade-in ends: 181 hits 180 on the first frame and
        // shows the first message, then the fight starts 180 frames later.
        gamec = 180+1;//試合フェイズカウント
        // Starts fully closed, so the pause input is accepted from the first fighting frame.
        pausef = -1 * 20;//ポーズ開閉状態記録
        pausev = false;//ポーズ開閉切替可能ab
        winner = -1;//勝者記録
        escapebtnc = 0;//pause:連続押ししない対策カウント
        bgmvol = 0.05f;
        int pln;//背景演算用
        // The backdrop is picked from the opponent in slot 1, as the BGM is below. Sandbag mode
        // (gamem 5) uses backdrop 16.
        if (gamem == 5)
        {
            pln = 16;//サンドバッグ
        }
        else
        {
            // Example: opponent 5 gives backdrop 1, and any opponent from 12 to 21 gives 13; ids
            // not listed fall back to 0.
            switch (Game_PlayerBorn.plchara[1])
            {
                case 0: pln = 16; break;
                case 1: case 4: case 7: case 10: pln = 0; break;
                case 2: case 5: case 8: pln = 1; break;
                case 3: case 6: case 9: pln = 2; break;
                case 23: case 26: case 29: case 32: pln = 3; break;
                case 24: case 27: case 30: pln = 4; break;
                case 25: case 28: case 31: pln = 5; break;
                case 34: case 37: case 40: case 43: pln = 6; break;
                case 35: case 38: case 41: pln = 7; break;
                case 36: case 39: case 42: pln = 8; break;
                case 45: case 48: case 51: case 54: pln = 9; break;
                case 46: case 49: case 52: pln = 10; break;
                case 47: case 50: case 53: pln = 11; break;
                case 12: case 13: case 14: case 15: case 16: case 17: case 18: case 19: case 20: case 21: pln = 13; break;
                case 11: case 22: case 33: pln = 14; break;
                case 44: pln = 15; break;
                default: pln = 0; break;
            }
        }
        // The sprite is found by name "backg_" plus pln; if none matches, Array.Find returns null
        // and the backdrop is left without a sprite.
        Sprite[] backgSP = Resources.LoadAll<Sprite>("Images/gbackg/");
        GameObject.Find("backg").GetComponent<SpriteRenderer>().sprite =
            System.Array.Find(backgSP, sprite => sprite.name.Equals("backg_" + pln));//背景画像切替
        // Unity's Destroy takes effect at the end of the frame, so childCount does not shrink
        // while this loop runs and every child is reached.
        for (int num = 0; num < worldTR.childCount; num++)
        {
            Destroy(worldTR.GetChild(num).gameObject);//開始時に全オブジェクト削除
        }
        for (int num = 0; num < plcpc; num++)
        {
            //p初期ステータス反映
            csvCB.CSVRead("Statuses/pl_" + Game_PlayerBorn.plchara[num] + "/pl_" + Game_PlayerBorn.plchara[num]);
            // Row 0 holds the effect colour as 0–255 values, which are scaled to Unity's 0–1
            // range.
            Game_PlayerBorn.pfefcolor[num] = new Color(int.Parse(csvCB.csvDatas[0][0]) / 255.0f, int.Parse(csvCB.csvDatas[0][1]) / 255.0f, int.Parse(csvCB.csvDatas[0][2]) / 255.0f);
            Game_PlayerBorn.pfsound[num, 0] = int.Parse(csvCB.csvDatas[0][3]) + 7;
            Game_PlayerBorn.pfsound[num, 1] = int.Parse(csvCB.csvDatas[0][4]) + 16;
            for (int i = 0; i < 3; i++) Game_PlayerBorn.pfaframe[num, i] = int.Parse(csvCB.csvDatas[0][5 + i]);
            // Life per bar: a cell of 2 gives 2*16+160 = 192.
            Game_PlayerBorn.pflifem[num] = int.Parse(csvCB.csvDatas[1][0]) * 16 + 160;
            // A cell of 5 gives 5*8+80 = 120 skill.
            Game_PlayerBorn.pfskillm[num] = int.Parse(csvCB.csvDatas[1][1]) * 8 + 80;
            // Walk speed: a cell of 4 gives 4*0.28125+3.75 = 4.875.
            Game_PlayerBorn.pfwaspeed[num] = int.Parse(csvCB.csvDatas[1][2]) * 0.28125f + 3.75f;
            Game_PlayerBorn.pfruspeed[num] = int.Parse(csvCB.csvDatas[1][3]) * 0.5f + 5.0f;
            Game_PlayerBorn.pfjuheight[num] = int.Parse(csvCB.csvDatas[1][4]) * 2.5f + 17.5f;
            Game_PlayerBorn.pfjudash[num] = int.Parse(csvCB.csvDatas[1][5]) * 0.05f + 0.75f;
            Game_PlayerBorn.pfajheight[num] = int.Parse(csvCB.csvDatas[1][6]) * 2.5f + 17.5f;
            // The cast truncates; a cell of 3 gives 3*2+25 = 31.
            Game_PlayerBorn.pfadtime[num] = (int)(int.Parse(csvCB.csvDatas[1][7]) * 2.0f + 25.0f);
            Game_PlayerBorn.pfamlimit[num] = int.Parse(csvCB.csvDatas[1][8]) + 1;
            for (int i = 0; i < 2; i++) Game_PlayerBorn.pfthreach[num, i] = int.Parse(csvCB.csvDatas[1][9 + i]) * 2.0f + 20.0f;
            // Rows 2 to 40 each describe one of 39 attacks, so the file needs at least 41 rows,
            // with 9 columns on every attack row.
            for (int i = 0; i < 39; i++)
            {
                Game_PlayerBorn.pfatlength[num, i] = int.Parse(csvCB.csvDatas[i + 2][0]);
                Game_PlayerBorn.pfatborntime[num, i] = int.Parse(csvCB.csvDatas[i + 2][1]);
                Game_PlayerBorn.pfatdietime[num, i] = int.Parse(csvCB.csvDatas[i + 2][2]);
                Game_PlayerBorn.pfatfallguard[num, i] = (int.Parse(csvCB.csvDatas[i + 2][3]) == 1);
                Game_PlayerBorn.pfatcost[num, i] = int.Parse(csvCB.csvDatas[i + 2][4]);
                Game_PlayerBorn.pfatpower[num, i] = int.Parse(csvCB.csvDatas[i + 2][5]);
                // The +1 makes a 0 cell give a damage of 1.
                Game_PlayerBorn.pfatdamage[num, i] = int.Parse(csvCB.csvDatas[i + 2][6]) + 1;
                Game_PlayerBorn.pfatsound[num, i, 0] = int.Parse(csvCB.csvDatas[i + 2][7]) + 30;
                Game_PlayerBorn.pfatsound[num, i, 1] = int.Parse(csvCB.csvDatas[i + 2][8]) + 18;
            }
            // For character 33 under CPU control only, attacks 2 to 4 take the length, birth and
            // death timing of attack 1.
            if (Game_PlayerBorn.plchara[num] == 33 && Game_PlayerBorn.plctrl[num] == (int)CTRL.CPU)
            {
                for (int i = 2; i < 5; i++)
                {
                    Game_PlayerBorn.pfatlength[num, i] = Game_PlayerBorn.pfatlength[num, 1];//フランク最終行動は初期化自由制限
                    Game_PlayerBorn.pfatborntime[num, i] = Game_PlayerBorn.pfatborntime[num, 1];
                    Game_PlayerBorn.pfatdietime[num, i] = Game_PlayerBorn.pfatdietime[num, 1];
                }
            }
            // Life is several bars deep: with lifelength 2 and 192 per bar, a fighter starts at
            // 192*3 = 576, and DrawGuage reads the bar count back out of this total.
            Game_PlayerBorn.pllife[num] = Game_PlayerBorn.pflifem[num] * (Title_ButtonCtrl.lifelength + 1);
            // Skill starts full, at the per-fighter maximum.
            Game_PlayerBorn.plskill[num] = Game_PlayerBorn.pfskillm[num];
            for (int i = 0; i < 4; i++)
            {
                Game_PlayerBorn.plhitcombo[num, i] = 0;
            }
        }
        // Spawning is a separate loop run once per slot, so every slot's stats are in place before
        // the first PlayerBorn call.
        for (int num = 0; num < plcpc; num++)
        {
            plpOB.PlayerBorn();//p生成
        }
        // Entry 0 is fixed at 55 and entries 1–4 are filled below; pagem is the next free index,
        // so it ends at one more than the number of listed characters.
        Game_PauseDraw.summaryn = new int[] { 55, -1, -1, -1, -1 };//ポーズ表示キャラ全かぶり時
        Game_PauseDraw.pagem = 1;
        for (int num = 0; num < plcpc; num++)
        {
            bool chaf = false;
            for (int i = 1; i < 5; i++)
            {
                // A character is skipped if it is already listed or if its slot's plctrl is 5, so
                // duplicates and those slots take no page.
                if (Game_PlayerBorn.plctrl[num] != 5 && Game_PauseDraw.summaryn[i] == Game_PlayerBorn.plchara[num])
                {
                    chaf = true;//ポーズ表示:キャラ再度出現
                }
            }
            if (Game_PlayerBorn.plctrl[num] != 5 && !chaf)
            {
                Game_PauseDraw.summaryn[Game_PauseDraw.pagem] = Game_PlayerBorn.plchara[num];
                Game_PauseDraw.pagem++;
            }
        }
        GetComponent<Game_FieldScrl>().BGScr(true);//障害物
        Sprite[] gsubSP = Resources.LoadAll<Sprite>("Images/gsub/");//statusUI切替
        for (int num = 0; num < plcpc; num++)
        {
            // Example: plctrl 0 picks life_1, -1 picks life_0, and 4 or 5 are capped at life_5.
            GameObject.Find("Status_" + num).transform.Find("PlayerC").gameObject.GetComponent<SpriteRenderer>().sprite =//アイコン-プレイヤー人数4/PlayerC/life_[1-5]
                System.Array.Find(gsubSP, sprite => sprite.name.Equals("life_" + Mathf.Min(Game_PlayerBorn.plctrl[num] + 1, 5)));//plctrl番号:-1/4/5(cpu/nowait/sandbag)
            GameObject.Find("Status_" + num).transform.Find("Icon").gameObject.GetComponent<SpriteRenderer>().sprite =//アイコン-プロレスラーSS/Icon/iconplayer_[0-52]
                System.Array.Find(gsubSP, sprite => sprite.name.Equals("iconplayer_" + Game_PlayerBorn.plchara[num]));
            // ploline values outside 0–3 leave the edge colour unchanged.
            switch (Game_PlayerBorn.ploline[num])
            {
                case 0: GameObject.Find("Status_" + num).transform.Find("Edge").gameObject.GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f); break;//アイコン-線色変更
                case 1: GameObject.Find("Status_" + num).transform.Find("Edge").gameObject.GetComponent<SpriteRenderer>().color = new Color(0.7f, 0.7f, 0.7f); break;//アイコン-線色変更
                case 2: GameObject.Find("Status_" + num).transform.Find("Edge").gameObject.GetComponent<SpriteRenderer>().color = new Color(0.7f, 0.3f, 0.3f); break;//アイコン-線色変更
                case 3: GameObject.Find("Status_" + num).transform.Find("Edge").gameObject.GetComponent<SpriteRenderer>().color = new Color(0.3f, 0.3f, 0.7f); break;//アイコン-線色変更
            }
        }
        // With teams, slots 0–1 get full-brightness frames and slots 2–3 dimmed ones, matching the
        // side split used by the tournament result.
        if (teamf)
        {
            for (int num = 0; num < 2; num++)
            {
                GameObject.Find("Status_" + num).transform.Find("Frame").gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f);//枠-薄明度変更
            }
            for (int num = 2; num < 4; num++)
            {
                GameObject.Find("Status_" + num).transform.Find("Frame").gameObject.GetComponent<SpriteRenderer>().color = new Color(0.75f, 0.75f, 0.75f);//枠-濃明度変更
            }
        }
        else
        {
            for (int num = 0; num < 4; num++)
            {
                GameObject.Find("Status_" + num).transform.Find("Frame").gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f);
            }
        }

        // Each slot gets two calls: num draws its life bar and num+4 its skill bar.
        for (int num = 0; num < plcpc; num++)
        {
            DrawGuage(num);//ゲージ表示
            DrawGuage(num + 4);//ゲージ表示
        }

        // Update's countdown waits until this flag is cleared.
        FadeChange.isFadeIn = true;
    }

    void Update()
    {
        if (gamef == 0)//開始
        {
            if (!FadeChange.isFadeIn)
            {
                // The first frame after the fade brings 181 to 180 and shows message 0.
                gamec--;
                if (gamec == 180)
                {
                    messMD.StartMess(0, 2 * 120);//messageDraw:go
                }
                if (gamec <= 0)
                {
                    int bgmn;//BGMナンバー演算用
                    if (gamem == 5)
                    {
                        bgmn = 22;//サンドバッグ
                    }
                    else
                    {
                        // Music uses its own mapping from the slot-1 opponent, separate from the
                        // backdrop switch; unlisted ids get track 0.
                        switch (Game_PlayerBorn.plchara[1])
                        {
                            case 0: case 24: case 32: case 54: bgmn = 1; break;
                            case 1: case 29: case 37: case 53: bgmn = 2; break;
                            case 2: case 25: case 40: bgmn = 3; break;
                            case 3: case 30: case 47: bgmn = 4; break;
                            case 4: case 27: case 39: bgmn = 5; break;
                            case 5: case 35: case 45: bgmn = 6; break;
                            case 6: case 34: case 42: bgmn = 7; break;
                            case 7: case 38: case 46: bgmn = 8; break;
                            case 8: case 41: case 52: bgmn = 9; break;
                            case 9: case 23: case 51: bgmn = 10; break;
                            case 10: case 43: case 50: bgmn = 11; break;
                            case 26: case 28: case 36: bgmn = 12; break;
                            case 31: case 48: case 49: bgmn = 13; break;
                            case 12: case 14: case 15: bgmn = 14; break;
                            case 13: case 20: bgmn = 15; break;
                            case 16: case 17: bgmn = 16; break;
                            case 18: case 19: case 21: bgmn = 17; break;
                            case 11: bgmn = 18; break;
                            case 22: bgmn = 19; break;
                            case 33: bgmn = 20; break;
                            case 44: bgmn = 21; break;
                            default: bgmn = 0; break;
                        }
                    }
                    // Track volumes are scaled by the title-screen music setting, as every later
                    // volume change is.
                    soundM.bgmPlay(bgmn,0.05f* Title_ButtonCtrl.bgmvol);//bgm変更
                    soundM.sePlay(87,0.075f* Title_ButtonCtrl.sevol);//se
                    messMD.StartMess(1, 60);//messageDraw:fight!!
                    gamef = 1;//試合フェイズ記録:戦闘中
                    // Reset so the same counter can time the decided phase.
                    gamec = 0;//試合フェイズカウント切替
                }
            }
        }
        else if (gamef == 1)//戦闘中
        {
            // The pause input is read only when pausef sits at either end, so presses during the
            // 20-frame open or close are ignored.
            if (pausef >= 20 || pausef <= -20)
            {
                if (Game_GetButton.btn[0, 1, 7] == true)
                {
                    // In survival or tournament modes where all four slots are closed (-1) or CPU,
                    // the pause button ends the bout instead of pausing. Button 2 knocks out
                    // slots 2 and 3 (or slot 1), button 3 knocks out slots 0 and 1 (or slot 0),
                    // and with neither held the side is chosen at random.
                    if ((gamem == 3 || gamem == 4) && (Game_PlayerBorn.plctrl[0] == -1 || Game_PlayerBorn.plctrl[0] == (int)CTRL.CPU) && (Game_PlayerBorn.plctrl[1] == -1 || Game_PlayerBorn.plctrl[1] == (int)CTRL.CPU) && (Game_PlayerBorn.plctrl[2] == -1 || Game_PlayerBorn.plctrl[2] == (int)CTRL.CPU) && (Game_PlayerBorn.plctrl[3] == -1 || Game_PlayerBorn.plctrl[3] == (int)CTRL.CPU))
                    {
                        //全員CPU・操作不能の時はポーズせず一方を倒す
                        if (teamf)
                        {
                            // Each fighter is checked as alive before HitDie, so an already-downed
                            // one is not knocked out a second time.
                            if (Game_GetButton.btn[0, 0, 2] == true) { if (!plpOB.plList[2].GetDie()) { plpOB.plList[2].HitDie(); } if (!plpOB.plList[3].GetDie()) { plpOB.plList[3].HitDie(); } }
                            else if (Game_GetButton.btn[0, 0, 3] == true) { if (!plpOB.plList[0].GetDie()) { plpOB.plList[0].HitDie(); } if (!plpOB.plList[1].GetDie()) { plpOB.plList[1].HitDie(); } }
                            else { if (Random.Range(0, 2) == 0) { if (!plpOB.plList[2].GetDie()) { plpOB.plList[2].HitDie(); } if (!plpOB.plList[3].GetDie()) { plpOB.plList[3].HitDie(); } } else { if (!plpOB.plList[0].GetDie()) { plpOB.plList[0].HitDie(); } if (!plpOB.plList[1].GetDie()) { plpOB.plList[1].HitDie(); } } }
                        }
                        else
                        {
                            if (Game_GetButton.btn[0, 0, 2] == true) { if (!plpOB.plList[1].GetDie()) { plpOB.plList[1].HitDie(); } }
                            else if (Game_GetButton.btn[0, 0, 3] == true) { if (!plpOB.plList[0].GetDie()) { plpOB.plList[0].HitDie(); } }
                            else { if (Random.Range(0, 2) == 0) { if (!plpOB.plList[1].GetDie()) { plpOB.plList[1].HitDie(); } } else { if (!plpOB.plList[0].GetDie()) { plpOB.plList[0].HitDie(); } } }
                        }
                    }
                    else
                    {
                        // Any other case toggles the pause target; pausef then moves toward it
                        // over the following frames.
                        soundM.sePlay(5, 0.075f * Title_ButtonCtrl.sevol);
                        pausev = !pausev;//ポーズ開閉状態反転
                    }
                }
            }
            //ポーズ連動
            if (pausev)
            {
                pausef = Mathf.Min(pausef + 1, 20);//pauseef:ポーズ開閉状態
            }
            else
            {
                pausef = Mathf.Max(pausef - 1, -20);//pauseef:ポーズ開閉状態
            }
            // The exit input counts only while the pause is fully open; at any other moment the
            // counter resets, so counts do not carry from one pause to the next.
            if (pausef >= 20)
            {
                if (Game_GetButton.btn[0, 1, 4] == true)
                {
                    escapebtnc = escapebtnc + 1;
                    if (escapebtnc >= 5)
                    {
                        soundM.sePlay(3, 0.075f * Title_ButtonCtrl.sevol);
                        // Phase 3 does nothing until the fade-out finishes, then picks the exit
                        // scene.
                        gamef = 3;//試合フェイズ記録:退出
                        FadeChange.isFadeOut = true;
                    }
                }
            }
            else
            {
                escapebtnc = 0;
            }
        }
        else if (gamef == 2)//決着
        {
            // The fade is 0.05/0.0005 = 100 frames and is scaled by the title music setting.
            if (bgmvol > 0.0f)
            {
                bgmvol -= 0.0005f;
                soundM.bgmVolC(bgmvol * Title_ButtonCtrl.bgmvol);
            }
            // gamec counts down the delay before the fade-out; it starts the fade once it reaches
            // 0.
            if (gamec > 0)
            {
                gamec--;
                if (gamec <= 0)
                {
                    FadeChange.isFadeOut = true;
                }
            }
            // Scene routing waits for gamec to reach 0 and for the fade-out flag to clear again.
            if (gamec <= 0 && !FadeChange.isFadeOut)
            {
                // The sound manager is kept across the load so the next scene finds the same
                // object.
                DontDestroyOnLoad(GameObject.Find("SoundManager"));
                soundM.bgmStop();
                // With no winner the game scene reloads as it is, and no mode progress changes.
                if (winner == -1)
                {
                    SceneManager.LoadScene("game");
                }
                else
                {
                    switch (gamem)
                    {
                        case 0://story
                            if (winner == 0)
                            {
                                // Only the first zone slot holding the slot-1 opponent is marked.
                                for (int num = 0; num < 10; num++)
                                {
                                    if (st_enemy[num] == Game_PlayerBorn.plchara[1])
                                    {
                                        st_beat[num] = true;//勝利記録
                                        break;
                                    }
                                }
                                // Counts zone slots that hold an enemy (not -1) and are still
                                // unbeaten; 0 means the zone is cleared.
                                int x = 0;
                                for (int num = 0; num < 10; num++)
                                {
                                    if (st_enemy[num] != -1 && !st_beat[num])
                                    {
                                        x++;//勝利判定
                                    }
                                }
                                if (x <= 0)
                                {
                                    st_zone++;
                                    // Zones 0–6 get a new enemy list and a save; at zone 7 and
                                    // beyond both are skipped and the default event 19 plays.
                                    if (st_zone >= 0 && st_zone < 7)
                                    {
                                        StoryEnemyList(st_zone);//次ステージの敵p情報格納
                                        // Cleared before saving, so the stored beat mask for the
                                        // new zone is 0.
                                        st_beat = new bool[10];
                                        SaveFile();
                                    }
                                    switch (st_zone)
                                    {
                                        case 1: Story_ButtonCtrl.scenen =  3; break;//event遷移
                                        case 2: Story_ButtonCtrl.scenen =  7; break;//event遷移
                                        case 3: Story_ButtonCtrl.scenen = 11; break;//event遷移
                                        case 4: Story_ButtonCtrl.scenen = 15; break;//event遷移
                                        case 5: Story_ButtonCtrl.scenen = 17; break;//event遷移
                                        case 6: Story_ButtonCtrl.scenen = 18; break;//event遷移
                                        default: Story_ButtonCtrl.scenen = 19; break;//event遷移
                                    }
                                    SceneManager.LoadScene("story");
                                }
                                else
                                {
                                    SaveFile();
                                    x = 0;
                                    // Counts wins in the current zone: zone 0 has events after the
                                    // 1st and 7th win, and zones 1–3 after the 1st, 4th and 7th;
                                    // for example, the 4th win in zone 1 plays scene 5.
                                    for (int num = 0; num < 10; num++)
                                    {
                                        if (st_beat[num]) x++;
                                    }
                                    if (st_zone == 0 && x == 1)
                                    {
                                        Story_ButtonCtrl.scenen = 1;//event遷移
                                        SceneManager.LoadScene("story");
                                    }
                                    else if (st_zone == 0 && x == 7)
                                    {
                                        Story_ButtonCtrl.scenen = 2;//event遷移
                                        SceneManager.LoadScene("story");
                                    }
                                    else if (st_zone == 1 && x == 1)
                                    {
                                        Story_ButtonCtrl.scenen = 4;//event遷移
                                        SceneManager.LoadScene("story");
                                    }
                                    else if (st_zone == 1 && x == 4)
                                    {
                                        Story_ButtonCtrl.scenen = 5;//event遷移
                                        SceneManager.LoadScene("story");
                                    }
                                    else if (st_zone == 1 && x == 7)
                                    {
                                        Story_ButtonCtrl.scenen = 6;//event遷移
                                        SceneManager.LoadScene("story");
                                    }
                                    else if (st_zone == 2 && x == 1)
                                    {
                                        Story_ButtonCtrl.scenen = 8;//event遷移
                                        SceneManager.LoadScene("story");
                                    }
                                    else if (st_zone == 2 && x == 4)
                                    {
                                        Story_ButtonCtrl.scenen = 9;//event遷移
                                        SceneManager.LoadScene("story");
                                    }
                                    else if (st_zone == 2 && x == 7)
                                    {
                                        Story_ButtonCtrl.scenen = 10;//event遷移
                                        SceneManager.LoadScene("story");
                                    }
                                    else if (st_zone == 3 && x == 1)
                                    {
                                        Story_ButtonCtrl.scenen = 12;//event遷移
                                        SceneManager.LoadScene("story");
                                    }
                                    else if (st_zone == 3 && x == 4)
                                    {
                                        Story_ButtonCtrl.scenen = 13;//event遷移
                                        SceneManager.LoadScene("story");
                                    }
                                    else if (st_zone == 3 && x == 7)
                                    {
                                        Story_ButtonCtrl.scenen = 14;//event遷移
                                        SceneManager.LoadScene("story");
                                    }
                                    else
                                    {
                                        // Any other count returns to character select without an
                                        // event.
                                        ModeSel_ButtonCtrl.menun[0] = 7;//選択モード
                                        ModeSel_ButtonCtrl.menun[1] = 2;//キャラクター選択:対象プレイヤーNo
                                        SceneManager.LoadScene("charasel_0");
                                    }
                                }
                            }
                            else
                            {
                                // A story loss against opponent 1 or 44 goes to the over scene;
                                // against anyone else it returns to character select.
                                if (Game_PlayerBorn.plchara[1] == 1 || Game_PlayerBorn.plchara[1] == 44)//AKB-B/ACB
                                {
                                    ModeSel_ButtonCtrl.menun[0] =  11;//選択モード
                                    ModeSel_ButtonCtrl.menun[1] = 0;//試合結果表示
                                    SceneManager.LoadScene("over");
                                }
                                else
                                {
                                    ModeSel_ButtonCtrl.menun[0] = 7;//選択モード
                                    ModeSel_ButtonCtrl.menun[1] = 2;//キャラクター選択:対象プレイヤーNo
                                    SceneManager.LoadScene("charasel_0");
                                }
                            }
                            break;
                        case 1://battle
                            ModeSel_ButtonCtrl.menun[0] = 0;//選択モード
                            ModeSel_ButtonCtrl.menun[1] = 0;//モード選択No
                            SceneManager.LoadScene("modesel");
                            break;
                        case 2://kumite
                            // A win moves to the next opponent, and a loss is counted and ends the
                            // run in the over scene.
                            if (winner == 0) { kc_zone++; }
                            else { kc_missc++; }
                            if (winner != 0)
                            {
                                ModeSel_ButtonCtrl.menun[0] = 11;//選択モード
                                ModeSel_ButtonCtrl.menun[1] = 0;//試合結果表示
                                SceneManager.LoadScene("over");
                            }
                            else
                            {
                                // Without excharaf the run ends after 11 wins, and with it after
                                // all 55; otherwise the ready scene sets up the next bout.
                                if ((!Title_ButtonCtrl.excharaf && kc_zone >= 11) || kc_zone >= 55) SceneManager.LoadScene("result_0"); else SceneManager.LoadScene("ready_0");
                            }
                            break;
                        case 3://survival
                            // winner values other than 0 and 1 change neither count.
                            if (winner == 0) sv_zanki[1]--;
                            if (winner == 1) sv_zanki[0]--;
                            if (sv_zanki[0] <= 0 || sv_zanki[1] <= 0) SceneManager.LoadScene("result_0"); else SceneManager.LoadScene("ready_0");
                            break;
                        case 4://tournament
                            int winside;
                            // With teams, winners 0–1 become side 0 and winners 2–3 side 1; for
                            // example, winner 3 gives 3/2 = 1.
                            if (teamf){ winside = winner / 2; }
                            else { winside = winner; }
                            switch (tn_zone)
                            {
                                // Cases 0–3 are first-round matches between pairs (0,1), (2,3),
                                // (4,5) and (6,7); the winner drops by 4 and the loser is
                                // unchanged.
                                case 0: if (winside == 0) { tn_rank[0] = tn_rank[0] - 4; } else { tn_rank[1] = tn_rank[1] - 4; } break;//round1
                                case 1: if (winside == 0) { tn_rank[2] = tn_rank[2] - 4; } else { tn_rank[3] = tn_rank[3] - 4; } break;//round1
                                case 2: if (winside == 0) { tn_rank[4] = tn_rank[4] - 4; } else { tn_rank[5] = tn_rank[5] - 4; } break;//round1
                                case 3: if (winside == 0) { tn_rank[6] = tn_rank[6] - 4; } else { tn_rank[7] = tn_rank[7] - 4; } break;//round1
                                // If a slot enters at 7, a first-round win leaves it at 3 and a
                                // loss at 7; cases 4 and 5 lower by 2 whichever slot of the
                                // winning pair still holds 7.
                                case 4: if (winside == 0) { if (tn_rank[0] == 7) { tn_rank[0] = tn_rank[0] - 2; } else { tn_rank[1] = tn_rank[1] - 2; } } else { if (tn_rank[2] == 7) { tn_rank[2] = tn_rank[2] - 2; } else { tn_rank[3] = tn_rank[3] - 2; } } break;//round2
                                case 5: if (winside == 0) { if (tn_rank[4] == 7) { tn_rank[4] = tn_rank[4] - 2; } else { tn_rank[5] = tn_rank[5] - 2; } } else { if (tn_rank[6] == 7) { tn_rank[6] = tn_rank[6] - 2; } else { tn_rank[7] = tn_rank[7] - 2; } } break;//round2
                                // Cases 6 and 7 do the same for the slot holding 3, so a
                                // first-round winner that wins again drops to 1.
                                case 6: if (winside == 0) { if (tn_rank[0] == 3) { tn_rank[0] = tn_rank[0] - 2; } else { tn_rank[1] = tn_rank[1] - 2; } } else { if (tn_rank[2] == 3) { tn_rank[2] = tn_rank[2] - 2; } else { tn_rank[3] = tn_rank[3] - 2; } } break;//final
                                case 7: if (winside == 0) { if (tn_rank[4] == 3) { tn_rank[4] = tn_rank[4] - 2; } else { tn_rank[5] = tn_rank[5] - 2; } } else { if (tn_rank[6] == 3) { tn_rank[6] = tn_rank[6] - 2; } else { tn_rank[7] = tn_rank[7] - 2; } } break;//final
                                // Cases 8–11 search the winning side's four slots for 7, 5, 3 or 1
                                // in turn and lower the first match by 1; with no match the side's
                                // last slot is lowered. Example: case 9, side 1, tn_rank[5] at 5
                                // becomes 4.
                                case 8: if (winside == 0) { if (tn_rank[0] == 7) { tn_rank[0] = tn_rank[0] - 1; } else if (tn_rank[1] == 7) { tn_rank[1] = tn_rank[1] - 1; } else if (tn_rank[2] == 7) { tn_rank[2] = tn_rank[2] - 1; } else { tn_rank[3] = tn_rank[3] - 1; } } else { if (tn_rank[4] == 7) { tn_rank[4] = tn_rank[4] - 1; } else if (tn_rank[5] == 7) { tn_rank[5] = tn_rank[5] - 1; } else if (tn_rank[6] == 7) { tn_rank[6] = tn_rank[6] - 1; } else { tn_rank[7] = tn_rank[7] - 1; } } break;//finish
                                case 9: if (winside == 0) { if (tn_rank[0] == 5) { tn_rank[0] = tn_rank[0] - 1; } else if (tn_rank[1] == 5) { tn_rank[1] = tn_rank[1] - 1; } else if (tn_rank[2] == 5) { tn_rank[2] = tn_rank[2] - 1; } else { tn_rank[3] = tn_rank[3] - 1; } } else { if (tn_rank[4] == 5) { tn_rank[4] = tn_rank[4] - 1; } else if (tn_rank[5] == 5) { tn_rank[5] = tn_rank[5] - 1; } else if (tn_rank[6] == 5) { tn_rank[6] = tn_rank[6] - 1; } else { tn_rank[7] = tn_rank[7] - 1; } } break;//finish
                                case 10: if (winside == 0) { if (tn_rank[0] == 3) { tn_rank[0] = tn_rank[0] - 1; } else if (tn_rank[1] == 3) { tn_rank[1] = tn_rank[1] - 1; } else if (tn_rank[2] == 3) { tn_rank[2] = tn_rank[2] - 1; } else { tn_rank[3] = tn_rank[3] - 1; } } else { if (tn_rank[4] == 3) { tn_rank[4] = tn_rank[4] - 1; } else if (tn_rank[5] == 3) { tn_rank[5] = tn_rank[5] - 1; } else if (tn_rank[6] == 3) { tn_rank[6] = tn_rank[6] - 1; } else { tn_rank[7] = tn_rank[7] - 1; } } break;//finish
                                case 11: if (winside == 0) { if (tn_rank[0] == 1) { tn_rank[0] = tn_rank[0] - 1; } else if (tn_rank[1] == 1) { tn_rank[1] = tn_rank[1] - 1; } else if (tn_rank[2] == 1) { tn_rank[2] = tn_rank[2] - 1; } else { tn_rank[3] = tn_rank[3] - 1; } } else { if (tn_rank[4] == 1) { tn_rank[4] = tn_rank[4] - 1; } else if (tn_rank[5] == 1) { tn_rank[5] = tn_rank[5] - 1; } else if (tn_rank[6] == 1) { tn_rank[6] = tn_rank[6] - 1; } else { tn_rank[7] = tn_rank[7] - 1; } } break;
                            }
                            // Advances after every match, even when no slot matched, and the tour
                            // scene reads it to pick the next pairing.
                            tn_zone++;
                            SceneManager.LoadScene("tour");
                            break;
                        case 5://sandbag
                            ModeSel_ButtonCtrl.menun[0] = 0;//選択モード
                            ModeSel_ButtonCtrl.menun[1] = 0;//モード選択No
                            SceneManager.LoadScene("modesel");
                            break;
                    }
                }
            }
        }
        else if (gamef == 3)//終了
        {
            // Runs once the fade-out started by the exit input has finished.
            if (!FadeChange.isFadeOut)
            {
                DontDestroyOnLoad(GameObject.Find("SoundManager"));
                soundM.bgmStop();
                switch (gamem)
                {
                    // Leaving a story bout follows the same routing as losing it.
                    case 0:
                        if (Game_PlayerBorn.plchara[1] == 1 || Game_PlayerBorn.plchara[1] == 44)//AKB-B/ACB
                        {
                            ModeSel_ButtonCtrl.menun[0] = 11;//選択モード
                            ModeSel_ButtonCtrl.menun[1] = 0;//試合結果表示
                            SceneManager.LoadScene("over");
                        }
                        else
                        {
                            ModeSel_ButtonCtrl.menun[0] =  7;//選択モード
                            ModeSel_ButtonCtrl.menun[1] = 2;//キャラクター選択:対象プレイヤーNo
                            SceneManager.LoadScene("charasel_0");
                        }
                        break;
                    // Leaving a kumite bout goes to the over scene without adding to kc_missc.
                    case 2:
                        ModeSel_ButtonCtrl.menun[0] = 11;//選択モード
                        ModeSel_ButtonCtrl.menun[1] = 0;//試合結果表示
                        SceneManager.LoadScene("over");
                        break;
                    default:
                        ModeSel_ButtonCtrl.menun[0] = 0;//選択モード
                        ModeSel_ButtonCtrl.menun[1] = 0;//モード選択No
                        SceneManager.LoadScene("modesel");
                        break;
                }
            }
        }
    }
        
    /// <summary>
    /// num 0–3 draws the life bar of slot num, and 4–7 the skill bar of slot num-4.
    /// </summary>
    public void DrawGuage(int num)//ゲージ表示
    {
        if (num < 4)
        {
            // The front bar shows only the current layer: with 192 per bar and 500 life, 500%192 =
            // 116 gives a width of 116*0.72/192 ≈ 0.435. Negative life has a negative remainder,
            // which Max clamps to 0.
            plguageTR[num].localScale = new Vector3(Mathf.Min(Mathf.Max(0, Game_PlayerBorn.pllife[num] % Game_PlayerBorn.pflifem[num]), Game_PlayerBorn.pflifem[num]) * 0.72f / Game_PlayerBorn.pflifem[num], 0.01f, 1.0f);//w=0.72/life
            // The quotient gives the layer count, and the back colour is the front colour of the
            // layer below. Life from -1 to -191 still gives 0 because of truncation; -1 needs at
            // least a full bar below zero, and counts above 5 leave the colours unchanged.
            switch (Game_PlayerBorn.pllife[num] / Game_PlayerBorn.pflifem[num])//色替
            {
                case -1: case 0: plguageSR[num * 2].color = new Color(1.00f, 0.25f, 0.25f); plguageSR[num * 2 + 1].color = new Color(0.50f, 0.50f, 0.50f); break;
                case 1: plguageSR[num * 2].color = new Color(0.75f, 0.75f, 0.00f); plguageSR[num * 2 + 1].color = new Color(1.00f, 0.25f, 0.25f); break;
                case 2: plguageSR[num * 2].color = new Color(0.25f, 1.00f, 0.25f); plguageSR[num * 2 + 1].color = new Color(0.75f, 0.75f, 0.00f); break;
                case 3: plguageSR[num * 2].color = new Color(0.00f, 0.75f, 0.75f); plguageSR[num * 2 + 1].color = new Color(0.25f, 1.00f, 0.25f); break;
                case 4: plguageSR[num * 2].color = new Color(0.25f, 0.25f, 1.00f); plguageSR[num * 2 + 1].color = new Color(0.00f, 0.75f, 0.75f); break;
                case 5: plguageSR[num * 2].color = new Color(0.25f, 0.25f, 1.00f); plguageSR[num * 2 + 1].color = new Color(0.25f, 0.25f, 1.00f); break;
            }
        }
        else
        {
            // Skill is clamped to 0..maximum; with a maximum of 120 and 60 skill the width is
            // 60*0.72/120 = 0.36.
            plguageTR[num].localScale = new Vector3(Mathf.Min(Mathf.Max(0, Game_PlayerBorn.plskill[num - 4]), Game_PlayerBorn.pfskillm[num - 4]) * 0.72f / Game_PlayerBorn.pfskillm[num - 4], 0.01f, 1.0f);//w=0.72/skill
        }
    }
    /// <summary>
    /// Saves under keys prefixed "File_" plus the selected file number, so each story file keeps
    /// its own zone, beat mask and flag.
    /// </summary>
    private void SaveFile()
    {
        PlayerPrefs.SetInt("File_" + st_filen + "_Zone", st_zone);//st_zone
        int x = 0;
        for (int num = 0; num < 10; num++)
        {
            // Each beaten slot adds its bit: slots 0 and 2 beaten give 1+4 = 5.
            if (st_beat[num]) x = x + (int)Mathf.Pow(2.0f, num);
        }
        PlayerPrefs.SetInt("File_" + st_filen + "_Beat", x);//st_beat
        if (st_superonly)
        {
            PlayerPrefs.SetInt("File_" + st_filen + "_Only", 1);
        }
        else
        {
            PlayerPrefs.SetInt("File_" + st_filen + "_Only", 0);
        }
        PlayerPrefs.Save();//ファイル保存
    }
    /// <summary>
    /// Fills the ten zone slots with opponent ids; unused slots stay -1, and the story result code
    /// skips them when counting what is left.
    /// </summary>
    public static void StoryEnemyList(int zone)
    {
        st_enemy = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };//指定:stenemy_zone
        switch(zone)
        {
            case 0:
                for (int num = 0; num < 10; num++)
                {
                    // Zone 0 gets ids 1–10; zones 1–4 use the same pattern from 23, 34, 45 and 12.
                    st_enemy[num] = num + 1;
                }
                break;
            case 1:
                for (int num = 0; num < 10; num++)
                {
                    st_enemy[num] = num + 23;
                }
                break;
            case 2:
                for (int num = 0; num < 10; num++)
                {
                    st_enemy[num] = num + 34;
                }
                break;
            case 3:
                for (int num = 0; num < 10; num++)
                {
                    st_enemy[num] = num + 45;
                }
                break;
            case 4:
                for (int num = 0; num < 10; num++)
                {
                    st_enemy[num] = num + 12;
                }
                break;
            case 5:
                for (int num = 0; num < 3; num++)
                {
                    // Zone 5 has three opponents: 11, 22 and 33.
                    st_enemy[num] = num * 11 + 11;
                }
                break;
            case 6:
                // Zone 6 has one opponent, 44; any other zone leaves all slots at -1.
                st_enemy[0] = 44;
                break;
            default:
                break;
        }
    }
}
