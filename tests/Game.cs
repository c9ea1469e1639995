using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the Player does: its scene table, on an empty prefs store kept in memory.</summary>
static class Game
{
    // the tests never call the fixed address in the code: the server is looked for on this machine
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void LocalServer() { Data_Manager_Cntr.ServerURL = "http://127.0.0.1:7123/api/"; }

    public static void Fresh()
    {
        PlayerPrefs.FilePath = null;
        PlayerPrefs.DeleteAll();
        Application.systemLanguage = SystemLanguage.English;
        Random.InitState(7);
        GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
        Scenes.Register();
    }

    /// <summary>Loads the scene and runs its first frame (Awake, OnEnable, Start).</summary>
    public static void Load(string scene)
    {
        Engine.Start(scene);
        Engine.Frame(Program.FrameStep);
    }

    public static void Run(float seconds) { Engine.Run(seconds, Program.FrameStep); }

    /// <summary>A player past the tutorial, at this team level, from the title start into the lobby.</summary>
    public static Defence_Position_Manager_Cntr Lobby(int level = 1)
    {
        Fresh();
        ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
        Load("Title_1");
        ObscuredPrefs.SetInt("Level", level);
        GameObject.Find("Device_Manager").SendMessage("GameStart");
        Run(1);
        Assert.Equal("Position_1", Engine.SceneName);
        Assert.Equal("N", ObscuredPrefs.GetString("GotoPosition_YN"));
        return GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>();
    }

    /// <summary>What a button or event trigger does: the message to the object.</summary>
    public static void Tap(string path, string method, object arg = null)
    {
        if (arg == null) GameObject.Find(path).SendMessage(method);
        else GameObject.Find(path).SendMessage(method, arg);
    }

    /// <summary>What the princess's bubble says.</summary>
    public static string Said() { return GameObject.Find("Chat_Princess").transform.Find("Text").GetComponent<Text>().text; }

    public static string Text(string path) { return Engine.Lookup(path).GetComponent<Text>().text; }
}
