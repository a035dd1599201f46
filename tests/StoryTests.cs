/*
 * Runs story scenes: the typed text of the opening and its skip, the ending chain down to the
 * title, and a won story bout. PressUntil presses Space every few frames until the next scene
 * loads. The bout test keeps its own PlayerPrefs folder, so the save written after the win can be
 * read back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoryTests
{
    [Fact]
    public void OpeningTypesSkipsAndLeadsToReadyWithStoryFighters()
    {
        Runner run = Play.Start("story", () => { Story_ButtonCtrl.scenen = 0; Game_FinishJudge.plplchara[2] = 9; });
        run.Wait(40);
        string[] typed = run.Events.Where(e => e.StartsWith("text Talk_Lines: ")).ToArray();
        // The third typed event is exactly one character longer than the second, so the text grows
        // by one character at a time.
        Assert.True(typed.Length >= 3 && typed[2].Length == typed[1].Length + 1);
        Assert.Contains("se 68", run.Events);
        // Space shows the whole line at once.
        run.Press(KeyCode.Space);
        run.Wait(2);
        Assert.EndsWith("お客が集まったそうだ。", run.Events.Last(e => e.StartsWith("text Talk_Lines")));
        Assert.True(run.PressUntil(KeyCode.Space, "ready_0"));
        Assert.Equal(0, Game_FinishJudge.plplchara[0]);
        // The 2P pick set to 9 before the start is replaced by story opponent 1 once the opening
        // hands over.
        Assert.Equal(1, Game_FinishJudge.plplchara[2]);
    }

    [Fact]
    public void EndingChainRunsThroughDemoStaffPhotoAndLetterToTitle()
    {
        Runner run = Play.Start("story", () => { Story_ButtonCtrl.scenen = 19; Game_FinishJudge.st_superonly = true; });
        string[] chain = { "demo_0", "story", "staff", "story", "endphoto", "story", "endletter", "title" };
        foreach (string scene in chain) Assert.True(run.PressUntil(KeyCode.Space, scene), scene);
        Assert.DoesNotContain(run.Events, e => e.StartsWith("exception"));
        // Skip(1) drops the load of the story scene the test started in. Substring(6) removes the
        // "scene " prefix.
        Assert.Equal(chain, run.Events.Where(e => e.StartsWith("scene ")).Skip(1).Select(e => e.Substring(6)));
    }
}

public class StoryBoutTests
{
    [Fact]
    public void WonStoryBoutRecordsTheOpponentSavesAndPlaysTheZoneEvent()
    {
        string prefs = Play.NewPrefs();
        Play.TitleKeys(prefs);
        Runner run = Play.Start("ready_0", () =>
        {
            Title_ButtonCtrl.comlevel = 0;
            Game_FinishJudge.gamem = 0; Game_FinishJudge.playerc = 1; Game_FinishJudge.plcpc = 2; Game_FinishJudge.teamf = false;
            Game_FinishJudge.st_filen = 1; Game_FinishJudge.st_zone = 0; Game_FinishJudge.st_superonly = false;
            Game_FinishJudge.st_beat = new bool[10];
            // StoryEnemyList(0) fills st_enemy for zone 0, and 2P takes its entry 3.
            Game_FinishJudge.StoryEnemyList(0);
            Game_FinishJudge.plplchara[0] = 0; Game_FinishJudge.plplchara[2] = Game_FinishJudge.st_enemy[3];
        }, prefs: prefs);
        run.Wait(30);
        run.Press(KeyCode.Space);
        GameTests.Fight(run);
        for (int i = 0; i < 400 && Game_FinishJudge.gamef == 1; i++)
        {
            // Each round walks toward 2P for 8 frames, releases both keys and attacks. Up to 400
            // rounds run while gamef is 1.
            Input.SetKey(Play.Fighter(0).GetPos().x < Play.Fighter(1).GetPos().x ? KeyCode.RightArrow : KeyCode.LeftArrow, true);
            run.Wait(8);
            Input.SetKey(KeyCode.RightArrow, false); Input.SetKey(KeyCode.LeftArrow, false);
            run.Press(KeyCode.X);
            run.Wait(20);
        }
        Assert.Equal(0, Game_FinishJudge.winner);
        Assert.True(run.Until("scene story", 600));
        // After the win the story scene opens at scenen 1.
        Assert.Equal(1, Story_ButtonCtrl.scenen);
        Assert.True(Game_FinishJudge.st_beat[3]);
        // Beating entry 3 saves beat mask 8, which is bit 3 alone. Zone 0 and a false only flag
        // are saved as 0, and getting 0 rather than the -1 defaults shows that those keys were
        // written.
        Assert.Equal(8, PlayerPrefs.GetInt("File_1_Beat"));
        Assert.Equal(0, PlayerPrefs.GetInt("File_1_Zone", -1));
        Assert.Equal(0, PlayerPrefs.GetInt("File_1_Only", -1));
    }
}
