/*
 * Shows a banner, made of a backing sprite and a UI text, for a given number of frames and then
 * hides it. StartMess picks the text from a message number: a ready cue, a fight cue, or a match
 * result built from Game_FinishJudge.winner, gamem and teamf together with Game_PlayerBorn.plctrl.
 * It then arms a frame counter, which Update counts down once per frame, clearing the banner when
 * the counter reaches zero. Start looks up the sprite and the text by object name, so StartMess
 * must not be called before Start has run.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game_MessageDraw : MonoBehaviour {


    /// <summary>
    /// Frames left before the banner is hidden. It is -1 after Start, and any value at or below
    /// zero means no countdown is running.
    /// </summary>
    int messc;
    /// <summary>
    /// Backing sprite behind the message. StartMess enables it and Update disables it when the
    /// countdown ends.
    /// </summary>
    SpriteRenderer messSR;
    /// <summary>
    /// Message text. It is cleared to an empty string at the same moment the sprite is hidden.
    /// </summary>
    Text messTX;

    Game_FinishJudge bgFJ;

    SoundManager soundM;


	void Start () {

        // These objects are found by their scene names, so renaming M_backg or T_Message in the
        // scene breaks the lookups and the later calls on them.
        messSR = GameObject.Find("M_backg").GetComponent<SpriteRenderer>();
        messTX = GameObject.Find("T_Message").GetComponent<Text>();

        bgFJ = GameObject.Find("BGParent_Main").GetComponent<Game_FinishJudge>();

        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();


        // Starts idle, so Update does nothing until StartMess arms the counter.
        messc = -1;
	}

	void Update () {

        // Only positive counts tick. A count of zero or less leaves the banner as it is, so a
        // StartMess call with time 0 keeps the message on screen until a later call with a
        // positive time.
        if (messc > 0)
        {
            // Example: after StartMess(n, 3), the count goes 3, 2, 1, 0 over three Updates, and
            // the banner is hidden on the third.
            messc-=1;
            if(messc <= 0)
            {
                messSR.enabled = false;
                messTX.text = "";
            }
        }
	}


    /// <summary>
    /// Shows message num for time frames: 0 is the ready cue "レディ…", 1 the fight cue "ファイト！", 2 the
    /// match result. Any other num sets no text, but still shows the sprite with whatever text was
    /// left from before and restarts the countdown.
    /// </summary>
    public void StartMess(int num,int time){

        messSR.enabled = true;


        switch (num)
        {
            case 0:
                messTX.text = "レディ…";
                break;
            case 1:
                messTX.text = "ファイト！";
                break;
            // Match result: winner -1 shows a draw ("引き分け！"), and 0 to 3 name the winning slot. A
            // winner outside -1..3 matches no case and leaves the previous text shown.
            case 2:

                switch (Game_FinishJudge.winner)
                {
                    case -1:
                        messTX.text = "引き分け！";
                        break;

                    case 0:
                        // With gamem 0, the result is only victory or defeat from slot 0's side:
                        // winner 0 shows "勝利！" (victory), and winners 1 to 3 show "敗北！" (defeat).
                        // The break inside the if leaves the winner switch, skipping the team and
                        // solo labels below.
                        if(Game_FinishJudge.gamem == 0)
                        {
                            messTX.text = "勝利！";
                            break;
                        }

                        // Team result for the team of slots 0 and 1. Each slot's plctrl value
                        // names its controller: 0 to 3 as 1P to 4P and anything else as COM. The
                        // outer switch reads slot 0 and the inner one reads slot 1, and every
                        // label lists the lower player number first, with COM last.
                        if (Game_FinishJudge.teamf)
                        {
                            switch (Game_PlayerBorn.plctrl[0])
                            {
                                // Slot 0 is 1P. The inner switch has no case equal to the outer
                                // value, so if both slots hold 0 the inner default gives "１Ｐ＆ＣＯＭ".
                                // The same holds for each outer case below.
                                case 0:
                                    switch (Game_PlayerBorn.plctrl[1])
                                    {
                                        case 1:
                                            messTX.text = "１Ｐ＆２Ｐ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "１Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "１Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "１Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;

                                // Slot 0 is 2P: a 1P partner is put before 2P, giving "１Ｐ＆２Ｐ", the
                                // same text as the mirrored pair in the 1P block.
                                case 1:
                                    switch (Game_PlayerBorn.plctrl[1])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆２Ｐ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "２Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "２Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "２Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;
                                
                                // Slot 0 is 3P: a 1P or 2P partner comes first in the label, a 4P
                                // partner after, and any other value falls to the COM default.
                                case 2:
                                    switch (Game_PlayerBorn.plctrl[1])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 1:
                                            messTX.text = "２Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "３Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "３Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;
                                
                                // Slot 0 is 4P, so any human partner is named before 4P.
                                case 3:
                                    switch (Game_PlayerBorn.plctrl[1])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆４Ｐ　勝利！";
                                            break;

                                        case 1:
                                            messTX.text = "２Ｐ＆４Ｐ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "３Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "４Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;

                                // Slot 0 is computer-controlled: a human partner in slot 1 is
                                // named before COM, and a second non-human value gives "ＣＯＭ＆ＣＯＭ".
                                default:
                                    switch (Game_PlayerBorn.plctrl[1])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        case 1:
                                            messTX.text = "２Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "３Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "４Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "ＣＯＭ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;
                            }

                            // Leaves the winner switch, so the solo label below does not overwrite
                            // the team text.
                            break;
                        }
                        
                        switch (Game_PlayerBorn.plctrl[0])
                        {
                            case 0:
                                messTX.text = "１Ｐ　勝利！";
                                break;

                            case 1:
                                messTX.text = "２Ｐ　勝利！";
                                break;

                            case 2:
                                messTX.text = "３Ｐ　勝利！";
                                break;

                            case 3:
                                messTX.text = "４Ｐ　勝利！";
                                break;

                            default:
                                messTX.text = "ＣＯＭ　勝利！";
                                break;
                        }
                        break;
                    
                    // Slot 1 won. With gamem 0 this reads as a defeat from slot 0's side.
                    case 1:

                        if(Game_FinishJudge.gamem == 0)
                        {
                            messTX.text = "敗北！";
                            break;
                        }

                        // The same team of slots 0 and 1, with the switches swapped: the outer one
                        // reads slot 1 and the inner one slot 0. Because labels are ordered by
                        // player number, a given pair of plctrl values produces the same text as
                        // when slot 0 won.
                        if (Game_FinishJudge.teamf)
                        {
                            switch (Game_PlayerBorn.plctrl[1])
                            {
                                case 0:
                                    switch (Game_PlayerBorn.plctrl[0])
                                    {
                                        case 1:
                                            messTX.text = "１Ｐ＆２Ｐ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "１Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "１Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "１Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;

                                // Slot 1 is 2P: the partner in slot 0 decides the rest of the
                                // label, and a 1P partner is listed first.
                                case 1:
                                    switch (Game_PlayerBorn.plctrl[0])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆２Ｐ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "２Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "２Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "２Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;
                                
                                case 2:
                                    switch (Game_PlayerBorn.plctrl[0])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 1:
                                            messTX.text = "２Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "３Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "３Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;
                                
                                case 3:
                                    switch (Game_PlayerBorn.plctrl[0])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆４Ｐ　勝利！";
                                            break;

                                        case 1:
                                            messTX.text = "２Ｐ＆４Ｐ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "３Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "４Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;

                                // Slot 1 is COM: a human in slot 0 is named before COM, and two
                                // non-human values give "ＣＯＭ＆ＣＯＭ".
                                default:
                                    switch (Game_PlayerBorn.plctrl[0])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        case 1:
                                            messTX.text = "２Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "３Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "４Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "ＣＯＭ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;
                            }

                            // Exits the winner switch, so the solo label for slot 1 below does not
                            // replace the team text.
                            break;
                        }
                        
                        // Solo win by slot 1, labelled from plctrl[1] with the same player-number
                        // table as slot 0.
                        switch (Game_PlayerBorn.plctrl[1])
                        {
                            case 0:
                                messTX.text = "１Ｐ　勝利！";
                                break;

                            case 1:
                                messTX.text = "２Ｐ　勝利！";
                                break;

                            case 2:
                                messTX.text = "３Ｐ　勝利！";
                                break;

                            case 3:
                                messTX.text = "４Ｐ　勝利！";
                                break;

                            default:
                                messTX.text = "ＣＯＭ　勝利！";
                                break;
                        }
                        break;
                    
                    // Slot 2 won. Its team is slots 2 and 3, read through plctrl[2] and plctrl[3]
                    // with the same label table as slots 0 and 1.
                    case 2:
                        if(Game_FinishJudge.gamem == 0)
                        {
                            messTX.text = "敗北！";
                            break;
                        }

                        if (Game_FinishJudge.teamf)
                        {
                            // Outer switch on slot 2, inner switch on slot 3. Equal values again
                            // fall to the inner default.
                            switch (Game_PlayerBorn.plctrl[2])
                            {
                                case 0:
                                    switch (Game_PlayerBorn.plctrl[3])
                                    {
                                        case 1:
                                            messTX.text = "１Ｐ＆２Ｐ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "１Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "１Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "１Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;

                                case 1:
                                    switch (Game_PlayerBorn.plctrl[3])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆２Ｐ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "２Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "２Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "２Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;
                                
                                case 2:
                                    switch (Game_PlayerBorn.plctrl[3])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 1:
                                            messTX.text = "２Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "３Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "３Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;
                                
                                case 3:
                                    switch (Game_PlayerBorn.plctrl[3])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆４Ｐ　勝利！";
                                            break;

                                        case 1:
                                            messTX.text = "２Ｐ＆４Ｐ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "３Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "４Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;

                                // Slot 2 is COM: a human in slot 3 is named first, otherwise
                                // "ＣＯＭ＆ＣＯＭ".
                                default:
                                    switch (Game_PlayerBorn.plctrl[3])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        case 1:
                                            messTX.text = "２Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "３Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "４Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "ＣＯＭ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;
                            }

                            // Exits the winner switch. Without it, the solo label for slot 2 would
                            // replace the team text.
                            break;
                        }
                        
                        switch (Game_PlayerBorn.plctrl[2])
                        {
                            case 0:
                                messTX.text = "１Ｐ　勝利！";
                                break;

                            case 1:
                                messTX.text = "２Ｐ　勝利！";
                                break;

                            case 2:
                                messTX.text = "３Ｐ　勝利！";
                                break;

                            case 3:
                                messTX.text = "４Ｐ　勝利！";
                                break;

                            default:
                                messTX.text = "ＣＯＭ　勝利！";
                                break;
                        }
                        break;
                    
                    // Slot 3 won. With gamem 0 this also reads as a defeat from slot 0's side.
                    case 3:
                        if(Game_FinishJudge.gamem == 0)
                        {
                            messTX.text = "敗北！";
                            break;
                        }

                        if (Game_FinishJudge.teamf)
                        {
                            // Outer switch on slot 3, inner switch on slot 2. This mirrors the
                            // slot 2 block, so a given pair of values gives the same label
                            // whichever of the two slots won.
                            switch (Game_PlayerBorn.plctrl[3])
                            {
                                case 0:
                                    switch (Game_PlayerBorn.plctrl[2])
                                    {
                                        case 1:
                                            messTX.text = "１Ｐ＆２Ｐ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "１Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "１Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "１Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;

                                case 1:
                                    switch (Game_PlayerBorn.plctrl[2])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆２Ｐ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "２Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "２Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "２Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;
                                
                                case 2:
                                    switch (Game_PlayerBorn.plctrl[2])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 1:
                                            messTX.text = "２Ｐ＆３Ｐ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "３Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "３Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;
                                
                                // Slot 3 is 4P, so a 1P, 2P or 3P partner in slot 2 is listed
                                // before 4P.
                                case 3:
                                    switch (Game_PlayerBorn.plctrl[2])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆４Ｐ　勝利！";
                                            break;

                                        case 1:
                                            messTX.text = "２Ｐ＆４Ｐ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "３Ｐ＆４Ｐ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "４Ｐ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;

                                // Slot 3 is COM: a human in slot 2 is named first, and two
                                // non-human values give "ＣＯＭ＆ＣＯＭ".
                                default:
                                    switch (Game_PlayerBorn.plctrl[2])
                                    {
                                        case 0:
                                            messTX.text = "１Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        case 1:
                                            messTX.text = "２Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        case 2:
                                            messTX.text = "３Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        case 3:
                                            messTX.text = "４Ｐ＆ＣＯＭ　勝利！";
                                            break;

                                        default:
                                            messTX.text = "ＣＯＭ＆ＣＯＭ　勝利！";
                                            break;
                                    }
                                    break;
                            }

                            break;
                        }
                        
                        // Solo win by slot 3, labelled from plctrl[3].
                        switch (Game_PlayerBorn.plctrl[3])
                        {
                            case 0:
                                messTX.text = "１Ｐ　勝利！";
                                break;

                            case 1:
                                messTX.text = "２Ｐ　勝利！";
                                break;

                            case 2:
                                messTX.text = "３Ｐ　勝利！";
                                break;

                            case 3:
                                messTX.text = "４Ｐ　勝利！";
                                break;

                            default:
                                messTX.text = "ＣＯＭ　勝利！";
                                break;
                        }
                        break;
                }
                // Ends case 2 of the message switch. Every path through the result has either set
                // a text by this point or, for an unmatched winner, left the old one.
                break;
        }


        // Arms the countdown only after the text is chosen. Update hides the banner once this many
        // frames have passed, provided time is positive.
        messc = time;

    }
}
