using System;
using UnityEngine;

/// <summary>
/// The scene table: for each scene, only the objects that carry the game's scripts or need set-up
/// (inspector arrays, colliders, tags). Everything else a script looks up stands for plain scene
/// content and is made empty on its first lookup. The art and sound are missing: inspector arrays
/// get blank placeholders.
/// </summary>
public static class Scenes
{
    static GameObject soundManager;

    public static void DefinePrefabs()
    {
        soundManager = null;
        Engine.DefinePrefab("Prefabs/Player", Prefab("Player", 32));
        Engine.DefinePrefab("Prefabs/Effect", Prefab("Effect", 2));
        Engine.DefinePrefab("Prefabs/Effect_Shadow", Prefab("Effect_Shadow", 2));
    }

    static GameObject Prefab(string name, int parts)
    {
        GameObject root = new GameObject(name);
        for (int i = 0; i < parts; i++)
        {
            GameObject part = new GameObject("Parts_" + i);
            part.AddComponent<SpriteRenderer>();
            part.transform.SetParent(root.transform, false);
        }
        return root;
    }

    static Sprite[] Blank(string name, int count)
    {
        Sprite[] s = new Sprite[count];
        for (int i = 0; i < count; i++) s[i] = Sprite.Blank(name + "_" + i);
        return s;
    }

    /// <summary>An object with a box collider, for the clickable parts of a screen.</summary>
    public static GameObject Button(string name, string tag, float x, float y, float w, float h)
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0f);
        o.AddComponent<Collider2D>(c => c.size = new Vector2(w, h));
        return o;
    }

    static T Add<T>(string objectName, Action<T> inspector = null) where T : Component, new()
        => new GameObject(objectName).AddComponent(inspector);

    public static void Build(string scene)
    {
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>(c => c.orthographicSize = 1.2f);
        Add<FadeChange>("Fade");
        if (soundManager == null)
        {
            soundManager = new GameObject("SoundManager");
            AudioSource bgm = soundManager.AddComponent<AudioSource>(), se = soundManager.AddComponent<AudioSource>();
            soundManager.AddComponent<SoundManager>(s =>
            {
                s.bgmtrack = new AudioClip[32];
                s.bgmloopf = new bool[32];
                for (int i = 0; i < 32; i++)
                {
                    s.bgmtrack[i] = AudioClip.Blank("bgm " + i, 60f);
                    // The placeholder tracks loop but for the result fanfare (24) and the boot jingle (31).
                    s.bgmloopf[i] = i != 24 && i != 31;
                }
                s.setrack = new AudioClip[200];
                for (int i = 0; i < 200; i++) s.setrack[i] = AudioClip.Blank("se " + i, 1f);
                s.bgmSource = bgm;
                s.seSource = se;
            });
        }

        switch (scene)
        {
            case "rogo":
                Add<RogoTimer>("RogoTimer", r => r.Chr = Blank("rogo", 12));
                Add<ResourcesLoader>("ResourcesLoader");
                break;
            case "title":
                Add<Title_ButtonCtrl>("backg", t => t.Chr = Blank("title", 2));
                Button("PrivacyLink", "Untagged", 1.7f, -1.05f, 0.5f, 0.12f).AddComponent<Title_PrivacyLink>();
                break;
            case "modesel":
            case "charasel_0":
            case "over":
                Add<ModeSel_ButtonCtrl>("backg");
                Add<ModeSel_HowToDraw>("T_HTCtrl");
                ScreenButtons();
                break;
            case "configq":
                Add<ConfigQ_ButtonCtrl>("backg");
                break;
            case "sound":
                Add<Sound_ButtonCtrl>("backg");
                Add<ModeSel_HowToDraw>("T_HTCtrl");
                ScreenButtons();
                break;
            case "story":
                Add<Story_ButtonCtrl>("backg");
                Add<CharaTalk>("Talk_Back");
                break;
            case "ready_0":
            case "ready_1":
                Add<Ready_ButtonCtrl>("backg");
                break;
            case "game":
                GameScene();
                break;
            case "tour":
                Add<Tour_ButtonCtrl>("backg");
                // The bracket's eight entries stand in a row: the cursors go under the two of the next bout.
                for (int i = 0; i < 8; i++) new GameObject("Icon_" + i).transform.position = new Vector3(-1.4f + 0.4f * i, -0.3f, 0f);
                break;
            case "result_0":
            case "result_1":
                Add<Result_ButtonCtrl>("backg");
                break;
            case "demo_0": Add<Demo0_ButtonCtrl>("backg"); break;
            case "staff": Add<Staff_ButtonCtrl>("backg"); break;
            case "endphoto": Add<EndPhoto_ButtonCtrl>("backg"); break;
            case "endletter": Add<EndLetter_ButtonCtrl>("backg"); break;
        }
    }

    /// <summary>Previous, decide, next and back along the bottom of the menu screens.</summary>
    static void ScreenButtons()
    {
        for (int i = 0; i < 4; i++) Button("Button_" + i, "Button_" + i, -1.5f + i, -1.0f, 0.8f, 0.3f);
    }

    static void GameScene()
    {
        new GameObject("World");
        GameObject bg = new GameObject("BGParent_Main");
        bg.AddComponent<Game_FinishJudge>(f => { f.plplChr = Blank("plpl", 16); f.pliconChr = Blank("plicon", 64); });
        bg.AddComponent<Game_MessageDraw>();
        bg.AddComponent<Game_PlayerBorn>();
        bg.AddComponent<Game_EffectABorn>();
        bg.AddComponent<Game_EffectBBorn>();
        bg.AddComponent<Game_FieldScrl>();
        bg.AddComponent<Game_SpHitSp>();
        bg.AddComponent<Game_PauseDraw>();
        bg.AddComponent<Game_GetButton>(g =>
        {
            g.ckLM = new LayerMask[8];
            for (int i = 0; i < 8; i++) g.ckLM[i] = 1 << (8 + i);
        });
        // The on-screen pad: eight buttons, each on its own layer.
        Add<GPadErase>("GPad");
        for (int i = 0; i < 8; i++) Button("GPad_" + i, "Untagged", -1.6f + 0.4f * i, -0.9f, 0.3f, 0.3f).layer = 8 + i;
        GameObject.Find("Main Camera").AddComponent<CameraSizeSet>();
    }
}
