using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

/// <summary>Position_1's level-up, stat reset, god gallery, god item reroll and weapons (P9-P13).</summary>
public class UpgradeTests
{
    // Title_1's first-run defaults, then the prefs a test gives, then Position_1
    static void Position(params (string key, object value)[] prefs)
    {
        Game.Fresh();
        Game.Load("Title_1");
        foreach (var p in prefs)
        {
            if (p.value is int i) ObscuredPrefs.SetInt(p.key, i);
            else ObscuredPrefs.SetString(p.key, (string)p.value);
        }
        Game.Load("Position_1");
        Game.Run(0.1f);
    }



    static string Said() { Game.Run(0.3f); return Game.Text("Chat_Princess/Text"); }

    static string Lang(string id) { return GameObject.Find("Lang_Manager").GetComponent<Lang_Manager>().GetText(id); }

    [Fact]
    public void LevelUpBuysAStatOrTheClassLevelWithStarsAndMedalsAndShowsTheNewLevel()
    {
        Position(("Clear_Max_Stage", 5), ("Medal_Count", 100000));
        Game.Tap("Defence_Position_Manager", "ScreenChange", "Upgrade");
        Assert.Equal("15", Game.Text("Text_Have_Star"));

        Game.Tap("Levelup_Manager", "SelectClass", "Gunner");
        Game.Tap("Levelup_Manager", "SelectStat", "JUMP_HEIGHT");
        Assert.Equal("3", Game.Text("Text_Cost_Star"));
        Assert.Equal("600", Game.Text("Text_Cost_Medal"));
        Game.Tap("Levelup_Manager", "ShowLevelupConfirmWindow");
        Assert.True(Engine.Lookup("Level_Confirm").activeSelf);
        Game.Tap("Levelup_Manager", "LevelUp", "UP");

        Assert.Equal(1, ObscuredPrefs.GetInt("Gunner_JUMP_HEIGHT_Level"));
        Assert.Equal(99400, ObscuredPrefs.GetInt("Medal_Count"));
        Assert.Equal("12", Game.Text("Text_Have_Star"));   // one jump level is 3 stars, not 6
        Assert.Equal("1 / 27", Game.Text("Detail_Gunner/JUMP_HEIGHT/Text_Level"));
        Assert.False(Engine.Lookup("Level_Confirm").activeSelf);

        Game.Tap("Levelup_Manager", "SelectStat", "LEVEL");
        Assert.Equal("10", Game.Text("Text_Cost_Star"));
        Assert.Equal("10,000", Game.Text("Text_Cost_Medal"));
        Game.Tap("Levelup_Manager", "LevelUp", "UP");
        Assert.Equal(2, ObscuredPrefs.GetInt("Gunner_Level"));
        Assert.Equal(89400, ObscuredPrefs.GetInt("Medal_Count"));
        Assert.Equal("2", Game.Text("Text_Have_Star"));
        Assert.Equal("2", Game.Text("Text_Slime_Lv_Value"));
        Assert.Equal(Lang("princess_chat_22"), Said());
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void LevelUpIsRefusedWithoutStarsOrMedalsAtMaxLevelAndForALockedClass()
    {
        Position(("Medal_Count", 100000), ("Defender_HP_Level", 27));
        Game.Tap("Defence_Position_Manager", "ScreenChange", "Upgrade");
        Game.Tap("Levelup_Manager", "SelectClass", "Defender");
        Game.Tap("Levelup_Manager", "SelectStat", "MOVE_SPEED");
        Game.Tap("Levelup_Manager", "LevelUp", "UP");
        Assert.Equal(Lang("princess_chat_19"), Said());
        Assert.Equal(0, ObscuredPrefs.GetInt("Defender_MOVE_SPEED_Level"));

        ObscuredPrefs.SetInt("Clear_Max_Stage", 30);   // 90 stars, 81 of them in HP
        ObscuredPrefs.SetInt("Medal_Count", 100);
        Game.Tap("Levelup_Manager", "GetHave");
        Game.Tap("Levelup_Manager", "LevelUp", "UP");
        Assert.Equal(Lang("princess_chat_21"), Said());
        Assert.Equal(0, ObscuredPrefs.GetInt("Defender_MOVE_SPEED_Level"));
        Assert.Equal(100, ObscuredPrefs.GetInt("Medal_Count"));

        Game.Tap("Levelup_Manager", "SelectStat", "HP");
        Game.Tap("Levelup_Manager", "LevelUp", "UP");
        Assert.Equal(Lang("princess_chat_18"), Said());
        Assert.Equal(27, ObscuredPrefs.GetInt("Defender_HP_Level"));

        Game.Tap("Levelup_Manager", "SelectClass", "Turreter");   // team level 1; Turreter opens at 2
        Assert.Equal("Defender", GameObject.Find("Levelup_Manager").GetComponent<Levelup_Manager_Cntr>().Selected_Class);
        Assert.Equal(Lang("princess_chat_1") + " 2" + Lang("princess_chat_2"), Said());
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void ResettingAClassGivesItsStarsBackAndKeepsTheFreeShotSpeed()
    {
        Position(("Clear_Max_Stage", 5), ("Gunner_HP_Level", 2), ("Gunner_POWER_Level", 1));
        Game.Tap("Defence_Position_Manager", "ScreenChange", "Upgrade");
        Assert.Equal("6", Game.Text("Text_Have_Star"));
        Game.Tap("Levelup_Manager", "SelectClass", "Gunner");

        Game.Tap("Levelup_Manager", "ConfirmLevelReset");
        Assert.False(Engine.Lookup("Canvas").activeSelf);
        Assert.Equal(Vector3.one, Engine.Lookup("Reset_Confirm_Window").transform.localScale);
        Game.Tap("Levelup_Manager", "ConfirmCancel");
        Assert.True(Engine.Lookup("Canvas").activeSelf);
        Assert.Equal(Vector3.zero, Engine.Lookup("Reset_Confirm_Window").transform.localScale);
        Assert.Equal(2, ObscuredPrefs.GetInt("Gunner_HP_Level"));

        Game.Tap("Levelup_Manager", "ConfirmLevelReset");
        Game.Tap("Levelup_Manager", "ShowAdForLevelReset");   // ads are off: the reset is at once
        Assert.Equal(0, ObscuredPrefs.GetInt("Gunner_HP_Level"));
        Assert.Equal(0, ObscuredPrefs.GetInt("Gunner_POWER_Level"));
        Assert.Equal(Data_Manager_Cntr.MaxLevelUp, ObscuredPrefs.GetInt("Gunner_SHOT_SPEED_Level"));
        Assert.Equal("15", Game.Text("Text_Have_Star"));
        Assert.Equal("0 / 27", Game.Text("Detail_Gunner/HP/Text_Level"));
        Assert.True(Engine.Lookup("Canvas").activeSelf);
        Assert.Equal(Lang("princess_chat_16"), Said());
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void GodGalleryShowsOwnedGodsOnTheirPagesWithInfoAndTheCollectionBuff()
    {
        Position(("God_17_YN", "Y"));
        Game.Tap("Defence_Position_Manager", "ScreenChange", "God");
        Assert.Equal(Lang("god_name_0"), Game.Text("Text_Name"));
        Assert.Equal("LV 1", Game.Text("Content_Detail_God/Text_Level"));
        Assert.Equal(Lang("popup_god_0") + " - 2" + Lang("popup_god_1"), Game.Text("Text_God_Collect_Buff_Count"));
        Assert.StartsWith(Lang("popup_god_2") + " 6", Game.Text("Text_God_Collect_Buff"));

        Game.Tap("God_Manager", "SelectPortrait", 5);   // not owned
        Assert.Equal(0, ObscuredPrefs.GetInt("Selected_God_No"));
        Game.Tap("God_Manager", "SelectPortrait", 17);
        Game.Run(0.5f);
        Assert.Equal(17, ObscuredPrefs.GetInt("Selected_God_No"));
        Assert.Equal(Lang("god_name_17"), Game.Text("Text_Name"));
        Game.Tap("God_Manager", "SelectPortrait", 0);   // a second pick in the same visit
        Game.Run(0.5f);
        Assert.Equal(0, ObscuredPrefs.GetInt("Selected_God_No"));
        Assert.True(Engine.Lookup("Sprite_God/0").activeSelf);
        Assert.False(Engine.Lookup("Sprite_God/17").activeSelf);
        Game.Tap("God_Manager", "SelectPortrait", 17);
        Game.Run(0.5f);
        Assert.Equal(17, ObscuredPrefs.GetInt("Selected_God_No"));
        Assert.True(Engine.Lookup("Content_Class_God_2").activeSelf);
        Assert.False(Engine.Lookup("Content_Class_God_1").activeSelf);

        for (int i = 0; i < 5; i++) Game.Tap("God_Manager", "NextPage_God");
        Assert.True(Engine.Lookup("Content_Class_God_5").activeSelf);
        Assert.False(Engine.Lookup("God/Button_God_Right").activeSelf);
        Assert.False(Engine.Lookup("God/Scroll_Class_God/Viewport/Selected_Cover").activeSelf);
        Game.Tap("God_Manager", "PrevPage_God");
        Assert.True(Engine.Lookup("Content_Class_God_4").activeSelf);
        Assert.True(Engine.Lookup("God/Button_God_Right").activeSelf);
        Game.Tap("God_Manager", "ViewGodPage", 1);
        Assert.False(Engine.Lookup("God/Button_God_Left").activeSelf);
        Game.Tap("God_Manager", "ReViewGodInfo");
        Assert.Equal(Lang("god_name_17"), Game.Text("Text_Name"));
        Assert.True(Engine.Lookup("Content_Class_God_2").activeSelf);
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void RerollingAGodItemCostsFiveGemsAndAMillionMedalsAndIsRefusedWithoutThem()
    {
        Position(("God_Item_a_1", 3), ("Gem_Count", 4), ("Medal_Count", 2000000));
        Game.Tap("Defence_Position_Manager", "ScreenChange", "God");
        Assert.True(Engine.Lookup("God_Item_1/Button_God_Item_Reset").activeSelf);
        Game.Tap("God_Manager", "OpenItemResetWindow", "a");
        Assert.True(Engine.Lookup("Item_Reset_Confirm").activeSelf);
        Assert.Equal("5", Game.Text("Item_Reset_Confirm/Text_Buy_Diamond"));
        Assert.Equal("1,000,000", Game.Text("Item_Reset_Confirm/Text_Buy_Cost"));

        Game.Tap("God_Manager", "ResetGodItem");
        Assert.Equal(Lang("princess_chat_11"), Said());
        ObscuredPrefs.SetInt("Gem_Count", 5);
        ObscuredPrefs.SetInt("Medal_Count", 999999);
        Game.Tap("God_Manager", "ResetGodItem");
        Assert.Equal(Lang("princess_chat_12"), Said());
        Assert.Equal(3, ObscuredPrefs.GetInt("God_Item_a_1"));

        ObscuredPrefs.SetInt("Medal_Count", 1000000);
        Game.Tap("God_Manager", "ResetGodItem");
        Assert.InRange(ObscuredPrefs.GetInt("God_Item_a_1"), 1, 9);
        Assert.NotEqual(3, ObscuredPrefs.GetInt("God_Item_a_1"));
        Assert.Equal(0, ObscuredPrefs.GetInt("Gem_Count"));
        Assert.Equal(0, ObscuredPrefs.GetInt("Medal_Count"));
        Assert.False(Engine.Lookup("Item_Reset_Confirm").activeSelf);
        Assert.Equal(Lang("new_62"), Said());
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void MakingAWeaponNeedsTheGodLevelsTheWeaponBeforeAndAHundredGems()
    {
        Position(("Gem_Count", 99));
        Game.Tap("Defence_Position_Manager", "ScreenChange", "Enhance");
        Assert.Equal("Sprite_Item_No_Get", Engine.Lookup("Enhance_Detail_Defender/Weapon/11").GetComponent<Image>().sprite.name);
        Game.Tap("Enhance_Manager", "SelectItem", 11);
        Assert.True(Engine.Lookup("Weapon_Get_Info").activeSelf);
        Assert.False(Engine.Lookup("Weapon_Get_Info/Check_Button").activeSelf);   // the gods are below level 75

        foreach (int god in new[] { 0, 3, 26, 42, 45 }) ObscuredPrefs.SetInt("God_" + god + "_Level", 75);
        Game.Tap("Enhance_Manager", "SelectItem", 11);
        Assert.True(Engine.Lookup("Weapon_Get_Info/Check_Button").activeSelf);
        Assert.Equal("100", Game.Text("Weapon_Get_Info/Text_3"));
        Game.Tap("Enhance_Manager", "MakeWeapon");
        Assert.Equal(Lang("princess_chat_11"), Said());
        ObscuredPrefs.SetInt("Gem_Count", 100);
        Game.Tap("Enhance_Manager", "MakeWeapon");
        Assert.Equal(Lang("new_164"), Said());   // weapon 10 is not had yet
        Assert.Equal(100, ObscuredPrefs.GetInt("Gem_Count"));

        ObscuredPrefs.SetString("Defender_Item_1_10_Get", "Y");
        Game.Tap("Enhance_Manager", "MakeWeapon");
        Assert.Equal("Y", ObscuredPrefs.GetString("Defender_Item_1_11_Get"));
        Assert.Equal(0, ObscuredPrefs.GetInt("Gem_Count"));
        Assert.Equal("Defender_Item_1_11", Engine.Lookup("Enhance_Detail_Defender/Weapon/11").GetComponent<Image>().sprite.name);
        Assert.False(Engine.Lookup("Weapon_Get_Info").activeSelf);
        Game.Tap("Enhance_Manager", "SelectItem", 11);
        Assert.Equal(11, ObscuredPrefs.GetInt("Defender_Item_1"));
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void EnhancingCostsMedalsAndShowsThePlusOnTheIconThenIsRefusedWithoutMedals()
    {
        Position(("Medal_Count", 400));
        Game.Tap("Defence_Position_Manager", "ScreenChange", "Enhance");
        Game.Tap("Enhance_Manager", "SelectClass", "Defender");
        Game.Tap("Enhance_Manager", "SelectItem", 1);
        Game.Tap("Enhance_Manager", "ConfirmEnhance");
        Assert.Equal("400", Game.Text("Enhance_Text_Cost_Medal"));
        Assert.EndsWith(": 100%", Game.Text("Enhance_Confirm_Window/Text_Success_Percent"));

        Game.Tap("Enhance_Manager", "Enhance_Item");
        Game.Run(4.1f);
        Assert.Equal(1, ObscuredPrefs.GetInt("Defender_Item_1_1_Enhance"));
        Assert.Equal(0, ObscuredPrefs.GetInt("Medal_Count"));
        Game.Tap("Enhance_Manager", "ConfirmCancel");
        Assert.Equal("+1", Game.Text("Enhance_Detail_Defender/Weapon/1/Text_Enhance_Level"));

        Game.Tap("Enhance_Manager", "ConfirmEnhance");
        Game.Tap("Enhance_Manager", "Enhance_Item");
        Assert.Equal(Lang("princess_chat_12"), Said());
        Game.Run(4.1f);
        Assert.Equal(1, ObscuredPrefs.GetInt("Defender_Item_1_1_Enhance"));
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void AutoEnhanceGoesOnBySuccessAndFailureAtTheCodesOddsUntilTheMedalsRunOut()
    {
        // five tries cost 32,400 + 40,000 + 48,400 + 57,600 + 57,600 medals; 399 are left, a try at +0 costs 400
        Position(("Medal_Count", 236399), ("Defender_Item_1_1_Enhance", 8));
        Random.InitState(3);
        Game.Tap("Defence_Position_Manager", "ScreenChange", "Enhance");
        Game.Tap("Enhance_Manager", "ConfirmEnhance");
        Assert.EndsWith(": 52%", Game.Text("Enhance_Confirm_Window/Text_Success_Percent"));
        GameObject.Find("Toggle_Auto_Enhance").GetComponent<Toggle>().isOn = true;

        Game.Tap("Enhance_Manager", "Enhance_Item");
        var levels = new System.Collections.Generic.List<int>();
        for (int i = 0; i < 6; i++)
        {
            Game.Run(4f);
            levels.Add(ObscuredPrefs.GetInt("Defender_Item_1_1_Enhance"));
        }
        // seed 3: three successes, a failure at +11 that keeps it, a failure that drops it to 0, then no medals
        Assert.Equal(new[] { 9, 10, 11, 11, 0, 0 }, levels.ToArray());
        Assert.Equal(399, ObscuredPrefs.GetInt("Medal_Count"));
        Assert.False(GameObject.Find("Toggle_Auto_Enhance").GetComponent<Toggle>().isOn);
        Assert.Empty(Engine.ScriptErrors);
    }
}
