using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    // a player past the tutorial, from the title start to Position_1's shop screen
    static void ToShop()
    {
        Game.Lobby();
        Game.Tap("Defence_Position_Manager", "ScreenChange", "Shop");
        Game.Run(0.5f);
        Engine.ScriptErrors.Clear();   // from here on, the job's own path
    }


    static Transform Content { get { return Engine.Lookup("Shop/Viewport/Content").transform; } }
    static string[] Shelves { get { return new[] { "Medal", "God", "Buff", "Etc", "Package" }.Where(s => Content.Find("Scroll_View_Shop_" + s).gameObject.activeSelf).ToArray(); } }
    static int GodsOwned { get { return Enumerable.Range(1, 44).Count(i => ObscuredPrefs.GetString("God_" + i + "_YN") == "Y"); } }

    [Fact]
    public void ShopTabsShowOneShelfAndTheMedalsAndGemsHeld()
    {
        ToShop();
        Assert.Equal(new[] { "Buff" }, Shelves);

        ObscuredPrefs.SetInt("Medal_Count", 1234567);
        ObscuredPrefs.SetInt("Gem_Count", 42);
        Game.Tap("Shop_Manager", "ShopTab", "Medal");
        Assert.Equal(new[] { "Medal" }, Shelves);
        Assert.Equal("1,234,567", Content.Find("Have").Find("Text_Have_Medal_Medal_Shop").GetComponent<Text>().text);
        Assert.Equal("42", Content.Find("Have").Find("Text_Have_Gem_Medal_Shop").GetComponent<Text>().text);

        // this build is the paid one (Free "N"): the Etc shelf shows no-ad as bought
        Game.Tap("Shop_Manager", "ShopTab", "Etc");
        Assert.Equal(new[] { "Etc" }, Shelves);
        Transform noAd = Content.Find("Scroll_View_Shop_Etc").Find("Viewport").Find("Content").Find("No_Ad");
        Assert.False(noAd.Find("No_Ad_Button").gameObject.activeSelf);
        Assert.Equal("Purchased", noAd.Find("No_Ad_Text_Desc").GetComponent<Text>().text);

        Game.Tap("Shop_Manager", "ShopTab", "God");
        Assert.Equal(new[] { "God" }, Shelves);
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void TheGodShelfStaysShutForACheater()
    {
        ToShop();
        ObscuredPrefs.SetInt("Cheat_Time", 300);
        Game.Tap("Shop_Manager", "ShopTab", "Medal");
        Game.Tap("Shop_Manager", "ShopTab", "God");
        Assert.Equal(new[] { "Medal" }, Shelves);
        Assert.StartsWith("Cheating was found", Game.Said());
    }

    [Fact]
    public void ARandomGodIsBoughtWithGems()
    {
        ToShop();
        ObscuredPrefs.SetInt("Gem_Count", 18);
        int owned = GodsOwned;
        Game.Tap("Shop_Manager", "BuyGod_Credit_Before");
        Assert.Equal(new[] { "God" }, Shelves);

        Game.Tap("Shop_Manager", "BuyGod_Credit_After", "Normal");
        Game.Run(0.5f);
        Assert.Equal(owned + 1, GodsOwned);
        Assert.Equal(8, ObscuredPrefs.GetInt("Gem_Count"));
        Assert.StartsWith("A new god joined us: ", Game.Said());
        Transform front = Content.Find("Scroll_View_Shop_God").Find("God_Card_Front");
        Assert.True(front.gameObject.activeSelf);
        Assert.NotEqual("", front.Find("Text_God_Eng").GetComponent<Text>().text);

        // the next one from the card's "continue" costs 8
        Game.Tap("Shop_Manager", "BuyGod_Credit_After", "Continue");
        Assert.Equal(owned + 2, GodsOwned);
        Assert.Equal(0, ObscuredPrefs.GetInt("Gem_Count"));
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void NoGodWithoutEnoughGems()
    {
        ToShop();
        ObscuredPrefs.SetInt("Gem_Count", 9);
        int owned = GodsOwned;
        Game.Tap("Shop_Manager", "BuyGod_Credit_After", "Normal");
        Assert.Equal("Not enough diamonds...", Game.Said());
        Assert.Equal(owned, GodsOwned);
        Assert.Equal(9, ObscuredPrefs.GetInt("Gem_Count"));

        ObscuredPrefs.SetInt("Gem_Count", 7);
        Game.Tap("Shop_Manager", "BuyGod_Credit_After", "Continue");
        Assert.Equal(owned, GodsOwned);
        Assert.Equal(7, ObscuredPrefs.GetInt("Gem_Count"));
    }

    [Fact]
    public void ABuffIsBoughtUpToItsCapAndTheUnlimitedOneGoesOn()
    {
        ToShop();
        // the shelf's row of that buff, as the scene held it
        Transform row = Content.Find("Scroll_View_Shop_Buff").Find("Viewport").Find("Content").Find("Buff_Medal");
        ObscuredPrefs.SetInt("Gem_Count", 60);
        for (int i = 0; i < Data_Manager_Cntr.Max_Buff_Level; i++) Game.Tap("Shop_Manager", "BuyBuff", "Buff_Medal");
        Assert.Equal(Data_Manager_Cntr.Max_Buff_Level, ObscuredPrefs.GetInt("Buff_Medal"));
        Assert.Equal(60 - 55, ObscuredPrefs.GetInt("Gem_Count"));
        Assert.Equal("LV MAX", row.Find("Text_Buff_Level").GetComponent<Text>().text);
        Assert.Equal("Medal Gain +100%", row.Find("Text_Buff_Percent").GetComponent<Text>().text);

        Game.Tap("Shop_Manager", "BuyBuff", "Buff_Medal");
        Assert.Equal("This buff is already at max level.", Game.Said());
        Assert.Equal(10, ObscuredPrefs.GetInt("Buff_Medal"));
        Assert.Equal(5, ObscuredPrefs.GetInt("Gem_Count"));

        // the unlimited kind has no cap, only the price (level + 1 gems)
        Game.Tap("Shop_Manager", "BuyBuffUnlimit", "Buff_Medal");
        Assert.Equal("Not enough diamonds...", Game.Said());
        Assert.Equal(10, ObscuredPrefs.GetInt("Buff_Medal"));
        ObscuredPrefs.SetInt("Gem_Count", 11);
        Game.Tap("Shop_Manager", "BuyBuffUnlimit", "Buff_Medal");
        Assert.Equal(11, ObscuredPrefs.GetInt("Buff_Medal"));
        Assert.Equal(0, ObscuredPrefs.GetInt("Gem_Count"));
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void ABuffIsRefusedWithoutEnoughGems()
    {
        ToShop();
        ObscuredPrefs.SetInt("Buff_Item", 3);
        ObscuredPrefs.SetInt("Gem_Count", 3);
        Game.Tap("Shop_Manager", "BuyBuff", "Buff_Item");
        Assert.Equal("Not enough diamonds...", Game.Said());
        Assert.Equal(3, ObscuredPrefs.GetInt("Buff_Item"));
        Assert.Equal(3, ObscuredPrefs.GetInt("Gem_Count"));
    }

    [Fact]
    public void TheCrossPromoRewardOffAndroidOpensTheStorePageAndGrantsNothing()
    {
        ToShop();
        Application.OpenedURLs.Clear();
        Game.Tap("Shop_Manager", "AppInstallReward", "com.example.avoiddung");
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.example.avoiddung" }, Application.OpenedURLs);
        Assert.Equal(0, ObscuredPrefs.GetInt("Gem_Count"));
        Assert.Equal("", ObscuredPrefs.GetString("avoiddung"));

        Game.Tap("Shop_Manager", "CloseInstallWindow");
        Assert.False(GameObject.Find("Front_Canvas").transform.Find("Install_Info").gameObject.activeSelf);
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void AnUnpaidBuyGrantsNothingAndAPaidOneGrantsTheProduct()
    {
        ToShop();
        Store.Billing.Buy("15slimes_gunner_package");
        Assert.Equal(0, ObscuredPrefs.GetInt("Medal_Count"));
        Assert.Equal("", ObscuredPrefs.GetString("God_48_YN"));
        Assert.Equal("", ObscuredPrefs.GetString("Gunner_Package"));

        Store.Billing.AnswerPaid = true;
        try
        {
            Store.Billing.Buy("15slimes_gunner_package");
            Store.Billing.Buy("15slimes_event_500000_medal");
            Store.Billing.Buy("15slimes_no_ad_10_diamond");
        }
        finally { Store.Billing.AnswerPaid = false; }
        Transform medals = Content.Find("Scroll_View_Shop_Medal").Find("Viewport").Find("Content");
        Assert.Equal("Y", ObscuredPrefs.GetString("event_medal_1"));
        Assert.False(medals.Find("Event_1").Find("Button").gameObject.activeSelf);
        Assert.Equal("N", ObscuredPrefs.GetString("Ad"));
        Assert.Equal(86400000, ObscuredPrefs.GetInt("Ad_Medal_Buff_Time"));
        Assert.Equal("Y", ObscuredPrefs.GetString("God_48_YN"));
        Assert.Equal("Y", ObscuredPrefs.GetString("God_48_Badge_4"));
        Assert.Equal(1500000, ObscuredPrefs.GetInt("Medal_Count"));
        Assert.Equal(60, ObscuredPrefs.GetInt("Gem_Count"));
        Assert.Equal("", ObscuredPrefs.GetString("Buying_Product"));
        Assert.Equal("Thank you for your purchase!", Game.Said());
        Transform row = Content.Find("Scroll_View_Shop_Package").Find("Viewport").Find("Content").Find("Gunner_Package");
        Assert.False(row.Find("Button").gameObject.activeSelf);
        Assert.Equal("Purchased", row.Find("Text_Desc").GetComponent<Text>().text);
        Assert.Equal("1,500,000", Content.Find("Have").Find("Text_Have_Medal_Medal_Shop").GetComponent<Text>().text);
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void APlayersTapNeitherPaysNorMakesAnObject()
    {
        ToShop();
        var said = new System.IO.StringWriter();
        Program.Execute("tap Purchase_Manager PurchaseSuccess 15slimes_10000_medal", said);
        Program.Execute("tap Enemy_Boss/Enemy Hurt 100", said);
        Assert.Equal("PurchaseSuccess is the store's answer, not a button: buy PRODUCT_ID\nno object Enemy_Boss/Enemy\n", said.ToString().Replace("\r", ""));
        Assert.Equal(0, ObscuredPrefs.GetInt("Medal_Count"));
        Assert.Null(Engine.Lookup("Enemy_Boss"));
    }

    [Fact]
    public void AdRewardsWithAdsOffAreGivenWithoutAnAd()
    {
        ToShop();
        Data_Manager_Cntr.StageMedalAmount = 500;   // the medals of the last stage played
        try { Game.Tap("Server_Manager", "ShowAdForAdMedal"); }
        finally { Data_Manager_Cntr.StageMedalAmount = 0; }
        Assert.Equal(2000, ObscuredPrefs.GetInt("Medal_Count"));
        Assert.Equal("You got your reward!", Game.Said());
        Assert.Null(GameObject.Find("Icon_Medal_AD"));

        Game.Tap("Common_Manager", "BuyAdBuff");
        Assert.Equal(86400000, ObscuredPrefs.GetInt("Ad_Medal_Buff_Time"));
        Assert.Equal(3, ObscuredPrefs.GetInt("Ad_Medal_Buff_Power"));
        Assert.Equal("Medals x3 boost is on!", Game.Said());

        Game.Tap("Server_Manager", "CloseRewardWindow");
        Assert.False(GameObject.Find("Front_Canvas").transform.Find("Reward_Info").gameObject.activeSelf);
        Assert.Null(GameObject.Find("AdMob_Manager").GetComponent<AdMob_Manager_Cntr>().rewardedAd_Diamond);
        Assert.Empty(Engine.ScriptErrors);
    }
}
