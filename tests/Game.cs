using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the Player does: its scene table, on an empty prefs store kept in memory.</summary>
static class Game
{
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
}
