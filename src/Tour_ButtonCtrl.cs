/*
 * Drives a tournament bracket screen built from the shared results in Game_FinishJudge. Start
 * reads those results once: it picks the music, fills in the eight entrant icons and controller
 * labels, tints the bracket bars each block has reached and places two cursors over the next
 * pairing. It then sets FadeChange.isFadeIn and arms the exit state. Each frame, Update scrolls
 * this object and pulses the cursors' alpha. Once the fade-in flag is cleared and any key is
 * pressed, it starts a fade-out, counts down, and loads a scene chosen from tn_zone and teamf.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Tour_ButtonCtrl : MonoBehaviour
{
	KeyCodeSetter configKCS = new KeyCodeSetter();

	/// <summary>
	/// Exit state: -1 while waiting for a key press, 0 once a press has been accepted; Update only
	/// counts pbc down after this leaves -1.
	/// </summary>
	int pbn;
	/// <summary>
	/// Frame countdown after the key press, set to 26 in Start; the first decrement reaches 25 and
	/// triggers the fade-out, and reaching 0 loads the next scene, so the switch happens 26 frames
	/// after the press.
	/// </summary>
	int pbc;
	/// <summary>
	/// Scroll offset applied to this object's position each frame; scrx stays within (-0.84, 0.84]
	/// and scry within (-0.72, 0.72] through the wraps in Update.
	/// </summary>
	float scrx;
	float scry;
	/// <summary>
	/// Index 0 is always placed over one of Icon_0 to Icon_3 and index 1 over one of Icon_4 to
	/// Icon_7, except in the default case where both sit at x = -3.
	/// </summary>
	Transform[] cursorTR = new Transform[2];
	SpriteRenderer[] cursorSR = new SpriteRenderer[2];
	/// <summary>
	/// Frame counter cycling 0 to 19 that drives the cursors' alpha pulse.
	/// </summary>
	float cursor_anit;

	SoundManager soundM;

	void Start()
	{
	    for(int i = 0; i < 2; i++)
	    {
	        // Both Cursor_0 and Cursor_1 must exist in the scene, since the transform and
	        // component are read without a null check.
	        cursorTR[i] = GameObject.Find("Cursor_"+i).transform;
	        cursorSR[i] = GameObject.Find("Cursor_"+i).GetComponent<SpriteRenderer>();
	    }

		// BGMセット
	    soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
	    // Zone 12 is also the zone that leaves for result_1 in Update; every other zone silences
	    // the music instead.
	    if(Game_FinishJudge.tn_zone == 12)
	    {
			soundM.bgmPlay(24,0.05f*Title_ButtonCtrl.bgmvol);
	    }
	    else
	    {
	    	soundM.bgmStop();
	    }

	    // icon・名前セット
		var sprites = Resources.LoadAll<Sprite>("Images/gsub/");
		// teamf chooses between team icons keyed by tn_team and player icons keyed by the first
		// character slot in tn_plchara, and between two-controller and one-controller labels.
		if(Game_FinishJudge.teamf)
		{
			for(int i = 0; i < 8; i++)
			{
				// Array.Find returns null when no loaded sprite has the exact name, which leaves
				// the icon blank rather than failing.
				GameObject.Find("Icon_"+i).GetComponent<SpriteRenderer>().sprite
					= System.Array.Find(sprites,(sprite)=>sprite.name.Equals("iconteam_"+Game_FinishJudge.tn_team[i]));

				// Builds a label from the two controller slots in tn_plctrl[i,0] and [i,1], always
				// listing the lower number first. Example: [i,0] = 2 and [i,1] = 0 gives "１Ｐ\n３Ｐ".
				// If the second slot equals the first or falls outside 0 to 3, only the first is
				// shown.
				if(Game_FinishJudge.tn_plctrl[i,0] == 0)
				{
					if(Game_FinishJudge.tn_plctrl[i,1] == 1)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "１Ｐ\n２Ｐ";
					}
					else if(Game_FinishJudge.tn_plctrl[i,1] == 2)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "１Ｐ\n３Ｐ";
					}
					else if(Game_FinishJudge.tn_plctrl[i,1] == 3)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "１Ｐ\n４Ｐ";
					}
					else
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "１Ｐ";
					}
				}
				else if(Game_FinishJudge.tn_plctrl[i,0] == 1)
				{
					if(Game_FinishJudge.tn_plctrl[i,1] == 0)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "１Ｐ\n２Ｐ";
					}
					else if(Game_FinishJudge.tn_plctrl[i,1] == 2)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "２Ｐ\n３Ｐ";
					}
					else if(Game_FinishJudge.tn_plctrl[i,1] == 3)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "２Ｐ\n４Ｐ";
					}
					else
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "２Ｐ";
					}
				}
				else if(Game_FinishJudge.tn_plctrl[i,0] == 2)
				{
					if(Game_FinishJudge.tn_plctrl[i,1] == 0)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "１Ｐ\n３Ｐ";
					}
					else if(Game_FinishJudge.tn_plctrl[i,1] == 1)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "２Ｐ\n３Ｐ";
					}
					else if(Game_FinishJudge.tn_plctrl[i,1] == 3)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "３Ｐ\n４Ｐ";
					}
					else
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "３Ｐ";
					}
				}
				else if(Game_FinishJudge.tn_plctrl[i,0] == 3)
				{
					if(Game_FinishJudge.tn_plctrl[i,1] == 0)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "１Ｐ\n４Ｐ";
					}
					else if(Game_FinishJudge.tn_plctrl[i,1] == 1)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "２Ｐ\n４Ｐ";
					}
					else if(Game_FinishJudge.tn_plctrl[i,1] == 2)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "３Ｐ\n４Ｐ";
					}
					else
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "４Ｐ";
					}
				}
				else
				{
					// First slot outside 0 to 3: only the second slot is shown, or nothing if it
					// is also out of range.
					if(Game_FinishJudge.tn_plctrl[i,1] == 0)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "１Ｐ";
					}
					else if(Game_FinishJudge.tn_plctrl[i,1] == 1)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "２Ｐ";
					}
					else if(Game_FinishJudge.tn_plctrl[i,1] == 2)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "３Ｐ";
					}
					else if(Game_FinishJudge.tn_plctrl[i,1] == 3)
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "４Ｐ";
					}
					else
					{
						GameObject.Find("Ct_"+i).GetComponent<Text>().text = "";
					}
				}
			}
		}
		else
		{
			// Individual mode: only the first controller slot is shown, and a value outside 0 to 3
			// leaves the label empty.
			for(int i = 0; i < 8; i++)
			{
				GameObject.Find("Icon_"+i).GetComponent<SpriteRenderer>().sprite
					= System.Array.Find(sprites,(sprite)=>sprite.name.Equals("iconplayer_"+Game_FinishJudge.tn_plchara[i,0]));

				if(Game_FinishJudge.tn_plctrl[i,0] == 0)
				{
					GameObject.Find("Ct_"+i).GetComponent<Text>().text = "１Ｐ";
				}
				else if(Game_FinishJudge.tn_plctrl[i,0] == 1)
				{
					GameObject.Find("Ct_"+i).GetComponent<Text>().text = "２Ｐ";
				}
				else if(Game_FinishJudge.tn_plctrl[i,0] == 2)
				{
					GameObject.Find("Ct_"+i).GetComponent<Text>().text = "３Ｐ";
				}
				else if(Game_FinishJudge.tn_plctrl[i,0] == 3)
				{
					GameObject.Find("Ct_"+i).GetComponent<Text>().text = "４Ｐ";
				}
				else
				{
					GameObject.Find("Ct_"+i).GetComponent<Text>().text = "";
				}
			}
		}

		// 順位セット
		for(int i = 0; i < 8; i++)
		{
			// Bars form three tiers, each lighting with the same tint when some entrant in its
			// block has a rank at or below that tier's limit: 3 for the eight single bars, 1 for
			// the pair bars 8 to 11, 0 for the four-entrant bars 12 and 13. Example: tn_rank[0] =
			// 0 lights Bar_0, Bar_8, Bar_12 and Bar_14.
			if(Game_FinishJudge.tn_rank[i] <= 3)
			{
				GameObject.Find("Bar_"+i).GetComponent<SpriteRenderer>().color = new Color(1f,238f/255f,221f/255f);
			}
		}
		// Bar_(8+i) covers entrants 2i and 2i+1.
		for(int i = 0; i < 4; i++)
		{
			if(Game_FinishJudge.tn_rank[i*2] <= 1 || Game_FinishJudge.tn_rank[(i*2)+1] <= 1)
			{
				GameObject.Find("Bar_"+ (i+8)).GetComponent<SpriteRenderer>().color = new Color(1f,238f/255f,221f/255f);
			}
		}
		// Bar_(12+i) covers entrants 4i to 4i+3.
		for(int i = 0; i < 2; i++)
		{
			if(Game_FinishJudge.tn_rank[i*4] <= 0 || Game_FinishJudge.tn_rank[(i*4)+1] <= 0
				|| Game_FinishJudge.tn_rank[(i*4)+2] <= 0 || Game_FinishJudge.tn_rank[(i*4)+3] <= 0)
			{
				GameObject.Find("Bar_"+(i+12)).GetComponent<SpriteRenderer>().color = new Color(1f,238f/255f,221f/255f);
				// Bar_14 is shared, so it lights whenever either half has an entrant with rank 0
				// or lower.
				GameObject.Find("Bar_14").GetComponent<SpriteRenderer>().color = new Color(1f,238f/255f,221f/255f);
			}
		}

		// ポインタセット
		switch(Game_FinishJudge.tn_zone)
		{
			// Zones 0 to 3 point both cursors at a fixed adjacent pair of icons; the y of -0.52 is
			// the same for every case.
			case 0: // 決勝A-B
				cursorTR[0].position = new Vector3(GameObject.Find("Icon_0").transform.position.x,-0.52f,0f);
				cursorTR[1].position = new Vector3(GameObject.Find("Icon_1").transform.position.x,-0.52f,0f);
				break;
			case 1: // 決勝C-D
				cursorTR[0].position = new Vector3(GameObject.Find("Icon_2").transform.position.x,-0.52f,0f);
				cursorTR[1].position = new Vector3(GameObject.Find("Icon_3").transform.position.x,-0.52f,0f);
				break;
			case 2: // 決勝E-F
				cursorTR[0].position = new Vector3(GameObject.Find("Icon_4").transform.position.x,-0.52f,0f);
				cursorTR[1].position = new Vector3(GameObject.Find("Icon_5").transform.position.x,-0.52f,0f);
				break;
			case 3: // 決勝G-H
				cursorTR[0].position = new Vector3(GameObject.Find("Icon_6").transform.position.x,-0.52f,0f);
				cursorTR[1].position = new Vector3(GameObject.Find("Icon_7").transform.position.x,-0.52f,0f);
				break;
			case 4: // 準決勝A-C
				// Zones 4 to 7 choose one icon from each pair: the one whose rank equals the
				// target (7 for zones 4 and 5, 3 for zones 6 and 7), otherwise its neighbour.
				if(Game_FinishJudge.tn_rank[0] == 7)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_0").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_1").transform.position.x,-0.52f,0f);
				}
				if(Game_FinishJudge.tn_rank[2] == 7)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_2").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_3").transform.position.x,-0.52f,0f);
				}
				break;
			case 5: // 準決勝E-G
				if(Game_FinishJudge.tn_rank[4] == 7)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_4").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_5").transform.position.x,-0.52f,0f);
				}
				if(Game_FinishJudge.tn_rank[6] == 7)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_6").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_7").transform.position.x,-0.52f,0f);
				}
				break;
			case 6: // 準決勝3位決定戦
				if(Game_FinishJudge.tn_rank[0] == 3)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_0").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_1").transform.position.x,-0.52f,0f);
				}
				if(Game_FinishJudge.tn_rank[2] == 3)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_2").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_3").transform.position.x,-0.52f,0f);
				}
				break;
			case 7: // 準決勝7位決定戦
				if(Game_FinishJudge.tn_rank[4] == 3)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_4").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_5").transform.position.x,-0.52f,0f);
				}
				if(Game_FinishJudge.tn_rank[6] == 3)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_6").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_7").transform.position.x,-0.52f,0f);
				}
				break;
			case 8: // スーパーマッチ1位決定戦
				// Zones 8 to 11 search each group of four for the first entrant whose rank equals
				// the target (7, 5, 3, 1 respectively). If none match, the cursor falls back to
				// the group's last icon (Icon_3 or Icon_7).
				if(Game_FinishJudge.tn_rank[0] == 7)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_0").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[1] == 7)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_1").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[2] == 7)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_2").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_3").transform.position.x,-0.52f,0f);
				}

				if(Game_FinishJudge.tn_rank[4] == 7)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_4").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[5] == 7)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_5").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[6] == 7)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_6").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_7").transform.position.x,-0.52f,0f);
				}
				break;
			case 9: // スーパーマッチ3位決定戦
				if(Game_FinishJudge.tn_rank[0] == 5)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_0").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[1] == 5)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_1").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[2] == 5)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_2").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_3").transform.position.x,-0.52f,0f);
				}

				if(Game_FinishJudge.tn_rank[4] == 5)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_4").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[5] == 5)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_5").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[6] == 5)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_6").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_7").transform.position.x,-0.52f,0f);
				}
				break;
			case 10: // 敗者プレーオフ
				if(Game_FinishJudge.tn_rank[0] == 3)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_0").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[1] == 3)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_1").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[2] == 3)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_2").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_3").transform.position.x,-0.52f,0f);
				}

				if(Game_FinishJudge.tn_rank[4] == 3)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_4").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[5] == 3)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_5").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[6] == 3)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_6").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_7").transform.position.x,-0.52f,0f);
				}
				break;
			case 11: // 敗者ファイナル
				if(Game_FinishJudge.tn_rank[0] == 1)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_0").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[1] == 1)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_1").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[2] == 1)
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_2").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[0].position = new Vector3(GameObject.Find("Icon_3").transform.position.x,-0.52f,0f);
				}

				if(Game_FinishJudge.tn_rank[4] == 1)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_4").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[5] == 1)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_5").transform.position.x,-0.52f,0f);
				}
				else if(Game_FinishJudge.tn_rank[6] == 1)
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_6").transform.position.x,-0.52f,0f);
				}
				else
				{
					cursorTR[1].position = new Vector3(GameObject.Find("Icon_7").transform.position.x,-0.52f,0f);
				}
				break;
			default: // その他
				// Any other zone, including 12, stacks both cursors at a fixed spot instead of
				// over an icon.
				cursorTR[0].position = new Vector3(-3f,-0.52f,0f);
				cursorTR[1].position = new Vector3(-3f,-0.52f,0f);
				break;
		}

	    cursor_anit = 0.0f;
	    scrx = 0.0f;
	    scry = 0.0f;

	    pbn = -1;
		// Starting at 26 makes the first countdown step land on 25, the value that triggers the
		// fade-out.
		pbc = 26;
		// Raising this flag starts the fade-in; Update refuses input until the flag is cleared
		// again.
		FadeChange.isFadeIn = true;
	}

	void Update()
	{
	    // Scrolls one step per frame, so the speed follows the frame rate. The offsets wrap by
	    // their full span, e.g. scrx 0.8425 becomes -0.8375, giving a seamless loop.
	    scrx += 0.0025f;
	    if(scrx > 0.84f)
	    {
	        scrx -= 1.68f;
	    }
	    scry -= 0.00125f;
	    if(scry <= -0.72f)
	    {
	        scry += 1.44f;
	    }

	    transform.position = new Vector3(scrx,scry,0f);

        // ポインターアニメーション
        cursor_anit = (cursor_anit + 1) % 20;
        // Alpha is a triangle wave over 20 frames: counter 0 to 9 rises from 96/255 to 132/255,
        // and 10 to 19 falls from 136/255 to 100/255. Because cursor_anit is a float, the division
        // by 255 is not integer division. Only alpha changes; RGB is copied back unchanged.
        for(int i = 0; i < cursorSR.Length; i++)
        {
            if(cursor_anit < 10)
            {
                cursorSR[i].color = new Color(cursorSR[i].color.r,cursorSR[i].color.g,cursorSR[i].color.b,(96+(cursor_anit*4))/255);
            }
            else
            {
                cursorSR[i].color = new Color(cursorSR[i].color.r,cursorSR[i].color.g,cursorSR[i].color.b,(136-((cursor_anit-10)*4))/255);
            }
        }

	    // 移行処理
		if(pbn == -1)
		{
			// A key press is accepted only after the fade-in flag has been cleared, so input
			// during the fade-in is ignored.
			if(!FadeChange.isFadeIn && Input.anyKeyDown)
			{
				pbn = 0;
				soundM.sePlay(2,0.075f*Title_ButtonCtrl.sevol);
			 }
		 }
		 else
		 {
		 	 pbc--;
		 	 // Runs once, on the first frame after the press, so the fade-out starts a single
		 	 // time.
		 	 if(pbc == 25)
		 	 {
				FadeChange.isFadeOut = true;
		 	 }

		 	 if(pbc <= 0)
		 	 {
				// Keeps the SoundManager object alive across the scene load, so music started here
				// can continue.
				DontDestroyOnLoad(GameObject.Find("SoundManager"));

				// Zone 12 goes to result_1; otherwise the next ready scene depends on team mode,
				// ready_1 for teams and ready_0 for individuals.
				if(Game_FinishJudge.tn_zone == 12)
				{
					SceneManager.LoadScene("result_1");
				}
				else
				{
					if(Game_FinishJudge.teamf)
					{
						SceneManager.LoadScene("ready_1");
					}
					else
					{
						SceneManager.LoadScene("ready_0");
					}
				}
		 	 }
		 }
	}
}
