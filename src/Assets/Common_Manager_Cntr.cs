/*
 * Grants the medal buff, either directly or after a rewarded ad, and announces the result through
 * the princess chat. BuyAdBuff picks the route from the stored buff time and the ad flags.
 * AdMedalBuff writes the buff time and power to ObscuredPrefs and sends localized lines to
 * Chat_Princess. Awake finds Lang_Manager, Chat_Princess and AdMob_Manager by name, so the scene
 * must contain them.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Common_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Scratch list for chat messages, cleared before each use; its entries alternate a mood and a
    /// localized line.
    /// </summary>
    ArrayList arr = new ArrayList();

    GameObject Chat_Princess;
    GameObject Buy_Confirm;

    GameObject Lang_Manager;
    Lang_Manager LC;

    GameObject AdMob_Manager;

    private void Awake()
    {
        // Find returns null for a missing object, so reading .gameObject here throws in Awake if
        // no Lang_Manager exists.
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager>();

        Chat_Princess = GameObject.Find("Chat_Princess");
        AdMob_Manager = GameObject.Find("AdMob_Manager");
    }


    /// <summary>
    /// The ad route applies only when the stored Ad flag is not N and Data_Manager_Cntr.Free is Y.
    /// Any other combination grants the buff at once through AdMedalBuff.
    /// </summary>
    public void BuyAdBuff()
    {
        // Only a stored time below zero opens the ad offer. Zero or above makes ad-route users
        // hear princess_chat_23 instead; an unset key falls to the library's default value.
        if (ObscuredPrefs.GetInt("Ad_Medal_Buff_Time") < 0)
        {
            if (ObscuredPrefs.GetString("Ad") != "N" && Data_Manager_Cntr.Free.Equals("Y"))
            {
                // If the rewarded ad is not loaded, nothing happens and no message is shown.
                // RewardType is assigned before ShowAdMob_Reward is called.
                if (AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().rewardedAd_Diamond.IsLoaded())
                {
                    AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().RewardType = "MedalBuff";
                    AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().ShowAdMob_Reward();
                }
            }
            else
            {
                AdMedalBuff();
            }
        }
        else
        {
            if (ObscuredPrefs.GetString("Ad") != "N" && Data_Manager_Cntr.Free.Equals("Y"))
            {
                arr.Clear();
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_23"));
                Chat_Princess.SendMessage("Say", arr);
            }
            else
            {
                AdMedalBuff();
            }
        }
    }


    public void AdMedalBuff()
    {
        // The int overload returns 0 to 99. On the ad route, 0–69 gives power 2, 70–89 gives 3 and
        // 90–99 gives 4; a roll of 85, for example, stores power 3. The roll is drawn on both
        // routes but read only on the ad route.
        int RandomSpecialDiamond = UnityEngine.Random.RandomRange(0, 100);

        if (ObscuredPrefs.GetString("Ad") != "N" && Data_Manager_Cntr.Free.Equals("Y"))
        {
            // The ad route stores 180 and the other route stores 86400000 as the buff time.
            ObscuredPrefs.SetInt("Ad_Medal_Buff_Time", 180);
        }
        else
        {
            ObscuredPrefs.SetInt("Ad_Medal_Buff_Time", 86400000);
        }
        


        if (ObscuredPrefs.GetString("Ad") != "N" && Data_Manager_Cntr.Free.Equals("Y"))
        {
            if (RandomSpecialDiamond < 70)
            {
                ObscuredPrefs.SetInt("Ad_Medal_Buff_Power", 2);
                arr.Clear();
                arr.Add("Happy");
                arr.Add(LC.GetText("princess_chat_24"));
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_25"));
                Chat_Princess.SendMessage("Say", arr);
            }
            else if (RandomSpecialDiamond < 90)
            {
                ObscuredPrefs.SetInt("Ad_Medal_Buff_Power", 3);
                arr.Clear();
                arr.Add("Happy");
                arr.Add(LC.GetText("princess_chat_26"));
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_25"));
                Chat_Princess.SendMessage("Say", arr);
            }
            else if (RandomSpecialDiamond < 100)
            {
                // The final check always holds for a roll below 100, so every ad-route roll stores
                // a power.
                ObscuredPrefs.SetInt("Ad_Medal_Buff_Power", 4);
                arr.Clear();
                arr.Add("Happy");
                arr.Add(LC.GetText("princess_chat_27"));
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_25"));
                Chat_Princess.SendMessage("Say", arr);
            }
        }
        else
        {
            // Without the ad route the power is always 3, with the princess_chat_33 line.
            ObscuredPrefs.SetInt("Ad_Medal_Buff_Power", 3);
            arr.Clear();
            arr.Add("Happy");
            arr.Add(LC.GetText("princess_chat_33"));
            Chat_Princess.SendMessage("Say", arr);
        }
    }
}
