/*
 * Drives the key-config screen for a keyboard slot and a pad slot, and then the sound-test screen.
 * Each test presses keys frame by frame and checks the event log and the static tables those
 * screens write. The first test keeps one PlayerPrefs folder across two runs, so the battle that
 * follows reads the keys the config screen saved.
 */
using UnityEngine;
using Xunit;

public class ConfigSoundTests
{
    [Fact]
    public void KeyConfigSavesEightKeysThatTheNextRunsFightObeys()
    {
        string prefs = Play.NewPrefs();
        // Slot 0 is chosen before the scene starts. Each of the eight presses below fills the next
        // key of that slot.
        Runner run = Play.Start("configq", () => ConfigQ_ButtonCtrl.inputn_a[0] = 0, prefs: prefs);
        run.Wait(1);
        foreach (KeyCode k in new[] { KeyCode.W, KeyCode.S, KeyCode.A, KeyCode.D, KeyCode.J, KeyCode.K, KeyCode.L, KeyCode.P })
        {
            run.Press(k);
            run.Wait(2);
        }
        Assert.Contains("prefs saved", run.Events);
        Assert.True(run.Until("scene modesel", 60));
        Assert.Equal(9, ModeSel_ButtonCtrl.menun[0]);

        run = GameTests.Battle(1, 2, prefs: prefs);
        // D was the fourth key pressed, so it lands at index 3 of slot 0. It is stored as its
        // index in KeyCodeSetter.b_keyc, not as the KeyCode itself.
        Assert.Equal(System.Array.IndexOf(KeyCodeSetter.b_keyc, KeyCode.D), Title_ButtonCtrl.keyconf[0, 3]);
        GameTests.Fight(run);
        Game_PlayerCtrl p1 = Play.Fighter(0);
        float x = p1.GetPos().x;
        Input.SetKey(KeyCode.D, true);
        run.Wait(10);
        Input.SetKey(KeyCode.D, false);
        Assert.True(p1.GetPos().x > x);
    }

    [Fact]
    public void PadSlotRefusesAButtonAlreadyTaken()
    {
        Runner run = Play.Start("configq", () => ConfigQ_ButtonCtrl.inputn_a[0] = 5);
        run.Wait(1);
        run.Press(KeyCode.Joystick2Button3);
        run.Wait(2);
        Assert.Contains("text T_Staff: 「攻撃キー」\\nを割り当てよう", run.Events);
        run.Press(KeyCode.Joystick2Button3);
        run.Wait(2);
        // A second press of the same button is refused. The step counter stays at 1, so only the
        // first press counts.
        Assert.Contains("se 4", run.Events);
        Assert.Equal(1, ConfigQ_ButtonCtrl.inputn_a[1]);
        foreach (KeyCode k in new[] { KeyCode.Joystick2Button0, KeyCode.Joystick2Button1, KeyCode.Joystick2Button2 }) { run.Press(k); run.Wait(2); }
        // The codes follow the accepted presses in order: button 3, then buttons 0, 1 and 2. Slot
        // 5 is row 1 of padconf.
        Assert.Equal(new[] { 23, 20, 21, 22 }, new[] { Title_ButtonCtrl.padconf[1, 0], Title_ButtonCtrl.padconf[1, 1], Title_ButtonCtrl.padconf[1, 2], Title_ButtonCtrl.padconf[1, 3] });
        Assert.True(run.Until("scene modesel", 60));
        // The saved key for slot 5, index 3, is the last accepted button, 22.
        Assert.Equal(22, PlayerPrefs.GetInt("KeyConfig_5_3"));
    }

    [Fact]
    public void SoundTestNamesAndPlaysEntriesAndGoesBackToOptions()
    {
        Runner run = Play.Start("sound");
        run.Wait(30);
        run.Press(KeyCode.RightArrow);
        run.Wait(1);
        run.Press(KeyCode.Return);
        run.Wait(1);
        Assert.Contains("bgm 0", run.Events);
        run.Events.Clear();
        Input.SetKey(KeyCode.LeftArrow, true);
        run.Wait(25);
        Input.SetKey(KeyCode.LeftArrow, false);
        // Holding left for 25 frames moves the list three times, and each move rewrites T_Staff.
        Assert.Equal(3, run.Events.FindAll(e => e.StartsWith("text T_Staff: ")).Count);
        Assert.Contains(run.Events, e => e.StartsWith("text T_Staff: 　　〔Ｓ〕"));
        run.Press(KeyCode.Return);
        run.Wait(1);
        Assert.Contains("se 90", run.Events);
        run.Press(KeyCode.Backspace);
        Assert.True(run.Until("scene modesel", 60));
        run.Wait(1);
        // Backspace leads back to mode-select page 8, whose menu text is the options heading.
        Assert.Equal(8, ModeSel_ButtonCtrl.menun[0]);
        Assert.Contains(run.Events, e => e.StartsWith("text T_Menu: オプション"));
    }
}
