using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

/// <summary>Position_1, the lobby: Defence_Position_Manager_Cntr and the managers under Manager, tapped as its buttons did.</summary>
public class PositionTests
{

    static void Manager(string method, object arg = null) { Game.Tap("Defence_Position_Manager", method, arg); }
    static string Slot(string name) { return GameObject.Find("Slot_" + name).GetComponent<Slot_Cntr>().Slot_State; }
    static bool Active(string path) { return Engine.Lookup(path).activeSelf; }
    static string Lang(string id) { return GameObject.Find("Lang_Manager").GetComponent<Lang_Manager>().GetText(id); }

    [Fact]
    public void PartyIsPlacedSwappedAndClearedInSlotsAndGoesIntoTheStage()
    {
        var dp = Game.Lobby();                                 // a new player's party: Gunner and Sniper on the first line
        Assert.Equal("Gunner", Slot("First_Top"));
        Game.Tap("Slot_Second_Top", "clickThisSlot");          // a slot, then a class
        Assert.Equal("Second", dp.Current_State);
        Manager("ClickPortrait", "Defender");
        Assert.Equal("Defender", Slot("Second_Top"));
        Assert.Equal("Icon_Defender", GameObject.Find("Slot_Second_Top").GetComponent<Image>().sprite.name);
        Manager("ClickPortrait", "Defender");             // a placed class tapped again leaves its slot
        Assert.Equal("", Slot("Second_Top"));
        Manager("ClickPortrait", "Defender");             // a class, then a slot
        Assert.Equal("Defender", dp.SelectedPortrait);
        Game.Tap("Slot_Second_Bottom", "clickThisSlot");
        Assert.Equal("Defender", Slot("Second_Bottom"));

        Game.Tap("Slot_First_Top", "clickThisSlot");           // two slots swap
        Game.Tap("Slot_Second_Bottom", "clickThisSlot");
        Assert.Equal("Defender", Slot("First_Top"));
        Assert.Equal("Gunner", Slot("Second_Bottom"));
        Manager("SlotClear", "First_Bottom");
        Assert.Equal("", Slot("First_Bottom"));

        Manager("ScreenChange", "Stage");                 // kept on the way to the stage screen
        Assert.True(Active("Stage"));
        Assert.Equal("Defender", ObscuredPrefs.GetString("Slot_First_Top"));
        Assert.Equal("Gunner", ObscuredPrefs.GetString("Slot_Second_Bottom"));
        Assert.Equal("", ObscuredPrefs.GetString("Slot_First_Bottom"));
        Manager("StageSettingNext", 1);
        Game.Run(0.5f);
        Manager("Battle");
        Game.Run(1);
        Assert.Equal("Stage_1", Engine.SceneName);
        Assert.Equal("First_Top", GameObject.Find("Party_Manager/Slime_Defender").GetComponent<Slime_Class>().DefencePosition);
        Assert.Equal("Second_Bottom", GameObject.Find("Party_Manager/Slime_Gunner").GetComponent<Slime_Class>().DefencePosition);
        Assert.Equal(2, GameObject.Find("Party_Manager").transform.childCount);
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void LockedSlotsAndClassesAndAnEmptyPartyAreRefused()
    {
        var dp = Game.Lobby();
        Game.Tap("Slot_Last_Top", "clickThisSlot");            // the last line opens at team level 10
        Assert.Equal("First", dp.Current_State);
        Assert.Contains("10", Game.Said());
        Manager("ClickPortrait", "Turreter");             // level 2
        Assert.Equal("", dp.SelectedPortrait);
        Assert.Equal(Lang("princess_chat_1") + " 2" + Lang("princess_chat_2"), Game.Said());

        Manager("ScreenChange", "Stage");
        Assert.True(Active("Stage"));
        Manager("GoBack");
        Manager("SlotClear", "First_Top");
        Manager("SlotClear", "First_Bottom");
        Manager("ScreenChange", "Stage");                 // no slime left in the party
        Assert.False(Active("Stage"));
        Assert.True(Active("Position"));
        Game.Run(1);
        Assert.Equal(Lang("princess_chat_4"), Game.Said());
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void APremiumClassIsBoughtWithGemsAndMedalsAndItsLockLifts()
    {
        var dp = Game.Lobby();
        Assert.True(Active("Lock_Icer"));
        Manager("ClickPortrait", "Icer");
        Assert.Equal("Icer", dp.Selected_Buying_Item_With_Confirm_Window);
        Assert.Equal("10", Game.Text("Buy_Confirm/Text_Buy_Diamond"));
        Assert.Equal("1,000,000", Game.Text("Buy_Confirm/Text_Buy_Cost"));

        Manager("BuyWithConfirmWindow");                  // no gems
        Assert.Equal(Lang("princess_chat_11"), Game.Said());
        ObscuredPrefs.SetInt("Gem_Count", 10);
        ObscuredPrefs.SetInt("Medal_Count", 999999);
        Manager("BuyWithConfirmWindow");                  // a medal short
        Assert.Equal(Lang("princess_chat_12"), Game.Said());
        Assert.Equal("", ObscuredPrefs.GetString("Icer_Buy_YN"));

        ObscuredPrefs.SetInt("Medal_Count", 1000000);
        Manager("BuyWithConfirmWindow");
        Assert.Equal("Y", ObscuredPrefs.GetString("Icer_Buy_YN"));
        Assert.Equal(0, ObscuredPrefs.GetInt("Gem_Count"));
        Assert.Equal(0, ObscuredPrefs.GetInt("Medal_Count"));
        Assert.Equal(Lang("princess_chat_13"), Game.Said());
        Assert.False(Active("Buy_Confirm"));
        Assert.False(Active("Lock_Icer"));
        Assert.True(Active("Lock_Ninja"));
        Manager("ClickPortrait", "Icer");
        Assert.Equal("Icer", dp.SelectedPortrait);

        Manager("SelectBaby", "Ninja");                   // a helper not bought yet offers the same window
        Assert.True(Active("Buy_Confirm"));
        Assert.Equal("Ninja", dp.Selected_Buying_Item_With_Confirm_Window);
        Assert.Equal("20", Game.Text("Buy_Confirm/Text_Buy_Diamond"));
        Manager("CloseBuyConfirmWindow");
        Assert.False(Active("Buy_Confirm"));
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void SlimeInfoShowsTheClassAndItsRank()
    {
        Game.Lobby();
        ObscuredPrefs.SetInt("Defender_Rank", 5);
        Manager("ShowSlimeInfo", "Wizard");               // locked: no popup
        Assert.False(Active("Slime_Info"));
        Manager("ShowSlimeInfo", "Defender");
        Game.Run(0.1f);
        Assert.True(Active("Slime_Info"));
        Assert.Equal(Lang("slime_info_0"), Game.Text("Slime_Info/Text_Slime_Name"));
        Assert.Equal("LV 1", Game.Text("Slime_Info/Text_Level"));
        Assert.StartsWith(Lang("position_enhance_3") + " + ", Game.Text("Slime_Info/Text_Rank"));
        Assert.True(Active("Slime_Info/Slime_Rank"));
        Assert.Equal(1, Engine.Lookup("Slime_Info").transform.Cast<Transform>().Count(t => t.name == "Slime_Rank"));
        Manager("CloseSlimeInfo");
        Assert.False(Active("Slime_Info"));
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void HelpersAreCappedByTeamLevelAndShowTheirDummies()
    {
        Game.Lobby();                                          // a new player has the Gunner helper
        Assert.True(Active("Baby_Dummy_1/Gunner_Dummy"));
        Manager("SelectBaby", "Defender");                // one helper below team level 20
        Assert.Equal("", ObscuredPrefs.GetString("Baby_Defender_Selected_YN"));
        Manager("SelectBaby", "Gunner");                  // tapped again: leaves
        Assert.Equal(0, ObscuredPrefs.GetInt("Selected_Baby_Count"));
        Assert.False(Active("Baby_Dummy_1/Gunner_Dummy"));
        Manager("SelectBaby", "Defender");
        Assert.Equal(1, ObscuredPrefs.GetInt("Selected_Baby_Count"));
        Assert.True(Active("Baby_Dummy_1/Defender_Dummy"));
        Assert.Equal("Sprite_Defender_Selected", GameObject.Find("Button_Defender_Baby").GetComponent<Image>().sprite.name);
        Manager("SelectBaby", "Sniper");                  // opens at level 10
        Assert.Equal(Lang("princess_chat_1") + " 10" + Lang("princess_chat_2"), Game.Said());

        ObscuredPrefs.SetInt("Level", 20);
        Manager("SelectBaby", "Gunner");
        Assert.Equal(2, ObscuredPrefs.GetInt("Selected_Baby_Count"));
        Assert.True(Active("Baby_Dummy_1/Gunner_Dummy"));
        Assert.True(Active("Baby_Dummy_2/Defender_Dummy"));

        Manager("SelectBoss", "Defender");
        Assert.Equal("Defender", ObscuredPrefs.GetString("Selected_Boss"));
        Assert.True(Active("Boss_Dummy/Defender_Dummy"));
        Manager("SelectBoss", "Defender");
        Assert.Equal("", ObscuredPrefs.GetString("Selected_Boss"));
        Assert.False(Active("Boss_Dummy/Defender_Dummy"));
        Manager("SelectBoss", "Gunner");                  // opens at level 65
        Assert.Equal("", ObscuredPrefs.GetString("Selected_Boss"));
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void ScreensChangeGoBackAndEscapeLeavesForTheTitle()
    {
        var dp = Game.Lobby();
        foreach (var screen in new[] { new[] { "Upgrade", "Levelup" }, new[] { "Baby", "Baby" }, new[] { "Enhance", "Enhance" }, new[] { "God", "God" }, new[] { "Shop", "Shop" } })
        {
            Manager("ScreenChange", screen[0]);
            Assert.True(Active(screen[1]), screen[0]);
            Assert.False(Active("Position"));
            Assert.False(Active("Main_Menu_Button"));
            Manager("GoBack");
            Assert.True(Active("Position"));
            Assert.True(Active("Main_Menu_Button"));
        }
        Manager("ScreenChange", "Shop");
        Input.Tap(KeyCode.Escape);
        Game.Run(0.1f);
        Assert.Equal("Position", dp.Current_Screen);
        Manager("ScreenChange", "Boss");                  // opens at team level 60
        Assert.False(Active("Boss"));
        Assert.Equal("Position", dp.Current_Screen);
        Input.Tap(KeyCode.Escape);
        Game.Run(0.1f);
        Assert.Equal("Title_1", Engine.SceneName);
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void AStageIsPickedAndPlayedInThePlayTypeChosen()
    {
        var dp = Game.Lobby();
        Manager("StageSettingNext", 1);
        Game.Run(0.5f);
        Assert.Equal(2, dp.Focusing_Stage);
        Manager("StageSettingPrev", -1);
        Game.Run(0.5f);
        Assert.Equal("关卡 1", Game.Text("Origin_Stage_Button/Text"));
        GameObject.Find("Input_Stage").GetComponent<InputField>().text = "600";
        Manager("StageGo");
        Game.Run(0.5f);
        Assert.Equal(600, dp.Focusing_Stage);
        Assert.True(Active("Origin_Stage_Button/Locker"));
        Manager("Battle");                                // 500 past the last cleared stage
        Game.Run(0.2f);
        Assert.Equal("Position_1", Engine.SceneName);
        Assert.Equal(Lang("princess_chat_0"), Game.Said());

        Manager("SelectPlayType", "Auto");                // opens at team level 10
        Manager("OpenBuyConfirmWindow", "Duo");           // level 20
        Assert.NotEqual("Duo", dp.Selected_Buying_Item_With_Confirm_Window);
        Assert.Equal(Lang("princess_chat_1") + " 20" + Lang("princess_chat_2"), Game.Said());
        Game.Run(0.2f);
        Assert.Equal("Position_1", Engine.SceneName);
        GameObject.Find("Input_Stage").GetComponent<InputField>().text = "3";
        Manager("StageGo");
        Game.Run(0.5f);
        Manager("SelectPlayType", "Control");
        Game.Run(0.1f);
        Assert.Equal("Loading_1", Engine.SceneName);
        Assert.Equal(3, ObscuredPrefs.GetInt("Selected_Stage"));
        Assert.Equal("Control", ObscuredPrefs.GetString("PlayType"));
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void RelayIsPaidForInTheConfirmWindowAndRefusedWhileCheatTimeRuns()
    {
        var dp = Game.Lobby(30);
        ObscuredPrefs.SetInt("Medal_Count", 100);
        Manager("OpenBuyConfirmWindow", "Relay");
        Assert.True(Active("Buy_Confirm"));
        Assert.Equal("100", Game.Text("Buy_Confirm/Text_Buy_Cost"));
        Manager("BuyWithConfirmWindow");                  // no gem
        Assert.Equal(Lang("language_52"), Game.Said());
        ObscuredPrefs.SetInt("Gem_Count", 1);
        ObscuredPrefs.SetInt("Cheat_Time", 60);
        Manager("BuyWithConfirmWindow");
        Assert.Equal(Lang("new_157"), Game.Said());
        Assert.Equal("Control", ObscuredPrefs.GetString("PlayType"));

        ObscuredPrefs.SetInt("Cheat_Time", -1);
        Manager("BuyWithConfirmWindow");
        Game.Run(0.1f);
        Assert.Equal("Relay", ObscuredPrefs.GetString("PlayType"));
        Assert.Equal("Loading_1", Engine.SceneName);
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void TheTutorialIsReplayedUntilStage100IsPassed()
    {
        Game.Lobby();
        ObscuredPrefs.SetInt("Clear_Max_Stage", 101);
        Manager("GoTutorial");
        Game.Run(0.1f);
        Assert.Equal("Position_1", Engine.SceneName);
        ObscuredPrefs.SetInt("Clear_Max_Stage", 3);
        ObscuredPrefs.SetString("PlayType", "Auto");
        Manager("GoTutorial");
        Assert.Equal("Y", ObscuredPrefs.GetString("Tuto_Doing_YN"));
        Assert.Equal("Control", ObscuredPrefs.GetString("PlayType"));
        Game.Run(1);
        Assert.Equal("Stage_1", Engine.SceneName);
        Assert.Equal("Defender", ObscuredPrefs.GetString("Slot_First_Top"));
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void ACouponGrantsOnceAndAnUnknownOneIsRefused()
    {
        Game.Lobby();
        InputField field = Engine.Lookup("Front_Canvas/Input_Coupon_Window/InputField_Coupon").GetComponent<InputField>();
        Manager("ShowCoupunWindow");
        field.text = "medalcomeon";
        Manager("CouponCheck");
        Assert.False(Active("Input_Coupon_Window"));
        Manager("ShowCoupunWindow");
        Assert.True(Active("Input_Coupon_Window"));
        Assert.Equal(1000000, ObscuredPrefs.GetInt("Medal_Count"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Gem_Count"));
        Assert.StartsWith(Lang("princess_chat_9") + "1000000", Game.Said());
        Manager("CouponCheck");
        Assert.Equal(Lang("princess_chat_8"), Game.Said());
        Assert.Equal(1000000, ObscuredPrefs.GetInt("Medal_Count"));
        field.text = "iceheart890";
        Manager("CouponCheck");
        Assert.Equal("Y", ObscuredPrefs.GetString("Icer_Buy_YN"));
        field.text = "nosuchcoupon";
        Manager("CouponCheck");
        Assert.Equal(Lang("princess_chat_7"), Game.Said());
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void SmallScreensTalkOpenAndLinkOut()
    {
        Game.Lobby();
        Game.Tap("Lock_Baby_2", "Princess_Chat", "Baby_2");
        Assert.Equal(Vector3.one, GameObject.Find("Chat_Princess").transform.localScale);
        Assert.Equal(Lang("princess_chat_14"), Game.Said());
        Game.Run(3);
        Assert.Equal(Lang("princess_chat_1") + " 20" + Lang("princess_chat_2"), Game.Said());
        Game.Run(3);
        Assert.Equal(Vector3.zero, GameObject.Find("Chat_Princess").transform.localScale);

        Game.Tap("Popup_Manager", "Open", "Baby");
        Assert.True(Active("Popup_Descript"));
        Assert.Equal(Lang("popup_question_6"), Game.Text("Popup_Descript/Popup_Text_Title"));
        Game.Tap("Popup_Manager", "Close");
        Assert.False(Active("Popup_Descript"));
        Game.Tap("Device_Manager", "OpenURL");
        Assert.Contains("https://play.google.com/store/apps/details?id=com.elviro.slime_great_war", Application.OpenedURLs);
        Assert.Empty(Engine.ScriptErrors);
    }
}
