using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

/// <summary>Google Play Games and the game server (its stand-in run in-process on a free port).</summary>
public class ServerTests
{
    static IDisposable Server(params string[] coupons)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Data_Manager_Cntr.ServerURL = "http://127.0.0.1:" + port + "/api/";
        return GameServerHost.Start(new GameServerOptions { Port = port, Coupons = coupons, Log = null });
    }

    static void Tap(string path, string method, object arg = null) { Game.Tap(path, method, arg); Game.Run(0.2f); }

    static void Type(string path, string text) { GameObject.Find(path).GetComponent<InputField>().text = text; }

    [Fact]
    public void GoogleSignInOnTheTitleAndSignOut()
    {
        Game.Fresh();
        Game.Load("Title_1");
        Assert.True(Social.localUser.authenticated);
        Assert.Equal("Button_Google_Save_On", GameObject.Find("Button_Save").GetComponent<Image>().sprite.name);

        Tap("GPGS", "SignOut");
        Assert.False(Social.localUser.authenticated);
        Tap("GPGS", "LoginOrLogout");
        Assert.True(Social.localUser.authenticated);
    }

    [Fact]
    public void ANicknameAccountIsRegisteredAndItsSaveImportedWithThePassword()
    {
        using (Server())
        {
            Game.Fresh();
            Game.Load("Title_1");
            ObscuredPrefs.SetInt("Medal_Count", 4321);
            Type("InputField_Nickname", "Slimey");
            Tap("Server_Manager", "IE_InsertUserData");
            Assert.Equal("Slimey", ObscuredPrefs.GetString("Nickname"));
            string password = ObscuredPrefs.GetString("Nickname_Pass");
            Assert.Matches("^[0-9]{6}$", password);

            // another device: the nickname is taken, the password imports the save
            Game.Fresh();
            Game.Load("Title_1");
            Type("InputField_Nickname", "Slimey");
            Tap("Server_Manager", "IE_InsertUserData");
            Assert.Equal("", ObscuredPrefs.GetString("Nickname"));
            Assert.True(GameObject.Find("Input_Password_Window").activeSelf);

            Type("InputField_Password", password == "123456" ? "654321" : "123456");
            Tap("Server_Manager", "IE_CheckPassword");
            Assert.Equal(0, ObscuredPrefs.GetInt("Medal_Count"));
            Assert.Null(GameObject.Find("Input_Password_Window"));

            Tap("Server_Manager", "IE_InsertUserData");
            Type("InputField_Password", password);
            Tap("Server_Manager", "IE_CheckPassword");
            Assert.Equal(4321, ObscuredPrefs.GetInt("Medal_Count"));
            Assert.Equal("Slimey", ObscuredPrefs.GetString("Nickname"));
            Assert.Empty(Engine.ScriptErrors);
        }
    }

    [Fact]
    public void WithNoServerTheClientSaysItFailedToConnect()
    {
        Game.Fresh();
        Data_Manager_Cntr.ServerURL = "http://127.0.0.1:9/api/";
        Game.Load("Title_1");
        Type("InputField_Nickname", "Slimey");
        Tap("Server_Manager", "IE_InsertUserData");
        Assert.Equal("", ObscuredPrefs.GetString("Nickname"));
        Assert.Equal(GameObject.Find("Lang_Manager").GetComponent<Lang_Manager>().GetText("new_185"),
            GameObject.Find("Front_Canvas/Saving_Window/Text_Title").GetComponent<Text>().text);
    }

    [Fact]
    public void ProgressIsSavedAndLoadedThroughGoogleAndThroughTheServer()
    {
        PlayGamesPlatform.SavedGamesFolder = Path.Combine(Path.GetTempPath(), "sgw-saves-" + Guid.NewGuid().ToString("N"));
        using (Server())
        {
            Game.Fresh();
            Game.Load("Title_1");
            ObscuredPrefs.SetInt("Level", 9);
            ObscuredPrefs.SetString("Slot_First_Top", "Icer");
            Tap("GPGS", "SaveToCloud");
            ObscuredPrefs.SetInt("Level", 2);
            ObscuredPrefs.SetString("Slot_First_Top", "Gunner");
            Tap("GPGS", "LoadFromCloud");
            Assert.Equal(9, ObscuredPrefs.GetInt("Level"));
            Assert.Equal("Icer", ObscuredPrefs.GetString("Slot_First_Top"));

            Type("InputField_Nickname", "Saver");
            Tap("Server_Manager", "IE_InsertUserData");
            ObscuredPrefs.SetInt("Level", 12);
            Tap("GPGS", "SaveGameToMyServer");
            ObscuredPrefs.SetInt("Level", 3);
            Tap("Server_Manager", "IE_LoadUserData");
            Assert.Equal(12, ObscuredPrefs.GetInt("Level"));
            Assert.Equal("Saver", ObscuredPrefs.GetString("Nickname"));
        }
    }

    [Fact]
    public void TheGodRankingListsPlayersByLevel()
    {
        using (Server())
        {
            foreach (var player in new[] { Tuple.Create("Alpha", 5), Tuple.Create("Beta", 8) })
            {
                Game.Fresh();
                ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
                ObscuredPrefs.SetString("Nickname", player.Item1);
                ObscuredPrefs.SetInt("God_0_Level", player.Item2);
                Game.Load("Position_1");
                Tap("Server_Manager", "OpenRankingPopup");
            }
            Assert.Equal("1 : LV 8 / Beta\n2 : LV 5 / Alpha\n",
                GameObject.Find("Popup_Ranking/Scroll View_Right/Viewport/Content/Text_RankList").GetComponent<Text>().text);
            Tap("Server_Manager", "CloseRankingPopup");
            Assert.Null(GameObject.Find("Popup_Ranking"));

            // no nickname: the princess asks for one and no ranking opens
            Game.Fresh();
            ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
            Game.Load("Position_1");
            GameObject.Find("Front_Canvas").transform.Find("Popup_Ranking").gameObject.SetActive(false);
            Tap("Server_Manager", "OpenRankingPopup");
            Assert.Null(GameObject.Find("Popup_Ranking"));
        }
    }

    [Fact]
    public void AServerCouponGrantsItsGoodsOncePerPlayer()
    {
        using (Server("GIFT=Medal_Count:100|Gem_Count:5|God:3"))
        {
            Game.Fresh();
            ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
            ObscuredPrefs.SetString("Nickname", "Lucky");
            Game.Load("Position_1");
            Tap("Server_Manager", "IE_GetServerCouponReawrd", "GIFT");
            Assert.Equal(100, ObscuredPrefs.GetInt("Medal_Count"));
            Assert.Equal(5, ObscuredPrefs.GetInt("Gem_Count"));
            Assert.Equal("Y", ObscuredPrefs.GetString("God_3_YN"));

            Tap("Server_Manager", "IE_GetServerCouponReawrd", "GIFT");
            Tap("Server_Manager", "IE_GetServerCouponReawrd", "NOSUCH");
            Assert.Equal(100, ObscuredPrefs.GetInt("Medal_Count"));
            Assert.Equal(5, ObscuredPrefs.GetInt("Gem_Count"));
        }
    }

    [Fact]
    public void ScoresAndAchievementsAreReported()
    {
        Game.Fresh();
        ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
        ObscuredPrefs.SetInt("Kill_Slime_Count", 150);
        Game.Load("Position_1");
        PlayGamesPlatform play = PlayGamesPlatform.Instance;
        play.Scores.Clear();
        play.Achievements.Clear();
        Tap("GPGS", "SendScoreBoard");
        Assert.Equal(150, play.Scores["LEADERBOARD_ID_KILL"]);
        Tap("GPGS", "CheckAllAchievement");
        Assert.Equal(100.0, play.Achievements["CgkIht3jqq0cEAIQAQ"]);
        Assert.False(play.Achievements.ContainsKey("CgkIht3jqq0cEAIQAg"));
        Assert.Equal("Y", ObscuredPrefs.GetString("achievement_100_slime_kill"));
        Tap("GPGS", "ShowLeaderBoard");
        Tap("GPGS", "ShowAchievement");
        Assert.Empty(Engine.ScriptErrors);
    }
}
