/*
 * Checks KeyCodeSetter's number-to-key tables directly, and that the fade flags clear by
 * themselves in a running scene.
 */
using UnityEngine;
using Xunit;

public class BuildTests
{
    [Fact]
    public void TitleDefaultKeysMapToArrowsLettersAndKeypad()
    {
        KeyCodeSetter k = new KeyCodeSetter();
        int[] p1 = { 96, 30, 62, 82, 20, 99, 101, 80 }, p2 = { 51, 45, 47, 49, 46, 44, 48, 52 };
        KeyCode[] want1 = { KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.C, KeyCode.X, KeyCode.Z, KeyCode.Return };
        KeyCode[] want2 = { KeyCode.Keypad8, KeyCode.Keypad2, KeyCode.Keypad4, KeyCode.Keypad6, KeyCode.Keypad3, KeyCode.Keypad1, KeyCode.Keypad5, KeyCode.Keypad9 };
        for (int i = 0; i < 8; i++)
        {
            Assert.Equal(want1[i], k.KNumToKey(p1[i]));
            Assert.Equal(want2[i], k.KNumToKey(p2[i]));
        }
        Assert.Equal(KeyCode.Joystick1Button3, k.PNumToKey(3));
        // Number 23 gives button 3 of the second joystick, while 3 gives button 3 of the first, so
        // the two differ only by joystick.
        Assert.Equal(KeyCode.Joystick2Button3, k.PNumToKey(23));
        Assert.Equal(80, KeyCodeSetter.b_padc.Length);
    }

    [Fact]
    public void FadeInAndOutClearTheirFlagsWithin25Frames()
    {
        Runner run = Play.Start("configq");
        run.Wait(1);
        FadeChange.isFadeIn = true;
        // 25 frames is the longest a fade may keep its flag set.
        run.Wait(25);
        Assert.False(FadeChange.isFadeIn);
        FadeChange.isFadeOut = true;
        run.Wait(25);
        Assert.False(FadeChange.isFadeOut);
    }
}
