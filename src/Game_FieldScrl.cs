/*
 * Pans the camera sideways to follow the midpoint of the players still in play, moving toward it
 * by a fixed step per call. Update calls BGScr(false) each frame while any player is alive and the
 * Game_FinishJudge flags allow it. BGScr(true) snaps the camera straight to the target.
 */
using UnityEngine;

public class Game_FieldScrl : MonoBehaviour
{
	//座標1=1cm
	public static int scrx;
	public static int scrxm;
	private Transform cameraTR;//Camera_PのTransform
	private Game_PlayerBorn plpOB;//Game_PlayerBornのオブジェクトを取得する変数

	private void Awake()
 	{
		cameraTR = GameObject.Find("Camera_P").transform;
		plpOB = GetComponent<Game_PlayerBorn>();
    }
    private void Update()
    {
        // Empty slots stay marked dead, so fewer than four players count as not alive.
        bool[] plDief = {true, true, true, true};
        for (int i = 0; i < plpOB.plList.Count; i++)
        {
            plDief[i] = plpOB.plList[i].GetDie();
        }
        if (!plDief[0] || !plDief[1] || !plDief[2] || !plDief[3])
        {
            if (Game_FinishJudge.pausef <= -20)
            {
                if (Game_FinishJudge.gamef == 0 || Game_FinishJudge.gamef == 1 || Game_FinishJudge.gamef == 2)
                {
                    BGScr(false);
                }
            }
        }
    }


    //Game_FinishJudgeから呼ばれる
    //背景スクロールのfalseの時が判定線の左右端のずらし
    public void BGScr(bool bornf)
{
		bool[] plDief = {true, true, true, true};
		int minx = 200;
		int maxx = -200;

		for (int i = 0; i < plpOB.plList.Count; i++)
		{
			// A player is left out only when dead and also below y -64.
			plDief[i] = (plpOB.plList[i].GetDie() && plpOB.plList[i].GetPos().y < -64);
	 	}

		for (int i = 0; i < plpOB.plList.Count; i++)
		{
			if (!plDief[i])
			{
				// Starting at 200 and -200 caps minx from above and maxx from below.
				minx = Mathf.Min(Mathf.RoundToInt(plpOB.plList[i].GetPos().x), minx);
				maxx = Mathf.Max(Mathf.RoundToInt(plpOB.plList[i].GetPos().x), maxx);
			}
		}

        // Midpoint clamped to -100..100; players at x 40 and 90 give 65, none counted gives (200 +
        // -200) / 2 = 0.
        scrxm = Mathf.Min(Mathf.Max(-100, (minx + maxx) / 2), 100);
        if (bornf)
        {//スタート時
            scrx = scrxm;
        }
        else if (scrxm < scrx)
        {
            // Moves 6 units per call without passing the target: from 50 to 65 takes 6, 6, then 3.
            scrx = Mathf.Max(scrx - 6, scrxm);//移動スピード
        }
        else if (scrxm > scrx)
        {
            scrx = Mathf.Min(scrx + 6, scrxm);//移動スピード
        }

		// Scaled by 0.01, so 100 units make one world unit.
		cameraTR.position = new Vector3(scrx*0.01f, cameraTR.position.y, cameraTR.position.z);
	}
}
