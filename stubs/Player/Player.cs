// Stand-in for the Unity player: builds this game's six scenes in code, loads Language and plays
// them from typed commands, one a line. Not Unity's code.
using System;
using System.Globalization;
using UnityEngine;

public static class Player
{
    static Vector3 mouse;

    /// <summary>Arguments: screen width and height (default 800 600).</summary>
    public static void Main(string[] args)
    {
        Start(args.Length > 1 ? int.Parse(args[0]) : 800, args.Length > 1 ? int.Parse(args[1]) : 600);
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Run(line);
    }

    public static void Start(int width, int height)
    {
        Engine.Reset(width, height, Build);
        mouse = Vector3.zero;
        Engine.Load("Language");
    }

    /// <summary>touch X Y, swipe X Y DX, move X Y, type TEXT, wait S or show.</summary>
    public static void Run(string line)
    {
        string[] words = line.Trim().Split(' ');
        float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        if (Engine.quit) return;
        switch (words[0])
        {
            case "touch":
                mouse = new Vector3(Number(1), Number(2));
                // A tap lasts one frame here, a Began touch with Fire1 down; the next frame has no
                // touch at all, where a Unity device would go on to report an Ended phase.
                Frame(new[] { new Touch { position = new Vector2(Number(1), Number(2)), phase = TouchPhase.Began } }, true, "");
                break;
            case "swipe":
                mouse = new Vector3(Number(1), Number(2));
                Frame(new[] { new Touch { position = new Vector2(Number(1), Number(2)), deltaPosition = new Vector2(Number(3), 0), phase = TouchPhase.Moved } }, false, "");
                break;
            case "move":
                mouse = new Vector3(Number(1), Number(2));
                Frame(new Touch[0], false, "");
                break;
            case "type":
                Frame(new Touch[0], false, line.Trim().Substring(4).TrimStart());
                break;
            case "wait":
                // Every frame is a fixed 1/60 s of game time, so wait 0.1 runs 6 frames and wait
                // 3.5 runs 210, whereas Unity's frames follow the real clock.
                for (int i = 0; i < Math.Round(Number(1) * 60) && !Engine.quit; i++) Frame(new Touch[0], false, "");
                break;
            case "show":
                Show();
                break;
            case "":
                break;
            default:
                Console.WriteLine("commands: touch X Y, swipe X Y DX, move X Y, type TEXT, wait S, show");
                break;
        }
        if (Engine.quit) Console.WriteLine("quit");
    }

    static void Frame(Touch[] touches, bool fire1, string typed) => Engine.Frame(touches, mouse, fire1, typed);

    static void Show()
    {
        Console.WriteLine($"level {Engine.loadedLevel} time {Time.time:0.00}");
        foreach (GameObject g in Engine.liveObjects)
        {
            GUITexture t = g.GetComponent<GUITexture>();
            if (t && t.enabled)
                Console.WriteLine($"texture {g.name} {t.texture?.name} {t.pixelInset} z {g.transform.position.z:0.###} colour {t.color}");
            GUIText text = g.GetComponent<GUIText>();
            if (text)
                Console.WriteLine($"text {g.name} \"{text.text}\" font {text.font?.name} colour {text.material.color} at ({g.transform.position.x:0.##}, {g.transform.position.y:0.##})");
        }
        foreach (string drawn in Engine.drawn) Console.WriteLine("drawn " + drawn);
        foreach (GameObject g in Engine.liveObjects)
            if (g.name.EndsWith("(Clone)")) Console.WriteLine("sound " + g.name);
        foreach (GameObject g in Engine.liveObjects)
            if (g.transform.eulerAngles.z != 0) Console.WriteLine($"turned {g.name} {g.transform.eulerAngles.z:0.#}");
    }

    /// <summary>The six scenes: their objects, components and the sound prefabs the scripts want.</summary>
    static void Build(string scene)
    {
        Console.WriteLine("level " + scene);
        // Unlike Unity, which loads a scene from its file, the scene is built here from code, with
        // every script on one object named Main Camera and each prefab a bare named object without
        // components.
        GameObject scripts = new GameObject("Main Camera");
        switch (scene)
        {
            case "Language":
                scripts.AddComponent<Set_Platform>();
                scripts.AddComponent<setFont>();
                new GameObject("SoundController") { tag = "soundd" }.AddComponent<clickControl>();
                GameObject listener = new GameObject("soundListener");
                listener.AddComponent<dontDestroy>();
                listener.AddComponent<AudioListener>();
                scripts.AddComponent<setUpLanguage>().choose3 = Engine.Prefab("choose3");
                break;
            case "Menu":
                setUpBckGr menu = scripts.AddComponent<setUpBckGr>();
                menu.choose = Engine.Prefab("choose");
                menu.menuMusic = Engine.Prefab("menuMusic");
                break;
            case "About":
                scripts.AddComponent<AboutBackgr>();
                scripts.AddComponent<back>().backk = Engine.Prefab("backk");
                break;
            case "Mode":
                scripts.AddComponent<playBckground>();
                scripts.AddComponent<assignMode>().choose2 = Engine.Prefab("choose2");
                scripts.AddComponent<back>().backk = Engine.Prefab("backk");
                break;
            case "Users":
                scripts.AddComponent<playBckground>();
                EnterUser users = scripts.AddComponent<EnterUser>();
                users.done = Engine.Prefab("done");
                users.addSound = Engine.Prefab("addSound");
                scripts.AddComponent<back>().backk = Engine.Prefab("backk");
                break;
            case "MainGame":
                new GameObject("table");
                GameObject bottle = new GameObject("bottle");
                GameObject tip = new GameObject("bottleRota");
                tip.transform.parent = bottle.transform;
                tip.transform.position = new Vector3(0, 1, 0);
                scripts.AddComponent<GetQuestions>();
                GetUserMember game = scripts.AddComponent<GetUserMember>();
                game.questionComing = Engine.Prefab("questionComing");
                game.foundClosest = Engine.Prefab("foundClosest");
                game.turning = Engine.Prefab("turning");
                game.turningBottle = Engine.Prefab("turningBottle");
                game.devilLaugh = Engine.Prefab("devilLaugh");
                scripts.AddComponent<mainBack>();
                break;
        }
    }
}
