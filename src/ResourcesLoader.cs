/*
 * Preloads hit-effect sprites into the shared Game_EffectABorn.b_Chr table and loads several
 * prefabs and the player sprites through Resources, then destroys its own object. Start keeps the
 * object across scene loads and starts EnemyLoad without awaiting it, so loading runs over several
 * frames while the game goes on. EnemyLoad pauses briefly after every sixth load to spread the
 * work. The sprite table is filled only while slot [0, 0] is still empty.
 */
using System;
using System.Threading.Tasks;
using UnityEngine;

public class ResourcesLoader : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(gameObject);  //CサイドでDestroyされるのを防ぐ
        EnemyLoad(); //Bサイドのスプライトロードをここで詠唱しておく。
    }

    async Task EnemyLoad()
    {
        int deleyc = 0;	//Task.Delayの実行回数をカウントする

        Debug.Log("Start");
        Sprite[] sprites = Resources.LoadAll<Sprite>("Images/geffect/");
        await Task.Delay(12);

        // b_Chrの非同期ロード エネミーの当たりエフェクト配列
        if (!Game_EffectABorn.b_Chr[0, 0])
        {
            sprites = Resources.LoadAll<Sprite>("Images/geffect");
            // For each row i, columns 0–177 get "ef_0_i_j", columns 200–218 get "ef_1_i_j" and
            // column 400 gets "ef_2_i_0"; for example b_Chr[1, 205] gets "ef_1_1_5". Array.Find
            // returns null when no sprite has that name.
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 178; j++)
                {
                    Game_EffectABorn.b_Chr[i, j] = Array.Find(sprites, sprite => sprite.name.Equals("ef_0_" + i + "_" + j));

                    deleyc++;
                    // The one counter is shared by all three loops and the prefab loads, so the
                    // pause comes after every sixth load overall, not per loop.
                    if (deleyc >= 6)
                    {
                        await Task.Delay(3);
                        deleyc = 0;
                    }
                }
                for (int j = 0; j < 19; j++)
                {
                    Game_EffectABorn.b_Chr[i, j + 200] = Array.Find(sprites, sprite => sprite.name.Equals("ef_1_" + i + "_" + j));

                    deleyc++;
                    if (deleyc >= 6)
                    {
                        await Task.Delay(3);
                        deleyc = 0;
                    }
                }
                for (int j = 0; j < 1; j++)
                {
                    Game_EffectABorn.b_Chr[i, j + 400] = Array.Find(sprites, sprite => sprite.name.Equals("ef_2_" + i + "_" + j));

                    deleyc++;
                    if (deleyc >= 6)
                    {
                        await Task.Delay(3);
                        deleyc = 0;
                    }
                }
            }
        }

        // The loaded objects are not kept, but each load still counts toward the pause.
        Resources.Load("Prefabs/Effect");
        deleyc++;
        if (deleyc >= 6)
        {
            await Task.Delay(3);
            deleyc = 0;
        }
        Resources.Load("Prefabs/Effect_Shadow");
        deleyc++;
        if (deleyc >= 6)
        {
            await Task.Delay(3);
            deleyc = 0;
        }
        Resources.Load("Prefabs/Player");
        deleyc++;
        if (deleyc >= 6)
        {
            await Task.Delay(3);
            deleyc = 0;
        }
        Resources.LoadAll<Sprite>("Images/gplayer/");
        await Task.Delay(30);

        Debug.Log("End");
        Destroy(gameObject);
    }
}
