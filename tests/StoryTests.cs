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
        Assert.True(typed.Length >= 3 && typed[2].Length == typed[1].Length + 1);
        Assert.Contains("se 68", run.Events);
        run.Press(KeyCode.Space);
        run.Wait(2);
        Assert.EndsWith("お客が集まったそうだ。", run.Events.Last(e => e.StartsWith("text Talk_Lines")));
        Assert.True(run.PressUntil(KeyCode.Space, "ready_0"));
        Assert.Equal(0, Game_FinishJudge.plplchara[0]);
        Assert.Equal(1, Game_FinishJudge.plplchara[2]);
    }

    [Fact]
    public void EndingChainRunsThroughDemoStaffPhotoAndLetterToTitle()
    {
        Runner run = Play.Start("story", () => { Story_ButtonCtrl.scenen = 19; Game_FinishJudge.st_superonly = true; });
        string[] chain = { "demo_0", "story", "staff", "story", "endphoto", "story", "endletter", "title" };
        foreach (string scene in chain) Assert.True(run.PressUntil(KeyCode.Space, scene), scene);
        Assert.DoesNotContain(run.Events, e => e.StartsWith("exception"));
        Assert.Equal(chain, run.Events.Where(e => e.StartsWith("scene ")).Skip(1).Select(e => e.Substring(6)));
    }
}
