/*
 * Plays the multi-bout modes from start to end: a full tournament, Kumite from a preset point on
 * the ladder, and Survival with small stocks. Each test either seeds the statics in a setup
 * callback or walks the mode-select menus. Scenes are then advanced with Reach, which passes at
 * once when the target scene is already active and then waits out the fade-in. The tournament test
 * reads the bracket from the positions and colours of scene objects, through Under and Lit.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static UnityEngine.KeyCode;

/// <summary>The modes that run over several bouts, from the first bout to the result screen and back.</summary>
public class CourseTests
{
    static bool In(string scene) => SceneManager.GetActiveScene().name == scene;

    /// <summary>Waits for the scene (unless already there) and its fade-in.</summary>
    static void Reach(Runner run, string scene, int frames = 30000)
    {
        // In(scene) is checked first, so a call made while the scene is already active passes
        // without waiting for another load.
        Assert.True(In(scene) || run.Until("scene " + scene, frames), "no scene " + scene);
        run.Wait(30);
    }

    /// <summary>The entry whose icon the cursor stands under (the host lays the icons out 0.4 apart from -1.4).</summary>
    static int Under(int cursor) => (int)Math.Round((GameObject.Find("Cursor_" + cursor).transform.position.x + 1.4f) / 0.4f);

    /// <summary>
    /// A bar counts as lit when the blue channel of its sprite colour is below 1.
    /// </summary>
    static bool Lit(int bar) => GameObject.Find("Bar_" + bar).GetComponent<SpriteRenderer>().color.b < 1f;

    [Fact]
    public void TournamentTwelveBoutsEndOnResultWithEightPlaces()
    {
        Play.TitleKeys();
        Runner run = Play.Start("modesel", () => { ModeSel_ButtonCtrl.menun[0] = 0; ModeSel_ButtonCtrl.menun[1] = 0; }, seed: 3);
        run.Wait(30);
        // Tournament, one human, no teams, the first character.
        foreach (KeyCode k in new[] { DownArrow, DownArrow, DownArrow, DownArrow, Return, Return, Return }) { run.Press(k); run.Wait(2); }
        Reach(run, "charasel_0");
        run.Press(Return);
        string[] bouts = { "予選", "予選", "予選", "予選", "敗者戦", "敗者戦", "準決勝", "準決勝", "決７位", "決５位", "決３位", "決勝" };
        // Each pass plays one bout and checks it against tn_zone, so a skipped or repeated bout
        // fails the test.
        for (int zone = 0; zone < 12; zone++)
        {
            Reach(run, "tour");
            Assert.Equal(zone, Game_FinishJudge.tn_zone);
            // Entry 0 is the human and is labelled 1P.
            Assert.Equal("１Ｐ", GameObject.Find("Ct_0").GetComponent<UnityEngine.UI.Text>().text);
            // Under turns the x position of a cursor's icon into an entry index. For example, x =
            // -0.6 gives (-0.6 + 1.4) / 0.4 = 2.
            int a = Under(0), b = Under(1);
            run.Press(Space);
            Reach(run, "ready_0");
            Assert.Contains("text Mess: " + bouts[zone], run.Events);
            // The cursors stood under the two entries that now meet.
            Assert.Equal((Game_FinishJudge.tn_plchara[a, 0], Game_FinishJudge.tn_plchara[b, 0]), (Game_PlayerBorn.plchara[0], Game_PlayerBorn.plchara[1]));
            Assert.Equal((Game_FinishJudge.tn_plctrl[a, 0], Game_FinishJudge.tn_plctrl[b, 0]), (Game_PlayerBorn.plctrl[0], Game_PlayerBorn.plctrl[1]));
            run.Press(Space);
            Assert.True(run.Until("text T_Message: ファイト！", 400));
            // A bout between CPUs is decided by 1P's pause key; the human's bouts end by themselves.
            if (Game_PlayerBorn.plctrl[0] != 0) { run.Wait(5); run.Press(Return); }
        }
        Reach(run, "tour");
        Assert.Equal(12, Game_FinishJudge.tn_zone);
        Assert.Contains("bgm 24", run.Events);
        // After the last bout the ranks are a permutation of 0 to 7, so each place is given out
        // exactly once.
        Assert.Equal(Enumerable.Range(0, 8), Game_FinishJudge.tn_rank.OrderBy(r => r));
        int champion = Array.IndexOf(Game_FinishJudge.tn_rank, 0);
        // The lit bars run from the champion's first-round bar (0 to 7), through 8 + champion/2
        // and 12 + champion/4, to the final bar 14. For example, champion 5 lights bars 5, 10, 13
        // and 14.
        Assert.True(Lit(champion) && Lit(8 + champion / 2) && Lit(12 + champion / 4) && Lit(14));
        run.Press(Space);
        Reach(run, "result_1");
        run.Press(Space);
        Assert.True(run.Until("scene modesel", 60));
        // Leaving the result screen resets both page and cursor to 0.
        Assert.Equal(new[] { 0, 0 }, ModeSel_ButtonCtrl.menun);
        Assert.DoesNotContain(run.Events, e => e.StartsWith("exception"));
    }

    /// <summary>Kumite's statics as the mode-select screen leaves them, some bouts in.</summary>
    static Runner Kumite(int zone, int missc)
    {
        Play.TitleKeys();
        Runner run = Play.Start("ready_0", () =>
        {
            Title_ButtonCtrl.comlevel = 0;
            Title_ButtonCtrl.excharaf = false;
            Game_FinishJudge.gamem = 2;
            Game_FinishJudge.playerc = 1;
            Game_FinishJudge.plcpc = 2;
            Game_FinishJudge.teamf = false;
            Game_FinishJudge.plplchara[0] = 3;
            Game_FinishJudge.kc_zone = zone;
            Game_FinishJudge.kc_missc = missc;
            // kc_enemy is filled with 0 to 54 in order, so the ladder is fixed rather than the
            // shuffled one the menu builds.
            for (int i = 0; i < 55; i++) Game_FinishJudge.kc_enemy[i] = i;
        });
        run.Wait(30);
        run.Press(Space);
        Assert.True(run.Until("text T_Message: ファイト！", 400));
        return run;
    }

    [Fact]
    public void KumiteEleventhWinShowsTheRetryCountAndReturnsToModeSelect()
    {
        Runner run = Kumite(10, 1);
        // Zone 10 is announced as the eleventh opponent, that is, zone plus one.
        Assert.Contains("text Mess: 11人目", run.Events);
        Input.SetKey(RightArrow, true);
        // gamef stays 1 while the bout runs. The loop stops as soon as it changes, or after 600
        // attacks.
        for (int i = 0; i < 600 && Game_FinishJudge.gamef == 1; i++) { run.Press(X); run.Wait(6); }
        Input.SetKey(RightArrow, false);
        Assert.Equal(0, Game_FinishJudge.winner);
        Reach(run, "result_0", 600);
        // A win moves the zone on to 11 and leaves the retry count as it was.
        Assert.Equal((11, 1), (Game_FinishJudge.kc_zone, Game_FinishJudge.kc_missc));
        Assert.Contains("text Clear: 勝ち抜き達成！！", run.Events);
        // The retry count is shown with three digits.
        Assert.Contains("text Cont: 再挑戦回数：001", run.Events);
        run.Press(Space);
        Assert.True(run.Until("scene modesel", 60));
        Assert.Equal(new[] { 0, 0 }, ModeSel_ButtonCtrl.menun);
    }

    [Fact]
    public void KumiteLossGoesToOver()
    {
        Runner run = Kumite(3, 0);
        // The human stands idle and the CPU wins.
        Reach(run, "over", 20000);
        // Winner 1 is the CPU. The loss keeps the zone at 3 and raises the retry count from 0 to
        // 1.
        Assert.Equal((1, 3, 1), (Game_FinishJudge.winner, Game_FinishJudge.kc_zone, Game_FinishJudge.kc_missc));
        Assert.Contains(run.Events, e => e.StartsWith("text T_Menu: 勝ち抜き　3人　再挑戦1回"));
    }

    [Fact]
    public void SurvivalSideOutOfStockEndsTheCourse()
    {
        Play.TitleKeys();
        Runner run = Play.Start("ready_0", () =>
        {
            Game_FinishJudge.gamem = 3;
            Game_FinishJudge.playerc = 0;
            Game_FinishJudge.plcpc = 2;
            Game_FinishJudge.teamf = false;
            Game_FinishJudge.sv_zankim = 2;
            // Each side starts with a stock of 2, and a side fights with its roster entry at index
            // stock - 1. So side 0 sends 2 both times, while side 1 sends 4 first and then 3.
            Game_FinishJudge.sv_zanki = new[] { 2, 2 };
            Game_FinishJudge.sv_enemy = new int[2, 7] { { 1, 2, 0, 0, 0, 0, 0 }, { 3, 4, 0, 0, 0, 0, 0 } };
        });
        // 1P's left key held with the pause key knocks out side 1: its two fighters fall in turn.
        foreach (var (mess, right) in new[] { ("2　－　2", 4), ("2　－　1", 3) })
        {
            Reach(run, "ready_0");
            Assert.Contains("text Mess: " + mess, run.Events);
            Assert.Equal((2, right), (Game_PlayerBorn.plchara[0], Game_PlayerBorn.plchara[1]));
            run.Press(Space);
            Assert.True(run.Until("text T_Message: ファイト！", 400));
            Input.SetKey(LeftArrow, true);
            run.Press(Return);
            Input.SetKey(LeftArrow, false);
            Assert.True(run.Until("text T_Message: ＣＯＭ　勝利！", 60));
        }
        Reach(run, "result_0", 600);
        // Only side 1's stock ran down to 0, and that ends the course.
        Assert.Equal(new[] { 2, 0 }, Game_FinishJudge.sv_zanki);
        Assert.Contains("text Clear: ＣＯＭ　勝利！", run.Events);
        Assert.Contains("bgm 24", run.Events);
    }
}
