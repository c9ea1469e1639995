/*
 * Ends a stage for the slime team. On a result, StageResultExpAdd marks the top damage dealer if
 * the stage was won. It then works out the stage experience and pays it out in chunks across
 * frames, saving each slime's experience and level in ObscuredPrefs and refreshing the result
 * panel as it goes. MissionFail starts IE_MissionFail only while the stage is running and the boss
 * is alive. That coroutine hides the HUD, fades the music, stops every unit, shows the princess's
 * line and ends with StageResultView("Lose"). Both paths share instance state such as StageStatus,
 * arr and HT_Stage_Damage.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

public partial class Stage_Cntr : MonoBehaviour {

    /// <summary>
    /// Must run as a coroutine because it yields once per payout chunk. ResultType "Win" pays full
    /// experience, and any other value is handled as a loss.
    /// </summary>
    public IEnumerator StageResultExpAdd(string ResultType) {
        // Add throws on a key that is already present in the standard hashtable and dictionary
        // types, so the table is emptied before each rebuild.
        HT_Stage_Damage.Clear();

        // Keys are "StageDamage_" plus the slime name without its "Slime_" prefix, which is
        // exactly how the ace search below rebuilds them from Selected_Slimes, so each selected
        // slime needs an entry here.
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

        // Mission_Completed here is the class member, not the local of the same name declared in
        // IE_MissionFail.
        GameObject Result_Slime = Mission_Completed.transform.Find("Result_Slime").gameObject;
        GameObject Ace_Mark = Result_Slime.transform.Find("Ace_Mark").gameObject;

        // Ace_Slime is an index into Selected_Slimes, with -1 meaning none. MaxDeal starts at 0
        // and the test is strictly greater, so a slime with zero damage is never ace and on a tie
        // the earlier slot wins. If nobody dealt damage, Ace_Mark keeps whatever state it had.
        int Ace_Slime = -1;
        double MaxDeal = 0;
        if (ResultType.Equals("Win")) {
            for (int a = 0; a < Selected_Slimes.Count; a++) {
                if (MaxDeal < (double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[a].ToString().Replace("Slime_", "")]) {
                    MaxDeal = (double)HT_Stage_Damage["StageDamage_" + Selected_Slimes[a].ToString().Replace("Slime_", "")];
                    Ace_Slime = a;

                    // The mark moves each time a new leader is found, so it ends beside the final
                    // ace. Slots named Buff_Slime_N are 1-based, hence Ace_Slime + 1, and the mark
                    // sits 0.3 units up and left of the slot.
                    Ace_Mark.SetActive(true);
                    Ace_Mark.transform.position = Result_Slime.transform.Find("Buff_Slime_" + (Ace_Slime + 1)).transform.position + new Vector3(-0.3f, 0.3f, 0);
                }
            }
        } else {
            Ace_Mark.SetActive(false);
        }

        // Base experience depends on the saved PlayType. Auto gives 1 plus the floored product of
        // stage and Auto_Float, Control gives the stage number, and Relay gives stage ×
        // Relay_Enemy_Int × 2. Any other PlayType leaves it at 0.
        int StageExp = 0;
        if (ObscuredPrefs.GetString("PlayType").Equals("Auto")) {
            StageExp = 1 + Mathf.FloorToInt(ObscuredPrefs.GetInt("Selected_Stage") * Data_Manager_Cntr.Auto_Float);
        } else if (ObscuredPrefs.GetString("PlayType").Equals("Control")) {
            StageExp = ObscuredPrefs.GetInt("Selected_Stage");
        } else if (ObscuredPrefs.GetString("PlayType").Equals("Relay")) {
            StageExp = ObscuredPrefs.GetInt("Selected_Stage") * Data_Manager_Cntr.Relay_Enemy_Int * 2;
        }

        // Each point of Buff_Slime_Exp adds 10 percent, rounded. For example, stage 20 in Control
        // with a buff of 3 gives 20 + round(6.0) = 26.
        StageExp += Mathf.RoundToInt(StageExp * (ObscuredPrefs.GetInt("Buff_Slime_Exp") * 0.1f));

        // Experience is paid in about ten chunks of Step, one per frame, so the bars fill visibly.
        // With 26, Step is ceil(2.6) = 3.
        int Step = 1;
        Step = Mathf.CeilToInt(StageExp * 0.1f);

        // Only an Auto win writes the experience total into the panel labels and shows them;
        // otherwise they are left untouched.
        if (ResultType.Equals("Win") && ObscuredPrefs.GetString("PlayType").Equals("Auto")) {
            Result_Slime.transform.Find("Text_Slime_Exp_Desc").GetComponent<Text>().text = LC.GetText("new_14");

            Result_Slime.transform.Find("Text_Slime_Exp_Desc").gameObject.SetActive(true);
            Result_Slime.transform.Find("Text_Slime_Exp").GetComponent<Text>().text = LC.GetText("new_13") + " : " + StageExp;
            Result_Slime.transform.Find("Text_Slime_Exp").gameObject.SetActive(true);
        }

        // On a win the loop covers StageExp in Step increments. On a loss the bound is 1, so with
        // a positive StageExp a single pass runs.
        for (int a = 0; a < (ResultType.Equals("Win") ? StageExp : 1); a+=Step) {
            // Clamps the last chunk so the total paid equals StageExp exactly: for 26 with Step 3,
            // the passes pay 3 eight times and then, at a = 24, pay 2.
            Step = Mathf.Min(Step, StageExp - a);
            // Control and Relay reward only the team in Selected_Slimes, shown in slots
            // Buff_Slime_1 onward. Every other PlayType takes the branch that rewards all nineteen
            // kinds.
            if (ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Relay")) {
                for (int b = 0; b < Selected_Slimes.Count; b++) {
                    GameObject Buff_Slime = Result_Slime.transform.Find("Buff_Slime_" + (b + 1)).gameObject;

                    Buff_Slime.SetActive(true);
                    if (ResultType.Equals("Win")) {
                        // The ace earns 4 per unit of Step and the others 2, so over a whole win
                        // the ace gains 4 × StageExp and each teammate 2 × StageExp.
                        if (Ace_Slime.Equals(b)) {
                            ObscuredPrefs.SetInt(Selected_Slimes[b].ToString().Replace("Slime_", "") + "_Exp", ObscuredPrefs.GetInt(Selected_Slimes[b].ToString().Replace("Slime_", "") + "_Exp") + (4 * Step));
                        } else {
                            ObscuredPrefs.SetInt(Selected_Slimes[b].ToString().Replace("Slime_", "") + "_Exp", ObscuredPrefs.GetInt(Selected_Slimes[b].ToString().Replace("Slime_", "") + "_Exp") + (2 * Step));
                        }
                    }
                    // Levels up once saved experience reaches Level × Slime_Level_Exp_Int, then
                    // resets experience to 0 and drops any surplus. With a threshold of 30 and
                    // experience 32, the level rises by one and the 2 extra points are lost. At
                    // most one level is gained per pass.
                    if (ObscuredPrefs.GetInt(Selected_Slimes[b].ToString().Replace("Slime_", "") + "_Exp") >= ObscuredPrefs.GetInt(Selected_Slimes[b].ToString().Replace("Slime_", "") + "_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                        ObscuredPrefs.SetInt(Selected_Slimes[b].ToString().Replace("Slime_", "") + "_Level", ObscuredPrefs.GetInt(Selected_Slimes[b].ToString().Replace("Slime_", "") + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Slimes[b].ToString().Replace("Slime_", "") + "_Exp", 0);
                    }

					// Labels and slider are rewritten on every pass, loss included, so they show
					// the saved values after each chunk. The slider maximum is the same threshold
					// used in the level-up test.
					Buff_Slime.transform.Find("Text_Slime_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt(Selected_Slimes[b].ToString().Replace("Slime_", "") + "_Level").ToString();

					Buff_Slime.transform.Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt(Selected_Slimes[b].ToString().Replace("Slime_", "") + "_Exp") + " / " + (ObscuredPrefs.GetInt(Selected_Slimes[b].ToString().Replace("Slime_", "") + "_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
					Buff_Slime.transform.Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt(Selected_Slimes[b].ToString().Replace("Slime_", "") + "_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
					Buff_Slime.transform.Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt(Selected_Slimes[b].ToString().Replace("Slime_", "") + "_Exp");
				}
			} else {
				// This branch does not read ResultType or Selected_Slimes, so each of the nineteen
				// kinds gains one Step per pass. Its level-up test is strictly greater, so
				// experience equal to Level × Slime_Level_Exp_Int does not level up yet, unlike
				// the team branch.
				ObscuredPrefs.SetInt("Defender_Exp", ObscuredPrefs.GetInt("Defender_Exp") + Step);

				if (ObscuredPrefs.GetInt("Defender_Exp") > ObscuredPrefs.GetInt("Defender_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
					ObscuredPrefs.SetInt("Defender_Exp", 0);
					ObscuredPrefs.SetInt("Defender_Level", ObscuredPrefs.GetInt("Defender_Level") + 1);
				}

                ObscuredPrefs.SetInt("Gunner_Exp", ObscuredPrefs.GetInt("Gunner_Exp") + Step);

				if (ObscuredPrefs.GetInt("Gunner_Exp") > ObscuredPrefs.GetInt("Gunner_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
					ObscuredPrefs.SetInt("Gunner_Exp", 0);
					ObscuredPrefs.SetInt("Gunner_Level", ObscuredPrefs.GetInt("Gunner_Level") + 1);
				}

                ObscuredPrefs.SetInt("Sniper_Exp", ObscuredPrefs.GetInt("Sniper_Exp") + Step);

				if (ObscuredPrefs.GetInt("Sniper_Exp") > ObscuredPrefs.GetInt("Sniper_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
					ObscuredPrefs.SetInt("Sniper_Exp", 0);
					ObscuredPrefs.SetInt("Sniper_Level", ObscuredPrefs.GetInt("Sniper_Level") + 1);
				}

                ObscuredPrefs.SetInt("Turreter_Exp", ObscuredPrefs.GetInt("Turreter_Exp") + Step);

				if (ObscuredPrefs.GetInt("Turreter_Exp") > ObscuredPrefs.GetInt("Turreter_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
					ObscuredPrefs.SetInt("Turreter_Exp", 0);
					ObscuredPrefs.SetInt("Turreter_Level", ObscuredPrefs.GetInt("Turreter_Level") + 1);
				}

                ObscuredPrefs.SetInt("Bomber_Exp", ObscuredPrefs.GetInt("Bomber_Exp") + Step);

				if (ObscuredPrefs.GetInt("Bomber_Exp") > ObscuredPrefs.GetInt("Bomber_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
					ObscuredPrefs.SetInt("Bomber_Exp", 0);
					ObscuredPrefs.SetInt("Bomber_Level", ObscuredPrefs.GetInt("Bomber_Level") + 1);
				}

                ObscuredPrefs.SetInt("Sworder_Exp", ObscuredPrefs.GetInt("Sworder_Exp") + Step);

				if (ObscuredPrefs.GetInt("Sworder_Exp") > ObscuredPrefs.GetInt("Sworder_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
					ObscuredPrefs.SetInt("Sworder_Exp", 0);
					ObscuredPrefs.SetInt("Sworder_Level", ObscuredPrefs.GetInt("Sworder_Level") + 1);
				}

                ObscuredPrefs.SetInt("Shotgunner_Exp", ObscuredPrefs.GetInt("Shotgunner_Exp") + Step);

				if (ObscuredPrefs.GetInt("Shotgunner_Exp") > ObscuredPrefs.GetInt("Shotgunner_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
					ObscuredPrefs.SetInt("Shotgunner_Exp", 0);
					ObscuredPrefs.SetInt("Shotgunner_Level", ObscuredPrefs.GetInt("Shotgunner_Level") + 1);
				}

                ObscuredPrefs.SetInt("AirStriker_Exp", ObscuredPrefs.GetInt("AirStriker_Exp") + Step);

                if (ObscuredPrefs.GetInt("AirStriker_Exp") > ObscuredPrefs.GetInt("AirStriker_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("AirStriker_Exp", 0);
                    ObscuredPrefs.SetInt("AirStriker_Level", ObscuredPrefs.GetInt("AirStriker_Level") + 1);
                }

                ObscuredPrefs.SetInt("Archer_Exp", ObscuredPrefs.GetInt("Archer_Exp") + Step);

                if (ObscuredPrefs.GetInt("Archer_Exp") > ObscuredPrefs.GetInt("Archer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Archer_Exp", 0);
                    ObscuredPrefs.SetInt("Archer_Level", ObscuredPrefs.GetInt("Archer_Level") + 1);
                }

                ObscuredPrefs.SetInt("RedArcher_Exp", ObscuredPrefs.GetInt("RedArcher_Exp") + Step);

                if (ObscuredPrefs.GetInt("RedArcher_Exp") > ObscuredPrefs.GetInt("RedArcher_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("RedArcher_Exp", 0);
                    ObscuredPrefs.SetInt("RedArcher_Level", ObscuredPrefs.GetInt("RedArcher_Level") + 1);
                }

                ObscuredPrefs.SetInt("BigSworder_Exp", ObscuredPrefs.GetInt("BigSworder_Exp") + Step);

                if (ObscuredPrefs.GetInt("BigSworder_Exp") > ObscuredPrefs.GetInt("BigSworder_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("BigSworder_Exp", 0);
                    ObscuredPrefs.SetInt("BigSworder_Level", ObscuredPrefs.GetInt("BigSworder_Level") + 1);
                }

                ObscuredPrefs.SetInt("GunSworder_Exp", ObscuredPrefs.GetInt("GunSworder_Exp") + Step);

                if (ObscuredPrefs.GetInt("GunSworder_Exp") > ObscuredPrefs.GetInt("GunSworder_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("GunSworder_Exp", 0);
                    ObscuredPrefs.SetInt("GunSworder_Level", ObscuredPrefs.GetInt("GunSworder_Level") + 1);
                }

                ObscuredPrefs.SetInt("Sickler_Exp", ObscuredPrefs.GetInt("Sickler_Exp") + Step);

                if (ObscuredPrefs.GetInt("Sickler_Exp") > ObscuredPrefs.GetInt("Sickler_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Sickler_Exp", 0);
                    ObscuredPrefs.SetInt("Sickler_Level", ObscuredPrefs.GetInt("Sickler_Level") + 1);
                }

                ObscuredPrefs.SetInt("Axer_Exp", ObscuredPrefs.GetInt("Axer_Exp") + Step);

                if (ObscuredPrefs.GetInt("Axer_Exp") > ObscuredPrefs.GetInt("Axer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Axer_Exp", 0);
                    ObscuredPrefs.SetInt("Axer_Level", ObscuredPrefs.GetInt("Axer_Level") + 1);
                }

                ObscuredPrefs.SetInt("Wizard_Exp", ObscuredPrefs.GetInt("Wizard_Exp") + Step);

                if (ObscuredPrefs.GetInt("Wizard_Exp") > ObscuredPrefs.GetInt("Wizard_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Wizard_Exp", 0);
                    ObscuredPrefs.SetInt("Wizard_Level", ObscuredPrefs.GetInt("Wizard_Level") + 1);
                }

                ObscuredPrefs.SetInt("Icer_Exp", ObscuredPrefs.GetInt("Icer_Exp") + Step);

                if (ObscuredPrefs.GetInt("Icer_Exp") > ObscuredPrefs.GetInt("Icer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Icer_Exp", 0);
                    ObscuredPrefs.SetInt("Icer_Level", ObscuredPrefs.GetInt("Icer_Level") + 1);
                }

                ObscuredPrefs.SetInt("Ninja_Exp", ObscuredPrefs.GetInt("Ninja_Exp") + Step);

                if (ObscuredPrefs.GetInt("Ninja_Exp") > ObscuredPrefs.GetInt("Ninja_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Ninja_Exp", 0);
                    ObscuredPrefs.SetInt("Ninja_Level", ObscuredPrefs.GetInt("Ninja_Level") + 1);
                }

                ObscuredPrefs.SetInt("Hunter_Exp", ObscuredPrefs.GetInt("Hunter_Exp") + Step);

                if (ObscuredPrefs.GetInt("Hunter_Exp") > ObscuredPrefs.GetInt("Hunter_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Hunter_Exp", 0);
                    ObscuredPrefs.SetInt("Hunter_Level", ObscuredPrefs.GetInt("Hunter_Level") + 1);
                }

                ObscuredPrefs.SetInt("Buffer_Exp", ObscuredPrefs.GetInt("Buffer_Exp") + Step);

                if (ObscuredPrefs.GetInt("Buffer_Exp") > ObscuredPrefs.GetInt("Buffer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Buffer_Exp", 0);
                    ObscuredPrefs.SetInt("Buffer_Level", ObscuredPrefs.GetInt("Buffer_Level") + 1);
                }
            }

			// Yields one frame per chunk, letting the panel redraw between payouts.
			yield return new WaitForEndOfFrame();
		}
	}

	public void MissionCompleteAniEnd() {
	}
	
	/// <summary>
	/// Entry point for losing a stage. It hides the ad medal offer and the banner in every case,
	/// but starts the failure sequence only while StageStatus is "Doing" or "Boss" and the boss has
	/// not died.
	/// </summary>
	public void MissionFail() {
		// GameObject.Find returns null for a missing or inactive object, so .gameObject then
		// throws. The empty catch absorbs that, which also skips any Finds left in the block.
		try{
			GameObject.Find("Icon_Medal_AD").gameObject.SetActive(false);
			GameObject.Find("Text_Medal_AD").gameObject.SetActive(false);
			GameObject.Find("Text_Medal_AD_2").gameObject.SetActive(false);
		} catch {
		}
		
		AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().BannerHide();
		
		if (StageStatus == "Doing" || StageStatus == "Boss") {
			if (EnemyBossStatus != "Die") {
				// Status changes before the coroutine starts, so a repeated MissionFail call fails
				// the guard and the sequence cannot run twice.
				StageStatus = "Failed";
				// Started by name, so StopCoroutine with the same string can stop it.
				StartCoroutine("IE_MissionFail");
			}
		}
	}

	
	/// <summary>
	/// Plays the loss sequence over about six seconds of scaled time, then opens the result view as
	/// "Lose". Each WaitForSeconds stalls while Time.timeScale is 0.
	/// </summary>
	IEnumerator IE_MissionFail() {
		// Looked up by name, which finds only an active object. This local shadows the member of
		// the same name for the rest of the coroutine.
		GameObject Mission_Completed = GameObject.Find("Mission_Completed");

		GameObject Star_1 = Mission_Completed.transform.Find("Star_1").gameObject;
		GameObject Star_2 = Mission_Completed.transform.Find("Star_2").gameObject;
		GameObject Star_3 = Mission_Completed.transform.Find("Star_3").gameObject;

		// Stars are hidden by disabling their renderers, so the star objects themselves stay
		// active.
		Star_1.GetComponent<SpriteRenderer>().enabled = false;
		Star_2.GetComponent<SpriteRenderer>().enabled = false;
		Star_3.GetComponent<SpriteRenderer>().enabled = false;
		
		Main_Canvas.SetActive(false);
		Screen_Puase_Menu.SetActive(false);
		
		StageStatus = "Failed";
		yield return new WaitForSeconds(1);
		
        // DOFade tweens the AudioSource volume to 0 over one second, and the following one-second
        // wait lets it finish before the failure sound plays.
        audioSource.DOFade(0, 1f);
		yield return new WaitForSeconds(1);
		
		// arr is a shared argument list reused for SendMessage, so it is cleared before each
		// message. The receiver gets that same list instance, not a copy.
		arr.Clear();
		arr.Add("Sound_No_1");
		Sound_Manager.SendMessage("CallClip", arr);
		
		Hidden_Pad("All");
		
		// Each unit group is killed and its bots stopped in turn: First, Second, then Last.
		AllSlimeDie("First");
		AllBotStop("First");
		
		AllSlimeDie("Second");
		AllBotStop("Second");

		AllSlimeDie("Last");
		AllBotStop("Last");

		yield return new WaitForSeconds(1);
		
		// The Say message receives the expression "Cry" first and the localized line second.
		arr.Clear();
		arr.Add("Cry");
		arr.Add(LC.GetText("princess_chat_94"));
		Chat_Princess.SendMessage("Say", arr);
		
		yield return new WaitForSeconds(3);
		
		// Hides the princess's line after three seconds, then shows the loss result.
		Chat_Princess.SendMessage("Hide");

		StageResultView("Lose");
	}
}
