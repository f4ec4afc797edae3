using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one global state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game through the console player's commands on an 800x600 screen.</summary>
static class Play
{
    // Swipes in the upper half whose whole spin turns the bottle about half a turn, or a whole one.
    public const string ToOtherSeat = "swipe 400 500 40", ToSameSeat = "swipe 400 500 50";

    /// <summary>A fresh launch; with a language, its flag is tapped and the menu is up.</summary>
    public static void Start(string language = null)
    {
        clickControl.allowSound = true;
        GetUserMember.passiveMode = false;
        setUpLanguage.general_Lang = string.Empty;
        Player.Start(800, 600);
        if (language != null) Do(language == "Tur" ? "touch 300 300" : "touch 500 300", "wait 0.1");
    }

    public static void Do(params string[] commands)
    {
        foreach (string command in commands) Player.Run(command);
    }

    /// <summary>From the menu: a new game in the mode whose button is at y, then the players (name, male?) added.</summary>
    public static void NewGame(int modeY, params (string name, bool male)[] players)
    {
        Do("touch 700 420", "wait 0.1", "touch 400 " + modeY, "wait 0.1");
        foreach (var (name, male) in players)
            Do("type " + name, male ? "touch 520 250" : "touch 640 250", "touch 680 340");
    }

    public static GUITexture Texture(string name) => GameObject.Find(name)?.GetComponent<GUITexture>();
    public static GUIText Text(string name) => GameObject.Find(name)?.GetComponent<GUIText>();
    public static bool Playing(string sound) => GameObject.Find(sound + "(Clone)");
    public static int Count(string name) => Engine.liveObjects.Count(g => g.name == name);
    public static float BottleAngle => GameObject.Find("bottle").transform.eulerAngles.z;
}
