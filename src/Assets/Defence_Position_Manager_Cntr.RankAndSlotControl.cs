/*
 * Drives part of a defence setup screen: it swaps rank badges for a unit type and for the focused
 * stage, keeps slot portraits in step with their stored state, and shows the chosen boss preview.
 * Each badge is replaced by instantiating a prefab from Resources, moving it to the old badge's
 * position, destroying the old one and storing the new one in the same field, so every call
 * depends on the badge left by the previous call. Slot selection is shared through Current_State,
 * FirstSelectedObject, SecondSelectedObject and SelectedPortrait. ChangeSlot swaps two selected
 * slots and then calls SlotControl("All_Normal"), which redraws every tagged slot from its
 * Slot_State and clears the selection. The boss preview hides every dummy child before enabling
 * the one that matches the saved choice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public partial class Defence_Position_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Reads the saved rank for Type from the ObscuredPrefs key Type + "_Rank". A value of 0 leaves
	/// the current badge hidden and returns without replacing it. Values 1 to 18 map in ascending
	/// order from Bronz_3 up to Master_1, three steps per tier with 3 as the lowest; for example,
	/// rank 8 is the second Gold step and gives Gold_2_loop. Any other nonzero value, such as a
	/// negative number or 19, falls to the default Bronz_3_loop.
	/// </summary>
	public void SetSlimeRank(string Type){
		// Hiding the badge first means the old one stays hidden on the early return for rank 0. On
		// other paths it is destroyed further down anyway.
		Slime_Rank.SetActive (false);

		GameObject Prefab_Rank;

		if (ObscuredPrefs.GetInt (Type + "_Rank").Equals (0)) {
			Slime_Rank.SetActive (false);

			return;
		}

		switch (ObscuredPrefs.GetInt (Type + "_Rank")) {
		case 1:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Bronz_3_loop")) as GameObject;
			break;
		case 2:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Bronz_2_loop")) as GameObject;
			break;
		case 3:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Bronz_1_loop")) as GameObject;
			break;
		case 4:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Silver_3_loop")) as GameObject;
			break;
		case 5:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Silver_2_loop")) as GameObject;
			break;
		case 6:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Silver_1_loop")) as GameObject;
			break;
		case 7:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Gold_3_loop")) as GameObject;
			break;
		case 8:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Gold_2_loop")) as GameObject;
			break;
		case 9:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Gold_1_loop")) as GameObject;
			break;
		case 10:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Platinum_3_loop")) as GameObject;
			break;
		case 11:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Platinum_2_loop")) as GameObject;
			break;
		case 12:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Platinum_1_loop")) as GameObject;
			break;
		case 13:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Diamond_3_loop")) as GameObject;
			break;
		case 14:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Diamond_2_loop")) as GameObject;
			break;
		case 15:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Diamond_1_loop")) as GameObject;
			break;
		case 16:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Master_3_loop")) as GameObject;
			break;
		case 17:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Master_2_loop")) as GameObject;
			break;
		case 18:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Master_1_loop")) as GameObject;
			break;
		default:
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Bronz_3_loop")) as GameObject;
			break;
		}

		// The new badge goes under Slime_Info and takes the old badge's world position, which is
		// set after parenting. The old badge is then destroyed and the field is pointed at the new
		// one, so Slime_Rank must still reference a live object when this method runs.
		Prefab_Rank.transform.parent = Slime_Info.transform;
		Prefab_Rank.transform.position = Slime_Rank.transform.position;
		Destroy (Slime_Rank);

		// Instantiate names the copy with a "(Clone)" suffix. Renaming it keeps the object name
		// the same as the badge it replaced.
		Prefab_Rank.name = "Slime_Rank";
		Slime_Rank = Prefab_Rank;
	}

	/// <summary>
	/// Picks a badge from Focusing_Stage using bands whose upper bound is inclusive. The bands get
	/// wider as stages rise: 10, 10, 30, 30, 50, 50, 80, 80, 150 and so on. For example, stage 300
	/// lies in 260 &lt; x &lt;= 340 and gives Gold_2_loop. Stage 10, zero or a negative value all
	/// land in the first branch and give Bronz_3. Anything above 5000 gives Master_1_loop.
	/// </summary>
	public void SetStageRank(){
		Stage_Rank.SetActive (false);

		GameObject Prefab_Rank;

		if (Focusing_Stage <= 10) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Bronz_3_loop")) as GameObject;
		} else if (10 < Focusing_Stage && Focusing_Stage <= 20) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Bronz_2_loop")) as GameObject;
		} else if (20 < Focusing_Stage && Focusing_Stage <= 50) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Bronz_1_loop")) as GameObject;
		} else if (50 < Focusing_Stage && Focusing_Stage <= 80) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Silver_3_loop")) as GameObject;
		} else if (80 < Focusing_Stage && Focusing_Stage <= 130) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Silver_2_loop")) as GameObject;
		} else if (130 < Focusing_Stage && Focusing_Stage <= 180) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Silver_1_loop")) as GameObject;
		} else if (180 < Focusing_Stage && Focusing_Stage <= 260) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Gold_3_loop")) as GameObject;
		} else if (260 < Focusing_Stage && Focusing_Stage <= 340) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Gold_2_loop")) as GameObject;
		} else if (340 < Focusing_Stage && Focusing_Stage <= 490) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Gold_1_loop")) as GameObject;
		} else if (490 < Focusing_Stage && Focusing_Stage <= 640) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Platinum_3_loop")) as GameObject;
		} else if (640 < Focusing_Stage && Focusing_Stage <= 940) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Platinum_2_loop")) as GameObject;
		} else if (940 < Focusing_Stage && Focusing_Stage <= 1240) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Platinum_1_loop")) as GameObject;
		} else if (1240 < Focusing_Stage && Focusing_Stage <= 1750) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Diamond_3_loop")) as GameObject;
		} else if (1750 < Focusing_Stage && Focusing_Stage <= 2250) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Diamond_2_loop")) as GameObject;
		} else if (2250 < Focusing_Stage && Focusing_Stage <= 3250) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Diamond_1_loop")) as GameObject;
		} else if (3250 < Focusing_Stage && Focusing_Stage <= 4250) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Master_3_loop")) as GameObject;
		} else if (4250 < Focusing_Stage && Focusing_Stage <= 5000) {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Master_2_loop")) as GameObject;
		} else {
			Prefab_Rank = Instantiate (Resources.Load ("Prefab/Rank/Master_1_loop")) as GameObject;
		}

		// The badge is placed under Screen_Stage's Viewport/Content child, so it scrolls with the
		// stage list. Both children must exist; otherwise the chained Find calls throw before the
		// badge is placed.
		Prefab_Rank.transform.parent = Screen_Stage.transform.Find("Viewport").Find("Content");
		Prefab_Rank.transform.position = Stage_Rank.transform.position;
		// Same swap as in SetSlimeRank. The destroyed object is replaced in the Stage_Rank field,
		// so the next call positions its badge where this one sits.
		Destroy (Stage_Rank);

		Prefab_Rank.name = "Stage_Rank";
		Stage_Rank = Prefab_Rank;
	}

	public void CloseSlimeInfo(){
		Slime_Info.SetActive (false);
	}


	/// <summary>
	/// Goes through the Slots field and clears every slot whose Slot_State equals Type, not only
	/// the first match. Each cleared slot gets an empty state and its own empty sprite, so a type
	/// placed in several slots is removed from all of them.
	/// </summary>
	public void CancelPortrait(string Type){
		Slot_Cntr Slot;

		for (int i = 0; i < Slots.Length; i++) {
			Slot = Slots [i].GetComponent<Slot_Cntr> ();

			if (Slot.Slot_State.Equals (Type)) {
				Slot.Slot_State = string.Empty;
				Slots [i].GetComponent<Image> ().sprite = Slot.Sprite_Slot_Empty;	
			}
		}
	}

	/// <summary>
	/// Pulses the portrait button named "Button_" + SelectedPortrait + "_Position". Its alpha fades
	/// to 0.3 over 0.2 s and back to 1 over 0.2 s. The coroutine then waits 0.4 s, the full length
	/// of the sequence, and starts itself again. The loop goes on until SelectedPortrait becomes
	/// empty, which SlotControl("All_Normal") does, and the next check then ends it.
	/// </summary>
	public IEnumerator IE_ShowSelectedPortrait(){
		if (SelectedPortrait != string.Empty) {
			Image PortraitImage = GameObject.Find ("Button_" + SelectedPortrait + "_Position").GetComponent<Image> ();
					
			// Killing any sequence with this id before building a new one keeps at most one pulse
			// with that id alive. Passing false stops the old sequence where it is instead of
			// jumping it to its end.
			DG.Tweening.DOTween.Kill("mySequence_ShowPortrait",false);
			Sequence mySequence_ShowPortrait = DOTween.Sequence();		
			mySequence_ShowPortrait.id = "mySequence_ShowPortrait";
			mySequence_ShowPortrait.Append( PortraitImage.DOFade(0.3f, 0.2f).SetEase(Ease.Flash));
			mySequence_ShowPortrait.Append( PortraitImage.DOFade(1f, 0.2f).SetEase(Ease.Flash));
			mySequence_ShowPortrait.Play ();

			yield return new WaitForSeconds (0.4f);

			// Starting by name launches a fresh coroutine for the next cycle while this one
			// finishes. A call to StopCoroutine with the same string can therefore stop the chain.
			StartCoroutine ("IE_ShowSelectedPortrait");
		}
	}

	/// <summary>
	/// Swaps both Slot_State and the displayed Image sprite between FirstSelectedObject and
	/// SecondSelectedObject, so state and picture move together. Both fields must be set before
	/// this runs. Afterwards SlotControl redraws all slots from their states and sets both
	/// selections to null.
	/// </summary>
	void ChangeSlot(){
		string temp;
		Sprite sprite;

		Slot_Cntr slot_cntr_first = FirstSelectedObject.GetComponent<Slot_Cntr> ();
		Slot_Cntr slot_cntr_second = SecondSelectedObject.GetComponent<Slot_Cntr> ();

		temp = slot_cntr_first.Slot_State;

		slot_cntr_first.Slot_State = slot_cntr_second.Slot_State;
		slot_cntr_second.Slot_State = temp;

		sprite = FirstSelectedObject.GetComponent<Image> ().sprite;
		FirstSelectedObject.GetComponent<Image> ().sprite = SecondSelectedObject.GetComponent<Image> ().sprite;
		SecondSelectedObject.GetComponent<Image> ().sprite = sprite;

		Current_State = "First";
		SlotControl ("All_Normal");
	}

	/// <summary>
	/// In the "First" state Escape leaves for the Title_1 scene. In "Second" it drops the pending
	/// selection through SlotControl, which returns the state to "First", so a second Escape would
	/// then leave the screen. Any other state does nothing.
	/// </summary>
	void Escape(){
		switch (Current_State) {
		case "First":
			SceneManager.LoadScene ("Title_1");
			break;
		case "Second":
			SlotControl ("All_Normal");
			break;
		}
	}

	/// <summary>
	/// Only "All_Normal" is handled; any other type does nothing. Slots and delete buttons are
	/// found by tag on every call, and this local Slots array hides the field of the same name
	/// inside this case.
	/// </summary>
	public void SlotControl(string type){
		switch (type) {
		case "All_Normal":
			GameObject[] Slots = GameObject.FindGameObjectsWithTag("Slot");
			GameObject[] Slot_Delete = GameObject.FindGameObjectsWithTag ("Slot_Delete");

			Slot_Cntr slot_controller;

			for (int i = 0; i < Slots.Length; i++) {
				// The Animator and SpriteRenderer are switched off on every tagged slot, so only
				// the Image sprite set below is shown.
				Slots [i].GetComponent<Animator> ().enabled = false;
				Slots [i].GetComponent<SpriteRenderer> ().enabled = false;

				slot_controller = Slots [i].GetComponent<Slot_Cntr> ();

				// An empty state shows the slot's own empty sprite, while each of the 19 unit
				// names shows the matching shared icon field. A state not in this list leaves the
				// slot's current sprite unchanged.
				switch (slot_controller.Slot_State) {
				case "":
					Slots [i].GetComponent<Image> ().sprite = slot_controller.Sprite_Slot_Empty;
					break;
				case "Defender":
					Slots [i].GetComponent<Image> ().sprite = Icon_Defender;
					break;
				case "Gunner":
					Slots [i].GetComponent<Image> ().sprite = Icon_Gunner;
					break;
				case "Sniper":
					Slots [i].GetComponent<Image> ().sprite = Icon_Sniper;
					break;
				case "Turreter":
					Slots [i].GetComponent<Image> ().sprite = Icon_Turreter;
					break;
				case "Bomber":
					Slots [i].GetComponent<Image> ().sprite = Icon_Bomber;
					break;
				case "Sworder":
					Slots [i].GetComponent<Image> ().sprite = Icon_Sworder;
					break;
				case "Shotgunner":
					Slots [i].GetComponent<Image> ().sprite = Icon_Shotgunner;
					break;
				case "AirStriker":
					Slots [i].GetComponent<Image> ().sprite = Icon_AirStriker;
					break;
				case "Archer":
					Slots [i].GetComponent<Image> ().sprite = Icon_Archer;
					break;
				case "RedArcher":
					Slots [i].GetComponent<Image> ().sprite = Icon_RedArcher;
					break;
				case "BigSworder":
					Slots [i].GetComponent<Image> ().sprite = Icon_BigSworder;
					break;
				case "GunSworder":
					Slots [i].GetComponent<Image> ().sprite = Icon_GunSworder;
					break;
				case "Sickler":
					Slots [i].GetComponent<Image> ().sprite = Icon_Sickler;
					break;
				case "Axer":
					Slots [i].GetComponent<Image> ().sprite = Icon_Axer;
					break;
				case "Wizard":
					Slots [i].GetComponent<Image> ().sprite = Icon_Wizard;
					break;
				case "Icer":
					Slots [i].GetComponent<Image> ().sprite = Icon_Icer;
					break;
				case "Ninja":
					Slots [i].GetComponent<Image> ().sprite = Icon_Ninja;
					break;
				case "Hunter":
					Slots [i].GetComponent<Image> ().sprite = Icon_Hunter;
					break;
				case "Buffer":
					Slots [i].GetComponent<Image> ().sprite = Icon_Buffer;
					break;
				}
			}

			// Hides the Image on every object tagged Slot_Delete, whatever slot it belongs to.
			for (int i = 0; i < Slot_Delete.Length; i++) {
				Slot_Delete [i].GetComponent<Image> ().enabled = false;
			}

			// Clearing SelectedPortrait stops the IE_ShowSelectedPortrait loop at its next check.
			// Nulling both selected objects means ChangeSlot cannot run again until two new slots
			// are chosen.
			SelectedPortrait = string.Empty;
			Current_State = "First";
			FirstSelectedObject = null;
			SecondSelectedObject = null;
			break;
		}
	}

	/// <summary>
	/// Turns off all 19 dummy children of Boss_Dummy by their exact names. Each child must exist,
	/// because Find returns null for a missing name and the SetActive call that follows would
	/// throw.
	/// </summary>
	public void HideBossDummy(){
		Boss_Dummy.transform.Find ("Defender_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("Gunner_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("Sniper_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("Turreter_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("Bomber_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("Sworder_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("Shotgunner_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("AirStriker_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("Archer_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("RedArcher_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("BigSworder_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("GunSworder_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("Sickler_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("Axer_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("Wizard_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("Icer_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("Ninja_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("Hunter_Dummy").gameObject.SetActive (false);
		Boss_Dummy.transform.Find ("Buffer_Dummy").gameObject.SetActive (false);
	}

	/// <summary>
	/// Because everything is hidden first, at most one dummy is active afterwards. An unknown or
	/// empty Type leaves all of them hidden.
	/// </summary>
	public void ShowBossDummy(string Type){
		HideBossDummy ();

		switch (Type) {
		case "Defender":
			Boss_Dummy.transform.Find ("Defender_Dummy").gameObject.SetActive (true);
			break;
		case "Gunner":
			Boss_Dummy.transform.Find ("Gunner_Dummy").gameObject.SetActive (true);
			break;
		case "Sniper":
			Boss_Dummy.transform.Find ("Sniper_Dummy").gameObject.SetActive (true);
			break;
		case "Turreter":
			Boss_Dummy.transform.Find ("Turreter_Dummy").gameObject.SetActive (true);
			break;
		case "Bomber":
			Boss_Dummy.transform.Find ("Bomber_Dummy").gameObject.SetActive (true);
			break;
		case "Sworder":
			Boss_Dummy.transform.Find ("Sworder_Dummy").gameObject.SetActive (true);
			break;
		case "Shotgunner":
			Boss_Dummy.transform.Find ("Shotgunner_Dummy").gameObject.SetActive (true);
			break;
		case "AirStriker":
			Boss_Dummy.transform.Find ("AirStriker_Dummy").gameObject.SetActive (true);
			break;
		case "Archer":
			Boss_Dummy.transform.Find ("Archer_Dummy").gameObject.SetActive (true);
			break;
		case "RedArcher":
			Boss_Dummy.transform.Find ("RedArcher_Dummy").gameObject.SetActive (true);
			break;
		case "BigSworder":
			Boss_Dummy.transform.Find ("BigSworder_Dummy").gameObject.SetActive (true);
			break;
		case "GunSworder":
			Boss_Dummy.transform.Find ("GunSworder_Dummy").gameObject.SetActive (true);
			break;	
		case "Sickler":
			Boss_Dummy.transform.Find ("Sickler_Dummy").gameObject.SetActive (true);
			break;
		case "Axer":
			Boss_Dummy.transform.Find ("Axer_Dummy").gameObject.SetActive (true);
			break;
		case "Wizard":
			Boss_Dummy.transform.Find ("Wizard_Dummy").gameObject.SetActive (true);
			break;
		case "Icer":
			Boss_Dummy.transform.Find ("Icer_Dummy").gameObject.SetActive (true);
			break;
		case "Ninja":
			Boss_Dummy.transform.Find ("Ninja_Dummy").gameObject.SetActive (true);
			break;
		case "Hunter":
			Boss_Dummy.transform.Find ("Hunter_Dummy").gameObject.SetActive (true);
			break;
		case "Buffer":
			Boss_Dummy.transform.Find ("Buffer_Dummy").gameObject.SetActive (true);
			break;
		}
			
	}

	/// <summary>
	/// Reads "Selected_Boss" from ObscuredPrefs, switches only the matching boss button to its
	/// selected sprite, and shows that unit's dummy. Other buttons' sprites are not touched here.
	/// An empty or unknown value changes neither the buttons nor the dummies.
	/// </summary>
	public void SetSlectedBossButton(){
		switch (ObscuredPrefs.GetString ("Selected_Boss")) {
		case "Defender":
			Button_Defender_Boss.GetComponent<Image> ().sprite = Sprite_Defender_Selected;
			ShowBossDummy ("Defender");
			break;
		case "Gunner":
			Button_Gunner_Boss.GetComponent<Image> ().sprite = Sprite_Gunner_Selected;
			ShowBossDummy ("Gunner");
			break;
		case "Sniper":
			Button_Sniper_Boss.GetComponent<Image> ().sprite = Sprite_Sniper_Selected;
			ShowBossDummy ("Sniper");
			break;
		case "Turreter":
			Button_Turreter_Boss.GetComponent<Image> ().sprite = Sprite_Turreter_Selected;
			ShowBossDummy ("Turreter");
			break;
		case "Bomber":
			Button_Bomber_Boss.GetComponent<Image> ().sprite = Sprite_Bomber_Selected;
			ShowBossDummy ("Bomber");
			break;
		case "Sworder":
			Button_Sworder_Boss.GetComponent<Image> ().sprite = Sprite_Sworder_Selected;
			ShowBossDummy ("Sworder");
			break;
		case "Shotgunner":
			Button_Shotgunner_Boss.GetComponent<Image> ().sprite = Sprite_Shotgunner_Selected;
			ShowBossDummy ("Shotgunner");
			break;
		case "AirStriker":
			Button_AirStriker_Boss.GetComponent<Image> ().sprite = Sprite_AirStriker_Selected;
			ShowBossDummy ("AirStriker");
			break;
		case "Archer":
			Button_Archer_Boss.GetComponent<Image> ().sprite = Sprite_Archer_Selected;
			ShowBossDummy ("Archer");
			break;
		case "RedArcher":
			Button_RedArcher_Boss.GetComponent<Image> ().sprite = Sprite_RedArcher_Selected;
			ShowBossDummy ("RedArcher");
			break;
		case "BigSworder":
			Button_BigSworder_Boss.GetComponent<Image> ().sprite = Sprite_BigSworder_Selected;
			ShowBossDummy ("BigSworder");
			break;
		case "GunSworder":
			Button_GunSworder_Boss.GetComponent<Image> ().sprite = Sprite_GunSworder_Selected;
			ShowBossDummy ("GunSworder");
			break;
		case "Sickler":
			Button_Sickler_Boss.GetComponent<Image> ().sprite = Sprite_Sickler_Selected;
			ShowBossDummy ("Sickler");
			break;
		case "Axer":
			Button_Axer_Boss.GetComponent<Image> ().sprite = Sprite_Axer_Selected;
			ShowBossDummy ("Axer");
			break;
		case "Wizard":
			Button_Wizard_Boss.GetComponent<Image> ().sprite = Sprite_Wizard_Selected;
			ShowBossDummy ("Wizard");
			break;
		case "Icer":
			Button_Icer_Boss.GetComponent<Image> ().sprite = Sprite_Icer_Selected;
			ShowBossDummy ("Icer");
			break;
		case "Ninja":
			Button_Ninja_Boss.GetComponent<Image> ().sprite = Sprite_Ninja_Selected;
			ShowBossDummy ("Ninja");
			break;
		case "Hunter":
			Button_Hunter_Boss.GetComponent<Image> ().sprite = Sprite_Hunter_Selected;
			ShowBossDummy ("Hunter");
			break;
		case "Buffer":
			Button_Buffer_Boss.GetComponent<Image> ().sprite = Sprite_Buffer_Selected;
			ShowBossDummy ("Buffer");
			break;
		default:
			break;
		}
	}
}
