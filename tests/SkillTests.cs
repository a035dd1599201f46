/*
 * Checks special moves in bouts between two humans. Bout places characters a and b in plplchara
 * slots 0 and 2, and Command enters a key sequence at one frame per key. Effects finds the live
 * effect objects of one character and kind in Game_EffectABorn's list. The tests read attack
 * numbers, effect counts and 2P's life after set waits.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SkillTests
{
    /// <summary>1P (character a) against an idle 2P (character b), both human, as the ready screen starts them.</summary>
    static Runner Bout(int a, int b)
    {
        Runner run = GameTests.Battle(2, 2, chars: new[] { a, 0, b, 0, 0, 0, 0, 0 });
        GameTests.Fight(run);
        return run;
    }

    static Game_EffectACtrl[] Effects(int chara, int kind) =>
        GameObject.Find("BGParent_Main").GetComponent<Game_EffectABorn>().eaList.Where(e => e.GetNum(0) == chara && e.GetNum(1) == kind).ToArray();

    static void Command(Runner run, params KeyCode[] keys)
    {
        foreach (KeyCode key in keys) { run.Press(key); run.Wait(1); }
    }

    [Fact]
    public void DownForwardAttackStartsTheSpecialMoveAndItsEffectHits()
    {
        Runner run = Bout(0, 1);
        int full = Game_PlayerBorn.pllife[1];
        Command(run, KeyCode.DownArrow, KeyCode.RightArrow, KeyCode.X);
        // Down, forward, attack starts attack 7. After 14 frames it has put out exactly one kind-5
        // effect.
        Assert.Equal(7, Play.Fighter(0).GetAttackNum());
        run.Wait(14);
        Assert.Single(Effects(0, 5));
        run.Wait(90);
        Assert.True(Game_PlayerBorn.pllife[1] < full);
        Assert.DoesNotContain(run.Events, e => e.StartsWith("exception"));
    }

    [Fact]
    public void LaserLaidAcrossDepthComesOutWholeAndHitsATargetInLine()
    {
        Runner run = Bout(33, 1);
        int full = Game_PlayerBorn.pllife[1];
        // Both fighters start at the same depth, so a laser laid along depth is in line with 2P.
        Assert.Equal(Play.Fighter(0).GetPos().z, Play.Fighter(1).GetPos().z);
        Command(run, KeyCode.DownArrow, KeyCode.UpArrow, KeyCode.X);
        Assert.Equal(13, Play.Fighter(0).GetAttackNum());
        run.Wait(14);
        // The laser comes out as four pieces, numbered 0 to 3 by GetNum(2).
        Assert.Equal(new[] { 0, 1, 2, 3 }, Effects(33, 3).Select(e => e.GetNum(2)).OrderBy(n => n));
        run.Wait(90);
        Assert.True(Game_PlayerBorn.pllife[1] < full);
    }

    [Fact]
    public void ShotClashingWithAnEarlierBlowStopsNeitherFighter()
    {
        Runner run = Bout(0, 1);
        GameTests.Walk(run, KeyCode.RightArrow, 30);
        run.Wait(20);
        // 2P's blow comes out before 1P's shot and meets it: only the blow follows its fighter.
        foreach (KeyCode key in new[] { KeyCode.Keypad1, KeyCode.DownArrow, KeyCode.RightArrow, KeyCode.X }) run.Press(key);
        int hitStop = 0;
        // The hit-stop of both fighters is summed over 40 frames, so any frame of hit-stop makes
        // the sum non-zero.
        for (int i = 0; i < 40; i++) { run.Wait(1); hitStop += Play.Fighter(0).GetHitStopTime() + Play.Fighter(1).GetHitStopTime(); }
        Assert.Contains("se 16", run.Events);
        Assert.Equal(0, hitStop);
    }

    [Fact]
    public void CpuUsesSpecialMoves()
    {
        Runner run = GameTests.Battle(0, 2);
        GameTests.Fight(run);
        bool special = false;
        // Attack numbers of 6 or more count as specials here. The search stops at the first one,
        // or after 3000 frames.
        for (int i = 0; i < 3000 && !special; i++) { run.Wait(1); special = Play.Fighter(0).GetAttackNum() >= 6 || Play.Fighter(1).GetAttackNum() >= 6; }
        Assert.True(special);
    }
}
