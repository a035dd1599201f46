/*
 * Holds the battle-mode tests and the helpers other test classes reuse. Battle sets the statics
 * that mode-select would set, starts the ready scene and presses through to the game scene. Walk
 * holds a key for a number of frames, and Fight waits for the fight message. The tests then drive
 * fighters with keys, or edit Game_PlayerBorn's static tables during a bout, and check life,
 * attack and damage numbers and the scenes that follow.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>Battle mode's statics as the mode-select screen sets them.</summary>
    internal static Runner Battle(int humans, int fighters, bool teams = false, int seed = 1, string prefs = null, int[] chars = null)
    {
        Play.TitleKeys(prefs);
        // With teams on, the team ready scene ready_1 is used, and plteam pairs fighters 0 and 1
        // against 2 and 3.
        Runner run = Play.Start(teams ? "ready_1" : "ready_0", () =>
        {
            Title_ButtonCtrl.comlevel = 2;
            Title_ButtonCtrl.lifelength = 1;
            Game_FinishJudge.gamem = 1;
            Game_FinishJudge.playerc = humans;
            Game_FinishJudge.plcpc = fighters;
            Game_FinishJudge.teamf = teams;
            Game_FinishJudge.plteam = new[] { 0, 0, 1, 1 };
            // chars fills plplchara, where slot 0 is 1P's pick and slot 2 is 2P's. SkillTests
            // passes its two characters in those slots.
            Game_FinishJudge.plplchara = chars ?? new[] { 3, 4, 5, 6, 7, 8, 9, 10 };
        }, seed: seed);
        run.Wait(30);
        run.Press(KeyCode.Space);
        // Space on the ready screen must reach the game scene within 60 frames.
        Assert.True(run.Until("scene game", 60));
        return run;
    }

    internal static void Walk(Runner run, KeyCode key, int frames)
    {
        Input.SetKey(key, true);
        run.Wait(frames);
        Input.SetKey(key, false);
    }

    internal static void Fight(Runner run) => Assert.True(run.Until("text T_Message: ファイト！", 300));

    [Fact]
    public void CpuAgainstCpuEndsWithAWinnerAndLeavesTheGame()
    {
        Runner run = Battle(0, 2);
        Assert.True(run.Until("text T_Message: レディ", 60));
        Fight(run);
        Assert.Contains("bgm 6", run.Events);
        Assert.True(run.Until("text T_Message: ＣＯＭ　勝利！", 20000));
        Assert.Contains("se 18", run.Events);
        // With two fighters the loser is the other index, so winner 0 gives loser 1.
        int loser = 1 - Game_FinishJudge.winner;
        Assert.True(Game_PlayerBorn.pllife[loser] <= 0 && Game_PlayerBorn.pllife[Game_FinishJudge.winner] > 0);
        Assert.True(run.Until("scene modesel", 600));
        Assert.DoesNotContain(run.Events, e => e.StartsWith("exception"));
    }

    [Fact]
    public void PlayerAttackKeyLowersTheCpusLife()
    {
        Runner run = Battle(1, 2);
        Fight(run);
        int full = Game_PlayerBorn.pllife[1];
        Walk(run, KeyCode.RightArrow, 40);
        // The attack repeats every 25 frames until 2P's life drops or 20 tries have passed.
        for (int i = 0; i < 20 && Game_PlayerBorn.pllife[1] == full; i++) { run.Press(KeyCode.X); run.Wait(25); }
        Assert.True(Game_PlayerBorn.pllife[1] < full);
    }

    [Fact]
    public void ThrowGrabsTheOpponentOnlyWhenTheThrowerCanPayForIt()
    {
        Runner run = Battle(2, 2);
        Fight(run);
        Input.SetKey(KeyCode.RightArrow, true);
        run.Wait(60);
        int cost = Game_PlayerBorn.pfatcost[0, 5];
        // Setting the cost of attack 5 one above 1P's skill makes it unaffordable. The press then
        // starts no attack, and 2P takes no damage.
        Game_PlayerBorn.pfatcost[0, 5] = Game_PlayerBorn.plskill[0] + 1;
        run.Press(KeyCode.X);
        run.Wait(1);
        Assert.Equal((0, 0), (Play.Fighter(0).GetAttackNum(), Play.Fighter(1).GetDamageNum()));
        // Once the cost is restored, the same press starts attack 5 and puts 2P into damage state
        // 2.
        Game_PlayerBorn.pfatcost[0, 5] = cost;
        run.Press(KeyCode.X);
        run.Wait(1);
        Input.SetKey(KeyCode.RightArrow, false);
        Assert.Equal((5, 2), (Play.Fighter(0).GetAttackNum(), Play.Fighter(1).GetDamageNum()));
    }

    [Fact]
    public void PauseThenFiveJumpsRetires()
    {
        Runner run = Battle(1, 2);
        Fight(run);
        run.Press(KeyCode.Return);
        run.Wait(45);
        // Forty-five frames after the pause key, pausef reads 20 and the summary text is shown.
        Assert.Equal(20, Game_FinishJudge.pausef);
        Assert.Contains(run.Events, e => e.StartsWith("text T_Summary: "));
        for (int i = 0; i < 4; i++) { run.Press(KeyCode.C); run.Wait(1); }
        // Four jumps do not retire: there is no retire sound yet. The fifth jump retires.
        Assert.DoesNotContain("se 3", run.Events);
        run.Press(KeyCode.C);
        Assert.True(run.Until("scene modesel", 120));
        Assert.Contains("se 3", run.Events);
    }

    [Fact]
    public void TeamBoutEndsWhenOnePairIsDown()
    {
        Runner run = Battle(0, 4, teams: true);
        Fight(run);
        Assert.True(run.Until("scene modesel", 40000));
        // Winner 0 means fighters 0 and 1 won, so fighters 2 and 3 must both be down; otherwise
        // fighters 0 and 1 must be down.
        int lost = Game_FinishJudge.winner == 0 ? 2 : 0;
        Assert.True(Game_PlayerBorn.pllife[lost] <= 0 && Game_PlayerBorn.pllife[lost + 1] <= 0);
    }

    [Fact]
    public void SandbagTakesHitsWithoutLosingLife()
    {
        Play.TitleKeys();
        Runner run = Play.Start("ready_0", () =>
        {
            Game_FinishJudge.gamem = 5;
            Game_FinishJudge.playerc = 1;
            Game_FinishJudge.plcpc = 2;
            Game_FinishJudge.plplchara[0] = 2;
        });
        run.Wait(30);
        run.Press(KeyCode.Space);
        Fight(run);
        // Sandbag mode (gamem 5) gives 2P control type 5 and character 23.
        Assert.Equal(new[] { 0, 5 }, Game_PlayerBorn.plctrl.Take(2));
        Assert.Equal(23, Game_PlayerBorn.plchara[1]);
        Assert.Contains("bgm 22", run.Events);
        int full = Game_PlayerBorn.pllife[1];
        Walk(run, KeyCode.RightArrow, 60);
        for (int i = 0; i < 8; i++) { run.Press(KeyCode.X); run.Wait(25); }
        Assert.Contains("se 18", run.Events);
        // The hits land, but 2P's life stays at its starting value.
        Assert.Equal(full, Game_PlayerBorn.pllife[1]);
        run.Press(KeyCode.Return);
        run.Wait(45);
        // Pausing and then jumping five times leaves the bout.
        for (int i = 0; i < 5; i++) { run.Press(KeyCode.C); run.Wait(1); }
        Assert.True(run.Until("scene modesel", 120));
    }
}
