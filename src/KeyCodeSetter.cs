/*
 * Maps saved key numbers to KeyCode by array position: b_keyc lists keyboard keys, and b_padc,
 * built once when the class loads, lists buttons 0 to 19 of joysticks 1 to 4. KNumToKey and
 * PNumToKey only index these arrays.
 */
using UnityEngine;

//キー番号とKeyCodeの対応表です。キーコンフィグで保存される番号はこの配列の添字です。
public class KeyCodeSetter {
	//キーボードのキー（番号順）
	public static KeyCode[] b_keyc = {
		KeyCode.A, KeyCode.Alpha0, KeyCode.Alpha1, KeyCode.Alpha2, KeyCode.Alpha3, KeyCode.Alpha4, KeyCode.Alpha5, KeyCode.Alpha6, KeyCode.Alpha7, KeyCode.Alpha8, KeyCode.Alpha9,
		KeyCode.AltGr, KeyCode.Ampersand, KeyCode.Asterisk, KeyCode.At, KeyCode.B, KeyCode.BackQuote, KeyCode.Backslash, KeyCode.Backspace, KeyCode.Break,
		KeyCode.C, KeyCode.CapsLock, KeyCode.Caret, KeyCode.Clear, KeyCode.Colon, KeyCode.Comma, KeyCode.D, KeyCode.Delete, KeyCode.Dollar, KeyCode.DoubleQuote, KeyCode.DownArrow,
		KeyCode.E, KeyCode.Equals, KeyCode.Exclaim, KeyCode.F, KeyCode.G, KeyCode.Greater, KeyCode.H, KeyCode.Hash, KeyCode.Help, KeyCode.I, KeyCode.J, KeyCode.K,
		KeyCode.Keypad0, KeyCode.Keypad1, KeyCode.Keypad2, KeyCode.Keypad3, KeyCode.Keypad4, KeyCode.Keypad5, KeyCode.Keypad6, KeyCode.Keypad7, KeyCode.Keypad8, KeyCode.Keypad9,
		KeyCode.KeypadDivide, KeyCode.KeypadEnter, KeyCode.KeypadEquals, KeyCode.KeypadMinus, KeyCode.KeypadMultiply, KeyCode.KeypadPeriod, KeyCode.KeypadPlus,
		KeyCode.L, KeyCode.LeftAlt, KeyCode.LeftArrow, KeyCode.LeftBracket, KeyCode.LeftControl, KeyCode.LeftShift, KeyCode.Less, KeyCode.M, KeyCode.Minus, KeyCode.N, KeyCode.Numlock,
		KeyCode.O, KeyCode.P, KeyCode.Pause, KeyCode.Period, KeyCode.Plus, KeyCode.Q, KeyCode.Question, KeyCode.Quote, KeyCode.R, KeyCode.Return,
		KeyCode.RightAlt, KeyCode.RightArrow, KeyCode.RightBracket, KeyCode.RightControl, KeyCode.RightShift, KeyCode.S, KeyCode.ScrollLock, KeyCode.Semicolon, KeyCode.Slash,
		KeyCode.Space, KeyCode.SysReq, KeyCode.T, KeyCode.Tab, KeyCode.U, KeyCode.Underscore, KeyCode.UpArrow, KeyCode.V, KeyCode.W, KeyCode.X, KeyCode.Y, KeyCode.Z
	};
	//ゲームパッドのボタン（番号/20+1がパッド番号、番号%20がボタン番号）
	public static KeyCode[] b_padc = PadKeys();

	static KeyCode[] PadKeys(){
		KeyCode[] keys = new KeyCode[80];
		for(int i=0;i<80;i++){
			// Example: i = 45 gives pad 45/20+1 = 3 and button 45%20 = 5, the name
			// Joystick3Button5; Enum.Parse throws if a built name is not a KeyCode member.
			keys[i] = (KeyCode)System.Enum.Parse(typeof(KeyCode), "Joystick" + (i/20+1).ToString() + "Button" + (i%20).ToString());
		}
		return keys;
	}

	//キーボードの番号からKeyCodeへ
	public KeyCode KNumToKey(int n){
		// There is no range check, so a number past the array throws IndexOutOfRangeException;
		// since saved numbers are positions, reordering b_keyc changes what stored configs mean.
		return b_keyc[n];
	}

	//ゲームパッドの番号からKeyCodeへ
	public KeyCode PNumToKey(int n){
		return b_padc[n];
	}
}
