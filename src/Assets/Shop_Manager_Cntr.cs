/*
 * Runs the in-game shop panel: it switches between the medal, hero, buff, misc and package tabs,
 * reads and writes gem counts, buff levels and ownership flags in ObscuredPrefs, and sends each
 * outcome to the princess character as a chat line. Awake caches scene objects by name, and Start
 * opens the buff tab with the hero card showing its back. Every purchase method checks the stored
 * "Gem_Count", updates the stored keys, then redraws the affected labels through UpdateMedalAmount
 * and ShowBuffInfo. The hero purchase picks an unowned hero at random and starts a coroutine that
 * flips the card and slides the hero's sprite in. An install-reward method calls the Android
 * package manager to grant gems once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// Every public method reads stored state directly from ObscuredPrefs instead of keeping copies in
/// fields, so the labels always show what is currently saved. The cached references from Awake must
/// exist before any other method runs.
/// </summary>
public class Shop_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Never assigned: Awake stores the found GPGS object in a local variable of the same name, so
    /// only GPGSC keeps a reference.
    /// </summary>
    private GameObject GPGS_Manager;
    /// <summary>
    /// Component taken from the scene object named "GPGS" during Awake.
    /// </summary>
    private GPGS GPGSC;
    private GameObject Levelup_Manager;
    private GameObject Enhance_Manager;
    private GameObject Shop_Content;
    private GameObject Shop_Medal;
    private GameObject Shop_Buff;
    private GameObject Shop_Etc;
    private GameObject Shop_God;
    private GameObject God_Card_Front;
    private GameObject God_Card_Back;
    private GameObject Shop_Slime_Buff;
    private GameObject Card_God_Sprite;
    private GameObject Right_God_Sprite;
    private Text Text_God_Name;
    private Text Text_God_Eng;
    private Text Front_Text_Price;
    private Text Back_Text_Price;
    private GameObject Button_Buy_God_Continue;
    private GameObject Button_Buy_God;
    /// <summary>
    /// Receives every chat message through SendMessage("Say", arr).
    /// </summary>
    private GameObject Chat_Princess;
    private GameObject Purchase_Manager;
    private Text Text_Have_Medal_Medal_Shop;
    private Text Text_Have_Gem_Medal_Shop;
    private GameObject No_Ad_Button;
    private Text No_Ad_Text_Desc;
    /// <summary>
    /// Scene object that holds the Lang_Manager component cached in LC; LC.GetText turns text keys
    /// into the strings shown on labels and in chat.
    /// </summary>
    private GameObject Lang_Manager;
    private Lang_Manager LC;
    private GameObject Front_Canvas;

    /// <summary>
    /// Id of the hero picked by the last BuyGod_Credit_After, in the range 1 to 44; -1 until the
    /// first purchase.
    /// </summary>
    private int Random_God_No = -1;
    /// <summary>
    /// Seconds for the slide-in tween in God_Sprite_Animation and for the wait that ends that
    /// coroutine.
    /// </summary>
    private float God_Sprite_Change_Time = 0.1f;
    /// <summary>
    /// Shared message buffer for Chat_Princess. Before each "Say" it is cleared and refilled with a
    /// mood tag ("Normal", "Happy" or "Cry") followed by the localized text, so the receiver gets
    /// exactly two items.
    /// </summary>
    private System.Collections.ArrayList arr = new System.Collections.ArrayList();

    /// <summary>
    /// GameObject.Find only returns active objects, so every object looked up here must be active
    /// when the scene loads. That is why the lookups run in Awake, before Start hides the front of
    /// the hero card.
    /// </summary>
    void Awake()
    {
        // Both managers are used only in AppInstallReward, where they are told to refresh through
        // SendMessage("GetHave").
        Levelup_Manager = GameObject.Find("Levelup_Manager");
        Enhance_Manager = GameObject.Find("Enhance_Manager");
        // Throws at once if no active "Lang_Manager" exists, because the chained .gameObject is
        // called on null.
        this.Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        this.LC = this.Lang_Manager.GetComponent<Lang_Manager>();
        Purchase_Manager = GameObject.Find("Purchase_Manager");

        // 상점 전체
        Shop_Content = GameObject.Find("Shop").transform.Find("Viewport").transform.Find("Content").gameObject;

        // 영웅 구매
        Shop_God = Shop_Content.transform.Find("Scroll_View_Shop_God").gameObject;
        // The hero card has two faces. The back holds the first buy button, and the front shows
        // the drawn hero with a "buy again" button. God_Sprite_Animation switches the card from
        // the back to the front.
        God_Card_Front = Shop_God.transform.Find("God_Card_Front").gameObject;
        God_Card_Back = Shop_God.transform.Find("God_Card_Back").gameObject;
        // Used only by CloseInstallWindow, which looks up its "Install_Info" child.
        Front_Canvas = GameObject.Find("Front_Canvas");

        // Each of these two containers holds one child per hero id, named "Sprite_God_N" and
        // "God_N". God_Sprite_Animation turns them on and off by those names.
        Card_God_Sprite = God_Card_Front.transform.Find("Card_God_Sprite").gameObject;
        Right_God_Sprite = God_Card_Front.transform.Find("Right_God_Sprite").gameObject;
        Text_God_Name = God_Card_Front.transform.Find("Text_God_Name").GetComponent<Text>();
        Text_God_Eng = God_Card_Front.transform.Find("Text_God_Eng").GetComponent<Text>();
        // BuyGod_Credit_After hides both buy buttons and their diamond icons once all heroes are
        // owned.
        Button_Buy_God_Continue = God_Card_Front.transform.Find("Button_Buy_God_Continue").gameObject;
        Button_Buy_God = God_Card_Back.transform.Find("Button_Buy_God").gameObject;
        Front_Text_Price = God_Card_Front.transform.Find("Front_Text_Price").GetComponent<Text>();
        Back_Text_Price = God_Card_Back.transform.Find("Back_Text_God_Price").GetComponent<Text>();

        // 메달/젬 개수
        Text_Have_Medal_Medal_Shop = Shop_Content.transform.Find("Have").Find("Text_Have_Medal_Medal_Shop").GetComponent<Text>();
        // These two labels show the stored medal and gem counts; UpdateMedalAmount rewrites both
        // after every change.
        Text_Have_Gem_Medal_Shop = Shop_Content.transform.Find("Have").Find("Text_Have_Gem_Medal_Shop").GetComponent<Text>();

        // 상점 종류
        Shop_Medal = Shop_Content.transform.Find("Scroll_View_Shop_Medal").Find("Viewport").Find("Content").gameObject;
        // Shop_Buff is the content object whose direct children are the buff rows; ShowBuffInfo
        // treats each child's name as a stored buff key.
        Shop_Buff = Shop_Content.transform.Find("Scroll_View_Shop_Buff").Find("Viewport").Find("Content").gameObject;
        Shop_Etc = Shop_Content.transform.Find("Scroll_View_Shop_Etc").Find("Viewport").Find("Content").gameObject;

        // 광고 연동 끊기
        No_Ad_Button = Shop_Etc.transform.Find("No_Ad").Find("No_Ad_Button").gameObject;
        // The no-ad row's button and description are changed in two places: No_Ad_Already_Buy and
        // the end of Event_Product_Already_Buy.
        No_Ad_Text_Desc = Shop_Etc.transform.Find("No_Ad").Find("No_Ad_Text_Desc").GetComponent<Text>();

        Chat_Princess = GameObject.Find("Chat_Princess");
        // This local hides the field of the same name, so the field stays null; only the GPGS
        // component is kept, in GPGSC.
        GameObject GPGS_Manager = GameObject.Find("GPGS");
        GPGSC = GPGS_Manager.GetComponent<GPGS>();
    }

    // Use this for initialization
    void Start()
    {
        // Opens the buff tab first, which also fills the medal and gem labels and every buff row,
        // since ShopTab calls UpdateMedalAmount and ShowBuffInfo.
        ShopTab("Buff");
        // The card starts on its back face with the slide-in sprite hidden, so no hero shows until
        // a purchase runs God_Sprite_Animation.
        God_Card_Front.SetActive(false);
        Right_God_Sprite.SetActive(false);

        God_Card_Back.SetActive(true);
    }

    /// <summary>
    /// Reads both currencies fresh from storage and formats them with Common.ChangeToMoney; a key
    /// that was never set comes back as 0.
    /// </summary>
    public void UpdateMedalAmount()
    {
        // The medal count is written to the label whose name says "Medal", and the gem count to
        // the label that names the gem.
        Text_Have_Medal_Medal_Shop.text = Common.ChangeToMoney(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count"));
        Text_Have_Gem_Medal_Shop.text = Common.ChangeToMoney(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count"));
    }

    /// <summary>
    /// Type picks one of five panels: "Medal", "God", "Buff", "Etc" or "Package". Any other value
    /// only refreshes the currency labels and leaves the visible tab as it is.
    /// </summary>
    public void ShopTab(string Type)
    {
        // Runs before the switch, so the currency labels refresh even when the God tab is refused
        // or Type matches nothing.
        UpdateMedalAmount();

        // Each case turns off all five scroll views and then turns on the chosen one.
        // Transform.Find, unlike GameObject.Find, also finds inactive children, which is why the
        // hidden views can be found again here.
        switch (Type)
        {
            case "Medal":
                Shop_Content.transform.Find("Scroll_View_Shop_Medal").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_God").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_Buff").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_Etc").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_Package").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_Medal").gameObject.SetActive(true);

                // The two event products are marked as bought when their stored flag is exactly
                // "Y". Any other value, including a key that was never set, leaves the row as the
                // scene built it.
                if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("event_medal_1").Equals("Y"))
                {
                    Event_Product_Already_Buy("15slimes_event_500000_medal");
                }

                if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("event_diamond_1").Equals("Y"))
                {
                    Event_Product_Already_Buy("15slimes_event_50_diamond");
                }

                break;
            // When the stored "Cheat_Time" is above zero, the God tab is refused: the princess
            // speaks and the scroll views are not changed, so the current tab stays visible.
            case "God":
                // 치터 조치
                if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Cheat_Time") > 0)
                {
                    // The chat line uses the "Normal" mood; the text comes from key "new_157".
                    arr.Clear();
                    arr.Add("Normal");
                    arr.Add(this.LC.GetText("new_157"));
                    Chat_Princess.SendMessage("Say", arr);
                }
                else
                {
                    // Normal path: the God view is reached only when "Cheat_Time" is 0 or was
                    // never set.
                    Shop_Content.transform.Find("Scroll_View_Shop_Medal").gameObject.SetActive(false);
                    Shop_Content.transform.Find("Scroll_View_Shop_God").gameObject.SetActive(false);
                    Shop_Content.transform.Find("Scroll_View_Shop_Buff").gameObject.SetActive(false);
                    Shop_Content.transform.Find("Scroll_View_Shop_Etc").gameObject.SetActive(false);
                    Shop_Content.transform.Find("Scroll_View_Shop_Package").gameObject.SetActive(false);
                    Shop_Content.transform.Find("Scroll_View_Shop_God").gameObject.SetActive(true);
                }

                break;
            case "Buff":
                Shop_Content.transform.Find("Scroll_View_Shop_Medal").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_God").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_Buff").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_Etc").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_Package").gameObject.SetActive(false);
                // The buff view is shown before its rows are refilled, so the rows the player sees
                // already hold the current levels by the end of this call.
                Shop_Content.transform.Find("Scroll_View_Shop_Buff").gameObject.SetActive(true);

                // Rewrites the level, price and percentage labels of every buff row from storage.
                ShowBuffInfo();
                break;
            // The no-ad row is marked as bought when the stored "Ad" value is "N" or when
            // Data_Manager_Cntr.Free is "N". Either condition alone is enough.
            case "Etc":
                Shop_Content.transform.Find("Scroll_View_Shop_Medal").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_God").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_Buff").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_Etc").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_Package").gameObject.SetActive(false);

                if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Ad").Equals("N") || Data_Manager_Cntr.Free.Equals("N"))
                {
                    No_Ad_Already_Buy();
                }

                // The view is turned on only after its row has been updated.
                Shop_Content.transform.Find("Scroll_View_Shop_Etc").gameObject.SetActive(true);
                break;
            // Package rows are updated while the view is hidden, then the view is shown.
            case "Package":
                Shop_Content.transform.Find("Scroll_View_Shop_Medal").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_God").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_Buff").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_Etc").gameObject.SetActive(false);
                Shop_Content.transform.Find("Scroll_View_Shop_Package").gameObject.SetActive(false);

                // Marks each package whose flag is "Y" as bought. Rows are never turned back on
                // here, so a row hidden in one visit stays hidden.
                Package_Already_Buy();

                Shop_Content.transform.Find("Scroll_View_Shop_Package").gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Hides the buy button and replaces the description with the "language_49" text, the same text
    /// used for bought event items and packages.
    /// </summary>
    public void No_Ad_Already_Buy()
    {
        No_Ad_Button.SetActive(false);
        No_Ad_Text_Desc.text = this.LC.GetText("language_49");
    }

    /// <summary>
    /// Checks ten package keys one by one. Each key named "X_Package" matches a row of the same
    /// name under the package view's content. A flag of exactly "Y" hides that row's "Button" and
    /// sets its "Text_Desc" to the "language_49" text.
    /// </summary>
    public void Package_Already_Buy()
    {
        // Every check walks the full path from Shop_Content again; the row name must match the
        // stored key exactly, or Find returns null and the chained call throws.
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Gunner_Package").Equals("Y"))
        {
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("Gunner_Package").Find("Text_Desc").GetComponent<Text>().text = this.LC.GetText("language_49");
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("Gunner_Package").Find("Button").gameObject.SetActive(false);
        }

        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Sniper_Package").Equals("Y"))
        {
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("Sniper_Package").Find("Text_Desc").GetComponent<Text>().text = this.LC.GetText("language_49");
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("Sniper_Package").Find("Button").gameObject.SetActive(false);
        }

        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Shotgunner_Package").Equals("Y"))
        {
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("Shotgunner_Package").Find("Text_Desc").GetComponent<Text>().text = this.LC.GetText("language_49");
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("Shotgunner_Package").Find("Button").gameObject.SetActive(false);
        }

        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("AirStriker_Package").Equals("Y"))
        {
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("AirStriker_Package").Find("Text_Desc").GetComponent<Text>().text = this.LC.GetText("language_49");
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("AirStriker_Package").Find("Button").gameObject.SetActive(false);
        }

        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Archer_Package").Equals("Y"))
        {
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("Archer_Package").Find("Text_Desc").GetComponent<Text>().text = this.LC.GetText("language_49");
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("Archer_Package").Find("Button").gameObject.SetActive(false);
        }

        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("RedArcher_Package").Equals("Y"))
        {
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("RedArcher_Package").Find("Text_Desc").GetComponent<Text>().text = this.LC.GetText("language_49");
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("RedArcher_Package").Find("Button").gameObject.SetActive(false);
        }

        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Sworder_Package").Equals("Y"))
        {
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("Sworder_Package").Find("Text_Desc").GetComponent<Text>().text = this.LC.GetText("language_49");
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("Sworder_Package").Find("Button").gameObject.SetActive(false);
        }

        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("BigSworder_Package").Equals("Y"))
        {
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("BigSworder_Package").Find("Text_Desc").GetComponent<Text>().text = this.LC.GetText("language_49");
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("BigSworder_Package").Find("Button").gameObject.SetActive(false);
        }

        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Sickler_Package").Equals("Y"))
        {
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("Sickler_Package").Find("Text_Desc").GetComponent<Text>().text = this.LC.GetText("language_49");
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("Sickler_Package").Find("Button").gameObject.SetActive(false);
        }

        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Axer_Package").Equals("Y"))
        {
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("Axer_Package").Find("Text_Desc").GetComponent<Text>().text = this.LC.GetText("language_49");
            Shop_Content.transform.Find("Scroll_View_Shop_Package").transform.Find("Viewport").Find("Content").transform.Find("Axer_Package").Find("Button").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Type is a product id. "15slimes_event_500000_medal" maps to the row "Event_1" and
    /// "15slimes_event_50_diamond" maps to "Event_2"; any other id changes neither event row.
    /// </summary>
    public void Event_Product_Already_Buy(string Type)
    {
        // For a matching id, the row's "Button" is hidden and its "Text_Desc_Price" gets the
        // "language_49" text.
        switch (Type)
        {
            case "15slimes_event_500000_medal":
                Shop_Medal.transform.Find("Event_1").transform.Find("Button").gameObject.SetActive(false);
                Shop_Medal.transform.Find("Event_1").Find("Text_Desc_Price").GetComponent<Text>().text = this.LC.GetText("language_49");
                break;
            case "15slimes_event_50_diamond":
                Shop_Medal.transform.Find("Event_2").transform.Find("Button").gameObject.SetActive(false);
                Shop_Medal.transform.Find("Event_2").Find("Text_Desc_Price").GetComponent<Text>().text = this.LC.GetText("language_49");
                break;
        }

        // This runs after the switch for any Type, matched or not, and changes the no-ad row the
        // same way No_Ad_Already_Buy does.
        No_Ad_Button.SetActive(false);
        No_Ad_Text_Desc.text = this.LC.GetText("language_49");
    }

    /// <summary>
    /// Checks whether heroes 1 to 44 are all owned before opening the hero tab. A flag of "N" or an
    /// empty string (a key that was never set) counts as not owned.
    /// </summary>
    public void BuyGod_Credit_Before()
    {
        // Starts as "Y" and turns "N" at the first unowned hero. The loop still checks all 44 ids,
        // but the result does not change after that.
        string Check_Finish = "Y";
        // The bound of 45 means ids 1 through 44 are checked, the same range that
        // BuyGod_Credit_After draws from and God_Sprite_Animation resets.
        for (int i = 1; i < 45; ++i)
        {
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_" + i + "_YN").Equals("N") || CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_" + i + "_YN").Equals(string.Empty))
            {
                Check_Finish = "N";
            }
        }

        // When every hero is owned, the princess says the "language_51" text in the "Happy" mood
        // and no tab opens.
        if (Check_Finish.Equals("Y"))
        {
            arr.Clear();
            arr.Add("Happy");
            arr.Add(this.LC.GetText("language_51"));
            this.Chat_Princess.SendMessage("Say", arr);
        }
        else
        {
            // Goes through ShopTab, so the "Cheat_Time" check there can still refuse the tab.
            ShopTab("God");
        }
    }

    /// <summary>
    /// Buys a random unowned hero. Type "Normal" costs 10 gems, and any other Type string costs 8.
    /// The gem check, the draw, the ownership flag, the charge and the display all happen in this
    /// one call, in that order.
    /// </summary>
    public void BuyGod_Credit_After(string Type)
    {
        // 재화가 충분한가
        if (Type.Equals("Normal"))
        {
            // A balance that exactly equals the price passes. For example, 10 gems with "Normal"
            // is allowed and leaves 0.
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") >= 10)
            {

            }
            else
            {
                // Not enough gems: the princess says the "language_52" text in the "Cry" mood and
                // the method returns before anything is drawn or charged.
                arr.Clear();
                arr.Add("Cry");
                arr.Add(this.LC.GetText("language_52"));
                this.Chat_Princess.SendMessage("Say", arr);
                return;
            }
        }
        else
        {
            // Same rule for the cheaper price: at least 8 gems are required for any Type other
            // than "Normal".
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") >= 8)
            {

            }
            else
            {
                arr.Clear();
                arr.Add("Cry");
                arr.Add(this.LC.GetText("language_52"));
                this.Chat_Princess.SendMessage("Say", arr);
                return;
            }
        }

        // 돈이 있으면 랜덤 영웅 얻기
        while (true)
        {
            // The int overload of Random.RandomRange excludes its upper bound, so each draw is 1
            // to 44. The loop repeats until it lands on an id whose flag is "N" or empty, so the
            // picked hero is always one not yet owned.
            int Rand_No = Random.RandomRange(1, 45);
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_" + Rand_No + "_YN").Equals("N") || CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_" + Rand_No + "_YN").Equals(string.Empty))
            {
                Random_God_No = Rand_No;
                break;
            }
        }

        // Reset here and recomputed by the loop below, after the new hero has been marked as
        // owned.
        string Check_Finish = "Y";

        // The hero is marked as owned before gems are taken. Both values are written straight to
        // storage.
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("God_" + Random_God_No + "_YN", "Y");

        // The charge is worked out again from the stored balance. For example, 12 gems with Type
        // "Normal" leaves 2, and 12 gems with any other Type leaves 4.
        if (Type.Equals("Normal"))
        {
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") - 10);
        }
        else
        {
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") - 8);
        }

        // The announcement wraps the hero's Korean name between the "language_53" and
        // "language_54" texts.
        arr.Clear();
        arr.Add("Happy");
        arr.Add(this.LC.GetText("language_53") + Common.getGodName(Random_God_No, "KO") + this.LC.GetText("language_54"));
        this.Chat_Princess.SendMessage("Say", arr);

        // The coroutine is started by name, so the hero id is passed as a string;
        // God_Sprite_Animation parses it back with int.Parse.
        StartCoroutine("God_Sprite_Animation", Random_God_No.ToString());

        // 전부 구매시 비활성화
        for (int i = 1; i < 45; ++i)
        {
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_" + i + "_YN").Equals("N") || CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_" + i + "_YN").Equals(string.Empty))
            {
                Check_Finish = "N";
            }
        }

        // When this purchase owned the last hero, the princess says the "language_55" text and the
        // card is stripped of every way to buy again.
        if (Check_Finish.Equals("Y"))
        {
            arr.Clear();
            arr.Add("Happy");
            arr.Add(this.LC.GetText("language_55"));
            this.Chat_Princess.SendMessage("Say", arr);

            // Both buy buttons, both price labels and both diamond icons are hidden or emptied.
            // Only this path does that; Start does not restore them.
            Button_Buy_God_Continue.SetActive(false);
            Button_Buy_God.SetActive(false);
            Front_Text_Price.text = "";
            Back_Text_Price.text = "";
            Button_Buy_God.transform.Find("Image_Diamond").gameObject.SetActive(false);
            Button_Buy_God_Continue.transform.Find("Image_Diamond").gameObject.SetActive(false);
        }

        // Refreshes the gem label after the charge.
        UpdateMedalAmount();
    }

    /// <summary>
    /// Type is a hero id in string form from 1 to 44. The coroutine first hides all 44 sprites in
    /// both containers, so only the chosen hero stays visible.
    /// </summary>
    IEnumerator God_Sprite_Animation(string Type)
    {
        // Every "Sprite_God_N" and "God_N" child from 1 to 44 must exist, or Find returns null and
        // the chain throws.
        for (int i = 1; i < 45; ++i)
        {
            Card_God_Sprite.transform.Find("Sprite_God_" + i).gameObject.SetActive(false);
            Right_God_Sprite.transform.Find("God_" + i).gameObject.SetActive(false);
        }

        // Flips the card to its front face; it stays there for later purchases because nothing in
        // this class turns the back on again.
        God_Card_Front.SetActive(true);
        God_Card_Back.SetActive(false);
        Card_God_Sprite.transform.Find("Sprite_God_" + Type).gameObject.SetActive(true);
        // The name labels use the Korean and English forms from Common.getGodName for the same id.
        Text_God_Name.text = Common.getGodName(int.Parse(Type), "KO");
        Text_God_Eng.text = Common.getGodName(int.Parse(Type), "EN");

        // Moves the sprite 10 world units to the right first. The tween target is read after this
        // move, so it is the original position: the sprite slides 10 units left, back to where it
        // started.
        Right_God_Sprite.transform.position += new Vector3(10, 0, 0);
        Right_God_Sprite.SetActive(true);
        Right_God_Sprite.transform.Find("God_" + Type).gameObject.SetActive(true);
        // The move lasts God_Sprite_Change_Time (0.1 seconds) with an OutExpo ease, so most of the
        // distance is covered early and the end slows down.
        Right_God_Sprite.transform.DOMove(Right_God_Sprite.transform.position + new Vector3(-10, 0, 0), God_Sprite_Change_Time).SetEase(Ease.OutExpo);

        // This is the last step; the wait only ends the coroutine once the tween time has passed.
        yield return new WaitForSeconds(God_Sprite_Change_Time);
    }

    /// <summary>
    /// Type is both the stored buff level key and the name of its row under Shop_Buff. The next
    /// level costs the current level plus one in gems. For example, a buff at level 3 costs 4, so a
    /// balance of 10 becomes level 4 and 6 gems.
    /// </summary>
    public void BuyBuff(string Type)
    {
        // 최대 레벨이 아닐때
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type) < Data_Manager_Cntr.Max_Buff_Level)
        {
            // 나의 보석이 다음 레벨 요구 가격 이상일 때
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") >= (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type) + 1))
            {
                // The level is raised first, and the next line subtracts the new stored level,
                // which equals the price checked above.
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(Type, CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type) + 1);
                // With 4 gems at level 3: the check 4 >= 4 passes, the level becomes 4, and 4 - 4
                // leaves 0 gems.
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") - (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type)));

                arr.Clear();
                arr.Add("Happy");
                arr.Add(this.LC.GetText("language_49") + "!");
                this.Chat_Princess.SendMessage("Say", arr);

                ShowBuffInfo();
                UpdateMedalAmount();
            }
            else
            {
                arr.Clear();
                arr.Add("Cry");
                arr.Add(this.LC.GetText("language_52"));
                this.Chat_Princess.SendMessage("Say", arr);
            }
        }
        else
        {
            // At or above Data_Manager_Cntr.Max_Buff_Level nothing is charged; the princess says
            // the "language_56" text in the "Happy" mood.
            arr.Clear();
            arr.Add("Happy");
            arr.Add(this.LC.GetText("language_56"));
            this.Chat_Princess.SendMessage("Say", arr);
        }
    }

    /// <summary>
    /// Same pricing as BuyBuff (current level plus one gems) but with no upper limit on the level.
    /// A key that was never set reads as 0, so the first level costs 1 gem.
    /// </summary>
    public void BuyBuffUnlimit(string Type)
    {
        // A balance equal to the price is enough, the same rule as BuyBuff.
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") >= (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type) + 1))
        {
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(Type, CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type) + 1);
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") - (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type)));

            arr.Clear();
            arr.Add("Happy");
            arr.Add(this.LC.GetText("language_49") + "!");
            this.Chat_Princess.SendMessage("Say", arr);

            ShowBuffInfo();
            UpdateMedalAmount();
        }
        else
        {
            arr.Clear();
            arr.Add("Cry");
            arr.Add(this.LC.GetText("language_52"));
            this.Chat_Princess.SendMessage("Say", arr);
        }
    }

    /// <summary>
    /// Walks every direct child of Shop_Buff and reads the level stored under that child's name.
    /// Each row must have "Text_Buff_Level", "Text_Price" and "Text_Buff_Percent" children.
    /// </summary>
    public void ShowBuffInfo()
    {
        for (int i = 0; i < Shop_Buff.transform.GetChildCount(); ++i)
        {
            GameObject TempBuffCode = Shop_Buff.transform.GetChild(i).gameObject;

            // Below the maximum, the row shows the level the next purchase would give. For
            // example, a stored 2 shows "LV 3". At or above the maximum it shows "LV MAX".
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(TempBuffCode.name) < Data_Manager_Cntr.Max_Buff_Level)
            {
                TempBuffCode.transform.Find("Text_Buff_Level").GetComponent<Text>().text = "LV " + (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(TempBuffCode.name) + 1);
            }
            else
            {
                TempBuffCode.transform.Find("Text_Buff_Level").GetComponent<Text>().text = "LV MAX";
            }

            // The price label always shows the stored level plus one, followed by the "new_45"
            // text; this label is not switched off at the maximum.
            TempBuffCode.transform.Find("Text_Price").GetComponent<Text>().text = (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(TempBuffCode.name) + 1) + " " + this.LC.GetText("new_45");

            // Below the maximum, the percentage is the next level times 10, so a stored 2 shows
            // +30%. At or above the maximum it is the stored level times 10, so a maximum level M
            // shows M*10%.
            int BuffPercentNum = 0;
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(TempBuffCode.name) < Data_Manager_Cntr.Max_Buff_Level)
            {
                BuffPercentNum = (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(TempBuffCode.name) + 1) * 10;
            }
            else
            {
                BuffPercentNum = (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(TempBuffCode.name)) * 10;
            }

            // Each known row name picks its own localized label text for the percentage line. A
            // child whose name is not listed keeps its old percentage text, while its level and
            // price labels are still updated above.
            switch (TempBuffCode.name)
            {
                case "Buff_Medal":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_57") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Diamond":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_15") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Slime_Rank":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_81") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_God_Rank":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_129") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Item":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_16") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Relic":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_17") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Slime_Exp":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_18") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_God_Exp":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_19") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_God_Item":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_69") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Defender":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_58") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Gunner":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_59") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Sniper":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_60") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Turreter":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_61") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Bomber":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_62") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Sworder":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_63") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Shotgunner":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_64") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_AirStriker":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_65") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Archer":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_66") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_RedArcher":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_67") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_BigSworder":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_68") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_GunSworder":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_69") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Sickler":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_70") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Axer":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_71") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Wizard":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_72") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Icer":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_73") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Ninja":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_23") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Hunter":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_24") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Damage_Buffer":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_151") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Defender":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_74") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Gunner":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_75") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Sniper":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_76") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Turreter":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_77") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Bomber":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_78") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Sworder":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_79") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Shotgunner":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_80") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_AirStriker":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_81") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Archer":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_82") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_RedArcher":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_83") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_BigSworder":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_84") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_GunSworder":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_85") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Sickler":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_86") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Axer":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_87") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Wizard":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_88") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Icer":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_89") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Ninja":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_25") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Hunter":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_26") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_Time_Buffer":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_152") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Defender":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_90") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Gunner":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_91") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Sniper":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_92") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Turreter":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_93") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Bomber":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_94") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Sworder":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_95") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Shotgunner":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_96") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_AirStriker":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_97") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Archer":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_98") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_RedArcher":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_99") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_BigSworder":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_100") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_GunSworder":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_101") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Sickler":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_102") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Axer":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_103") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Wizard":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_104") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Icer":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("language_105") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Ninja":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_27") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Hunter":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_28") + " +" + BuffPercentNum + "%";
                    break;

                case "Buff_HP_Buffer":
                    TempBuffCode.transform.Find("Text_Buff_Percent").GetComponent<Text>().text = this.LC.GetText("new_145") + " +" + BuffPercentNum + "%";
                    break;
            }
        }
    }

    public void OpenInstallWindow()
    {
    }

    /// <summary>
    /// Hides the "Install_Info" child of Front_Canvas; AppInstallReward calls this after granting
    /// the reward.
    /// </summary>
    public void CloseInstallWindow()
    {
        Front_Canvas.transform.Find("Install_Info").gameObject.SetActive(false);
    }

    /// <summary>
    /// PackageName is an Android application id. If that app is not installed, the Play Store page
    /// for it opens; if it is installed, the stored "avoiddung" key makes sure the 20-gem reward is
    /// paid only once.
    /// </summary>
    public void AppInstallReward(string PackageName)
    {
        try
        {
            // Android's PackageManager is reached from the current Unity activity through the Java
            // bridge.
            AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
            // On Android, getLaunchIntentForPackage returns null when no launchable app with that
            // id is installed.
            AndroidJavaObject launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", PackageName);

            // A null intent means the app is missing, so the store page opens and the method
            // returns without any reward.
            if (launchIntent == null)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=" + PackageName);
                return;
            }
            else
            {
                // 첫 수령 시
                if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("avoiddung").Equals(string.Empty))
                {
                    // The key is set before the gems are added. Once it is "Y", later calls take
                    // the empty branch below and grant nothing.
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("avoiddung", "Y");
                    // Adds 20 gems straight to the stored balance.
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 20);

                    arr.Clear();
                    arr.Add("Happy");
                    arr.Add(this.LC.GetText("new_195"));
                    this.Chat_Princess.SendMessage("Say", arr);
                    // The level-up and enhance managers are told to reread the stored amounts, so
                    // their panels also show the new balance.
                    Levelup_Manager.SendMessage("GetHave");
                    Enhance_Manager.SendMessage("GetHave");
                    UpdateMedalAmount();
                    CloseInstallWindow();
                    // 창도 닫아주자.
                    GameObject.Find("Canvas").transform.Find("INSTALL").gameObject.SetActive(false);
                }
                // 첫 수령이 아님
                else
                {

                }
            }
        }
        catch
        {
            // Any exception from the Java calls above falls back to opening the store page for the
            // package, and nothing is granted.
            Application.OpenURL("https://play.google.com/store/apps/details?id=" + PackageName);
        }
    }
}
