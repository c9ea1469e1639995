/*
 * Runs the end-of-stage result popup and the ad-reward popup, reading and writing persistent
 * values through ObscuredPrefs. Three coroutines animate the result panel under Mission_Completed.
 * StageResultMedalAndExpAdd counts medals and team experience up to the amounts held on
 * Data_Manager_Cntr. StageResultGodExpAdd adds experience to the selected god in chunks, levelling
 * it up. StageResultDamageAdd counts each selected slime's damage up to its stage total. In Auto
 * play the god coroutine waits until the shared MedalAndTeamExpResultEnd flag reads "Y", which the
 * medal coroutine sets when it finishes, before calling NextStage or Restart. The ad methods open
 * and close the Reward_Info popup under Front_Canvas and grant one gem, either through the AdMob
 * manager or directly.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public partial class Stage_Cntr : MonoBehaviour
{
    //  광고 를 통한 보상 - 슬라임 전용
    public void ShowADRewardWindow()
    {
        // Transform.Find also finds inactive children, so the hidden popup can be found and
        // switched on here. If Reward_Info is missing, Find returns null and .gameObject throws.
        GameObject RewardPopup = Front_Canvas.transform.Find("Reward_Info").gameObject;
        RewardPopup.SetActive(true);
    }

    //  광고 를 통한 보상 - 보석 지급
    public void ShowADForDiamond()
    {
        // The ad path is taken only when the stored "Ad" value is not "N" and
        // Data_Manager_Cntr.Free is "Y". Every other combination grants the gem at once through
        // the else branch.
        if (!ObscuredPrefs.GetString("Ad").Equals("N") && Data_Manager_Cntr.Free.Equals("Y"))
        {
            AdMob_Manager_Cntr AMCntr;
            AMCntr = AdMob_Manager.GetComponent<AdMob_Manager_Cntr>();
            // When the diamond rewarded ad has not loaded, nothing happens: no ad is shown, no gem
            // is given and the popup stays open.
            if (AMCntr.rewardedAd_Diamond.IsLoaded())
            {
                // RewardType is set before ShowAdMob_Reward so the manager already holds the
                // reward kind when it handles the ad.
                AMCntr.RewardType = "Diamond";

                AMCntr.ShowAdMob_Reward();
            }
        }
        else
        {
            // Direct grant with no ad: the same method gives the gem, closes the popup and makes
            // the princess speak.
            GetDiamondByAD();
        }
    }

    /// <summary>
    /// Adds one gem to the stored Gem_Count, hides Reward_Info and makes the princess say a
    /// localized line with the "Happy" tag.
    /// </summary>
    public void GetDiamondByAD()
    {
        // A plain read-then-write of the stored count, so each call adds exactly one.
        ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 1);
        // This path looks up the canvas by name with GameObject.Find, which only finds active
        // objects, instead of using the Front_Canvas field as the other popup methods do. An
        // inactive or renamed canvas makes this line throw.
        GameObject RewardPopup = GameObject.Find("Front_Canvas").transform.Find("Reward_Info").gameObject;
        RewardPopup.SetActive(false);

        // arr is a shared list. Clearing it first means the message carries only the two entries
        // added here, the tag first and then the text.
        arr.Clear();
        arr.Add("Happy");
        arr.Add(LC.GetText("new_195"));
        // SendMessage calls a method named Say on Chat_Princess's components with arr as its
        // single argument. With Unity's default options it logs an error if no component has that
        // method.
        Chat_Princess.SendMessage("Say", arr);
    }

    //  광고 를 통한 보상 - 창 닫기
    public void CloseADRewardWindow()
    {
        // Only hides the popup. It grants nothing and leaves any ad in the manager untouched.
        GameObject RewardPopup = Front_Canvas.transform.Find("Reward_Info").gameObject;
        RewardPopup.SetActive(false);
    }

    //  Stage Result Popup God Exp
    public IEnumerator StageResultGodExpAdd(string ResultType)
    {
        // Coroutine for the god section of the result popup. A ResultType of "Win" adds
        // experience; any other value only runs the level check and refreshes the display. Each
        // child below is fetched by name and must exist, or .gameObject throws.
        GameObject Result_God = Mission_Completed.transform.Find("Result_God").gameObject;
        GameObject Text_God_Level = Result_God.transform.Find("Text_God_Level").gameObject;
        GameObject God_Exp = Result_God.transform.Find("God_Exp").gameObject;
        GameObject Expbar = God_Exp.transform.Find("Expbar").gameObject;
        GameObject Text_Exp = God_Exp.transform.Find("Text_Exp").gameObject;

        // The god number builds the per-god keys "God_<n>_Exp" and "God_<n>_Level" used throughout
        // the loop.
        int Selected_God_No = ObscuredPrefs.GetInt("Selected_God_No");

        //  스테이지 기준
        int StageExp = 0;
        // Base experience depends on PlayType. Any value other than Auto, Control, Duo or Relay
        // leaves StageExp at 0.
        if (ObscuredPrefs.GetString("PlayType").Equals("Auto"))
        {
            // Auto gives 1 plus the floor of stage × Auto_Float. The leading 1 keeps the result at
            // least 1 whenever that product is between 0 and 1.
            StageExp = 1 + Mathf.FloorToInt(ObscuredPrefs.GetInt("Selected_Stage") * Data_Manager_Cntr.Auto_Float);
        }
        else if (ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Duo"))
        {
            // Control and Duo use the stage number itself, so stage 20 gives 20.
            StageExp = ObscuredPrefs.GetInt("Selected_Stage");
        }
        else if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
        {
            // Relay multiplies the stage by Relay_Enemy_Int and then by 2.
            StageExp = ObscuredPrefs.GetInt("Selected_Stage") * Data_Manager_Cntr.Relay_Enemy_Int * 2;
        }

        //  버프 추가 경험치
        StageExp = StageExp + Mathf.RoundToInt(StageExp * (ObscuredPrefs.GetInt("Buff_God_Exp") * 0.1f));

        // The line above adds 10% per Buff_God_Exp point, rounded. For example, stage 20 in
        // Control with buff 3 gives 20 + round(20 × 0.3) = 26. The 1 assigned here is replaced on
        // the next line.
        int Step = 1;
        // Step is a tenth of the total, rounded up, so the bar fills in about ten passes. For 26
        // this gives ceil(2.6) = 3.
        Step = Mathf.CeilToInt(StageExp * 0.1f);

        // The bound is StageExp on a win and 1 otherwise. For 26 with step 3, i runs 0, 3, …, 24:
        // nine passes. The last pass adds min(3, 2) = 2, for a total of 26. On a loss with a
        // positive step, a single pass runs and adds nothing.
        for (int i = 0; i < (ResultType.Equals("Win") ? StageExp : 1); i += Step)
        {
            //  승리
            if(ResultType.Equals("Win"))
            {
                // Min keeps the final chunk from adding more than what remains of StageExp.
                ObscuredPrefs.SetInt("God_" + Selected_God_No + "_Exp", ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Exp") + Mathf.Min(Step, StageExp - i));
            }

            //  신 경험치 Up
            if (ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Exp") >= ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Level") * Data_Manager_Cntr.God_Level_Exp_Int)
            {
                // The threshold is the current level × God_Level_Exp_Int. On reaching it, the
                // level rises by one and experience resets to 0. Any excess from that chunk is
                // dropped, and at most one level is gained per pass.
                ObscuredPrefs.SetInt("God_" + Selected_God_No + "_Level", ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Level") + 1);
                ObscuredPrefs.SetInt("God_" + Selected_God_No + "_Exp", 0);
            }

            // Text and bar are refreshed every pass from the stored values, so the display always
            // matches what was persisted.
            Text_God_Level.GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Level");
            Text_Exp.GetComponent<Text>().text = ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Exp") + " / " + ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Level") * Data_Manager_Cntr.God_Level_Exp_Int;
            // maxValue is set before value because a Slider clamps value to its range. Setting the
            // value first could clip it against the old maximum.
            Expbar.GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Level") * Data_Manager_Cntr.God_Level_Exp_Int;
            Expbar.GetComponent<Slider>().value = ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Exp");
            // Waiting one frame per pass is what makes the bar visibly fill.
            yield return new WaitForEndOfFrame();
        }

        // Once the loop ends, the result buttons appear. Next is turned on only for a win.
        if (ResultType.Equals("Win"))
        {
            Mission_Completed.transform.Find("Restart").gameObject.SetActive(true);
            Mission_Completed.transform.Find("Next").gameObject.SetActive(true);
            Mission_Completed.transform.Find("Button_Position").gameObject.SetActive(true);

            //  AUTO였다면 바로 다음 스테이지
            if (ObscuredPrefs.GetString("PlayType").Equals("Auto"))
            {
                // Polls every frame with no timeout. The Auto path moves on only once
                // MedalAndTeamExpResultEnd reads "Y".
                while (true)
                {
                    yield return new WaitForEndOfFrame();
                    if (MedalAndTeamExpResultEnd.Equals("Y"))
                    {
                        // StopAllCoroutines stops every coroutine on this component, including the
                        // medal, damage and this coroutine. The yield break then ends this one
                        // explicitly.
                        NextStage();
                        StopAllCoroutines();
                        yield break;
                    }
                }
            }
        }
        else
        {
            // On a loss, only Restart and Button_Position are shown. Next keeps whatever state it
            // already had.
            Mission_Completed.transform.Find("Restart").gameObject.SetActive(true);
            Mission_Completed.transform.Find("Button_Position").gameObject.SetActive(true);

            //  AUTO였다면 바로 재시작
            if (ObscuredPrefs.GetString("PlayType").Equals("Auto"))
            {
                //  스테이지 뒤로
                if (ObscuredPrefs.GetInt("Selected_Stage") > 1)
                {
                    // An Auto loss lowers the stored Selected_Stage by one, but never below 1,
                    // before Restart is called.
                    ObscuredPrefs.SetInt("Selected_Stage", ObscuredPrefs.GetInt("Selected_Stage") - 1);
                }

                // Same per-frame wait as the win path, ending in Restart instead of NextStage.
                while (true)
                {
                    yield return new WaitForEndOfFrame();
                    if (MedalAndTeamExpResultEnd.Equals("Y"))
                    {
                        Restart();
                        StopAllCoroutines();
                        yield break;
                    }
                }
            }
        }
    }

    //  Stage Result Popup Medal And Exp
    public IEnumerator StageResultMedalAndExpAdd()
    {
        // Coroutine that counts the medal and team experience texts up from 0 to
        // Data_Manager_Cntr.StageMedalAmount and StageExpAmount. When both are done it sets
        // MedalAndTeamExpResultEnd to "Y", which releases the Auto wait in StageResultGodExpAdd.
        GameObject Result_MedalAndExp = Mission_Completed.transform.Find("Result_MedalAndExp").gameObject;
        GameObject Text_Medal = Result_MedalAndExp.transform.Find("Text_Medal").gameObject;
        GameObject Text_Exp = Result_MedalAndExp.transform.Find("Text_Exp").gameObject;

        // Counters start at 0. Each "N" flag turns "Y" on the first pass that finds its counter
        // already at or above the target.
        int MedalCount = 0;
        int ExpCount = 0;
        string MedalCount_Complete_YN = "N";
        string ExpCount_Complete_YN = "N";

        while (true)
        {
            // The step grows with the size of the target: 10 below 1,000, 100 below 10,000, and so
            // on up to 1,000,000 at 10,000,000 or more. Below 10,000,000 a target takes at most
            // about 100 passes. For example, 4,500 uses step 100 and takes 45 passes.
            if (MedalCount < Data_Manager_Cntr.StageMedalAmount)
            {
                //  높을 수록 많이 올라감
                if (Data_Manager_Cntr.StageMedalAmount < 1000)
                {
                    MedalCount = MedalCount + 10;
                }
                else if (Data_Manager_Cntr.StageMedalAmount < 10000)
                {
                    MedalCount = MedalCount + 100;
                }
                else if (Data_Manager_Cntr.StageMedalAmount < 100000)
                {
                    MedalCount = MedalCount + 1000;
                }
                else if (Data_Manager_Cntr.StageMedalAmount < 1000000)
                {
                    MedalCount = MedalCount + 10000;
                }
                else if (Data_Manager_Cntr.StageMedalAmount < 10000000)
                {
                    MedalCount = MedalCount + 100000;
                }
                else
                {
                    MedalCount = MedalCount + 1000000;
                }

                //  최종 값 조절
                if (MedalCount > Data_Manager_Cntr.StageMedalAmount)
                {
                    // Clamps the overshoot on the last step. A target of 25 shows 10, then 20,
                    // then 30 clamped to 25.
                    MedalCount = Data_Manager_Cntr.StageMedalAmount;
                }
            }
            else
            {
                // Completion is seen only on the pass after the target is reached, so a count adds
                // one frame at its end. A target of 0 or below completes on the first pass and
                // shows 0.
                MedalCount_Complete_YN = "Y";
            }

            // Team experience follows the same magnitude steps and clamp as the medal count,
            // independently of it.
            if (ExpCount < Data_Manager_Cntr.StageExpAmount)
            {
                //  높을 수록 많이 올라감
                if (Data_Manager_Cntr.StageExpAmount < 1000)
                {
                    ExpCount = ExpCount + 10;
                }
                else if (Data_Manager_Cntr.StageExpAmount < 10000)
                {
                    ExpCount = ExpCount + 100;
                }
                else if (Data_Manager_Cntr.StageExpAmount < 100000)
                {
                    ExpCount = ExpCount + 1000;
                }
                else if (Data_Manager_Cntr.StageExpAmount < 1000000)
                {
                    ExpCount = ExpCount + 10000;
                }
                else if (Data_Manager_Cntr.StageExpAmount < 10000000)
                {
                    ExpCount = ExpCount + 100000;
                }
                else
                {
                    ExpCount = ExpCount + 1000000;
                }

                //  최종 값 조절
                if (ExpCount > Data_Manager_Cntr.StageExpAmount)
                {
                    ExpCount = Data_Manager_Cntr.StageExpAmount;
                }
            }
            else
            {
                ExpCount_Complete_YN = "Y";
            }

            // Both texts are rewritten on every pass, including after one count has already
            // finished.
            Text_Medal.GetComponent<Text>().text = Common.ChangeToMoney(MedalCount);
            Text_Exp.GetComponent<Text>().text = Common.ChangeToMoney(ExpCount);

            // The coroutine ends only when both counts are complete. This method sets the shared
            // flag to "Y" and never resets it.
            if (MedalCount_Complete_YN.Equals("Y") && ExpCount_Complete_YN.Equals("Y"))
            {
                MedalAndTeamExpResultEnd = "Y";
                yield break;
            }

            // One step per frame keeps the count-up visible.
            yield return new WaitForEndOfFrame();
        }
    }

    //  Stage Result Popup Damage Add
    IEnumerator StageResultDamageAdd()
    {
        // Coroutine that counts each selected slime's damage text up to its stage total. Slot i
        // reads Selected_Slimes[i] and writes to the child "Buff_Slime_(i+1)" under Result_Slime.
        GameObject Result_Slime = Mission_Completed.transform.Find("Result_Slime").gameObject;

        // Six local counters, one per slot. The switches below map slot index 0–5 to DamageCount_1
        // through DamageCount_6.
        double DamageCount_1 = 0;
        double DamageCount_2 = 0;
        double DamageCount_3 = 0;
        double DamageCount_4 = 0;
        double DamageCount_5 = 0;
        double DamageCount_6 = 0;

        // Each pass rebuilds this table from the locals, so that slots can be read by a key built
        // from the index.
        Hashtable HT_DamageCount = new Hashtable();

        string DamageCount_Complete_YN_1 = "N";
        string DamageCount_Complete_YN_2 = "N";
        string DamageCount_Complete_YN_3 = "N";
        string DamageCount_Complete_YN_4 = "N";
        string DamageCount_Complete_YN_5 = "N";
        string DamageCount_Complete_YN_6 = "N";

        // Filled with "DamageCount_Complete_YN_n" keys set to "N". The loop writes and tests
        // "HT_DamageCount_YN_n" keys, which read as null until that slot finishes.
        Hashtable HT_DamageCount_YN = new Hashtable();

        HT_DamageCount_YN.Clear();
        HT_DamageCount_YN.Add("DamageCount_Complete_YN_1", DamageCount_Complete_YN_1);
        HT_DamageCount_YN.Add("DamageCount_Complete_YN_2", DamageCount_Complete_YN_2);
        HT_DamageCount_YN.Add("DamageCount_Complete_YN_3", DamageCount_Complete_YN_3);
        HT_DamageCount_YN.Add("DamageCount_Complete_YN_4", DamageCount_Complete_YN_4);
        HT_DamageCount_YN.Add("DamageCount_Complete_YN_5", DamageCount_Complete_YN_5);
        HT_DamageCount_YN.Add("DamageCount_Complete_YN_6", DamageCount_Complete_YN_6);

        // HT_Stage_Damage is a field. Clear comes first because Hashtable.Add throws on a key that
        // already exists, for example when this coroutine runs again. The (double) casts below
        // unbox, so each value stored here must be a boxed double.
        HT_Stage_Damage.Clear();
        HT_Stage_Damage.Add("StageDamage_Defender", Data_Manager_Cntr.StageDamage_Defender);
        HT_Stage_Damage.Add("StageDamage_Gunner", Data_Manager_Cntr.StageDamage_Gunner);
        HT_Stage_Damage.Add("StageDamage_Sniper", Data_Manager_Cntr.StageDamage_Sniper);
        HT_Stage_Damage.Add("StageDamage_Turreter", Data_Manager_Cntr.StageDamage_Turreter);
        HT_Stage_Damage.Add("StageDamage_Bomber", Data_Manager_Cntr.StageDamage_Bomber);
        HT_Stage_Damage.Add("StageDamage_Sworder", Data_Manager_Cntr.StageDamage_Sworder);
        HT_Stage_Damage.Add("StageDamage_Shotgunner", Data_Manager_Cntr.StageDamage_Shotgunner);
        HT_Stage_Damage.Add("StageDamage_AirStriker", Data_Manager_Cntr.StageDamage_AirStriker);
        HT_Stage_Damage.Add("StageDamage_Archer", Data_Manager_Cntr.StageDamage_Archer);
        HT_Stage_Damage.Add("StageDamage_RedArcher", Data_Manager_Cntr.StageDamage_RedArcher);
        HT_Stage_Damage.Add("StageDamage_BigSworder", Data_Manager_Cntr.StageDamage_BigSworder);
        HT_Stage_Damage.Add("StageDamage_GunSworder", Data_Manager_Cntr.StageDamage_GunSworder);
        HT_Stage_Damage.Add("StageDamage_Sickler", Data_Manager_Cntr.StageDamage_Sickler);
        HT_Stage_Damage.Add("StageDamage_Axer", Data_Manager_Cntr.StageDamage_Axer);
        HT_Stage_Damage.Add("StageDamage_Wizard", Data_Manager_Cntr.StageDamage_Wizard);
        HT_Stage_Damage.Add("StageDamage_Icer", Data_Manager_Cntr.StageDamage_Icer);
        HT_Stage_Damage.Add("StageDamage_Ninja", Data_Manager_Cntr.StageDamage_Ninja);
        HT_Stage_Damage.Add("StageDamage_Hunter", Data_Manager_Cntr.StageDamage_Hunter);
        HT_Stage_Damage.Add("StageDamage_Buffer", Data_Manager_Cntr.StageDamage_Buffer);

        while (true)
        {
            // Once DamageStop is nonzero, it is raised by one at the top of every pass, before the
            // switch further down can assign it again.
            if (DamageStop > 0)
            {
                DamageStop++;
            }

            // A snapshot of the counters taken at the start of the pass. Comparisons and the text
            // use it, so an increment made in this pass shows up only on the next one.
            HT_DamageCount.Clear();
            HT_DamageCount.Add("DamageCount_1", DamageCount_1);
            HT_DamageCount.Add("DamageCount_2", DamageCount_2);
            HT_DamageCount.Add("DamageCount_3", DamageCount_3);
            HT_DamageCount.Add("DamageCount_4", DamageCount_4);
            HT_DamageCount.Add("DamageCount_5", DamageCount_5);
            HT_DamageCount.Add("DamageCount_6", DamageCount_6);

            // The Buff_Slime child must exist for every selected slot, or .gameObject throws.
            for (int i = 0; i < Selected_Slimes.Count; i++)
            {
                GameObject Buff_Slime = Result_Slime.transform.Find("Buff_Slime_" + (i + 1)).gameObject;

                // The key is built from the slime's text with "Slime_" removed, so Slime_Archer
                // becomes StageDamage_Archer. A key absent from the table reads as null, and
                // unboxing null throws.
                if ((double)HT_DamageCount["DamageCount_" + (i + 1)] <
                    (double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)])
                {
                    // The step grows with the target: 1 below 100, then 10, 100, 1,000 and 10,000
                    // through to below 1,000,000. Targets below 10,000,000 use 1,000,000, below
                    // 100,000,000 use 10,000,000, and anything larger uses 100,000,000. A target
                    // of 250 uses 10.
                    if ((double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] < 100)
                    {
                        // Only slot indexes 0–5 have cases. Any higher index matches nothing and
                        // its counter never moves.
                        switch (i)
                        {
                            case 0:
                                DamageCount_1 = DamageCount_1 + 1;
                                break;
                            case 1:
                                DamageCount_2 = DamageCount_2 + 1;
                                break;
                            case 2:
                                DamageCount_3 = DamageCount_3 + 1;
                                break;
                            case 3:
                                DamageCount_4 = DamageCount_4 + 1;
                                break;
                            case 4:
                                DamageCount_5 = DamageCount_5 + 1;
                                break;
                            case 5:
                                DamageCount_6 = DamageCount_6 + 1;
                                break;
                        }
                    }
                    else if ((double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] < 1000)
                    {
                        switch (i)
                        {
                            case 0:
                                DamageCount_1 = DamageCount_1 + 10;
                                break;
                            case 1:
                                DamageCount_2 = DamageCount_2 + 10;
                                break;
                            case 2:
                                DamageCount_3 = DamageCount_3 + 10;
                                break;
                            case 3:
                                DamageCount_4 = DamageCount_4 + 10;
                                break;
                            case 4:
                                DamageCount_5 = DamageCount_5 + 10;
                                break;
                            case 5:
                                DamageCount_6 = DamageCount_6 + 10;
                                break;
                        }
                    }
                    else if ((double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] < 10000)
                    {
                        switch (i)
                        {
                            case 0:
                                DamageCount_1 = DamageCount_1 + 100;
                                break;
                            case 1:
                                DamageCount_2 = DamageCount_2 + 100;
                                break;
                            case 2:
                                DamageCount_3 = DamageCount_3 + 100;
                                break;
                            case 3:
                                DamageCount_4 = DamageCount_4 + 100;
                                break;
                            case 4:
                                DamageCount_5 = DamageCount_5 + 100;
                                break;
                            case 5:
                                DamageCount_6 = DamageCount_6 + 100;
                                break;
                        }
                    }
                    else if ((double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] < 100000)
                    {
                        switch (i)
                        {
                            case 0:
                                DamageCount_1 = DamageCount_1 + 1000;
                                break;
                            case 1:
                                DamageCount_2 = DamageCount_2 + 1000;
                                break;
                            case 2:
                                DamageCount_3 = DamageCount_3 + 1000;
                                break;
                            case 3:
                                DamageCount_4 = DamageCount_4 + 1000;
                                break;
                            case 4:
                                DamageCount_5 = DamageCount_5 + 1000;
                                break;
                            case 5:
                                DamageCount_6 = DamageCount_6 + 1000;
                                break;
                        }
                    }
                    else if ((double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] < 1000000)
                    {
                        switch (i)
                        {
                            case 0:
                                DamageCount_1 = DamageCount_1 + 10000;
                                break;
                            case 1:
                                DamageCount_2 = DamageCount_2 + 10000;
                                break;
                            case 2:
                                DamageCount_3 = DamageCount_3 + 10000;
                                break;
                            case 3:
                                DamageCount_4 = DamageCount_4 + 10000;
                                break;
                            case 4:
                                DamageCount_5 = DamageCount_5 + 10000;
                                break;
                            case 5:
                                DamageCount_6 = DamageCount_6 + 10000;
                                break;
                        }
                    }
                    else if ((double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] < 10000000)
                    {
                        switch (i)
                        {
                            case 0:
                                DamageCount_1 = DamageCount_1 + 1000000;
                                break;
                            case 1:
                                DamageCount_2 = DamageCount_2 + 1000000;
                                break;
                            case 2:
                                DamageCount_3 = DamageCount_3 + 1000000;
                                break;
                            case 3:
                                DamageCount_4 = DamageCount_4 + 1000000;
                                break;
                            case 4:
                                DamageCount_5 = DamageCount_5 + 1000000;
                                break;
                            case 5:
                                DamageCount_6 = DamageCount_6 + 1000000;
                                break;
                        }
                    }
                    else if ((double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] < 100000000)
                    {
                        switch (i)
                        {
                            case 0:
                                DamageCount_1 = DamageCount_1 + 10000000;
                                break;
                            case 1:
                                DamageCount_2 = DamageCount_2 + 10000000;
                                break;
                            case 2:
                                DamageCount_3 = DamageCount_3 + 10000000;
                                break;
                            case 3:
                                DamageCount_4 = DamageCount_4 + 10000000;
                                break;
                            case 4:
                                DamageCount_5 = DamageCount_5 + 10000000;
                                break;
                            case 5:
                                DamageCount_6 = DamageCount_6 + 10000000;
                                break;
                        }
                    }
                    else
                    {
                        switch (i)
                        {
                            case 0:
                                DamageCount_1 = DamageCount_1 + 100000000;
                                break;
                            case 1:
                                DamageCount_2 = DamageCount_2 + 100000000;
                                break;
                            case 2:
                                DamageCount_3 = DamageCount_3 + 100000000;
                                break;
                            case 3:
                                DamageCount_4 = DamageCount_4 + 100000000;
                                break;
                            case 4:
                                DamageCount_5 = DamageCount_5 + 100000000;
                                break;
                            case 5:
                                DamageCount_6 = DamageCount_6 + 100000000;
                                break;
                        }
                    }
                }
                else
                {
                    // An overshoot is reset to the target plus one. Trace for a target of 255: the
                    // snapshots read 0, 10, …, 250, then the local becomes 260. On the next pass
                    // the snapshot is 260 > 255, so the local becomes 256, the flag is set and the
                    // text shows 260. On the pass after that, 256 > 255 sets 256 again and the
                    // text shows 256. A target of exactly 250 stops at 250 with no reset.
                    if ((double)HT_DamageCount["DamageCount_" + (i + 1)] >
                        (double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)])
                    {
                        switch (i)
                        {
                            case 0:
                                DamageCount_1 = (double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] + 1;
                                break;
                            case 1:
                                DamageCount_2 = (double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] + 1;
                                break;
                            case 2:
                                DamageCount_3 = (double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] + 1;
                                break;
                            case 3:
                                DamageCount_4 = (double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] + 1;
                                break;
                            case 4:
                                DamageCount_5 = (double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] + 1;
                                break;
                            case 5:
                                DamageCount_6 = (double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] + 1;
                                break;
                        }
                    }

                    // The slot's finish flag is stored under "HT_DamageCount_YN_n" once its
                    // snapshot is at or above the target. The switch below tests for this.
                    HT_DamageCount_YN["HT_DamageCount_YN_" + (i + 1)] = "Y";
                }

                // The text comes from the pass's snapshot, round-tripped through ToString and
                // double.Parse before formatting.
                Buff_Slime.transform.Find("Text_Slime_Damage").GetComponent<Text>().text = Common.ChangeToMoney(double.Parse(HT_DamageCount["DamageCount_" + (i + 1)].ToString()));
            }

            // When every slot from 1 to Selected_Slimes.Count has a non-null flag, DamageStop is
            // set to 1. A count outside 1–6 matches no case and leaves it unchanged.
            switch (Selected_Slimes.Count)
            {
                case 1:
                    if (HT_DamageCount_YN["HT_DamageCount_YN_" + 1] != null)
                    {
                        DamageStop = 1;
                    }
                    break;
                case 2:
                    if (HT_DamageCount_YN["HT_DamageCount_YN_" + 1] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 2] != null)
                    {
                        DamageStop = 1;
                    }
                    break;
                case 3:
                    if (HT_DamageCount_YN["HT_DamageCount_YN_" + 1] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 2] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 3] != null)
                    {
                        DamageStop = 1;
                    }
                    break;
                case 4:
                    if (HT_DamageCount_YN["HT_DamageCount_YN_" + 1] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 2] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 3] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 4] != null)
                    {
                        DamageStop = 1;
                    }
                    break;
                case 5:
                    if (HT_DamageCount_YN["HT_DamageCount_YN_" + 1] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 2] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 3] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 4] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 5] != null)
                    {
                        DamageStop = 1;
                    }
                    break;
                case 6:
                    if (HT_DamageCount_YN["HT_DamageCount_YN_" + 1] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 2] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 3] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 4] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 5] != null &&
                        HT_DamageCount_YN["HT_DamageCount_YN_" + 6] != null)
                    {
                        DamageStop = 1;
                    }
                    break;
            }

            // The coroutine exits only when DamageStop reads exactly 2 at this point, after both
            // the increment at the top of the pass and the switch above have run.
            if (DamageStop.Equals(2))
            {
                yield break;
            }

            if (DamageCount_Complete_YN_1.Equals("Y") &&
                DamageCount_Complete_YN_2.Equals("Y") &&
                DamageCount_Complete_YN_3.Equals("Y") &&
                DamageCount_Complete_YN_4.Equals("Y") &&
                DamageCount_Complete_YN_5.Equals("Y") &&
                DamageCount_Complete_YN_6.Equals("Y"))
            {
                yield break;
            }

            // One counting step per frame for all slots together.
            yield return new WaitForEndOfFrame();
        }
    }
}
