/*
 * Drives whole scenes through Play and checks the event strings its Runner collects, such as scene
 * loads, sound numbers and text changes, for boot, title, the mobile camera and the sound manager.
 * Each test starts a scene, advances it with Wait, Press or Click, then asserts on Events and on
 * static fields of the game scripts. Two tests pass one prefs store to two starts, so a value
 * saved after the first start is what the second start reads.
 */
using System.Diagnostics;
using UnityEngine;
using Xunit;

public class BootTitleTests
{
    [Fact]
    public void BootPlaysJingleAtSavedVolumeThenLoadsTitleAndLoaderFinishes()
    {
        // The second start gets the same prefs store and must pick up the volume saved between the
        // two starts.
        string prefs = Play.NewPrefs();
        Runner first = Play.Start("rogo", prefs: prefs);
        PlayerPrefs.SetInt("BGMVolume", 4);
        PlayerPrefs.Save();

        Runner run = Play.Start("rogo", prefs: prefs);
        // Taken before boot runs; the loop below relies on a destroyed object comparing equal to
        // null.
        GameObject loader = GameObject.Find("ResourcesLoader");
        run.Wait(1);
        Assert.Contains("bgm 31", run.Events);
        // Volume level 4 is expected to give 0.2, checked to three decimals.
        Assert.Equal(0.2f, GameObject.Find("SoundManager").GetComponent<AudioSource>().volume, 3);
        // After 1 + 238 frames there is no title yet, and one more frame brings it, which pins the
        // scene change to frame 240.
        run.Wait(238);
        Assert.DoesNotContain("scene title", run.Events);
        run.Wait(1);
        Assert.Contains("scene title", run.Events);
        Stopwatch clock = Stopwatch.StartNew();
        // Stops once the loader is destroyed or after ten seconds of wall-clock time, whichever
        // comes first.
        while (loader != null && clock.ElapsedMilliseconds < 10000) { run.Wait(1); System.Threading.Thread.Sleep(1); }
        Assert.True(loader == null);
    }

    [Fact]
    public void BootWithStorySavePicksALogoSprite()
    {
        // The setup lambda sets File_2_Zone so that boot sees a story save.
        Runner run = Play.Start("rogo", () => PlayerPrefs.SetInt("File_2_Zone", 1));
        run.Wait(1);
        Assert.StartsWith("rogo_", GameObject.Find("rogo").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void TitleReadsSavedKeysAndReturnGoesToModeSelect()
    {
        string prefs = Play.NewPrefs();
        Play.Start("title", prefs: prefs);
        PlayerPrefs.SetInt("KeyConfig_0_4", 7);
        PlayerPrefs.Save();

        Runner run = Play.Start("title", prefs: prefs);
        run.Wait(70);
        Assert.Equal(7, Title_ButtonCtrl.keyconf[0, 4]);
        // Entry [0,4] came from the save, while [0,0] keeps its default 96, which BuildTests maps
        // to UpArrow.
        Assert.Equal(96, Title_ButtonCtrl.keyconf[0, 0]);
        Assert.Contains(run.Events, e => e.StartsWith("text T_Press: 画面をクリックだ"));
        Assert.Contains(run.Events, e => e.StartsWith("text T_Copyright: (C)"));
        Assert.Contains("se 87", run.Events);
        // Set to 5 so the later check proves that entering mode select resets it to 0.
        ModeSel_ButtonCtrl.menun[0] = 5;
        run.Press(KeyCode.Return);
        Assert.True(run.Until("scene modesel", 30));
        Assert.Contains("se 2", run.Events);
        Assert.Equal(0, ModeSel_ButtonCtrl.menun[0]);
    }

    [Fact]
    public void HiddenCharacterCodeIgnoresOtherKeysBetweenLetters()
    {
        Runner run = Play.Start("title");
        Title_ButtonCtrl.excharaf = false;
        run.Wait(2);
        // The sequence has an extra Q among its letters. It must neither finish nor cancel the
        // code; only the closing S turns the flag on.
        foreach (char c in "COLQORMAGICPENCIL") run.Press(System.Enum.Parse<KeyCode>(c.ToString()));
        Assert.False(Title_ButtonCtrl.excharaf);
        run.Press(KeyCode.S);
        run.Wait(1);
        Assert.True(Title_ButtonCtrl.excharaf);
        Assert.Contains("se 89", run.Events);
    }

    [Fact]
    public void AndroidTitleShowsTapTextAndFiveEscapesUnlock()
    {
        Runner run = Play.Start("title", platform: RuntimePlatform.Android);
        Title_ButtonCtrl.excharaf = false;
        run.Wait(2);
        Assert.Contains("text T_Press: 画面をタップだ！", run.Events);
        // Four escapes, one frame apart, leave the flag off. The fifth turns it on at once, with
        // no frame waited.
        for (int i = 0; i < 4; i++) { run.Press(KeyCode.Escape); run.Wait(1); }
        Assert.False(Title_ButtonCtrl.excharaf);
        run.Press(KeyCode.Escape);
        Assert.True(Title_ButtonCtrl.excharaf);
    }

    [Fact]
    public void PrivacyLinkOpensOnlyOnItsColliderAndStaysOnTitle()
    {
        Runner run = Play.Start("title");
        run.Wait(2);
        // Screen point on the privacy link's collider: the link opens, but the title must stay.
        run.Click(925, 37);
        run.Wait(40);
        Assert.Contains("url https://sampleworks.example/unity/privacy", run.Events);
        Assert.DoesNotContain("scene modesel", run.Events);
        run.Click(100, 500);
        Assert.True(run.Until("scene modesel", 30));
        // The second click, away from the collider, changes scene without opening the link again.
        Assert.Single(run.Events.FindAll(e => e.StartsWith("url")));
    }

    [Fact]
    public void MobileCameraFitsTheScreenAndKeepsThePad()
    {
        Runner run = Play.Start("game", () => { Screen.width = 1080; Screen.height = 1920; }, RuntimePlatform.Android);
        run.Wait(2);
        // A 1080 by 1920 screen on Android expects 64 / 21.6 × 1.2 ≈ 3.556. On desktop the same
        // screen keeps 1.2 and hides the pad.
        Assert.Equal(64f / 21.6f * 1.2f, Camera.main.orthographicSize, 3);
        Assert.True(GameObject.Find("GPad").GetComponent<SpriteRenderer>().enabled);

        run = Play.Start("game", () => { Screen.width = 1080; Screen.height = 1920; });
        run.Wait(2);
        Assert.Equal(1.2f, Camera.main.orthographicSize, 3);
        Assert.False(GameObject.Find("GPad").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void SoundManagerPlaysQueuedEffectsOnePerFramePerTrackAndLoopsByFlag()
    {
        Runner run = Play.Start("configq");
        run.Wait(1);
        SoundManager sm = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        run.Events.Clear();
        // Two plays of 5 and one of 6 in one frame: the first frame plays one 5 and the 6, and the
        // second frame plays the leftover 5.
        sm.sePlay(5, 1f); sm.sePlay(5, 1f); sm.sePlay(6, 1f);
        run.Wait(1);
        Assert.Equal(new[] { "se 5", "se 6" }, run.Events);
        run.Wait(1);
        Assert.Equal(new[] { "se 5", "se 6", "se 5" }, run.Events);
        sm.bgmPlay(31, 1f);
        // 61 seconds at 60 frames each. Clip 31 has stopped by then, while clip 1, played the same
        // way, is still playing.
        run.Wait(61 * 60);
        Assert.False(sm.bgmCheck());
        sm.bgmPlay(1, 1f);
        run.Wait(61 * 60);
        Assert.True(sm.bgmCheck());
    }
}
