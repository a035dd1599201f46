/*
 * Spawns effect prefabs under the World object and keeps their controllers in a list, updating all
 * of them each frame, then destroying and removing those flagged finished. Awake must run first,
 * since spawning parents each effect to the cached World transform.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Game_EffectBBorn : MonoBehaviour
{
    private Transform worldTR;  //Worldゲームオブジェクトを見つける(インスペクターで設定してないっす)

    void Awake()
    {
        //Worldゲームオブジェクトを見つける
        worldTR = GameObject.Find("World").transform;   
    }

    // Update is called once per frame
    void Update()
    {
        // All effects update before any removal, so a destroy flag set this frame is handled in
        // this same frame.
        for(int i=0;i<ebList.Count;i++)
        {
            //リストのエフェクトを更新
            ebList[i].ListUpdate();
        }

        for (int i = 0; i < ebList.Count; i++)
        {
            if (ebList[i].GetDestroyFlug())
            {
                ebList[i].DestroyObject();
                ebList.RemoveAt(i);
                // Step back so the element shifted into index i is not skipped.
                i--;
            }
        }
    }

    //エフェクトを除去
    public void HitDestroy(int plid)
    {
        for (int i = 0; i < ebList.Count; i++)
        {
            // Only traced effects of this player whose first number is not -1 are ended.
            if (ebList[i].GetID() == plid && ebList[i].GetTrace() == true && ebList[i].GetNum(0) != -1)
            {
                ebList[i].HitHitDestroy();
            }
        }
    }

    //エフェクトを呼び出す
    public void EffectBBorn(int[] num, float x, float y, float z, int hoko,int playerid,int attacknum,int skillcolor, float[] settei)
    {
        GameObject objb ;

        // num needs at least two entries; -1 followed by 3 selects the shadow prefab.
        if (num[0] == -1 && num[1] == 3)
        {
            //エフェクトをロードして生成
            objb = Instantiate(Resources.Load("Prefabs/Effect_Shadow")
            as GameObject);

        }
        else
        {
            //エフェクトをロードして生成
            objb = Instantiate(Resources.Load("Prefabs/Effect")
            as GameObject);
        }

        //親をWorldゲームオブジェクトに設定
        objb.transform.parent = worldTR;

        //リストにエフェクト情報を加える
        ebList.Add(new Game_EffectBCtrl());
        //エフェクトCtrlに値を渡す
        ebList[ebList.Count - 1].EBorn(objb,num, x, y, z, hoko,playerid, attacknum, skillcolor, settei);

    }


    //エフェクトを格納するリスト
    public System.Collections.Generic.List<Game_EffectBCtrl> ebList = new System.Collections.Generic.List<Game_EffectBCtrl>(256);
}
