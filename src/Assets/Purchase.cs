/*
 * Grants in-game rewards for completed purchases and shows a chat reaction when a grant ends.
 * PurchaseSuccess takes a product id and writes it to the "Buying_Product" key before changing any
 * counters or flags. It clears that key once the grant's prefs writes are done. On Start,
 * CheckBuyError reads that key, and if it still holds an id, passes the id back into
 * PurchaseSuccess, so an interrupted grant is run again. After the prefs writes, Shop_Manager is
 * told to refresh its displays, and Chat_Princess gets a localized line through LC.
 */
using Arraylist = System.Collections.ArrayList;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Purchase : MonoBehaviour
{
    #region MonoBehaviour callbacks

    /// <summary>
    /// Scene objects found by name in Awake; when a name is missing, GameObject.Find returns null
    /// and the later SendMessage or GetComponent call on that field throws.
    /// </summary>
    GameObject Common_Manager;
    GameObject Shop_Manager;
    GameObject Chat_Princess;
    GameObject Lang_Manager;
    /// <summary>
    /// Gives the localized text for the chat line sent at the end of PurchaseSuccess.
    /// </summary>
    Lang_Manager LC;

    /// <summary>
    /// Reused argument list for the Chat_Princess "Say" message; it is cleared before each use, so
    /// items from an earlier call never carry over.
    /// </summary>
    Arraylist arr = new Arraylist();

    static Dictionary<string, int> bng = null;

    /// <summary>
    /// Resolves every scene reference before Start runs, because Unity calls Awake on scene objects
    /// before any Start, and CheckBuyError in Start may already need Shop_Manager, Chat_Princess
    /// and LC.
    /// </summary>
    void Awake()
    {
        Common_Manager = GameObject.Find("Common_Manager");
        Shop_Manager = GameObject.Find("Shop_Manager");
        Chat_Princess = GameObject.Find("Chat_Princess");
        // The extra .gameObject returns the same object Find returned; if no "Lang_Manager" object
        // exists, this line throws instead of storing null.
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager>();
    }

    /// <summary>
    /// Runs the pending-grant check once, after Awake has filled the references that
    /// PurchaseSuccess uses.
    /// </summary>
    void Start()
    {
        CheckBuyError();
    }

    #endregion

    /// <summary>
    /// Replays a grant whose marker was never cleared; for example, if "Buying_Product" still holds
    /// "15slimes_10_diamond", PurchaseSuccess adds 20 gems again and clears the marker.
    /// </summary>
    public void CheckBuyError()
    {
        // Reads the key twice, once to test and once to pass on; an empty value means no grant is
        // pending and nothing runs.
        if (ObscuredPrefs.GetString("Buying_Product") != string.Empty)
        {
            PurchaseSuccess(ObscuredPrefs.GetString("Buying_Product"));
        }
    }

    /// <summary>
    /// Matches Type against fixed product ids; an id with no case changes no prefs and sends no
    /// shop message, but the chat line after the switch is still sent.
    /// </summary>
    public void PurchaseSuccess(string Type)
    {
        switch (Type)
        {
            // Medal cases add a fixed amount to "Medal_Count": 20000, 100000, 200000, 1000000,
            // 2000000 or 6000000 for the six ids in order. With a stored count of 5000, this case
            // leaves 25000.
            case "15slimes_10000_medal":
                // Each case writes its own id as the marker first, so an exit before the clear
                // below leaves an id that CheckBuyError can replay.
                ObscuredPrefs.SetString("Buying_Product", "15slimes_10000_medal");
                // Read-modify-write on an int key; the addition is plain int arithmetic, so the
                // new count is just the old count plus the case's amount.
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 20000);
                // Clearing the marker after the counter write means a later Start no longer
                // replays this grant.
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                // The shop refresh comes after all prefs writes, so the receiver reads the updated
                // counts.
                Shop_Manager.SendMessage("UpdateMedalAmount");
                break;

            case "15slimes_50000_medal":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_50000_medal");
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 100000);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                Shop_Manager.SendMessage("UpdateMedalAmount");
                break;

            case "15slimes_100000_medal":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_100000_medal");
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 200000);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                Shop_Manager.SendMessage("UpdateMedalAmount");
                break;

            case "15slimes_500000_medal":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_500000_medal");
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 1000000);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                Shop_Manager.SendMessage("UpdateMedalAmount");
                break;

            case "15slimes_1000000_medal":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_1000000_medal");
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 2000000);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                Shop_Manager.SendMessage("UpdateMedalAmount");
                break;

            case "15slimes_3000000_medal":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_3000000_medal");
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 6000000);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                Shop_Manager.SendMessage("UpdateMedalAmount");
                break;

            // Gem cases add to "Gem_Count" instead: 2, 20, 100, 200 or 400 for the five ids in
            // order. They still send "UpdateMedalAmount", the same refresh message the medal cases
            // use.
            case "15slimes_1_diamond":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_1_diamond");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 2);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                Shop_Manager.SendMessage("UpdateMedalAmount");
                break;

            case "15slimes_10_diamond":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_10_diamond");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 20);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                Shop_Manager.SendMessage("UpdateMedalAmount");
                break;

            case "15slimes_50_diamond":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_50_diamond");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 100);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                Shop_Manager.SendMessage("UpdateMedalAmount");
                break;

            case "15slimes_100_diamond":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_100_diamond");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 200);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                Shop_Manager.SendMessage("UpdateMedalAmount");
                break;

            case "15slimes_200_diamond":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_200_diamond");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 400);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                Shop_Manager.SendMessage("UpdateMedalAmount");
                break;

            // Sets the "Ad" flag to "N" and adds 10 gems, then sends a second message so the shop
            // can react to the ad purchase.
            case "15slimes_no_ad":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_no_ad");
                ObscuredPrefs.SetString("Ad", "N");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 10);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                Shop_Manager.SendMessage("UpdateMedalAmount");
                Shop_Manager.SendMessage("No_Ad_Already_Buy");
                break;

            // Same writes as "15slimes_no_ad", plus a call to AdMedalBuff on the
            // Common_Manager_Cntr component of Common_Manager. This is the only case that uses
            // Common_Manager.
            case "15slimes_no_ad_10_diamond":

                ObscuredPrefs.SetString("Buying_Product", "15slimes_no_ad_10_diamond");
                ObscuredPrefs.SetString("Ad", "N");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 10);
                // Runs after the "Ad" flag is set and before the marker is cleared; if
                // Common_Manager has no Common_Manager_Cntr component, GetComponent returns null
                // and this call throws, leaving the marker set.
                Common_Manager.GetComponent<Common_Manager_Cntr>().AdMedalBuff();
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                Shop_Manager.SendMessage("UpdateMedalAmount");
                Shop_Manager.SendMessage("No_Ad_Already_Buy");
                break;

            // Event cases grant a flat amount (500000 medals here, 50 gems in the next case), set
            // their own event flag and pass their product id as the argument of
            // "Event_Product_Already_Buy".
            case "15slimes_event_500000_medal":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_event_500000_medal");
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 500000);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                // The event flag is written after the marker is cleared, so this write falls
                // outside the span that CheckBuyError can replay.
                ObscuredPrefs.SetString("event_medal_1", "Y");
                Shop_Manager.SendMessage("UpdateMedalAmount");
                Shop_Manager.SendMessage("Event_Product_Already_Buy", "15slimes_event_500000_medal");
                break;

            case "15slimes_event_50_diamond":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_event_50_diamond");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 50);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                ObscuredPrefs.SetString("event_diamond_1", "Y");
                Shop_Manager.SendMessage("UpdateMedalAmount");
                Shop_Manager.SendMessage("Event_Product_Already_Buy", "15slimes_event_50_diamond");
                break;

            // Package cases set six flags for one God_ number (YN, Badge_1 to Badge_4, Ok), add
            // gems, and then set a package flag. The gunner, sniper, shotgunner, airstriker,
            // archer and redarcher packages also add 1000000 medals and use God_48 to God_53.
            case "15slimes_gunner_package":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_gunner_package");
                // All six God_48 flags are set to "Y" together, before the counters change.
                ObscuredPrefs.SetString("God_48_YN", "Y");
                ObscuredPrefs.SetString("God_48_Badge_1", "Y");
                ObscuredPrefs.SetString("God_48_Badge_2", "Y");
                ObscuredPrefs.SetString("God_48_Badge_3", "Y");
                ObscuredPrefs.SetString("God_48_Badge_4", "Y");
                ObscuredPrefs.SetString("God_48_Ok", "Y");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 50);
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 1000000);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                // The package flag is set after the marker is cleared, and before
                // "Package_Already_Buy" tells the shop.
                ObscuredPrefs.SetString("Gunner_Package", "Y");
                Shop_Manager.SendMessage("UpdateMedalAmount");
                // "Package_Already_Buy" carries no argument, unlike the event message, so every
                // package case sends the same message.
                Shop_Manager.SendMessage("Package_Already_Buy");
                break;

            case "15slimes_sniper_package":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_sniper_package");
                ObscuredPrefs.SetString("God_49_YN", "Y");
                ObscuredPrefs.SetString("God_49_Badge_1", "Y");
                ObscuredPrefs.SetString("God_49_Badge_2", "Y");
                ObscuredPrefs.SetString("God_49_Badge_3", "Y");
                ObscuredPrefs.SetString("God_49_Badge_4", "Y");
                ObscuredPrefs.SetString("God_49_Ok", "Y");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 50);
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 1000000);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                ObscuredPrefs.SetString("Sniper_Package", "Y");
                Shop_Manager.SendMessage("UpdateMedalAmount");
                Shop_Manager.SendMessage("Package_Already_Buy");
                break;

            case "15slimes_shotgunner_package":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_shotgunner_package");
                ObscuredPrefs.SetString("God_50_YN", "Y");
                ObscuredPrefs.SetString("God_50_Badge_1", "Y");
                ObscuredPrefs.SetString("God_50_Badge_2", "Y");
                ObscuredPrefs.SetString("God_50_Badge_3", "Y");
                ObscuredPrefs.SetString("God_50_Badge_4", "Y");
                ObscuredPrefs.SetString("God_50_Ok", "Y");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 50);
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 1000000);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                ObscuredPrefs.SetString("Shotgunner_Package", "Y");
                Shop_Manager.SendMessage("UpdateMedalAmount");
                Shop_Manager.SendMessage("Package_Already_Buy");
                break;

            case "15slimes_airstriker_package":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_airstriker_package");
                ObscuredPrefs.SetString("God_51_YN", "Y");
                ObscuredPrefs.SetString("God_51_Badge_1", "Y");
                ObscuredPrefs.SetString("God_51_Badge_2", "Y");
                ObscuredPrefs.SetString("God_51_Badge_3", "Y");
                ObscuredPrefs.SetString("God_51_Badge_4", "Y");
                ObscuredPrefs.SetString("God_51_Ok", "Y");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 50);
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 1000000);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                ObscuredPrefs.SetString("AirStriker_Package", "Y");
                Shop_Manager.SendMessage("UpdateMedalAmount");
                Shop_Manager.SendMessage("Package_Already_Buy");
                break;

            case "15slimes_archer_package":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_archer_package");
                ObscuredPrefs.SetString("God_53_YN", "Y");
                ObscuredPrefs.SetString("God_53_Badge_1", "Y");
                ObscuredPrefs.SetString("God_53_Badge_2", "Y");
                ObscuredPrefs.SetString("God_53_Badge_3", "Y");
                ObscuredPrefs.SetString("God_53_Badge_4", "Y");
                ObscuredPrefs.SetString("God_53_Ok", "Y");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 50);
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 1000000);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                ObscuredPrefs.SetString("Archer_Package", "Y");
                Shop_Manager.SendMessage("UpdateMedalAmount");
                Shop_Manager.SendMessage("Package_Already_Buy");
                break;

            // Uses God_52, while the archer case above uses God_53; each case sets its own number.
            case "15slimes_redarcher_package":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_redarcher_package");
                ObscuredPrefs.SetString("God_52_YN", "Y");
                ObscuredPrefs.SetString("God_52_Badge_1", "Y");
                ObscuredPrefs.SetString("God_52_Badge_2", "Y");
                ObscuredPrefs.SetString("God_52_Badge_3", "Y");
                ObscuredPrefs.SetString("God_52_Badge_4", "Y");
                ObscuredPrefs.SetString("God_52_Ok", "Y");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 50);
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 1000000);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                ObscuredPrefs.SetString("RedArcher_Package", "Y");
                Shop_Manager.SendMessage("UpdateMedalAmount");
                Shop_Manager.SendMessage("Package_Already_Buy");
                break;

            // The sworder, bigsworder, sickler and axer packages, using God_57 to God_60, add 100
            // gems and no medals; apart from that they follow the same order of writes as the
            // other packages.
            case "15slimes_sworder_package":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_sworder_package");
                ObscuredPrefs.SetString("God_57_YN", "Y");
                ObscuredPrefs.SetString("God_57_Badge_1", "Y");
                ObscuredPrefs.SetString("God_57_Badge_2", "Y");
                ObscuredPrefs.SetString("God_57_Badge_3", "Y");
                ObscuredPrefs.SetString("God_57_Badge_4", "Y");
                ObscuredPrefs.SetString("God_57_Ok", "Y");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 100);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                ObscuredPrefs.SetString("Sworder_Package", "Y");
                Shop_Manager.SendMessage("UpdateMedalAmount");
                Shop_Manager.SendMessage("Package_Already_Buy");
                break;

            case "15slimes_bigsworder_package":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_bigsworder_package");
                ObscuredPrefs.SetString("God_58_YN", "Y");
                ObscuredPrefs.SetString("God_58_Badge_1", "Y");
                ObscuredPrefs.SetString("God_58_Badge_2", "Y");
                ObscuredPrefs.SetString("God_58_Badge_3", "Y");
                ObscuredPrefs.SetString("God_58_Badge_4", "Y");
                ObscuredPrefs.SetString("God_58_Ok", "Y");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 100);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                ObscuredPrefs.SetString("BigSworder_Package", "Y");
                Shop_Manager.SendMessage("UpdateMedalAmount");
                Shop_Manager.SendMessage("Package_Already_Buy");
                break;

            case "15slimes_sickler_package":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_sickler_package");
                ObscuredPrefs.SetString("God_59_YN", "Y");
                ObscuredPrefs.SetString("God_59_Badge_1", "Y");
                ObscuredPrefs.SetString("God_59_Badge_2", "Y");
                ObscuredPrefs.SetString("God_59_Badge_3", "Y");
                ObscuredPrefs.SetString("God_59_Badge_4", "Y");
                ObscuredPrefs.SetString("God_59_Ok", "Y");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 100);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                ObscuredPrefs.SetString("Sickler_Package", "Y");
                Shop_Manager.SendMessage("UpdateMedalAmount");
                Shop_Manager.SendMessage("Package_Already_Buy");
                break;

            case "15slimes_axer_package":
                ObscuredPrefs.SetString("Buying_Product", "15slimes_axer_package");
                ObscuredPrefs.SetString("God_60_YN", "Y");
                ObscuredPrefs.SetString("God_60_Badge_1", "Y");
                ObscuredPrefs.SetString("God_60_Badge_2", "Y");
                ObscuredPrefs.SetString("God_60_Badge_3", "Y");
                ObscuredPrefs.SetString("God_60_Badge_4", "Y");
                ObscuredPrefs.SetString("God_60_Ok", "Y");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 100);
                ObscuredPrefs.SetString("Buying_Product", string.Empty);
                ObscuredPrefs.SetString("Axer_Package", "Y");
                Shop_Manager.SendMessage("UpdateMedalAmount");
                Shop_Manager.SendMessage("Package_Already_Buy");
                break;
        }
        // Runs after the switch for every Type, including ids with no case and replays from
        // CheckBuyError.
        arr.Clear();
        arr.Add("Happy");
        arr.Add(LC.GetText("new_104"));
        // Sends the list as one object: the first item is "Happy", the second is the text LC
        // returns for key "new_104".
        Chat_Princess.SendMessage("Say", arr);
    }

    /// <summary>
    /// Matches three product ids; each matching case breaks at once and any other id matches no
    /// case, so this method changes no prefs and sends no messages.
    /// </summary>
    public void PurchaseFailed(string Type)
    {
        switch(Type)
        {
            case "slime_great_war_test_gold_1":
                break;

            case "15slime_god":
                break;

            case "15slime_god_continue":
                break;
        }
    }
}
