/*
 * Drives the class-level screen: choosing a class, highlighting its button, charging medals, and
 * resetting a class's stat levels. Stat levels and medals live in ObscuredPrefs under keys built
 * as class name plus stat plus "_Level". SelectClass stores the chosen class in Selected_Class,
 * and LevelReset refreshes the stat display from that field. A reset opens with ConfirmLevelReset,
 * then runs through ShowAdForLevelReset, which either starts a rewarded ad or calls LevelReset
 * directly. ConfirmCancel closes the window without a reset. Messages to the princess chat reuse
 * the shared arr list, which is cleared and refilled with a mood and a localized line before each
 * Say.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Levelup_Manager_Cntr : MonoBehaviour {
	/// <summary>
	/// Type must be a class name that matches both the LockCheck keys and a child named
	/// "Button_&lt;Type&gt;_Level"; for example, "Sniper" reads ObscuredPrefs "Sniper_Level".
	/// </summary>
	public void SelectClass(string Type){
		// Clears any stat selection before the lock check, so it is cleared even when the class
		// turns out to be locked.
		Unselect_Stat("All");
		// LockCheck is called up to three times and compared as a string: "true" means selectable,
		// "buy" means purchasable, and any other value is shown to the player as is.
		if (!Common.LockCheck (Type).Equals ("true")) {
			// A purchasable class is never selected here; the princess cries and the buy
			// confirmation window is opened for this Type instead.
			if (Common.LockCheck (Type).Equals ("buy")) {
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText ("princess_chat_6"));
				Chat_Princess.SendMessage ("Say", arr);
				Defence_Position_Manager.SendMessage ("OpenBuyConfirmWindow", Type);
			} else {
				arr.Clear ();
				arr.Add ("Normal");
				arr.Add (LC.GetText ("princess_chat_1") + " " + Common.LockCheck (Type) + LC.GetText ("princess_chat_2"));
				Chat_Princess.SendMessage ("Say", arr);
			}
		} else {
			// Selected_Class is the class LevelReset refreshes afterwards and the class
			// ShowAdForLevelReset resets when no ad is used. The stat selection is emptied so no
			// stale stat from another class stays chosen.
			Selected_Class = Type;
			Slelected_Stat = string.Empty;
			ShowDetail (Type);
			Show_Stat_Level (Type);
			MakeButtonselected (Type);
			// Walks Viewport/Content inside the detail scroll view and writes the class's overall
			// level from "<Type>_Level"; a missing key reads as 0.
			Scroll_Detail_Level.transform.Find ("Viewport").Find ("Content").Find ("Text_Slime_Lv_Value").GetComponent<Text> ().text = ObscuredPrefs.GetInt (Type + "_Level").ToString ();
		}

	}
	/// <summary>
	/// Every class button is reset to white first, so only one button stays dimmed after the call.
	/// </summary>
	public void MakeButtonselected (string Type) {
		Button_Defender_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Gunner_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Sniper_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Turreter_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Bomber_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Sworder_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Shotgunner_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_AirStriker_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Archer_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_RedArcher_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);

		Button_BigSworder_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_GunSworder_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Sickler_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Axer_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Wizard_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Icer_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Ninja_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Hunter_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);


		Button_Buffer_Level.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);

		// The selected button is looked up by name rather than through the fields above. If no
		// child is named "Button_<Type>_Level", Find returns null and GetComponent throws.
		Scroll_Class_Level_Content.transform.Find ("Button_"+Type+"_Level").GetComponent<Image> ().color = new Color32 (100, 100, 100, 255);
	}
		
	/// <summary>
	/// Subtracts Price_Medal from the stored medal count, for example 50 medals at price 30 leaves
	/// 20. No check against the balance is made here.
	/// </summary>
	public void DoCheckOutPrice() {
		ObscuredPrefs.SetInt ("Medal_Count", ObscuredPrefs.GetInt ("Medal_Count") - Price_Medal);
	}
	/// <summary>
	/// The confirmation window is shown by setting its scale to 1 rather than by activating it,
	/// while the main canvas is deactivated behind it.
	/// </summary>
	public void ConfirmLevelReset () {
		Main_Canvas.SetActive (false);
		Reset_Confirm_Window.transform.localScale = new Vector3 (1, 1, 1);
	}
	/// <summary>
	/// Reverses ConfirmLevelReset exactly: the main canvas comes back and the window is scaled to
	/// zero.
	/// </summary>
	public void ConfirmCancel () {
		Main_Canvas.SetActive (true);
		Reset_Confirm_Window.transform.localScale = new Vector3 (0, 0, 0);
	}
	/// <summary>
	/// Pulls back out the reset, with or without a rewarded ad, depending on the "Ad" pref and
	/// Data_Manager_Cntr.Free.
	/// </summary>
	public void ShowAdForLevelReset () {
		if (ObscuredPrefs.GetString ("Ad") != "N" && Data_Manager_Cntr.Free.Equals ("Y")) {
			// When the rewarded ad is not loaded, nothing happens and the window stays open. When
			// it is loaded, RewardType "Reset" is set before showing, and no reset is made in this
			// branch.
			if (AdMob_Manager.GetComponent<AdMob_Manager_Cntr> ().rewardedAd_Diamond.IsLoaded ()) {
				AdMob_Manager.GetComponent<AdMob_Manager_Cntr> ().RewardType = "Reset";
				AdMob_Manager.GetComponent<AdMob_Manager_Cntr> ().ShowAdMob_Reward ();
			}
		} else {
			// This path resets Selected_Class, the class chosen last in SelectClass.
			LevelReset (Selected_Class);
		}
	}
	/// <summary>
	/// Closes the confirmation window the same way ConfirmCancel does, then zeroes the given
	/// class's stat levels.
	/// </summary>
	public void LevelReset (string Class) {
		Main_Canvas.SetActive (true);
		Reset_Confirm_Window.transform.localScale = new Vector3 (0, 0, 0);
		// Each case zeroes that class's own set of stat keys, from four for Turreter to seven for
		// Bomber, GunSworder and Buffer. The "<Class>_Level" key and medals are not touched. An
		// unknown name matches no case, yet the refresh and chat below still run.
		switch (Class) {
		case "Defender":
			ObscuredPrefs.SetInt ("Defender_HP_Level", 0);
			ObscuredPrefs.SetInt ("Defender_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Defender_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("Defender_SHIELD_HP_Level", 0);
			ObscuredPrefs.SetInt ("Defender_SHIELD_SIZE_Level", 0);
			ObscuredPrefs.SetInt ("Defender_KNOCKBACK_Level", 0);
			break;
		case "Gunner":
			ObscuredPrefs.SetInt ("Gunner_HP_Level", 0);
			ObscuredPrefs.SetInt ("Gunner_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Gunner_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("Gunner_BULLET_COUNT_Level", 0);
			ObscuredPrefs.SetInt ("Gunner_POWER_Level", 0);
			break;
		case "Sniper":
			ObscuredPrefs.SetInt ("Sniper_HP_Level", 0);
			ObscuredPrefs.SetInt ("Sniper_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Sniper_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("Sniper_BULLET_COUNT_Level", 0);
			ObscuredPrefs.SetInt ("Sniper_POWER_Level", 0);
			ObscuredPrefs.SetInt ("Sniper_RANGE_Level", 0);
			break;
		case "Turreter":
			ObscuredPrefs.SetInt ("Turreter_HP_Level", 0);
			ObscuredPrefs.SetInt ("Turreter_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Turreter_BULLET_COUNT_Level", 0);
			ObscuredPrefs.SetInt ("Turreter_POWER_Level", 0);
			break;
		case "Bomber":
			ObscuredPrefs.SetInt ("Bomber_HP_Level", 0);
			ObscuredPrefs.SetInt ("Bomber_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Bomber_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("Bomber_BOMB_COUNT_Level", 0);
			ObscuredPrefs.SetInt ("Bomber_POWER_Level", 0);
			ObscuredPrefs.SetInt ("Bomber_RANGE_Level", 0);
			ObscuredPrefs.SetInt ("Bomber_BOMB_SIZE_Level", 0);
			break;
		case "Sworder":
			ObscuredPrefs.SetInt ("Sworder_HP_Level", 0);
			ObscuredPrefs.SetInt ("Sworder_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Sworder_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("Sworder_POWER_Level", 0);
			ObscuredPrefs.SetInt ("Sworder_SWORD_HP_Level", 0);
			ObscuredPrefs.SetInt ("Sworder_SWORD_SIZE_Level", 0);
			break;
		case "Shotgunner":
			ObscuredPrefs.SetInt ("Shotgunner_HP_Level", 0);
			ObscuredPrefs.SetInt ("Shotgunner_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Shotgunner_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("Shotgunner_BULLET_COUNT_Level", 0);
			ObscuredPrefs.SetInt ("Shotgunner_POWER_Level", 0);
			break;
		case "AirStriker":
			ObscuredPrefs.SetInt ("AirStriker_HP_Level", 0);
			ObscuredPrefs.SetInt ("AirStriker_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("AirStriker_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("AirStriker_BULLET_COUNT_Level", 0);
			ObscuredPrefs.SetInt ("AirStriker_POWER_Level", 0);
			ObscuredPrefs.SetInt ("AirStriker_KNOCKBACK_Level", 0);
			break;
		case "Archer":
			ObscuredPrefs.SetInt ("Archer_HP_Level", 0);
			ObscuredPrefs.SetInt ("Archer_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Archer_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("Archer_ARROW_COUNT_Level", 0);
			ObscuredPrefs.SetInt ("Archer_POWER_Level", 0);
			break;
		case "RedArcher":
			ObscuredPrefs.SetInt ("RedArcher_HP_Level", 0);
			ObscuredPrefs.SetInt ("RedArcher_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("RedArcher_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("RedArcher_ARROW_COUNT_Level", 0);
			ObscuredPrefs.SetInt ("RedArcher_POWER_Level", 0);
			break;
		case "BigSworder":
			ObscuredPrefs.SetInt ("BigSworder_HP_Level", 0);
			ObscuredPrefs.SetInt ("BigSworder_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("BigSworder_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("BigSworder_POWER_Level", 0);
			ObscuredPrefs.SetInt ("BigSworder_SWORD_SIZE_Level", 0);
			break;
		case "GunSworder":
			ObscuredPrefs.SetInt ("GunSworder_HP_Level", 0);
			ObscuredPrefs.SetInt ("GunSworder_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("GunSworder_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("GunSworder_POWER_Level", 0);
			ObscuredPrefs.SetInt ("GunSworder_SWORD_SIZE_Level", 0);
			ObscuredPrefs.SetInt ("GunSworder_SHOT_POWER_Level", 0);
			ObscuredPrefs.SetInt ("GunSworder_BULLET_COUNT_Level", 0);
			break;
		case "Sickler":
			ObscuredPrefs.SetInt ("Sickler_HP_Level", 0);
			ObscuredPrefs.SetInt ("Sickler_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Sickler_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("Sickler_POWER_Level", 0);
			ObscuredPrefs.SetInt ("Sickler_SWORD_SIZE_Level", 0);
			ObscuredPrefs.SetInt ("Sickler_RAGE_SPEED_Level", 0);
			break;
		case "Axer":
			ObscuredPrefs.SetInt ("Axer_HP_Level", 0);
			ObscuredPrefs.SetInt ("Axer_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Axer_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("Axer_POWER_Level", 0);
			ObscuredPrefs.SetInt ("Axer_SWORD_SIZE_Level", 0);
			ObscuredPrefs.SetInt ("Axer_RAGE_SPEED_Level", 0);
			break;
		case "Wizard":
			ObscuredPrefs.SetInt ("Wizard_HP_Level", 0);
			ObscuredPrefs.SetInt ("Wizard_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Wizard_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("Wizard_POWER_Level", 0);
			ObscuredPrefs.SetInt ("Wizard_MANA_REGEN_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Wizard_MP_Level", 0);
			break;
		case "Icer":
			ObscuredPrefs.SetInt ("Icer_HP_Level", 0);
			ObscuredPrefs.SetInt ("Icer_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Icer_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("Icer_POWER_Level", 0);
			ObscuredPrefs.SetInt ("Icer_MANA_REGEN_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Icer_MP_Level", 0);
			break;
		case "Ninja":
			ObscuredPrefs.SetInt ("Ninja_HP_Level", 0);
			ObscuredPrefs.SetInt ("Ninja_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Ninja_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("Ninja_POWER_Level", 0);
			ObscuredPrefs.SetInt ("Ninja_MANA_REGEN_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Ninja_MP_Level", 0);
			break;
		case "Hunter":
			ObscuredPrefs.SetInt ("Hunter_HP_Level", 0);
			ObscuredPrefs.SetInt ("Hunter_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Hunter_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("Hunter_POWER_Level", 0);
			ObscuredPrefs.SetInt ("Hunter_MANA_REGEN_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Hunter_MP_Level", 0);
			break;
		case "Buffer":
			ObscuredPrefs.SetInt ("Buffer_HP_Level", 0);
			ObscuredPrefs.SetInt ("Buffer_MOVE_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Buffer_JUMP_HEIGHT_Level", 0);
			ObscuredPrefs.SetInt ("Buffer_POWER_Level", 0);
			ObscuredPrefs.SetInt ("Buffer_SWORD_SIZE_Level", 0);
			ObscuredPrefs.SetInt ("Buffer_MANA_REGEN_SPEED_Level", 0);
			ObscuredPrefs.SetInt ("Buffer_MP_Level", 0);
			break;
		}
		// The reload must follow the writes so the new zero levels are read back. Show_Stat_Level
		// uses Selected_Class rather than the Class argument.
		Load_Level_Data ();
		Show_Stat_Level (Selected_Class);
		GetHave ();
		// A "Happy" princess line confirms the reset; arr is cleared first because it is shared
		// with the other chat messages.
		arr.Clear ();
		arr.Add ("Happy");
		arr.Add (LC.GetText("princess_chat_16"));
		Chat_Princess.SendMessage ("Say", arr);
	}
}
