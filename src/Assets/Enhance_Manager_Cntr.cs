/*
 * Runs an enhance screen where the player picks an unlocked class and one of its numbered weapons,
 * raises that weapon's enhance level with medals, or makes a higher weapon by meeting god-level
 * requirements and paying gems. All saved state is in ObscuredPrefs, under keys built as class +
 * "_Item_1_" + item number + "_Enhance" or "_Get", plus "Medal_Count", "Gem_Count" and
 * "God_<n>_Level". The fields Selected_Class and Selected_Item decide which of those keys each
 * method reads. An enhance goes SelectItem, then ConfirmEnhance, which fills the confirm window
 * and snapshots the level, then Enhance_Item, whose IE_Enhance coroutine checks cost and cap,
 * charges medals, rolls in EnhanceTrueOrFalse and refreshes the window, repeating while the auto
 * toggle is on. Feedback goes out through SendMessage to a princess chat object, a sound manager
 * and other scene objects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Awake looks up scene objects by name with GameObject.Find and transform.Find. Each named object
/// must exist at load, and those found by GameObject.Find must be active, or the chained
/// GetComponent or gameObject access throws NullReferenceException.
/// </summary>
public class Enhance_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Scene object carrying the Lang_Manager component; LC.GetText turns the keys passed
	/// throughout this class into display text.
	/// </summary>
	GameObject Lang_Manager;
	Lang_Manager LC;

	/// <summary>
	/// Class whose weapons are shown and enhanced; it prefixes every per-weapon prefs key.
	/// SelectClass changes it only when Common.LockCheck reports the class as "true".
	/// </summary>
	string Selected_Class = "Defender";

	GameObject Main_Canvas;
	/// <summary>
	/// Slider shown only during a roll. IE_Enhance tweens it from 0 to 100 over one second and then
	/// hides it again.
	/// </summary>
	Slider Enhacebar;

	/// <summary>
	/// "Y" from the start of a roll in IE_Enhance until its three-second result pause ends. A
	/// second entry into IE_Enhance while it is "Y" skips the roll.
	/// </summary>
	string EnhanceDoing_YN = "N";

	/// <summary>
	/// Public lookup from a key such as "Gunner_Item_1_14" to the matching sprite field. It is
	/// filled in Start, and its keys follow the same class + "_Item_1_" + number pattern as the
	/// prefs keys.
	/// </summary>
	public Hashtable HS_Sprite = new Hashtable();

	public Sprite Sprite_Item_No_Get;

	/// <summary>
	/// Inspector-assigned sprites, four per class. Their numbers match the four item numbers per
	/// class that have god-requirement tables in ShowWeaponGetCondition, for example Defender 11–14
	/// and Gunner 13–16.
	/// </summary>
	public Sprite Defender_Item_1_11;
	public Sprite Defender_Item_1_12;
	public Sprite Defender_Item_1_13;
	public Sprite Defender_Item_1_14;

	public Sprite Gunner_Item_1_13;
	public Sprite Gunner_Item_1_14;
	public Sprite Gunner_Item_1_15;
	public Sprite Gunner_Item_1_16;

	public Sprite Sniper_Item_1_7;
	public Sprite Sniper_Item_1_8;
	public Sprite Sniper_Item_1_9;
	public Sprite Sniper_Item_1_10;

	public Sprite Turreter_Item_1_9;
	public Sprite Turreter_Item_1_10;
	public Sprite Turreter_Item_1_11;
	public Sprite Turreter_Item_1_12;

	public Sprite Bomber_Item_1_7;
	public Sprite Bomber_Item_1_8;
	public Sprite Bomber_Item_1_9;
	public Sprite Bomber_Item_1_10;

	public Sprite Sworder_Item_1_11;
	public Sprite Sworder_Item_1_12;
	public Sprite Sworder_Item_1_13;
	public Sprite Sworder_Item_1_14;

	public Sprite Shotgunner_Item_1_13;
	public Sprite Shotgunner_Item_1_14;
	public Sprite Shotgunner_Item_1_15;
	public Sprite Shotgunner_Item_1_16;

	public Sprite Archer_Item_1_11;
	public Sprite Archer_Item_1_12;
	public Sprite Archer_Item_1_13;
	public Sprite Archer_Item_1_14;

	public Sprite RedArcher_Item_1_11;
	public Sprite RedArcher_Item_1_12;
	public Sprite RedArcher_Item_1_13;
	public Sprite RedArcher_Item_1_14;

	public Sprite AirStriker_Item_1_7;
	public Sprite AirStriker_Item_1_8;
	public Sprite AirStriker_Item_1_9;
	public Sprite AirStriker_Item_1_10;

	public Sprite BigSworder_Item_1_11;
	public Sprite BigSworder_Item_1_12;
	public Sprite BigSworder_Item_1_13;
	public Sprite BigSworder_Item_1_14;

	public Sprite GunSworder_Item_1_11;
	public Sprite GunSworder_Item_1_12;
	public Sprite GunSworder_Item_1_13;
	public Sprite GunSworder_Item_1_14;

	public Sprite Sickler_Item_1_11;
	public Sprite Sickler_Item_1_12;
	public Sprite Sickler_Item_1_13;
	public Sprite Sickler_Item_1_14;

	public Sprite Axer_Item_1_11;
	public Sprite Axer_Item_1_12;
	public Sprite Axer_Item_1_13;
	public Sprite Axer_Item_1_14;

	public Sprite Wizard_Item_1_11;
	public Sprite Wizard_Item_1_12;
	public Sprite Wizard_Item_1_13;
	public Sprite Wizard_Item_1_14;

	public Sprite Icer_Item_1_11;
	public Sprite Icer_Item_1_12;
	public Sprite Icer_Item_1_13;
	public Sprite Icer_Item_1_14;

	public Sprite Ninja_Item_1_11;
	public Sprite Ninja_Item_1_12;
	public Sprite Ninja_Item_1_13;
	public Sprite Ninja_Item_1_14;

	public Sprite Hunter_Item_1_11;
	public Sprite Hunter_Item_1_12;
	public Sprite Hunter_Item_1_13;
	public Sprite Hunter_Item_1_14;

	/// <summary>
	/// GPGSC is the GPGS component found in Awake; EnhanceTrueOrFalse calls its OpenSavedGame when
	/// a high-level weapon is reset to 0.
	/// </summary>
	GameObject GPGS_Manager;
	GPGS GPGSC;

	/// <summary>
	/// Receives OpenBuyConfirmWindow from SelectClass when a class reports "buy".
	/// </summary>
	GameObject Defence_Position_Manager;

	/// <summary>
	/// Receives CallClip with a one-element list holding the clip name.
	/// </summary>
	GameObject Sound_Manager;

	/// <summary>
	/// Item number in use for Selected_Class. 0 means no owned weapon is selected, which SelectItem
	/// sets and ConfirmEnhance refuses.
	/// </summary>
	int Selected_Item;
	/// <summary>
	/// Enhance level captured by ConfirmEnhance and ShowWeaponInfoWindow before a roll.
	/// EnhanceTrueOrFalse and ShowBeforAfter use it as the "before" value, and the 5–9 failure
	/// penalty uses it too.
	/// </summary>
	int Selected_Item_Enhance_Level;

	/// <summary>
	/// Shared argument list for the chat and sound SendMessage calls. Each use clears it first, and
	/// SendMessage runs the receiver before returning, so reusing the one list between calls is
	/// fine.
	/// </summary>
	ArrayList arr = new ArrayList();

	Hashtable HS = new Hashtable();

	/// <summary>
	/// Window hidden and shown by scale (0 or 1). Its Before panel shows the weapon ahead of a roll
	/// and its After panel shows old and new levels side by side once the roll is done.
	/// </summary>
	GameObject Enhance_Confirm_Window;
	GameObject Before;
	GameObject After;

	/// <summary>
	/// Child of After, shown only on a successful roll and hidden again at the end of IE_Enhance.
	/// </summary>
	GameObject SuccessEffect;

	/// <summary>
	/// Medal cost of the next enhance, as set by getPrice. CheckPriceAndEnhanceGrade and
	/// DoCheckOutPrice both read it, so getPrice must have run for the current class, item and
	/// level.
	/// </summary>
	int Price_Medal;

	/// <summary>
	/// "Y" until any god requirement in ShowWeaponGetCondition is unmet; it decides whether the
	/// make button is shown.
	/// </summary>
	string AllGodConditionOk = "Y";

	GameObject Chat_Princess;

	/// <summary>
	/// Source of the god icon sprites copied into HS_God_Icon during Start.
	/// </summary>
	God_Manager_Cntr GMC;

	/// <summary>
	/// Scroll view whose Viewport/Content child holds one button per class. MakeButtonselected
	/// tints these buttons, and its final lookup searches this content by name.
	/// </summary>
	GameObject Scroll_Class_Enhance;
	GameObject Scroll_Class_Enhance_Content;

	GameObject Button_Defender_Enhance;
	GameObject Button_Gunner_Enhance;
	GameObject Button_Sniper_Enhance;
	GameObject Button_Turreter_Enhance;
	GameObject Button_Bomber_Enhance;
	GameObject Button_Sworder_Enhance;
	GameObject Button_Shotgunner_Enhance;
	GameObject Button_AirStriker_Enhance;
	GameObject Button_Archer_Enhance;
	GameObject Button_RedArcher_Enhance;
	GameObject Button_BigSworder_Enhance;
	GameObject Button_GunSworder_Enhance;
	GameObject Button_Sickler_Enhance;
	GameObject Button_Axer_Enhance;
	GameObject Button_Wizard_Enhance;
	GameObject Button_Icer_Enhance;
	GameObject Button_Ninja_Enhance;
	GameObject Button_Hunter_Enhance;
	GameObject Button_Buffer_Enhance;

	/// <summary>
	/// Canvas holding the Weapon_Info tooltip and the Weapon_Get_Info requirement window;
	/// transform.Find is used on it, which also reaches inactive children.
	/// </summary>
	GameObject Front_Canvas;

	/// <summary>
	/// Item number shown in the requirement window. MakeWeapon reads it later, so it must be set by
	/// ShowWeaponGetCondition first.
	/// </summary>
	int MakingWeaponNo;
	/// <summary>
	/// Gem price for making a weapon. It starts at 100000, and every god-requirement branch of
	/// ShowWeaponGetCondition sets it to 100 before MakeWeapon compares it to "Gem_Count".
	/// </summary>
	int MakingPriceDiamond = 100000;
	/// <summary>
	/// Maps "Sprite_God_Icon_" + n to a sprite for n from 0 to 60. ShowWeaponGetCondition looks up
	/// icons here by the god numbers in its requirement lists.
	/// </summary>
	Hashtable HS_God_Icon = new Hashtable();

	/// <summary>
	/// Runs before any Start in the scene, so it only caches references and hides panels. The
	/// data-dependent setup is left to Start, which also needs GMC's public sprites.
	/// </summary>
	public void Awake()
	{
		Lang_Manager = GameObject.Find ("Lang_Manager").gameObject;
		LC = Lang_Manager.GetComponent<Lang_Manager> ();

		// Matches the default Selected_Class of "Defender"; Start reads this key again for
		// whatever class SelectClass leaves selected.
		Selected_Item = ObscuredPrefs.GetInt ("Defender_Item_1");

		Sound_Manager = GameObject.Find ("Sound_Manager");

		Defence_Position_Manager = GameObject.Find ("Defence_Position_Manager");

		GMC = GameObject.Find ("God_Manager").GetComponent<God_Manager_Cntr>();

		// A local variable holds the found object; only the component is kept, in GPGSC.
		GameObject GPGS_Manager = GameObject.Find ("GPGS");
		GPGSC = GPGS_Manager.GetComponent<GPGS> ();

		Enhance_Confirm_Window = GameObject.Find ("Enhance_Confirm_Window");
		// transform.Find searches direct children by name and also finds inactive ones, so Before
		// and After are found here even though their visibility is switched later.
		Before = Enhance_Confirm_Window.transform.Find ("Before").gameObject;
		After = Enhance_Confirm_Window.transform.Find ("After").gameObject;

		Main_Canvas = GameObject.Find ("Canvas");

		Enhacebar = GameObject.Find ("Enhacebar").GetComponent<Slider>();
		// The slider only appears during the one-second fill animation in IE_Enhance.
		Enhacebar.gameObject.SetActive (false);

		SuccessEffect = After.transform.Find ("Success_effect").gameObject;
		// Hidden here so that only a success in IE_Enhance turns it on.
		SuccessEffect.SetActive (false);

		Chat_Princess = GameObject.Find ("Chat_Princess");

		// Hidden by zero scale instead of SetActive(false), so the window stays active and can
		// still be reached by name; ConfirmEnhance and ConfirmCancel toggle it the same way.
		Enhance_Confirm_Window.transform.localScale = new Vector3 (0f,0f,0f);


		Scroll_Class_Enhance = GameObject.Find ("Scroll_Class_Enhance").gameObject;
		// The class buttons live two levels down, under Viewport/Content, so each is fetched from
		// that content node.
		Scroll_Class_Enhance_Content = Scroll_Class_Enhance.transform.Find ("Viewport").transform.Find ("Content").gameObject;

		// 19 class buttons are cached, one per class name. MakeButtonselected resets them all, so
		// a button added to the scroll list must also be cached and reset there.
		Button_Defender_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Defender_Enhance").gameObject;
		Button_Gunner_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Gunner_Enhance").gameObject;
		Button_Sniper_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Sniper_Enhance").gameObject;
		Button_Turreter_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Turreter_Enhance").gameObject;
		Button_Bomber_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Bomber_Enhance").gameObject;
		Button_Sworder_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Sworder_Enhance").gameObject;
		Button_Shotgunner_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Shotgunner_Enhance").gameObject;
		Button_AirStriker_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_AirStriker_Enhance").gameObject;
		Button_Archer_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Archer_Enhance").gameObject;
		Button_RedArcher_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_RedArcher_Enhance").gameObject;
		Button_BigSworder_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_BigSworder_Enhance").gameObject;
		Button_GunSworder_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_GunSworder_Enhance").gameObject;
		Button_Sickler_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Sickler_Enhance").gameObject;
		Button_Axer_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Axer_Enhance").gameObject;
		Button_Wizard_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Wizard_Enhance").gameObject;
		Button_Icer_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Icer_Enhance").gameObject;
		Button_Ninja_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Ninja_Enhance").gameObject;
		Button_Hunter_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Hunter_Enhance").gameObject;
		Button_Buffer_Enhance = Scroll_Class_Enhance_Content.transform.Find ("Button_Buffer_Enhance").gameObject;

		Front_Canvas = GameObject.Find ("Front_Canvas");
	}

	// Use this for initialization
	public void Start () 
	{
		// Hashtable.Add throws on a key that already exists, so this fill and the HS_God_Icon fill
		// below may only run once, as Unity's single Start call does.
		HS_Sprite.Add ("Defender_Item_1_11",Defender_Item_1_11);
		HS_Sprite.Add ("Defender_Item_1_12",Defender_Item_1_12);
		HS_Sprite.Add ("Defender_Item_1_13",Defender_Item_1_13);
		HS_Sprite.Add ("Defender_Item_1_14",Defender_Item_1_14);

		HS_Sprite.Add ("Gunner_Item_1_13",Gunner_Item_1_13);
		HS_Sprite.Add ("Gunner_Item_1_14",Gunner_Item_1_14);
		HS_Sprite.Add ("Gunner_Item_1_15",Gunner_Item_1_15);
		HS_Sprite.Add ("Gunner_Item_1_16",Gunner_Item_1_16);

		HS_Sprite.Add ("Sniper_Item_1_7",Sniper_Item_1_7);
		HS_Sprite.Add ("Sniper_Item_1_8",Sniper_Item_1_8);
		HS_Sprite.Add ("Sniper_Item_1_9",Sniper_Item_1_9);
		HS_Sprite.Add ("Sniper_Item_1_10",Sniper_Item_1_10);

		HS_Sprite.Add ("Turreter_Item_1_9",Turreter_Item_1_9);
		HS_Sprite.Add ("Turreter_Item_1_10",Turreter_Item_1_10);
		HS_Sprite.Add ("Turreter_Item_1_11",Turreter_Item_1_11);
		HS_Sprite.Add ("Turreter_Item_1_12",Turreter_Item_1_12);

		HS_Sprite.Add ("Bomber_Item_1_7",Bomber_Item_1_7);
		HS_Sprite.Add ("Bomber_Item_1_8",Bomber_Item_1_8);
		HS_Sprite.Add ("Bomber_Item_1_9",Bomber_Item_1_9);
		HS_Sprite.Add ("Bomber_Item_1_10",Bomber_Item_1_10);

		HS_Sprite.Add ("Sworder_Item_1_11",Sworder_Item_1_11);
		HS_Sprite.Add ("Sworder_Item_1_12",Sworder_Item_1_12);
		HS_Sprite.Add ("Sworder_Item_1_13",Sworder_Item_1_13);
		HS_Sprite.Add ("Sworder_Item_1_14",Sworder_Item_1_14);

		HS_Sprite.Add ("Shotgunner_Item_1_13",Shotgunner_Item_1_13);
		HS_Sprite.Add ("Shotgunner_Item_1_14",Shotgunner_Item_1_14);
		HS_Sprite.Add ("Shotgunner_Item_1_15",Shotgunner_Item_1_15);
		HS_Sprite.Add ("Shotgunner_Item_1_16",Shotgunner_Item_1_16);

		HS_Sprite.Add ("Archer_Item_1_11",Archer_Item_1_11);
		HS_Sprite.Add ("Archer_Item_1_12",Archer_Item_1_12);
		HS_Sprite.Add ("Archer_Item_1_13",Archer_Item_1_13);
		HS_Sprite.Add ("Archer_Item_1_14",Archer_Item_1_14);

		HS_Sprite.Add ("RedArcher_Item_1_11",RedArcher_Item_1_11);
		HS_Sprite.Add ("RedArcher_Item_1_12",RedArcher_Item_1_12);
		HS_Sprite.Add ("RedArcher_Item_1_13",RedArcher_Item_1_13);
		HS_Sprite.Add ("RedArcher_Item_1_14",RedArcher_Item_1_14);

		HS_Sprite.Add ("AirStriker_Item_1_7",AirStriker_Item_1_7);
		HS_Sprite.Add ("AirStriker_Item_1_8",AirStriker_Item_1_8);
		HS_Sprite.Add ("AirStriker_Item_1_9",AirStriker_Item_1_9);
		HS_Sprite.Add ("AirStriker_Item_1_10",AirStriker_Item_1_10);

		HS_Sprite.Add ("BigSworder_Item_1_11",BigSworder_Item_1_11);
		HS_Sprite.Add ("BigSworder_Item_1_12",BigSworder_Item_1_12);
		HS_Sprite.Add ("BigSworder_Item_1_13",BigSworder_Item_1_13);
		HS_Sprite.Add ("BigSworder_Item_1_14",BigSworder_Item_1_14);

		HS_Sprite.Add ("GunSworder_Item_1_11",GunSworder_Item_1_11);
		HS_Sprite.Add ("GunSworder_Item_1_12",GunSworder_Item_1_12);
		HS_Sprite.Add ("GunSworder_Item_1_13",GunSworder_Item_1_13);
		HS_Sprite.Add ("GunSworder_Item_1_14",GunSworder_Item_1_14);

		HS_Sprite.Add ("Sickler_Item_1_11",Sickler_Item_1_11);
		HS_Sprite.Add ("Sickler_Item_1_12",Sickler_Item_1_12);
		HS_Sprite.Add ("Sickler_Item_1_13",Sickler_Item_1_13);
		HS_Sprite.Add ("Sickler_Item_1_14",Sickler_Item_1_14);

		HS_Sprite.Add ("Axer_Item_1_11",Axer_Item_1_11);
		HS_Sprite.Add ("Axer_Item_1_12",Axer_Item_1_12);
		HS_Sprite.Add ("Axer_Item_1_13",Axer_Item_1_13);
		HS_Sprite.Add ("Axer_Item_1_14",Axer_Item_1_14);

		HS_Sprite.Add ("Wizard_Item_1_11",Wizard_Item_1_11);
		HS_Sprite.Add ("Wizard_Item_1_12",Wizard_Item_1_12);
		HS_Sprite.Add ("Wizard_Item_1_13",Wizard_Item_1_13);
		HS_Sprite.Add ("Wizard_Item_1_14",Wizard_Item_1_14);

		HS_Sprite.Add ("Icer_Item_1_11",Icer_Item_1_11);
		HS_Sprite.Add ("Icer_Item_1_12",Icer_Item_1_12);
		HS_Sprite.Add ("Icer_Item_1_13",Icer_Item_1_13);
		HS_Sprite.Add ("Icer_Item_1_14",Icer_Item_1_14);

		HS_Sprite.Add ("Ninja_Item_1_11",Ninja_Item_1_11);
		HS_Sprite.Add ("Ninja_Item_1_12",Ninja_Item_1_12);
		HS_Sprite.Add ("Ninja_Item_1_13",Ninja_Item_1_13);
		HS_Sprite.Add ("Ninja_Item_1_14",Ninja_Item_1_14);

		HS_Sprite.Add ("Hunter_Item_1_11",Hunter_Item_1_11);
		HS_Sprite.Add ("Hunter_Item_1_12",Hunter_Item_1_12);
		HS_Sprite.Add ("Hunter_Item_1_13",Hunter_Item_1_13);
		HS_Sprite.Add ("Hunter_Item_1_14",Hunter_Item_1_14);

		// Applies the default class through the full unlock check. If it passes, the detail panel
		// is shown, the select cover is placed and the button is tinted.
		SelectClass (Selected_Class);

		Load_Item_Info();

		// Re-read after SelectClass, so that Selected_Item matches whichever class is now
		// selected.
		Selected_Item = ObscuredPrefs.GetInt (Selected_Class + "_Item_1");

		// Shows the medal balance and computes Price_Medal for the selected class and item.
		GetHave ();

		// Auto enhance always starts off; IE_Enhance reads this toggle after each roll to decide
		// whether to chain another.
		GameObject.Find ("Toggle_Auto_Enhance").GetComponent<Toggle>().isOn = false;

		// Keys run from "Sprite_God_Icon_0" to "Sprite_God_Icon_60", 61 entries. Every god number
		// used in ShowWeaponGetCondition, the highest being 60, has a key here.
		HS_God_Icon.Add ("Sprite_God_Icon_0",GMC.Sprite_God_Icon_0);
		HS_God_Icon.Add ("Sprite_God_Icon_1",GMC.Sprite_God_Icon_1);
		HS_God_Icon.Add ("Sprite_God_Icon_2",GMC.Sprite_God_Icon_2);
		HS_God_Icon.Add ("Sprite_God_Icon_3",GMC.Sprite_God_Icon_3);
		HS_God_Icon.Add ("Sprite_God_Icon_4",GMC.Sprite_God_Icon_4);
		HS_God_Icon.Add ("Sprite_God_Icon_5",GMC.Sprite_God_Icon_5);
		HS_God_Icon.Add ("Sprite_God_Icon_6",GMC.Sprite_God_Icon_6);
		HS_God_Icon.Add ("Sprite_God_Icon_7",GMC.Sprite_God_Icon_7);
		HS_God_Icon.Add ("Sprite_God_Icon_8",GMC.Sprite_God_Icon_8);
		HS_God_Icon.Add ("Sprite_God_Icon_9",GMC.Sprite_God_Icon_9);

		HS_God_Icon.Add ("Sprite_God_Icon_10",GMC.Sprite_God_Icon_10);
		HS_God_Icon.Add ("Sprite_God_Icon_11",GMC.Sprite_God_Icon_11);
		HS_God_Icon.Add ("Sprite_God_Icon_12",GMC.Sprite_God_Icon_12);
		HS_God_Icon.Add ("Sprite_God_Icon_13",GMC.Sprite_God_Icon_13);
		HS_God_Icon.Add ("Sprite_God_Icon_14",GMC.Sprite_God_Icon_14);
		HS_God_Icon.Add ("Sprite_God_Icon_15",GMC.Sprite_God_Icon_15);
		HS_God_Icon.Add ("Sprite_God_Icon_16",GMC.Sprite_God_Icon_16);
		HS_God_Icon.Add ("Sprite_God_Icon_17",GMC.Sprite_God_Icon_17);
		HS_God_Icon.Add ("Sprite_God_Icon_18",GMC.Sprite_God_Icon_18);
		HS_God_Icon.Add ("Sprite_God_Icon_19",GMC.Sprite_God_Icon_19);

		HS_God_Icon.Add ("Sprite_God_Icon_20",GMC.Sprite_God_Icon_20);
		HS_God_Icon.Add ("Sprite_God_Icon_21",GMC.Sprite_God_Icon_21);
		HS_God_Icon.Add ("Sprite_God_Icon_22",GMC.Sprite_God_Icon_22);
		HS_God_Icon.Add ("Sprite_God_Icon_23",GMC.Sprite_God_Icon_23);
		HS_God_Icon.Add ("Sprite_God_Icon_24",GMC.Sprite_God_Icon_24);
		HS_God_Icon.Add ("Sprite_God_Icon_25",GMC.Sprite_God_Icon_25);
		HS_God_Icon.Add ("Sprite_God_Icon_26",GMC.Sprite_God_Icon_26);
		HS_God_Icon.Add ("Sprite_God_Icon_27",GMC.Sprite_God_Icon_27);
		HS_God_Icon.Add ("Sprite_God_Icon_28",GMC.Sprite_God_Icon_28);
		HS_God_Icon.Add ("Sprite_God_Icon_29",GMC.Sprite_God_Icon_29);

		HS_God_Icon.Add ("Sprite_God_Icon_30",GMC.Sprite_God_Icon_30);
		HS_God_Icon.Add ("Sprite_God_Icon_31",GMC.Sprite_God_Icon_31);
		HS_God_Icon.Add ("Sprite_God_Icon_32",GMC.Sprite_God_Icon_32);
		HS_God_Icon.Add ("Sprite_God_Icon_33",GMC.Sprite_God_Icon_33);
		HS_God_Icon.Add ("Sprite_God_Icon_34",GMC.Sprite_God_Icon_34);
		HS_God_Icon.Add ("Sprite_God_Icon_35",GMC.Sprite_God_Icon_35);
		HS_God_Icon.Add ("Sprite_God_Icon_36",GMC.Sprite_God_Icon_36);
		HS_God_Icon.Add ("Sprite_God_Icon_37",GMC.Sprite_God_Icon_37);
		HS_God_Icon.Add ("Sprite_God_Icon_38",GMC.Sprite_God_Icon_38);
		HS_God_Icon.Add ("Sprite_God_Icon_39",GMC.Sprite_God_Icon_39);

		HS_God_Icon.Add ("Sprite_God_Icon_40",GMC.Sprite_God_Icon_40);
		HS_God_Icon.Add ("Sprite_God_Icon_41",GMC.Sprite_God_Icon_41);
		HS_God_Icon.Add ("Sprite_God_Icon_42",GMC.Sprite_God_Icon_42);
		HS_God_Icon.Add ("Sprite_God_Icon_43",GMC.Sprite_God_Icon_43);
		HS_God_Icon.Add ("Sprite_God_Icon_44",GMC.Sprite_God_Icon_44);
		HS_God_Icon.Add ("Sprite_God_Icon_45",GMC.Sprite_God_Icon_45);
		HS_God_Icon.Add ("Sprite_God_Icon_46",GMC.Sprite_God_Icon_46);
		HS_God_Icon.Add ("Sprite_God_Icon_47",GMC.Sprite_God_Icon_47);
		HS_God_Icon.Add ("Sprite_God_Icon_48",GMC.Sprite_God_Icon_48);
		HS_God_Icon.Add ("Sprite_God_Icon_49",GMC.Sprite_God_Icon_49);

		HS_God_Icon.Add ("Sprite_God_Icon_50",GMC.Sprite_God_Icon_50);
		HS_God_Icon.Add ("Sprite_God_Icon_51",GMC.Sprite_God_Icon_51);
		HS_God_Icon.Add ("Sprite_God_Icon_52",GMC.Sprite_God_Icon_52);
		HS_God_Icon.Add ("Sprite_God_Icon_53",GMC.Sprite_God_Icon_53);
		HS_God_Icon.Add ("Sprite_God_Icon_54",GMC.Sprite_God_Icon_54);
		HS_God_Icon.Add ("Sprite_God_Icon_55",GMC.Sprite_God_Icon_55);
		HS_God_Icon.Add ("Sprite_God_Icon_56",GMC.Sprite_God_Icon_56);
		HS_God_Icon.Add ("Sprite_God_Icon_57",GMC.Sprite_God_Icon_57);
		HS_God_Icon.Add ("Sprite_God_Icon_58",GMC.Sprite_God_Icon_58);
		HS_God_Icon.Add ("Sprite_God_Icon_59",GMC.Sprite_God_Icon_59);

		HS_God_Icon.Add ("Sprite_God_Icon_60",GMC.Sprite_God_Icon_60);
	}

	/// <summary>
	/// Refreshes the displayed medal balance and then recomputes the price, so the balance and cost
	/// labels are updated together.
	/// </summary>
	public void GetHave()
	{
		// Common.ChangeToMoney formats the count for display.
		GameObject.Find ("Enhance_Text_Have_Medal").GetComponent<Text>().text = Common.ChangeToMoney (ObscuredPrefs.GetInt("Medal_Count"));
		getPrice ();
	}

	/// <summary>
	/// Computes Price_Medal from the current level L of the selected weapon and the item number N,
	/// then writes it to the cost label.
	/// </summary>
	public void getPrice()
	{
		// Per-enhance medal multiplier from Data_Manager_Cntr, applied last.
		int Medal_Num = Data_Manager_Cntr.Enhance_Cost_Int;
		// Price = (L+1) × ((L+1) × 100 × N) × Enhance_Cost_Int, so it grows with the square of the
		// next level and linearly with the item number. Example: L = 2 and N = 3 gives 3 × 900 =
		// 2700, times the multiplier. With Selected_Item 0 the price is 0.
		Price_Medal = (ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance") + 1) 
			* ((ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance") + 1) * 100 * Selected_Item) 
			* Medal_Num;
		// The label shows the same Price_Medal value that DoCheckOutPrice later subtracts.
		GameObject.Find ("Enhance_Text_Cost_Medal").GetComponent<Text>().text = Common.ChangeToMoney (Price_Medal);
	}

	/// <summary>
	/// Tries to switch to Class_Type. Common.LockCheck returns "true" for a usable class, "buy" for
	/// one that can be bought, and any other string is shown in the locked message. Only "true"
	/// changes the selection.
	/// </summary>
	public void SelectClass(string Class_Type)
	{
		// Any open requirement window belongs to the previous class and is closed first.
		CloseWeaponGetInfoWindow ();

		if (!Common.LockCheck (Class_Type).Equals ("true"))
		{
			// The "buy" case: a crying chat line plus a request to the defence position manager to
			// open its buy confirmation for this class.
			if (Common.LockCheck (Class_Type).Equals ("buy")) 
			{
				// The first list element is the chat mood, the second the text to say.
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_6"));
				Chat_Princess.SendMessage ("Say", arr);

				Defence_Position_Manager.SendMessage ("OpenBuyConfirmWindow", Class_Type);
			}
			else
			{
				arr.Clear ();
				arr.Add ("Normal");
				// The LockCheck result is placed between two localized fragments, separated from
				// the first by a space.
				arr.Add (LC.GetText("princess_chat_1") + " " + Common.LockCheck (Class_Type) + LC.GetText("princess_chat_2"));
				Chat_Princess.SendMessage ("Say", arr);
			}
		}
		else
		{
			// From here on every prefs key uses the new class.
			Selected_Class = Class_Type;

			// Loads the item saved as selected for this class; SelectItem writes this key.
			Selected_Item = ObscuredPrefs.GetInt (Selected_Class + "_Item_1");

			// ShowDetail must run before Load_Item_Info, because Load_Item_Info finds the class's
			// detail panel by name.
			ShowDetail (Class_Type);

			Load_Item_Info();

			// Type must be a name that exists as "Button_<Type>_Enhance" under the scroll content;
			// otherwise the final Find returns null and the call throws.
			MakeButtonselected (Class_Type);
		}
	}

	/// <summary>
	/// Resets every cached class button to white and then greys the one for Type, so exactly one
	/// button looks selected.
	/// </summary>
	public void MakeButtonselected(string Type)
	{
		Button_Defender_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Gunner_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Sniper_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Turreter_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Bomber_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Sworder_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Shotgunner_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_AirStriker_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Archer_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_RedArcher_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_BigSworder_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_GunSworder_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Sickler_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Axer_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Wizard_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Icer_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Ninja_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Hunter_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		Button_Buffer_Enhance.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);

		// Color32(100, 100, 100, 255) darkens the chosen button's image to mark the selection.
		Scroll_Class_Enhance_Content.transform.Find ("Button_" + Type + "_Enhance").GetComponent<Image> ().color = new Color32 (100, 100, 100, 255);
	}

	/// <summary>
	/// Item numbers of 1 or lower are selected without an ownership check. Higher numbers need the
	/// "_Get" flag to be "Y"; otherwise the requirement window opens instead.
	/// </summary>
	public void SelectItem(int Item)
	{
		if (Item > 1) 
		{
			// ObscuredPrefs.GetString returns an empty string for a missing key, so a weapon never
			// made or found counts as not owned.
			if (ObscuredPrefs.GetString (Selected_Class + "_Item_1_" + Item + "_Get").Equals ("Y")) 
			{
				Selected_Item = Item;
				// Saving the choice lets Load_Item_Info and later visits to this class find it.
				ObscuredPrefs.SetInt (Selected_Class + "_Item_1", Item);

				Load_Item_Info ();
			} 
			else 
			{
				// 0 marks "nothing usable selected", so ConfirmEnhance refuses to enhance until an
				// owned item is picked.
				Selected_Item = 0;
				// The select cover is hidden so no owned weapon looks selected while the
				// requirement window is up.
				GameObject.Find ("Enhance_Detail_" + Selected_Class).transform.Find ("Weapon").Find ("SelectCover").gameObject.SetActive (false);
				// Opens the requirement window for the weapon that was tapped.
				ShowWeaponGetCondition (Selected_Class, Item);
			}
		} 
		else 
		{
			Selected_Item = Item;
			ObscuredPrefs.SetInt (Selected_Class + "_Item_1", Item);

			Load_Item_Info ();
		}
	}

	/// <summary>
	/// Fills and opens the Weapon_Get_Info window for making weapon itemNo of slimeClass. Items
	/// with a table list gods with required levels and a gem price; other items of a listed class
	/// get a stage-number message. A class with no branch here, such as Buffer, leaves both lists
	/// empty, so the window opens with only the default text and no make button.
	/// </summary>
	public void ShowWeaponGetCondition(string slimeClass, int itemNo)
	{
		// Reset on every call so a failure left over from a previous weapon does not hide the make
		// button.
		AllGodConditionOk = "Y";
		string StageCondition_YN = "N";

		// These locals hide the shared chat field arr, so filling the requirement lists leaves the
		// chat argument list untouched. Entry i of arr is a god number and entry i of arr2 is the
		// level that god must reach.
		ArrayList arr = new ArrayList ();
		ArrayList arr2 = new ArrayList ();
	
		GameObject GetInfo = Front_Canvas.transform.Find ("Weapon_Get_Info").gameObject;

		// Remembered so MakeWeapon knows which weapon the confirm button refers to.
		MakingWeaponNo = itemNo;

		// The window is closed while it is rebuilt and reopened at the end.
		CloseWeaponGetInfoWindow ();

		// Resets all eight god slots to hidden with a cross. Eight is the longest list any branch
		// below builds, so only slots for the current list are shown later.
		for(int i=1;i<9;i++)
		{
			GetInfo.transform.Find("Weapon_Get_God_" + i).gameObject.SetActive(false);
			GetInfo.transform.Find("Weapon_Get_God_" + i).Find("Check_O").gameObject.SetActive(false);
			GetInfo.transform.Find("Weapon_Get_God_" + i).Find("Check_X").gameObject.SetActive(true);
		}		

		// Default heading for the god-requirement case; the stage branches overwrite it.
		GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = LC.GetText("new_158");

		// The gem price parts stay hidden unless the god-requirement loop runs.
		GetInfo.transform.Find ("Text_2").gameObject.SetActive(false);
		GetInfo.transform.Find ("Diamond").gameObject.SetActive(false);
		GetInfo.transform.Find ("Text_3").GetComponent<Text> ().text = "";

		// Shown again only once every listed god level is met.
		GetInfo.transform.Find ("Check_Button").gameObject.SetActive(false);

		// One branch per class, then per item number. Each table lists five entries for the first
		// listed item and eight for the last, with the required level rising through 75, 125, 175
		// and 225.
		if(slimeClass.Equals("Defender"))
		{
			// Each arr.Add is paired with the arr2.Add after it; the two lists must stay the same
			// length because the loop below indexes both with i.
			if(itemNo.Equals(11))
			{
				arr.Add (0);
				arr2.Add (75);

				arr.Add (3);
				arr2.Add (75);

				arr.Add (26);
				arr2.Add (75);

				arr.Add (42);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				// Every god-requirement item in this method costs 100 gems.
				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(12))
			{
				arr.Add (0);
				arr2.Add (125);

				arr.Add (3);
				arr2.Add (125);

				arr.Add (26);
				arr2.Add (125);

				arr.Add (42);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(13))
			{
				arr.Add (0);
				arr2.Add (175);

				arr.Add (3);
				arr2.Add (175);

				arr.Add (26);
				arr2.Add (175);

				arr.Add (42);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(14))
			{
				arr.Add (0);
				arr2.Add (225);

				arr.Add (3);
				arr2.Add (225);

				arr.Add (26);
				arr2.Add (225);

				arr.Add (42);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}	
			else
			{
				// Items outside the table need a stage instead: StageNo = max(itemNo − 2, 0) ×
				// WeaponGradePerStage + 1. Example: itemNo 5 gives 3 × WeaponGradePerStage + 1,
				// and itemNo 1 or 2 gives 1.
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				// The stage number is followed by a space and the localized suffix.
				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				// Marks the stage case so the god loop below is skipped and no make button
				// appears.
				StageCondition_YN = "Y";
			}
		}
		else if(slimeClass.Equals("Gunner"))
		{
			// Gunner's table covers items 13 to 16, the same numbers as its four sprite fields.
			if(itemNo.Equals(13))
			{
				arr.Add (1);
				arr2.Add (75);

				arr.Add (8);
				arr2.Add (75);

				arr.Add (14);
				arr2.Add (75);

				arr.Add (48);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(14))
			{
				arr.Add (27);
				arr2.Add (125);

				arr.Add (34);
				arr2.Add (125);

				arr.Add (35);
				arr2.Add (125);

				arr.Add (48);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(15))
			{
				arr.Add (39);
				arr2.Add (175);

				arr.Add (40);
				arr2.Add (175);

				arr.Add (44);
				arr2.Add (175);

				arr.Add (48);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(16))
			{
				arr.Add (1);
				arr2.Add (225);

				arr.Add (8);
				arr2.Add (225);

				arr.Add (39);
				arr2.Add (225);

				arr.Add (48);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("Sniper"))
		{
			// Sniper's table covers items 7 to 10.
			if(itemNo.Equals(7))
			{
				arr.Add (4);
				arr2.Add (75);

				arr.Add (6);
				arr2.Add (75);

				arr.Add (10);
				arr2.Add (75);

				arr.Add (49);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(8))
			{
				arr.Add (14);
				arr2.Add (125);

				arr.Add (18);
				arr2.Add (125);

				arr.Add (20);
				arr2.Add (125);

				arr.Add (49);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(9))
			{
				arr.Add (21);
				arr2.Add (125);

				arr.Add (30);
				arr2.Add (175);

				arr.Add (34);
				arr2.Add (175);

				arr.Add (49);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(10))
			{
				arr.Add (35);
				arr2.Add (225);

				arr.Add (39);
				arr2.Add (225);

				arr.Add (40);
				arr2.Add (225);

				arr.Add (49);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}	
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("Turreter"))
		{
			// Turreter's table covers items 9 to 12; item 10 lists seven gods.
			if(itemNo.Equals(9))
			{
				arr.Add (1);
				arr2.Add (75);

				arr.Add (5);
				arr2.Add (75);

				arr.Add (7);
				arr2.Add (75);

				arr.Add (11);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(10))
			{
				arr.Add (1);
				arr2.Add (125);

				arr.Add (19);
				arr2.Add (125);

				arr.Add (34);
				arr2.Add (125);

				arr.Add (35);
				arr2.Add (125);

				arr.Add (49);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(11))
			{
				arr.Add (1);
				arr2.Add (175);

				arr.Add (5);
				arr2.Add (175);

				arr.Add (7);
				arr2.Add (175);

				arr.Add (11);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(12))
			{
				arr.Add (1);
				arr2.Add (225);

				arr.Add (5);
				arr2.Add (225);

				arr.Add (7);
				arr2.Add (225);

				arr.Add (11);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("Bomber"))
		{
			// Bomber's table covers items 7 to 10.
			if(itemNo.Equals(7))
			{
				arr.Add (5);
				arr2.Add (75);

				arr.Add (9);
				arr2.Add (75);

				arr.Add (10);
				arr2.Add (75);

				arr.Add (11);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(8))
			{
				arr.Add (5);
				arr2.Add (125);

				arr.Add (9);
				arr2.Add (125);

				arr.Add (10);
				arr2.Add (125);

				arr.Add (23);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(9))
			{
				arr.Add (5);
				arr2.Add (175);

				arr.Add (9);
				arr2.Add (175);

				arr.Add (10);
				arr2.Add (175);

				arr.Add (24);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(10))
			{
				arr.Add (5);
				arr2.Add (225);

				arr.Add (9);
				arr2.Add (225);

				arr.Add (10);
				arr2.Add (225);

				arr.Add (11);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("Sworder"))
		{
			// Sworder's table covers items 11 to 14.
			if(itemNo.Equals(11))
			{
				arr.Add (0);
				arr2.Add (75);

				arr.Add (3);
				arr2.Add (75);

				arr.Add (9);
				arr2.Add (75);

				arr.Add (57);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(12))
			{
				arr.Add (14);
				arr2.Add (125);

				arr.Add (15);
				arr2.Add (125);

				arr.Add (17);
				arr2.Add (125);

				arr.Add (57);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(13))
			{
				arr.Add (26);
				arr2.Add (175);

				arr.Add (28);
				arr2.Add (175);

				arr.Add (36);
				arr2.Add (175);

				arr.Add (57);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(14))
			{
				arr.Add (41);
				arr2.Add (225);

				arr.Add (42);
				arr2.Add (225);

				arr.Add (43);
				arr2.Add (225);

				arr.Add (57);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("Shotgunner"))
		{
			// Shotgunner's table covers items 13 to 16.
			if(itemNo.Equals(13))
			{
				arr.Add (1);
				arr2.Add (75);

				arr.Add (6);
				arr2.Add (75);

				arr.Add (14);
				arr2.Add (75);

				arr.Add (50);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(14))
			{
				arr.Add (20);
				arr2.Add (125);

				arr.Add (21);
				arr2.Add (125);

				arr.Add (27);
				arr2.Add (125);

				arr.Add (50);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(15))
			{
				arr.Add (39);
				arr2.Add (175);

				arr.Add (44);
				arr2.Add (175);

				arr.Add (1);
				arr2.Add (175);

				arr.Add (50);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(16))
			{
				arr.Add (1);
				arr2.Add (225);

				arr.Add (2);
				arr2.Add (225);

				arr.Add (39);
				arr2.Add (225);

				arr.Add (50);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("Archer"))
		{
			// Archer's table covers items 11 to 14.
			if(itemNo.Equals(11))
			{
				arr.Add (2);
				arr2.Add (75);

				arr.Add (9);
				arr2.Add (75);

				arr.Add (12);
				arr2.Add (75);

				arr.Add (53);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(12))
			{
				arr.Add (20);
				arr2.Add (125);

				arr.Add (27);
				arr2.Add (125);

				arr.Add (29);
				arr2.Add (125);

				arr.Add (53);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(13))
			{
				arr.Add (2);
				arr2.Add (175);

				arr.Add (12);
				arr2.Add (175);

				arr.Add (27);
				arr2.Add (175);

				arr.Add (53);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(14))
			{
				arr.Add (9);
				arr2.Add (225);

				arr.Add (20);
				arr2.Add (225);

				arr.Add (29);
				arr2.Add (225);

				arr.Add (53);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("RedArcher"))
		{
			// RedArcher's table covers items 11 to 14.
			if(itemNo.Equals(11))
			{
				arr.Add (20);
				arr2.Add (75);

				arr.Add (27);
				arr2.Add (75);

				arr.Add (29);
				arr2.Add (75);

				arr.Add (52);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(12))
			{
				arr.Add (2);
				arr2.Add (125);

				arr.Add (9);
				arr2.Add (125);

				arr.Add (12);
				arr2.Add (125);

				arr.Add (52);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(13))
			{
				arr.Add (9);
				arr2.Add (175);

				arr.Add (20);
				arr2.Add (175);

				arr.Add (29);
				arr2.Add (175);

				arr.Add (52);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(14))
			{
				arr.Add (2);
				arr2.Add (225);

				arr.Add (12);
				arr2.Add (225);

				arr.Add (27);
				arr2.Add (225);

				arr.Add (52);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("AirStriker"))
		{
			// AirStriker's table covers items 7 to 10.
			if(itemNo.Equals(7))
			{
				arr.Add (1);
				arr2.Add (75);

				arr.Add (5);
				arr2.Add (75);

				arr.Add (7);
				arr2.Add (75);

				arr.Add (51);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(8))
			{
				arr.Add (8);
				arr2.Add (125);

				arr.Add (20);
				arr2.Add (125);

				arr.Add (34);
				arr2.Add (125);

				arr.Add (51);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(9))
			{
				arr.Add (35);
				arr2.Add (175);

				arr.Add (39);
				arr2.Add (175);

				arr.Add (44);
				arr2.Add (175);

				arr.Add (51);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(10))
			{
				arr.Add (1);
				arr2.Add (225);

				arr.Add (8);
				arr2.Add (225);

				arr.Add (39);
				arr2.Add (225);

				arr.Add (51);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("BigSworder"))
		{

			// BigSworder's table covers items 11 to 14.
			if(itemNo.Equals(11))
			{
				arr.Add (0);
				arr2.Add (75);

				arr.Add (8);
				arr2.Add (75);

				arr.Add (9);
				arr2.Add (75);

				arr.Add (58);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(12))
			{
				arr.Add (13);
				arr2.Add (125);

				arr.Add (14);
				arr2.Add (125);

				arr.Add (15);
				arr2.Add (125);

				arr.Add (58);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(13))
			{
				arr.Add (25);
				arr2.Add (175);

				arr.Add (36);
				arr2.Add (175);

				arr.Add (41);
				arr2.Add (175);

				arr.Add (58);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(14))
			{
				arr.Add (9);
				arr2.Add (225);

				arr.Add (13);
				arr2.Add (225);

				arr.Add (15);
				arr2.Add (225);

				arr.Add (58);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("GunSworder"))
		{
			// GunSworder's table covers items 11 to 14.
			if(itemNo.Equals(11))
			{
				arr.Add (0);
				arr2.Add (75);

				arr.Add (14);
				arr2.Add (75);

				arr.Add (15);
				arr2.Add (75);

				arr.Add (25);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(12))
			{
				arr.Add (28);
				arr2.Add (125);

				arr.Add (30);
				arr2.Add (125);

				arr.Add (41);
				arr2.Add (125);

				arr.Add (43);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(13))
			{
				arr.Add (0);
				arr2.Add (175);

				arr.Add (15);
				arr2.Add (175);

				arr.Add (28);
				arr2.Add (175);

				arr.Add (41);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(14))
			{
				arr.Add (14);
				arr2.Add (225);

				arr.Add (25);
				arr2.Add (225);

				arr.Add (30);
				arr2.Add (225);

				arr.Add (43);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("Sickler"))
		{
			// Sickler's table covers items 11 to 14.
			if(itemNo.Equals(11))
			{
				arr.Add (3);
				arr2.Add (75);

				arr.Add (9);
				arr2.Add (75);

				arr.Add (13);
				arr2.Add (75);

				arr.Add (59);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(12))
			{
				arr.Add (14);
				arr2.Add (125);

				arr.Add (15);
				arr2.Add (125);

				arr.Add (16);
				arr2.Add (125);

				arr.Add (59);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(13))
			{
				arr.Add (25);
				arr2.Add (175);

				arr.Add (31);
				arr2.Add (175);

				arr.Add (32);
				arr2.Add (175);

				arr.Add (59);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(14))
			{
				arr.Add (33);
				arr2.Add (225);

				arr.Add (37);
				arr2.Add (225);

				arr.Add (44);
				arr2.Add (225);

				arr.Add (59);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("Axer"))
		{
			// Axer's table covers items 11 to 14.
			if(itemNo.Equals(11))
			{
				arr.Add (3);
				arr2.Add (75);

				arr.Add (9);
				arr2.Add (75);

				arr.Add (13);
				arr2.Add (75);

				arr.Add (60);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(12))
			{
				arr.Add (15);
				arr2.Add (125);

				arr.Add (25);
				arr2.Add (125);

				arr.Add (31);
				arr2.Add (125);

				arr.Add (60);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(13))
			{
				arr.Add (37);
				arr2.Add (175);

				arr.Add (41);
				arr2.Add (175);

				arr.Add (43);
				arr2.Add (175);

				arr.Add (60);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(14))
			{
				arr.Add (3);
				arr2.Add (225);

				arr.Add (13);
				arr2.Add (225);

				arr.Add (15);
				arr2.Add (225);

				arr.Add (60);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("Wizard"))
		{
			// Wizard's table covers items 11 to 14; item 12 lists only five gods.
			if(itemNo.Equals(11))
			{
				arr.Add (8);
				arr2.Add (75);

				arr.Add (10);
				arr2.Add (75);

				arr.Add (22);
				arr2.Add (75);

				arr.Add (23);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(12))
			{
				arr.Add (24);
				arr2.Add (125);

				arr.Add (33);
				arr2.Add (125);

				arr.Add (38);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(13))
			{
				arr.Add (10);
				arr2.Add (175);

				arr.Add (22);
				arr2.Add (175);

				arr.Add (24);
				arr2.Add (175);

				arr.Add (38);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(14))
			{
				arr.Add (10);
				arr2.Add (225);

				arr.Add (22);
				arr2.Add (225);

				arr.Add (24);
				arr2.Add (225);

				arr.Add (38);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("Icer"))
		{
			// Icer's four lists are the same as Wizard's, item for item.
			if(itemNo.Equals(11))
			{
				arr.Add (8);
				arr2.Add (75);

				arr.Add (10);
				arr2.Add (75);

				arr.Add (22);
				arr2.Add (75);

				arr.Add (23);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(12))
			{
				arr.Add (24);
				arr2.Add (125);

				arr.Add (33);
				arr2.Add (125);

				arr.Add (38);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(13))
			{
				arr.Add (10);
				arr2.Add (175);

				arr.Add (22);
				arr2.Add (175);

				arr.Add (24);
				arr2.Add (175);

				arr.Add (38);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(14))
			{
				arr.Add (10);
				arr2.Add (225);

				arr.Add (22);
				arr2.Add (225);

				arr.Add (24);
				arr2.Add (225);

				arr.Add (38);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("Ninja"))
		{
			// Ninja's table covers items 11 to 14.
			if(itemNo.Equals(11))
			{
				arr.Add (2);
				arr2.Add (75);

				arr.Add (12);
				arr2.Add (75);

				arr.Add (20);
				arr2.Add (75);

				arr.Add (27);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(12))
			{
				arr.Add (2);
				arr2.Add (125);

				arr.Add (12);
				arr2.Add (125);

				arr.Add (20);
				arr2.Add (125);

				arr.Add (29);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(13))
			{
				arr.Add (2);
				arr2.Add (175);

				arr.Add (12);
				arr2.Add (175);

				arr.Add (20);
				arr2.Add (175);

				arr.Add (29);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(14))
			{
				arr.Add (2);
				arr2.Add (225);

				arr.Add (12);
				arr2.Add (225);

				arr.Add (20);
				arr2.Add (225);

				arr.Add (29);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}
		else if(slimeClass.Equals("Hunter"))
		{
			// Hunter's four lists are the same as Ninja's, item for item.
			if(itemNo.Equals(11))
			{
				arr.Add (2);
				arr2.Add (75);

				arr.Add (12);
				arr2.Add (75);

				arr.Add (20);
				arr2.Add (75);

				arr.Add (27);
				arr2.Add (75);

				arr.Add (45);
				arr2.Add (75);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(12))
			{
				arr.Add (2);
				arr2.Add (125);

				arr.Add (12);
				arr2.Add (125);

				arr.Add (20);
				arr2.Add (125);

				arr.Add (29);
				arr2.Add (125);

				arr.Add (45);
				arr2.Add (125);

				arr.Add (46);
				arr2.Add (125);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(13))
			{
				arr.Add (2);
				arr2.Add (175);

				arr.Add (12);
				arr2.Add (175);

				arr.Add (20);
				arr2.Add (175);

				arr.Add (29);
				arr2.Add (175);

				arr.Add (45);
				arr2.Add (175);

				arr.Add (46);
				arr2.Add (175);

				arr.Add (47);
				arr2.Add (175);

				MakingPriceDiamond = 100;
			}	
			else if(itemNo.Equals(14))
			{
				arr.Add (2);
				arr2.Add (225);

				arr.Add (12);
				arr2.Add (225);

				arr.Add (20);
				arr2.Add (225);

				arr.Add (29);
				arr2.Add (225);

				arr.Add (45);
				arr2.Add (225);

				arr.Add (46);
				arr2.Add (225);

				arr.Add (47);
				arr2.Add (225);

				arr.Add (54);
				arr2.Add (225);

				MakingPriceDiamond = 100;
			}
			else
			{
				int StageNo = ((itemNo-2)<0?0:itemNo-2) * Data_Manager_Cntr.WeaponGradePerStage + 1;

				GetInfo.transform.Find ("Text_1").GetComponent<Text> ().text = StageNo.ToString() + " " + LC.GetText("new_162");

				StageCondition_YN = "Y";
			}	
		}

		// Only god-requirement items fill the slots. In the stage case arr is empty, so this guard
		// mainly keeps the price parts hidden.
		if (StageCondition_YN.Equals ("N")) 
		{
			// Slot i + 1 shows entry i, so slots past arr.Count stay hidden from the reset loop.
			for (int i = 0; i < arr.Count; i++)
			{
				// The icon is found by god number, for example god 45 uses key
				// "Sprite_God_Icon_45"; a number without a key would give a null sprite.
				GetInfo.transform.Find ("Weapon_Get_God_" + (i + 1)).GetComponent<Image> ().sprite = (Sprite)HS_God_Icon ["Sprite_God_Icon_"+ arr[i].ToString()];
				GetInfo.transform.Find ("Weapon_Get_God_" + (i + 1)).Find ("Text_Weapon_Get_God").GetComponent<Text> ().text = arr2 [i].ToString ();
			
				// A god level that was never saved reads as 0 and so fails every requirement. A
				// level equal to the requirement counts as met.
				if (ObscuredPrefs.GetInt ("God_" + arr [i].ToString () + "_Level") >= (int)arr2 [i]) 
				{
					GetInfo.transform.Find ("Weapon_Get_God_" + (i + 1)).Find ("Check_O").gameObject.SetActive (true);
					GetInfo.transform.Find ("Weapon_Get_God_" + (i + 1)).Find ("Check_X").gameObject.SetActive (false);
				}
				else 
				{
					GetInfo.transform.Find ("Weapon_Get_God_" + (i + 1)).Find ("Check_O").gameObject.SetActive (false);
					GetInfo.transform.Find ("Weapon_Get_God_" + (i + 1)).Find ("Check_X").gameObject.SetActive (true);

					// One unmet god is enough to withhold the make button.
					AllGodConditionOk = "N";
				}

				// Set on every pass of the loop, so the price is shown whenever at least one god
				// is listed.
				GetInfo.transform.Find ("Diamond").gameObject.SetActive (true);
				GetInfo.transform.Find ("Text_2").gameObject.SetActive (true);
				GetInfo.transform.Find ("Text_3").GetComponent<Text> ().text = MakingPriceDiamond.ToString ();

				GetInfo.transform.Find ("Weapon_Get_God_" + (i + 1)).gameObject.SetActive(true);
			}

			// Only when every listed god meets its level can the player press the button that
			// leads to MakeWeapon.
			if (AllGodConditionOk.Equals ("Y")) 
			{
				GetInfo.transform.Find ("Check_Button").gameObject.SetActive(true);	
			}
		}

		// Opened in every case, including the stage and unlisted-class cases, which show only the
		// text.
		GetInfo.SetActive (true);
	}

	/// <summary>
	/// Makes weapon MakingWeaponNo of Selected_Class. It needs enough gems and ownership of the
	/// item one number below. On success it charges MakingPriceDiamond, sets the weapon's "_Get"
	/// flag and tells the item's object to refresh.
	/// </summary>
	public void MakeWeapon()
	{
		// Compared against the price left by the last ShowWeaponGetCondition call.
		if (ObscuredPrefs.GetInt ("Gem_Count") < MakingPriceDiamond) 
		{

			arr.Clear ();
			arr.Add ("Cry");
			arr.Add (LC.GetText("princess_chat_11"));
			Chat_Princess.SendMessage ("Say", arr);
		} 
		else 
		{
			// Weapons must be made in order: making item 12 requires item 11 to be owned.
			if (ObscuredPrefs.GetString (Selected_Class + "_Item_1_" + (MakingWeaponNo-1) + "_Get") != "Y") 
			{
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText("new_164"));
				Chat_Princess.SendMessage ("Say", arr);
			} 
			else 
			{
				// Gems are charged before the ownership flag is written; both are plain prefs
				// writes with no rollback between them.
				ObscuredPrefs.SetInt ("Gem_Count" , ObscuredPrefs.GetInt ("Gem_Count") - MakingPriceDiamond);

				// From now on SelectItem accepts this item number without opening the requirement
				// window.
				ObscuredPrefs.SetString (Selected_Class + "_Item_1_" + MakingWeaponNo + "_Get","Y");

				arr.Clear ();
				arr.Add ("Happy");
				arr.Add (LC.GetText("new_163"));
				Chat_Princess.SendMessage ("Say", arr);

				CloseWeaponGetInfoWindow ();

				// The item object is named by its number under the class detail panel's Weapon
				// node and carries an Item_Cntr; CheckGetByMake is called on it directly.
				GameObject.Find ("Enhance_Detail_" + Selected_Class).transform.Find ("Weapon").Find (MakingWeaponNo.ToString()).GetComponent<Item_Cntr> ().CheckGetByMake();
			}
		}
	}

	/// <summary>
	/// Moves the SelectCover onto the child of the class's Weapon node named after the saved item
	/// number and shows it. Example: a saved value of 3 places the cover on child "3".
	/// </summary>
	public void Load_Item_Info()
	{
		// Buffer is skipped here; ConfirmEnhance also refuses to enhance a Buffer weapon.
		if (!Selected_Class.Equals ("Buffer")) 
		{
			// Reads the saved prefs value rather than Selected_Item, so the two must agree;
			// SelectItem and SelectClass keep them in step.
			GameObject.Find ("Enhance_Detail_" + Selected_Class).transform.Find ("Weapon").Find ("SelectCover").position = GameObject.Find ("Enhance_Detail_" + Selected_Class).transform.Find ("Weapon").Find (ObscuredPrefs.GetInt (Selected_Class + "_Item_1").ToString()).position ;
			GameObject.Find ("Enhance_Detail_" + Selected_Class).transform.Find ("Weapon").Find ("SelectCover").gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Shows only the detail panel named "Enhance_Detail_" + Type, which every per-class lookup in
	/// this file searches by that name.
	/// </summary>
	public void ShowDetail(string Type)
	{
		// Panels are hidden by scale, so they stay active and GameObject.Find can still reach them
		// by name.
		Hidden_Detail("All");
		// A Type without a matching panel makes Find return null and this line throw.
		GameObject.Find ("Enhance_Detail_" + Type).transform.localScale = new Vector3 (1f,1f,1f);
	}

	/// <summary>
	/// Only "All" is handled; any other value does nothing.
	/// </summary>
	public void Hidden_Detail(string Type)
	{
		switch (Type) 
		{
		case "All":
			// Collects every object tagged "Enhance_Detail", which are all active because they are
			// hidden by scale rather than deactivated.
			GameObject[] All_Detail = GameObject.FindGameObjectsWithTag ("Enhance_Detail");

			for (int i = 0; i < All_Detail.Length; i++) 
			{
				All_Detail [i].transform.localScale = new Vector3 (0f, 0f, 0f);
			}
			break;
		}
	}

	/// <summary>
	/// Entry point for one enhance attempt. A positive "Cheat_Time" pref blocks it with a chat
	/// line; otherwise the roll coroutine starts.
	/// </summary>
	public void Enhance_Item()
	{
		if(ObscuredPrefs.GetInt("Cheat_Time") > 0)
		{
			arr.Clear();
			arr.Add("Normal");
			arr.Add(LC.GetText("new_157"));
			Chat_Princess.SendMessage("Say",arr);
		}
		else
		{
			// Started by name, so StopCoroutine("IE_Enhance") could stop it. This is also how auto
			// enhance chains the next roll.
			StartCoroutine ("IE_Enhance");
		}
	}

	/// <summary>
	/// Prepares and shows the confirm window for the selected weapon. It snapshots the current
	/// level into Selected_Item_Enhance_Level, fills the before view and recomputes the price.
	/// IE_Enhance calls it again after each roll to refresh the window for the next attempt.
	/// </summary>
	public void ConfirmEnhance()
	{
		// Item 0, which SelectItem sets for unowned weapons, and Buffer weapons cannot be
		// enhanced.
		if (Selected_Item.Equals (0) || Selected_Class.Equals("Buffer")) 
		{
			arr.Clear ();
			arr.Add ("Normal");
			arr.Add (LC.GetText("princess_chat_29"));
			Chat_Princess.SendMessage ("Say", arr);
		} 
		else 
		{
			// This snapshot becomes the "before" level for ShowBeforAfter and the base of the 5–9
			// failure penalty in EnhanceTrueOrFalse.
			Selected_Item_Enhance_Level = ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance");

			// GameObject.Find only sees active objects, so the canvas is active while the lookups
			// below run and is deactivated again once the window is filled.
			Main_Canvas.SetActive (true);			

			Before.SetActive (true);
			After.SetActive (false);
			// Same formula as the roll in EnhanceTrueOrFalse: 100 − Enhance_Percent_Int × level.
			// Example: a multiplier of 10 at level 3 shows 70%.
			Enhance_Confirm_Window.transform.Find ("Text_Success_Percent").GetComponent<Text> ().text = LC.GetText ("position_enhance_2") + " : " + (100 - (Data_Manager_Cntr.Enhance_Percent_Int * ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance"))) + "%";
			// All three images copy the sprite of the item button on the detail panel, so before
			// and after show the same picture.
			Before.transform.GetComponent<Image> ().sprite = GameObject.Find ("Enhance_Detail_" + Selected_Class).transform.Find ("Weapon").Find (Selected_Item.ToString()).GetComponent<Image> ().sprite;
			After.transform.Find ("Item_Before").GetComponent<Image> ().sprite = GameObject.Find ("Enhance_Detail_" + Selected_Class).transform.Find ("Weapon").Find (Selected_Item.ToString()).GetComponent<Image> ().sprite;
			After.transform.Find ("Item_After").GetComponent<Image> ().sprite = GameObject.Find ("Enhance_Detail_" + Selected_Class).transform.Find ("Weapon").Find (Selected_Item.ToString()).GetComponent<Image> ().sprite;
			// Level 0 shows no label; higher levels show "+n".
			Before.transform.Find ("Text_Item_Level").GetComponent<Text> ().text = ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance").Equals (0) ? "" : "+" + ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance").ToString ();
			// Damage text comes from Common.WeaponDamageCheck for this class, item and snapshot
			// level.
			Before.transform.Find ("Text_Item_Info").GetComponent<Text> ().text = LC.GetText ("position_enhance_3") + " : " + Common.WeaponDamageCheck (Selected_Class, Selected_Item, Selected_Item_Enhance_Level);

			Main_Canvas.SetActive (false);			

			// Shown by scale, matching how Awake and ConfirmCancel hide it.
			Enhance_Confirm_Window.transform.localScale = new Vector3 (1f, 1f, 1f);

			// Recomputes Price_Medal for the level just read, so the next
			// CheckPriceAndEnhanceGrade and DoCheckOutPrice use the current cost.
			getPrice ();
		}
	}

	/// <summary>
	/// Opens the Weapon_Info tooltip near the pointer for the selected weapon, if it is owned or is
	/// item 1, and hides it otherwise.
	/// </summary>
	public void ShowWeaponInfoWindow()
	{
		Selected_Item_Enhance_Level = ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance");

		GameObject Weapon_Back = Front_Canvas.transform.Find ("Weapon_Info").gameObject;

		// Item 1 passes without a "_Get" flag, matching SelectItem, which never checks ownership
		// for item 1.
		if (ObscuredPrefs.GetString (Selected_Class + "_Item_1_" + Selected_Item + "_Get").Equals ("Y") || Selected_Item.Equals (1)) 
		{
			// Item 0, meaning nothing usable selected, hides the tooltip.
			if (!Selected_Item.Equals (0))
			{
				// Unlike the confirm window, level 0 is shown as "0" here rather than as an empty
				// label.
				Weapon_Back.transform.Find ("Text_Enhance_Grade").GetComponent<Text> ().text = ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance").Equals (0) ? "0" : "+" + ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance").ToString ();
				Weapon_Back.transform.Find ("Text_Damage").GetComponent<Text> ().text = Common.WeaponDamageCheck (Selected_Class, Selected_Item, Selected_Item_Enhance_Level).ToString ();

				// The mouse position is converted to world space with depth 0 under Camera.main;
				// the tooltip is then shifted 1.2 units right and 4 down, with z flattened to 0.
				Weapon_Back.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
				Weapon_Back.transform.position = new Vector3(Weapon_Back.transform.position.x+1.2f,Weapon_Back.transform.position.y-4f,0f);
				Weapon_Back.SetActive (true);

			}
			else 
			{
				Weapon_Back.SetActive (false);
			}
		}
		else 
		{
			Weapon_Back.SetActive (false);
		}
	}

	/// <summary>
	/// Hides the tooltip opened by ShowWeaponInfoWindow.
	/// </summary>
	public void CloseWeaponInfoWindow()
	{
		GameObject Weapon_Back = Front_Canvas.transform.Find ("Weapon_Info").gameObject;

		Weapon_Back.SetActive(false);

	}

	/// <summary>
	/// Hides the requirement window; SelectClass and ShowWeaponGetCondition call it before changing
	/// what it shows, and MakeWeapon after a weapon is made.
	/// </summary>
	public void CloseWeaponGetInfoWindow()
	{
		GameObject Weapon_Back = Front_Canvas.transform.Find ("Weapon_Get_Info").gameObject;

		Weapon_Back.SetActive(false);
	}

	/// <summary>
	/// Returns the item power constant from Data_Manager_Cntr for a class name, or 0 for a name not
	/// listed.
	/// </summary>
	public int getPowerInfo(string Type)
	{
		int Val = 0;

		switch (Type) 
		{
		case "Defender":
			Val = Data_Manager_Cntr.Defender_Item_1_Power;
			break;
		case "Gunner":
			Val = Data_Manager_Cntr.Gunner_Item_1_Power;
			break;
		case "Sniper":
			Val = Data_Manager_Cntr.Sniper_Item_1_Power;
			break;
		case "Turreter":
			Val = Data_Manager_Cntr.Turreter_Item_1_Power;
			break;
		case "Bomber":
			Val = Data_Manager_Cntr.Bomber_Item_1_Power;
			break;
		case "Sworder":
			Val = Data_Manager_Cntr.Sworder_Item_1_Power;
			break;
		case "Shotgunner":
			Val = Data_Manager_Cntr.Shotgunner_Item_1_Power;
			break;
		case "AirStriker":
			Val = Data_Manager_Cntr.AirStriker_Item_1_Power;
			break;
		case "Archer":
			Val = Data_Manager_Cntr.Archer_Item_1_Power;
			break;
		case "RedArcher":
			Val = Data_Manager_Cntr.RedArcher_Item_1_Power;
			break;
		case "BigSworder":
			Val = Data_Manager_Cntr.BigSworder_Item_1_Power;
			break;
		case "GunSworder":
			Val = Data_Manager_Cntr.GunSworder_Item_1_Power;
			break;
		case "Sickler":
			Val = Data_Manager_Cntr.Sickler_Item_1_Power;
			break;
		case "Axer":
			Val = Data_Manager_Cntr.Axer_Item_1_Power;
			break;
		case "Wizard":
			Val = Data_Manager_Cntr.Wizard_Item_1_Power;
			break;
		case "Icer":
			Val = Data_Manager_Cntr.Icer_Item_1_Power;
			break;
		case "Ninja":
			Val = Data_Manager_Cntr.Ninja_Item_1_Power;
			break;
		case "Hunter":
			Val = Data_Manager_Cntr.Hunter_Item_1_Power;
			break;
		case "Buffer":
			Val = Data_Manager_Cntr.Buffer_Item_1_Power;
			break;
		}

		return Val;
	}


	/// <summary>
	/// Closes the confirm window, restores the main canvas hidden by ConfirmEnhance, and tells the
	/// selected item's object to run ShowEnhanceLevel.
	/// </summary>
	public void ConfirmCancel()
	{
		Main_Canvas.SetActive (true);
		Enhance_Confirm_Window.transform.localScale = new Vector3 (0f,0f,0f);

		// SendMessage reaches every component on the item object that has a ShowEnhanceLevel
		// method.
		GameObject.Find ("Enhance_Detail_" + Selected_Class).transform.Find ("Weapon").Find (Selected_Item.ToString()).SendMessage ("ShowEnhanceLevel");
	}

	/// <summary>
	/// One enhance attempt. It stops if the price or level cap check fails, otherwise runs a
	/// guarded roll with a one-second bar and a three-second result pause, then starts the next
	/// attempt if auto enhance is on.
	/// </summary>
	public IEnumerator IE_Enhance()
	{
		// A failed check stops here without charging; turning the toggle off ends any auto chain.
		if(CheckPriceAndEnhanceGrade().Equals("false"))
		{
			GameObject.Find ("Toggle_Auto_Enhance").GetComponent<Toggle>().isOn = false;

			yield break;
		}

		else
		{
			// If a roll is already running, this call skips the roll and goes straight to the auto
			// toggle check below.
			if (EnhanceDoing_YN.Equals ("N")) 
			{
				EnhanceDoing_YN = "Y";

				// Ok and Cancel are hidden for the whole roll, so the window cannot be closed or
				// confirmed mid-roll.
				Enhance_Confirm_Window.transform.Find ("Ok").gameObject.SetActive (false);
				Enhance_Confirm_Window.transform.Find ("Cancel").gameObject.SetActive (false);

				arr.Clear ();
				arr.Add ("Normal");
				arr.Add (LC.GetText("new_107"));
				Chat_Princess.SendMessage ("Say", arr);

				arr.Clear ();
				arr.Add ("Sound_Drum");
				Sound_Manager.SendMessage ("CallClip", arr);

				Enhacebar.value = 0f;
				Enhacebar.gameObject.SetActive (true);

				// DOTween animates the slider value to 100 over one second, the same length as the
				// wait that follows.
				Enhacebar.DOValue (100f, 1f);	

				yield return new WaitForSeconds (1f);

				Enhacebar.gameObject.SetActive (false);

				// Charges the Price_Medal computed for the level before the roll, then GetHave
				// refreshes the balance label and recomputes the price.
				DoCheckOutPrice ();
				GetHave ();

				// Rolls and saves the new level, switches to the After view and returns "Success"
				// or "Failed".
				string Result = EnhanceTrueOrFalse ();

				if (Result.Equals ("Success")) 
				{
					arr.Clear ();
					arr.Add ("Sound_Enhance_Success");
					Sound_Manager.SendMessage ("CallClip", arr);

					SuccessEffect.SetActive (true);

					arr.Clear ();
					arr.Add ("Happy");
					arr.Add (LC.GetText("princess_chat_30"));
					Chat_Princess.SendMessage ("Say", arr);
				} 
				else 
				{
					arr.Clear ();
					arr.Add ("Sound_Enhance_Failed");
					Sound_Manager.SendMessage ("CallClip", arr);

					arr.Clear ();
					arr.Add ("Cry");
					arr.Add (LC.GetText("princess_chat_31"));
					Chat_Princess.SendMessage ("Say", arr);					
				}

				// The result stays visible for three seconds before the window is reset.
				yield return new WaitForSeconds (3f);

				// Takes a fresh level snapshot and price for the next attempt and puts the Before
				// view back.
				ConfirmEnhance ();

				// The guard is cleared only after the pause, so a second attempt cannot start
				// during the result display.
				EnhanceDoing_YN = "N";

				SuccessEffect.SetActive (false);
				Enhance_Confirm_Window.transform.Find ("Ok").gameObject.SetActive (true);
				Enhance_Confirm_Window.transform.Find ("Cancel").gameObject.SetActive (true);
			}

			if (GameObject.Find ("Toggle_Auto_Enhance").GetComponent<Toggle> ().isOn) 
			{
				// Chains the next attempt through the same entry point, so the "Cheat_Time" check
				// and the price and cap checks run again each round.
				Enhance_Item ();
			}
		}
	}

	/// <summary>
	/// Subtracts the current Price_Medal from the saved medal count; the caller must have checked
	/// the balance first.
	/// </summary>
	public void DoCheckOutPrice()
	{
		ObscuredPrefs.SetInt ("Medal_Count", ObscuredPrefs.GetInt ("Medal_Count") - Price_Medal);
	}

	/// <summary>
	/// Returns "true" or "false" as a string. Both checks always run, so when both fail, two chat
	/// lines are sent and the second replaces the first.
	/// </summary>
	public string CheckPriceAndEnhanceGrade()
	{
		string Result = "true";

		// Equal balance and price passes, leaving a balance of 0 after checkout.
		if(Price_Medal > ObscuredPrefs.GetInt ("Medal_Count"))
		{
			arr.Clear();
			arr.Add("Fear_Small");
			arr.Add(LC.GetText("princess_chat_12"));
			Chat_Princess.SendMessage("Say",arr);

			Result = "false";
		}

		// A weapon already at or above Data_Manager_Cntr.Enhance_Max cannot be enhanced further.
		if(ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance") >= Data_Manager_Cntr.Enhance_Max)
		{
			arr.Clear();
			arr.Add("Normal");
			arr.Add(LC.GetText("princess_chat_32"));
			Chat_Princess.SendMessage("Say",arr);

			Result = "false";
		}

		return Result;
	}

	/// <summary>
	/// Rolls one enhance and saves the new level. Success adds 1. Failure can drop a level from 5
	/// to 9 by one, or reset a level of 10 or more to 0. Below 5 a failure leaves the level
	/// unchanged.
	/// </summary>
	public string EnhanceTrueOrFalse()
	{
		string Result = string.Empty;

		// Switches the window to the comparison view before the result texts are filled.
		Before.SetActive (false);
		After.SetActive (true);

		// Random.Range with int arguments returns 0 to 99, so each of the three independent rolls
		// has 100 outcomes.
		int RandomSeed = Random.Range (0, 100);
		int RandomSeed2 = Random.Range (0, 100);
		int RandomSeed3 = Random.Range (0, 100);
		// Example: a multiplier of 10 at level 3 gives Percent = 70. Seeds 0 to 70 succeed, 71 of
		// 100 outcomes. A Percent of 99 or more always succeeds, and a negative one never does.
		int Percent = 100 - (Data_Manager_Cntr.Enhance_Percent_Int * ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance"));

		// The "<=" makes the real chance one point above the displayed Percent for values under
		// 99.
		if(RandomSeed <= Percent)
		{
			ObscuredPrefs.SetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance",ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance")+1);
			Result = "Success";
		}
		else
		{
			// The bracket is tested on the saved level, still unchanged because this roll failed.
			if(ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance") >= 5 && ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance") < 10)
			{
				if(RandomSeed2 <= 50)
				{
					// Seeds 0 to 50 apply the drop, 51 of 100. The new level is the ConfirmEnhance
					// snapshot minus 1; for example, +7 becomes +6.
					ObscuredPrefs.SetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance",Selected_Item_Enhance_Level-1);
				}
			}
			else if(ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance") >= 10)
			{
				if(RandomSeed3 <= 50)
				{
					// Seeds 0 to 50 reset the weapon to level 0, 51 of 100.
					ObscuredPrefs.SetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance", 0);

					// Called only right after the reset to 0, with the name "slime_great_war" and
					// true as arguments.
					GPGSC.OpenSavedGame ("slime_great_war",true);
				}
			}

			Result = "Failed";
		}

		// Fills the comparison labels after the prefs write so the After side shows the saved
		// result.
		ShowBeforAfter ();

		return Result;
	}

	/// <summary>
	/// Fills the After panel: the old side from the Selected_Item_Enhance_Level snapshot and the
	/// new side from the saved level, each with "+n" or an empty label at 0. Example: snapshot 6
	/// with a failed drop shows +6 beside +5.
	/// </summary>
	public void ShowBeforAfter()
	{
		After.transform.Find ("Item_Before").Find ("Text_Item_Level").GetComponent<Text> ().text = Selected_Item_Enhance_Level.Equals (0) ? "" : "+" + Selected_Item_Enhance_Level.ToString ();
		// Damage for the old level is computed with the same Common.WeaponDamageCheck call as the
		// new side, so the two numbers can be compared directly.
		After.transform.Find ("Item_Before").Find ("Text_Item_Info").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " : " + Common.WeaponDamageCheck (Selected_Class, Selected_Item, (Selected_Item_Enhance_Level)); 

		// Read back from prefs after EnhanceTrueOrFalse wrote it, so success, a drop or a reset to
		// 0 each show here.
		After.transform.Find ("Item_After").Find ("Text_Item_Level").GetComponent<Text> ().text = ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance").Equals (0) ? "" : "+" + ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance").ToString ();
		After.transform.Find ("Item_After").Find ("Text_Item_Info").GetComponent<Text> ().text = LC.GetText("position_enhance_3") + " : " + Common.WeaponDamageCheck (Selected_Class, Selected_Item, ObscuredPrefs.GetInt (Selected_Class + "_Item_1_" + Selected_Item + "_Enhance"));
	}
}
