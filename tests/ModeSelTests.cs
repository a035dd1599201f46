/*
 * Walks the mode-select menus by key presses and checks the statics each choice leaves for the
 * scene it opens. Open starts a scene at a given page and cursor. Before that it clears the
 * character picks, the Survival roster, the story file and the extra-character flag, so values
 * left in the statics by an earlier test cannot carry over. A setup action can then seed more
 * state. Keys presses one key per frame. Reach waits up to 60 frames for the scene load and then
 * 25 more for the fade-in. After each transition the test reads Game_FinishJudge, Game_PlayerBorn,
 * Title_ButtonCtrl or PlayerPrefs to see what the menus decided.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;

/// <summary>The mode-select screen: each path from its page to the scene it leads to.</summary>
public class ModeSelTests
{
    /// <summary>Opens a mode-select scene at a page, with the values the screen shows reset, and waits out the fade-in.</summary>
    static Runner Open(string scene, int page, int cur = 0, Action setup = null, string prefs = null)
    {
        Runner run = Play.Start(scene, () =>
        {
            ModeSel_ButtonCtrl.menun[0] = page;
            ModeSel_ButtonCtrl.menun[1] = cur;
            Game_FinishJudge.plplchara = new int[8];
            Game_FinishJudge.sv_enemy = new int[2, 7];
            Game_FinishJudge.st_filen = 0;
            Title_ButtonCtrl.excharaf = false;
            setup?.Invoke();
        }, prefs: prefs);
        run.Wait(25);
        return run;
    }

    static void Keys(Runner run, params KeyCode[] keys)
    {
        foreach (KeyCode k in keys) { run.Press(k); run.Wait(1); }
    }

    /// <summary>Waits for the scene and its fade-in.</summary>
    static void Reach(Runner run, string scene)
    {
        Assert.True(run.Until("scene " + scene, 60), "no scene " + scene);
        run.Wait(25);
    }

    [Fact]
    public void StoryNewFileFromTheTitleStartsTheOpening()
    {
        // The file page opens on the file last chosen.
        Runner run = Play.Start("title", () => Game_FinishJudge.st_filen = 0);
        run.Wait(5);
        run.Press(Return);
        Reach(run, "modesel");
        // Return twice from the top of page 0 picks story, then the file the cursor opens on. That
        // is file 0, which has no save, so a new game starts.
        Keys(run, Return, Return);
        Assert.True(run.Until("scene story", 60));
        Assert.Equal(0, Game_FinishJudge.gamem);
        Assert.Equal((0, 0, 1, 2, false), (Game_FinishJudge.st_filen, Game_FinishJudge.st_zone, Game_FinishJudge.playerc, Game_FinishJudge.plcpc, Game_FinishJudge.teamf));
        // A new file's opponents are 1 to 10, in order.
        Assert.Equal(Enumerable.Range(1, 10), Game_FinishJudge.st_enemy);
        Assert.Equal(0, Story_ButtonCtrl.scenen);
    }

    [Fact]
    public void StorySavedFileContinuesAtItsZonesOpponents()
    {
        Runner run = Open("modesel", 0, 0, () =>
        {
            // File 1 is saved at zone 2, with beat mask 5 and the only flag set.
            PlayerPrefs.SetInt("File_1_Zone", 2);
            PlayerPrefs.SetInt("File_1_Beat", 5);
            PlayerPrefs.SetInt("File_1_Only", 1);
        });
        // DownArrow moves the cursor from file 0 to file 1.
        Keys(run, Return, DownArrow, Return);
        Reach(run, "charasel_0");
        // File_1_Only 1 is read back as st_superonly true.
        Assert.Equal((1, 2, true), (Game_FinishJudge.st_filen, Game_FinishJudge.st_zone, Game_FinishJudge.st_superonly));
        // Beat mask 5 is binary 101: opponents 0 and 2 are beaten, and opponent 1 is not.
        Assert.Equal(new[] { true, false, true }, Game_FinishJudge.st_beat.Take(3));
        Keys(run, Return);
        Assert.True(run.Until("scene ready_0", 60));
        // Opponents 34 and 36 are beaten: the first left is 35.
        Assert.Equal((0, 35), (Game_FinishJudge.plplchara[0], Game_FinishJudge.plplchara[2]));
    }

    [Fact]
    public void BattleTwoPlayersReachTheReadyScreen()
    {
        Runner run = Open("modesel", 0);
        // The presses choose battle, then 2 humans, then the first fighter count, 2.
        Keys(run, DownArrow, Return, DownArrow, Return, Return);
        Reach(run, "charasel_0");
        // 1P takes character 0, and RightArrow moves 2P's pick on to character 1.
        Keys(run, Return, RightArrow, Return);
        Assert.True(run.Until("scene ready_0", 60));
        Assert.Equal((1, 2, 2, false), (Game_FinishJudge.gamem, Game_FinishJudge.playerc, Game_FinishJudge.plcpc, Game_FinishJudge.teamf));
        Assert.Equal((0, 1), (Game_FinishJudge.plplchara[0], Game_FinishJudge.plplchara[2]));
    }

    [Fact]
    public void BattleFourFighterTeamsReachTheTeamReadyScreen()
    {
        Runner run = Open("modesel", 0);
        // 2 humans, 4 fighters, teams "1P and 2P against two COM".
        Keys(run, DownArrow, Return, DownArrow, Return, DownArrow, DownArrow, Return, DownArrow, Return);
        Reach(run, "charasel_0");
        Keys(run, Return, RightArrow, Return, LeftControl, LeftControl);
        Assert.True(run.Until("scene ready_1", 60));
        Assert.Equal((2, 4, true), (Game_FinishJudge.playerc, Game_FinishJudge.plcpc, Game_FinishJudge.teamf));
        Assert.Equal(Game_FinishJudge.plteam[0], Game_FinishJudge.plteam[1]);
        // Ready_ButtonCtrl reads slots 0, 2, 4 and 5 for this line-up.
        Assert.Equal((0, 1), (Game_FinishJudge.plplchara[0], Game_FinishJudge.plplchara[2]));
        // The two COM picks are checked only by range, not by value.
        Assert.InRange(Game_FinishJudge.plplchara[4], 0, 10);
        Assert.InRange(Game_FinishJudge.plplchara[5], 0, 10);
    }

    [Fact]
    public void BattleTotalChosenAgainAfterTeamsDropsTheTeams()
    {
        Runner run = Open("modesel", 0);
        // 2 humans, 4 fighters, the second team split; back to it (the cursor on that split), back to the total and choose 3.
        Keys(run, DownArrow, Return, DownArrow, Return, DownArrow, DownArrow, Return, DownArrow, DownArrow, Return);
        Reach(run, "charasel_0");
        Keys(run, Backspace);
        Reach(run, "modesel");
        // Going back from character select returns to the team page with the cursor still on the
        // chosen split, shown by the marker.
        Assert.EndsWith("▶１Ｐ・ＣＯＭ　対　２Ｐ・ＣＯＭ", run.Events.Last(e => e.StartsWith("text T_Menu")));
        // Backspace returns to the fighter total, Up moves from 4 to 3, and Return confirms.
        Keys(run, Backspace, UpArrow, Return);
        Reach(run, "charasel_0");
        Keys(run, Return, Return, Return);
        Assert.True(run.Until("scene ready_0", 60));
        // Choosing a total of 3 drops the earlier team choice.
        Assert.Equal((3, false), (Game_FinishJudge.plcpc, Game_FinishJudge.teamf));
    }

    [Fact]
    public void KumiteReachesReadyWithAFreshLadder()
    {
        // Zone 5 and retry count 3 stand for an earlier run that the new ladder must reset.
        Runner run = Open("modesel", 0, 0, () => { Game_FinishJudge.kc_zone = 5; Game_FinishJudge.kc_missc = 3; });
        Keys(run, DownArrow, DownArrow, Return);
        Reach(run, "charasel_0");
        Keys(run, RightArrow, RightArrow, Return);
        Assert.True(run.Until("scene ready_0", 60));
        // Two RightArrow presses from character 0 give 1P character 2.
        Assert.Equal((2, 1, 2, 2), (Game_FinishJudge.gamem, Game_FinishJudge.playerc, Game_FinishJudge.plcpc, Game_FinishJudge.plplchara[0]));
        Assert.Equal((0, 0), (Game_FinishJudge.kc_zone, Game_FinishJudge.kc_missc));
        // The ladder is a permutation of 0 to 54 whose first eleven entries are exactly 0 to 10.
        // So the first eleven opponents are characters 0 to 10, in some order.
        Assert.Equal(Enumerable.Range(0, 11), Game_FinishJudge.kc_enemy.Take(11).OrderBy(c => c));
        Assert.Equal(Enumerable.Range(0, 55), Game_FinishJudge.kc_enemy.OrderBy(c => c));
    }

    [Fact]
    public void SurvivalSetsTheStockAndBothRosters()
    {
        Runner run = Open("modesel", 0);
        // 1 human, a stock of 2.
        Keys(run, DownArrow, DownArrow, DownArrow, Return, Return, DownArrow, Return);
        Reach(run, "charasel_0");
        // The first pick is the side's first fighter, the roster's last entry.
        Keys(run, RightArrow, Return, Return, Return, Return);
        Assert.True(run.Until("scene ready_0", 60));
        Assert.Equal((3, 1, 2), (Game_FinishJudge.gamem, Game_FinishJudge.playerc, Game_FinishJudge.plcpc));
        // The stock of 2 is kept in sv_zankim and given to both sides.
        Assert.Equal((2, 2, 2), (Game_FinishJudge.sv_zankim, Game_FinishJudge.sv_zanki[0], Game_FinishJudge.sv_zanki[1]));
        // Index 1 holds the first pick, character 1, and index 0 holds the second pick, character
        // 0.
        Assert.Equal((1, 0), (Game_FinishJudge.sv_enemy[0, 1], Game_FinishJudge.sv_enemy[0, 0]));
    }

    [Fact]
    public void TournamentFillsTheBracketAndOpensIt()
    {
        Runner run = Open("modesel", 0);
        // 1 human, no teams.
        Keys(run, DownArrow, DownArrow, DownArrow, DownArrow, Return, Return, Return);
        Reach(run, "charasel_0");
        Keys(run, RightArrow, Return);
        Assert.True(run.Until("scene tour", 60));
        Assert.Equal((4, 2, false, 0), (Game_FinishJudge.gamem, Game_FinishJudge.plcpc, Game_FinishJudge.teamf, Game_FinishJudge.tn_zone));
        // Every place starts at 7 before any bout.
        Assert.All(Game_FinishJudge.tn_rank, r => Assert.Equal(7, r));
        // Entry 0 is the human (control 0) with the picked character 1. Entries 1 to 7 are control
        // 4, with characters in 0 to 10.
        Assert.Equal((0, 1), (Game_FinishJudge.tn_plctrl[0, 0], Game_FinishJudge.tn_plchara[0, 0]));
        for (int i = 1; i < 8; i++)
        {
            Assert.Equal(4, Game_FinishJudge.tn_plctrl[i, 0]);
            Assert.InRange(Game_FinishJudge.tn_plchara[i, 0], 0, 10);
        }
    }

    [Fact]
    public void TournamentTeamOfTwoPlayersSharesOneEntry()
    {
        Runner run = Open("modesel", 0);
        // 2 humans, the team "1P and 2P".
        Keys(run, DownArrow, DownArrow, DownArrow, DownArrow, Return, DownArrow, Return, DownArrow, Return);
        Reach(run, "charasel_0");
        Keys(run, Return, RightArrow, Return);
        Reach(run, "tour");
        // Both humans share entry 0, whose label lists 1P and 2P on two lines.
        Assert.Equal("１Ｐ\n２Ｐ", GameObject.Find("Ct_0").GetComponent<UnityEngine.UI.Text>().text);
        run.Press(Space);
        Reach(run, "ready_1");
        // The first two fighters are the humans (controls 0 and 1) and the other two are control
        // 4. The humans keep their picks 0 and 1.
        Assert.Equal(new[] { 0, 1, 4, 4 }, Game_PlayerBorn.plctrl);
        Assert.Equal((0, 1), (Game_PlayerBorn.plchara[0], Game_PlayerBorn.plchara[1]));
    }

    [Fact]
    public void SandbagPutsTheHumanAgainstTheSandbag()
    {
        Runner run = Open("modesel", 0);
        // Three UpArrow presses from the first mode reach Sandbag.
        Keys(run, UpArrow, UpArrow, UpArrow, Return);
        Reach(run, "charasel_0");
        Keys(run, RightArrow, Return);
        Reach(run, "ready_0");
        Assert.Equal(5, Game_FinishJudge.gamem);
        // Sandbag gives 2P control 5 whatever character was picked.
        Assert.Equal((1, 0, 5), (Game_PlayerBorn.plchara[0], Game_PlayerBorn.plctrl[0], Game_PlayerBorn.plctrl[1]));
    }

    [Fact]
    public void OptionsAreSavedAndSurviveARestart()
    {
        string prefs = Play.NewPrefs();
        Runner run = Open("modesel", 0, 0, () =>
        {
            // Known starting values make the key sequence below give predictable results.
            Title_ButtonCtrl.bgmvol = 10; Title_ButtonCtrl.sevol = 10; Title_ButtonCtrl.comlevel = 0; Title_ButtonCtrl.lifelength = 1;
        }, prefs);
        Keys(run, UpArrow, UpArrow, Return, LeftArrow, DownArrow, LeftArrow, LeftArrow, DownArrow, RightArrow, DownArrow, Return);
        Assert.Contains("prefs saved", run.Events);

        Play.Start("title", () =>
        {
            // All four are set to -1 before the second start, so the asserted values can only come
            // from the title reading the saved folder.
            Title_ButtonCtrl.bgmvol = Title_ButtonCtrl.sevol = Title_ButtonCtrl.comlevel = Title_ButtonCtrl.lifelength = -1;
        }, prefs: prefs).Wait(2);
        Assert.Equal((9, 8, 1, 2), (Title_ButtonCtrl.bgmvol, Title_ButtonCtrl.sevol, Title_ButtonCtrl.comlevel, Title_ButtonCtrl.lifelength));
    }

    [Fact]
    public void KeyConfigOpensConfigqForTheChosenSlot()
    {
        Runner run = Open("modesel", 0);
        // Up to key config, then down to "2P pad" (slot 5).
        Keys(run, UpArrow, Return, DownArrow, DownArrow, DownArrow, DownArrow, DownArrow, Return);
        Assert.True(run.Until("scene configq", 60));
        // inputn_a[0] holds the slot the config screen will edit.
        Assert.Equal(5, ConfigQ_ButtonCtrl.inputn_a[0]);
    }

    [Fact]
    public void SoundTestOpensAndItsBackKeyReturnsToOptions()
    {
        Runner run = Open("modesel", 0);
        Keys(run, UpArrow, UpArrow, Return, UpArrow, Return);
        Reach(run, "sound");
        run.Press(Backspace);
        Reach(run, "modesel");
        // Leaving the sound test lands on page 8, whose menu text starts with the options heading.
        Assert.Equal(8, ModeSel_ButtonCtrl.menun[0]);
        Assert.StartsWith("text T_Menu: オプション", run.Events.Last(e => e.StartsWith("text T_Menu")));
    }

    [Fact]
    public void OverAfterAKumiteLossContinuesOrQuits()
    {
        Action lost = () => { Game_FinishJudge.gamem = 2; Game_FinishJudge.kc_zone = 3; Game_FinishJudge.kc_missc = 1; };
        // Page 11 opens with the Kumite state of a lost run at zone 3 with one retry.
        Runner run = Open("over", 11, 0, lost);
        Assert.Contains(run.Events, e => e.StartsWith("text T_Menu: 勝ち抜き　3人　再挑戦1回"));
        Keys(run, Return);
        Assert.True(run.Until("scene ready_0", 60));
        // Continuing goes straight to the ready screen and leaves the zone and the retry count
        // unchanged.
        Assert.Equal((3, 1), (Game_FinishJudge.kc_zone, Game_FinishJudge.kc_missc));

        // The scene is opened again for the second choice.
        run = Open("over", 11, 0, lost);
        Keys(run, DownArrow, Return);
        Assert.True(run.Until("scene modesel", 60));
        // Quitting returns to mode-select page 0.
        Assert.Equal(0, ModeSel_ButtonCtrl.menun[0]);
    }

    [Fact]
    public void BackButtonOnTheModePageReturnsToTheTitle()
    {
        Runner run = Open("modesel", 0);
        // The Button_3 collider at (1.5, -1.0) is at screen point (875, 50).
        run.Click(875, 50);
        Assert.True(run.Until("scene title", 60));
    }
}
