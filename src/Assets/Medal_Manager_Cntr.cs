/*
 * Shows the player's medal and gem totals, runs a once-per-second timer loop, and credits dropped
 * medals while spawning coin animations. All persistent state lives in ObscuredPrefs keys, which
 * other code shares by reading and writing the same keys and Data_Manager_Cntr.StageMedalAmount.
 * Awake must find the named scene objects before Start launches the two endless coroutines. Other
 * code calls MedalDrop with a Hashtable holding "Amount" and "Position".
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class Medal_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// References are looked up by name in Awake; if a named object is absent, Find returns null
    /// and the following GetComponent or transform access throws.
    /// </summary>
    GameObject Status_Canvas;

    GameObject Stage_Manager;
    Stage_Cntr STC;
    GameObject Ani_Manager;

    GameObject Medal;
    GameObject Gem;
    Text TextMedalCount;
    Text TextGemCount;
    GameObject Ad_Medal_Buff_Time;
    Image Image_Buff_Medal;
    Text Text_Buff_Medal;

    /// <summary>
    /// Reused argument list for the CallAni message, cleared before every send so it holds exactly
    /// animation name, position and scale, in that order.
    /// </summary>
    ArrayList arr = new ArrayList();

    private void Awake()
    {
        Status_Canvas = GameObject.Find("Status_Canvas");

        Stage_Manager = GameObject.Find("Stage_Manager");
        STC = Stage_Manager.GetComponent<Stage_Cntr>();
        Ani_Manager = GameObject.Find("Ani_Manager");
        Medal = GameObject.Find("Medal").gameObject;
        Gem = GameObject.Find("Gem").gameObject;
        TextMedalCount = Medal.transform.Find("Text_Count").GetComponent<Text>();
        TextGemCount = Gem.transform.Find("Text_Count").GetComponent<Text>();

        Ad_Medal_Buff_Time = Status_Canvas.transform.Find("Ad_Medal_Buff").gameObject;
        Image_Buff_Medal = Ad_Medal_Buff_Time.transform.Find("Image_Buff_Medal").GetComponent<Image>();
        Text_Buff_Medal = Ad_Medal_Buff_Time.transform.Find("Text_Buff_Medal").GetComponent<Text>();
    }
    void Start()
    {
        // Each coroutine loops forever and runs its first pass right away, until its first yield.
        StartCoroutine("IE_MedalCount");
        StartCoroutine("IE_Ad_Medal_Buff_Time");
        // Sets the multiplier label whether or not the buff panel is currently shown.
        Text_Buff_Medal.text = "X " + ObscuredPrefs.GetInt("Ad_Medal_Buff_Power");
    }

    IEnumerator IE_Ad_Medal_Buff_Time()
    {
        while (true)
        {
            // Counts down every second with no lower bound, so an expired buff keeps going
            // negative; the checks below treat any value of 0 or less as off.
            ObscuredPrefs.SetInt("Ad_Medal_Buff_Time", ObscuredPrefs.GetInt("Ad_Medal_Buff_Time") - 1);
            // The other timers only tick while the stage status is "Doing". Under "Control" both
            // god timers drop by 2 per second; under "Auto" only Enemy_God_Time drops, by 1. Any
            // other PlayType leaves them unchanged.
            if (STC.StageStatus.Equals("Doing"))
            {
                if (ObscuredPrefs.GetString("PlayType").Equals("Control"))
                {
                    ObscuredPrefs.SetInt("Enemy_God_Time", ObscuredPrefs.GetInt("Enemy_God_Time") - 2);
                    ObscuredPrefs.SetInt("Enemy_Diamond_God_Time", ObscuredPrefs.GetInt("Enemy_Diamond_God_Time") - 2);
                    ObscuredPrefs.SetInt("Cheat_Time", ObscuredPrefs.GetInt("Cheat_Time") - 1);
                }
                else if (ObscuredPrefs.GetString("PlayType").Equals("Auto"))
                {
                    ObscuredPrefs.SetInt("Enemy_God_Time", ObscuredPrefs.GetInt("Enemy_God_Time") - 1);
                    ObscuredPrefs.SetInt("Cheat_Time", ObscuredPrefs.GetInt("Cheat_Time") - 1);
                }
            }
            if (ObscuredPrefs.GetInt("Ad_Medal_Buff_Time") > 0)
            {
                Ad_Medal_Buff_Time.SetActive(true);
                // Above 100 seconds left, the icon is fully opaque; at 100 or less it is drawn at
                // half alpha. A zero duration makes the fade apply at once.
                if (ObscuredPrefs.GetInt("Ad_Medal_Buff_Time") > 100)
                {
                    Image_Buff_Medal.DOFade(1f, 0f);
                    Text_Buff_Medal.text = "X " + ObscuredPrefs.GetInt("Ad_Medal_Buff_Power");
                }
                else
                {
                    Image_Buff_Medal.DOFade(0.5f, 0f);
                    Text_Buff_Medal.text = "X " + ObscuredPrefs.GetInt("Ad_Medal_Buff_Power");
                }

            }
            else
            {
                Ad_Medal_Buff_Time.SetActive(false);
            }
            yield return new WaitForSeconds(1f);
        }
    }
    IEnumerator IE_MedalCount()
    {
        while (true)
        {
            // Polls the prefs twice a second, so totals changed elsewhere show up within half a
            // second.
            TextMedalCount.text = Common.ChangeToMoney(ObscuredPrefs.GetInt("Medal_Count"));
            TextGemCount.text = Common.ChangeToMoney(ObscuredPrefs.GetInt("Gem_Count"));
            yield return new WaitForSeconds(0.5f);
        }
    }
    public void MedalDrop(Hashtable HT_Medal)
    {
        // The casts throw if either key is missing or holds a different type.
        int Amount = (int)HT_Medal["Amount"];
        Vector3 Position = (Vector3)HT_Medal["Position"];
        // Crediting stops once the stored total reaches 200,000,000, though a single drop can
        // still carry it past that. The animations below play either way.
        if (ObscuredPrefs.GetInt("Medal_Count") < 200000000)
        {
            if (ObscuredPrefs.GetInt("Ad_Medal_Buff_Time") > 0)
                {
                    // With Amount 50, Buff_Medal 3 and Ad_Medal_Buff_Power 2, the added total is
                    // 50 + round(3 * 0.1 * 50) = 15, plus 2 * 50 = 100, giving 165. The same sum
                    // is recomputed on the next line so the stage tally matches.
                    ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + Amount + Mathf.RoundToInt(ObscuredPrefs.GetInt("Buff_Medal") * 0.1f * Amount) + ObscuredPrefs.GetInt("Ad_Medal_Buff_Power") * Amount);
                    Data_Manager_Cntr.StageMedalAmount += Amount + Mathf.RoundToInt(ObscuredPrefs.GetInt("Buff_Medal") * 0.1f * Amount) + ObscuredPrefs.GetInt("Ad_Medal_Buff_Power") * Amount;
                }

            else
            {
                // Same example without the ad buff: 50 + 15 = 65.
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + Amount + Mathf.RoundToInt(ObscuredPrefs.GetInt("Buff_Medal") * 0.1f * Amount));
                Data_Manager_Cntr.StageMedalAmount += Amount + Mathf.RoundToInt(ObscuredPrefs.GetInt("Buff_Medal") * 0.1f * Amount);
            }


        }

        // Animations use the raw Amount, not the buffed total, and are skipped when EffectDown is
        // 1 or more.
        if (ObscuredPrefs.GetInt("EffectDown") < 1)
        {
            // Splits Amount by decimal place, one animation per unit of each digit. 123456 yields
            // 1 large gold, 2 small gold, 3 large silver, 4 small silver, 5 large bronze and 6
            // small bronze, 21 sends in all.
            int Gold_Amount = (Amount / 100000);
            for (int i = 0; i < Gold_Amount; i++)
            {
                arr.Clear();
                arr.Add("Ani_MedalGold");
                arr.Add(Position);
                arr.Add(new Vector3(1f, 1f, 1f));
                Ani_Manager.SendMessage("CallAni", arr);
            }
            // Amount is reduced step by step to the remainder still to be shown.
            Amount = (Amount % 100000);
            int Silver_Amount = (Amount / 10000);
            for (int i = 0; i < Silver_Amount; i++)
            {
                arr.Clear();
                arr.Add("Ani_MedalGold");
                arr.Add(Position);
                arr.Add(new Vector3(0.5f, 0.5f, 0.5f));
                Ani_Manager.SendMessage("CallAni", arr);
            }
            Amount = (Amount % 10000);
            int Gold_Amount2 = (Amount / 1000);
            for (int i = 0; i < Gold_Amount2; i++)
            {
                arr.Clear();
                arr.Add("Ani_MedalSilver");
                arr.Add(Position);
                arr.Add(new Vector3(1f, 1f, 1f));
                Ani_Manager.SendMessage("CallAni", arr);
            }
            Amount = (Amount % 1000);
            int Silver_Amount2 = (Amount / 100);
            for (int i = 0; i < Silver_Amount2; i++)
            {
                arr.Clear();
                arr.Add("Ani_MedalSilver");
                arr.Add(Position);
                arr.Add(new Vector3(0.5f, 0.5f, 0.5f));
                Ani_Manager.SendMessage("CallAni", arr);
            }
            Amount = (Amount % 100);
            int Bronz_Amount = (Amount / 10);
            for (int i = 0; i < Bronz_Amount; i++)
            {
                arr.Clear();
                arr.Add("Ani_MedalBronz");
                arr.Add(Position);
                arr.Add(new Vector3(1f, 1f, 1f));
                Ani_Manager.SendMessage("CallAni", arr);
            }
            Amount = (Amount % 10);
            // The ones digit left over gives one small bronze each.
            for (int i = 0; i < Amount; i++)
            {
                arr.Clear();
                arr.Add("Ani_MedalBronz");
                arr.Add(Position);
                arr.Add(new Vector3(0.5f, 0.5f, 0.5f));
                Ani_Manager.SendMessage("CallAni", arr);
            }
        }
    }

}
