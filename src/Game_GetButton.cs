/*
 * Turns raw player input into per-frame button states for four player slots of eight buttons each,
 * and publishes them in the static btn array for other scripts to read. Each Update first fills
 * itsbtnf with what is held right now, read from touches on mobile or from the configured keys and
 * pads elsewhere. It then compares that with itsbtno, last frame's copy, to derive held,
 * just-pressed and just-released flags.
 */
using UnityEngine;

public class Game_GetButton : MonoBehaviour
{
    /// <summary>
    /// Set once in Start: true on Android or iPhone players, and it selects the touch path in
    /// Update for the whole session.
    /// </summary>
    bool itsf;
    int itc;
    float itx,ity;
    /// <summary>
    /// One layer mask per button. The touch path reads indexes 0 to 7, so the array needs at least
    /// eight entries.
    /// </summary>
    public LayerMask[] ckLM;
    Vector2 tp;
    Collider2D col;
    SoundManager soundM;
    KeyCodeSetter configKCS = new KeyCodeSetter();


    //btn//[pcn][上、増、減][ボタン番号]
    public static bool[,,] btn = new bool[4,3,8];



    bool[,] itsbtnf = new bool[4, 8];
    /// <summary>
    /// Raw state from the previous Update. The edge flags in btn depend on this surviving between
    /// frames.
    /// </summary>
    bool[,] itsbtno = new bool[4, 8];

    void Start()
    {

        itsf = Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;

        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();


    }


    void Update()
    {
        // Touch path: every flag is cleared first, then set by any touch lying over a collider on
        // that button's layer, so several fingers can hold several buttons. Only player slot 0 is
        // ever set here.
        if (itsf)
        {
            for(int j = 0; j < 4; j++)
            {
                for(int k = 0; k < 8; k++)
                {
                    itsbtnf[j,k] = false;
                }
            }

            itc = Input.touchCount;
            for (int j = 0; j < itc; j++)
            {
                itx = Input.touches[j].position.x;
                ity = Input.touches[j].position.y;
                tp = Camera.main.ScreenToWorldPoint(new Vector3(itx, ity, 0));
                col = Physics2D.OverlapPoint(tp, ckLM[0]);
                if (col != null)
                {
                    itsbtnf[0,0] = true;
                }
                col = Physics2D.OverlapPoint(tp, ckLM[1]);
                if (col != null)
                {
                    itsbtnf[0,1] = true;
                }
                col = Physics2D.OverlapPoint(tp, ckLM[2]);
                if (col != null)
                {
                    itsbtnf[0,2] = true;
                }
                col = Physics2D.OverlapPoint(tp, ckLM[3]);
                if (col != null)
                {
                    itsbtnf[0,3] = true;
                }
                col = Physics2D.OverlapPoint(tp, ckLM[4]);
                if (col != null)
                {
                    itsbtnf[0,4] = true;
                }
                col = Physics2D.OverlapPoint(tp, ckLM[5]);
                if (col != null)
                {
                    itsbtnf[0,5] = true;
                }
                col = Physics2D.OverlapPoint(tp, ckLM[6]);
                if (col != null)
                {
                    itsbtnf[0,6] = true;
                }
                col = Physics2D.OverlapPoint(tp, ckLM[7]);
                if (col != null)
                {
                    itsbtnf[0,7] = true;
                }
            }
        }
        else//pcn=4
        {
            for(int j = 0; j < 4; j++)
            {
                // Directions come from the keyboard key or from the pad axis named from
                // padconf[j,0]/20+1; for example, a value of 45 gives 45/20+1 = 3, so "Y_3P".
                // Positive Y is button 0, negative Y button 1, negative X button 2 and positive X
                // button 3.
                itsbtnf[j,0] = Input.GetKey(configKCS.KNumToKey(Title_ButtonCtrl.keyconf[j,0])) || (Input.GetAxisRaw("Y_" + (Title_ButtonCtrl.padconf[j,0]/20+1).ToString() + "P") > 0);
                itsbtnf[j,1] = Input.GetKey(configKCS.KNumToKey(Title_ButtonCtrl.keyconf[j,1])) || (Input.GetAxisRaw("Y_" + (Title_ButtonCtrl.padconf[j,0]/20+1).ToString() + "P") < 0);
                itsbtnf[j,2] = Input.GetKey(configKCS.KNumToKey(Title_ButtonCtrl.keyconf[j,2])) || (Input.GetAxisRaw("X_" + (Title_ButtonCtrl.padconf[j,0]/20+1).ToString() + "P") < 0);
                itsbtnf[j,3] = Input.GetKey(configKCS.KNumToKey(Title_ButtonCtrl.keyconf[j,3])) || (Input.GetAxisRaw("X_" + (Title_ButtonCtrl.padconf[j,0]/20+1).ToString() + "P") > 0);
                for(int k = 0;k < 4;k++){
                    // Buttons 4 to 7 read keyconf[j,4..7] or the pad buttons stored in
                    // padconf[j,0..3].
                    itsbtnf[j,k+4] = Input.GetKey(configKCS.KNumToKey(Title_ButtonCtrl.keyconf[j,k+4])) || Input.GetKey(configKCS.PNumToKey(Title_ButtonCtrl.padconf[j,k]));
                }
            }
        }



        // btn[j,0,k] is held, btn[j,1,k] pressed this frame and btn[j,2,k] released this frame.
        // For a button held over frames 1 to 3: frame 1 sets held and pressed, frames 2 and 3 set
        // held only, frame 4 sets released only, and frame 5 sets nothing.
        for(int j = 0;j < 4; j++)
        {
            for(int k = 0;k < 8;k++)
            {
                if (itsbtnf[j, k])
                {
                    btn[j, 0, k] = true;
                    btn[j, 1, k] = !itsbtno[j, k];
                    btn[j, 2, k] = false;
                    itsbtno[j, k] = true;
                }
                else
                {
                    btn[j, 0, k] = false;
                    btn[j, 1, k] = false;
                    btn[j, 2, k] = itsbtno[j, k];
                    itsbtno[j, k] = false;
                }
            }
        }
    }
}
