/*
 * Sets up the stage controller when Unity calls Awake. It creates a sound object from a prefab and
 * fills three lookup tables that map string keys to voice clips and sprites held in fields. It
 * also caches references to managers, canvases, control pads, spawn anchors, portraits and UI
 * widgets, all found by exact object name in the scene. Two saved settings are then copied into
 * pause-menu toggles. In the "Control" play type it also chooses the enemy god number, either from
 * a fixed hidden-stage table or by calling RandomEnemyGod. Because Unity calls Awake before this
 * component's Start and Update, the fields set here are filled by the time those run.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public partial class Stage_Cntr : MonoBehaviour
{

	/// <summary>
	/// Runs once per component instance, in the order written. Any lookup that returns null and is
	/// then dereferenced throws a NullReferenceException, which stops the method and leaves every
	/// later field unset, so the order of these steps matters when adding new lookups.
	/// </summary>
	void Awake()
	{
		// Resources.Load takes a path under a Resources folder, without file extension. The "as
		// GameObject" cast yields null if the asset is missing or of another type, and Instantiate
		// then throws. Audio is taken from the clone's AudioSource, so the prefab must carry one.
		ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab") as GameObject);
		Audio = ObjectSound.GetComponent<AudioSource>();

		// Registers 61 voice clips, indices 0 through 60, each under a key identical to its field
		// name, so a key can be built from a number: god 7 gives "God_Voice_7_2". With the
		// standard Hashtable or Dictionary types, Add throws on a key that is already present, so
		// each key must stay unique.
		HS_God_Voice.Add("God_Voice_0_2", God_Voice_0_2);
		HS_God_Voice.Add("God_Voice_1_2", God_Voice_1_2);
		HS_God_Voice.Add("God_Voice_2_2", God_Voice_2_2);
		HS_God_Voice.Add("God_Voice_3_2", God_Voice_3_2);
		HS_God_Voice.Add("God_Voice_4_2", God_Voice_4_2);
		HS_God_Voice.Add("God_Voice_5_2", God_Voice_5_2);
		HS_God_Voice.Add("God_Voice_6_2", God_Voice_6_2);
		HS_God_Voice.Add("God_Voice_7_2", God_Voice_7_2);
		HS_God_Voice.Add("God_Voice_8_2", God_Voice_8_2);
		HS_God_Voice.Add("God_Voice_9_2", God_Voice_9_2);
		HS_God_Voice.Add("God_Voice_10_2", God_Voice_10_2);
		HS_God_Voice.Add("God_Voice_11_2", God_Voice_11_2);
		HS_God_Voice.Add("God_Voice_12_2", God_Voice_12_2);
		HS_God_Voice.Add("God_Voice_13_2", God_Voice_13_2);
		HS_God_Voice.Add("God_Voice_14_2", God_Voice_14_2);
		HS_God_Voice.Add("God_Voice_15_2", God_Voice_15_2);
		HS_God_Voice.Add("God_Voice_16_2", God_Voice_16_2);
		HS_God_Voice.Add("God_Voice_17_2", God_Voice_17_2);
		HS_God_Voice.Add("God_Voice_18_2", God_Voice_18_2);
		HS_God_Voice.Add("God_Voice_19_2", God_Voice_19_2);
		HS_God_Voice.Add("God_Voice_20_2", God_Voice_20_2);
		HS_God_Voice.Add("God_Voice_21_2", God_Voice_21_2);
		HS_God_Voice.Add("God_Voice_22_2", God_Voice_22_2);
		HS_God_Voice.Add("God_Voice_23_2", God_Voice_23_2);
		HS_God_Voice.Add("God_Voice_24_2", God_Voice_24_2);
		HS_God_Voice.Add("God_Voice_25_2", God_Voice_25_2);
		HS_God_Voice.Add("God_Voice_26_2", God_Voice_26_2);
		HS_God_Voice.Add("God_Voice_27_2", God_Voice_27_2);
		HS_God_Voice.Add("God_Voice_28_2", God_Voice_28_2);
		HS_God_Voice.Add("God_Voice_29_2", God_Voice_29_2);
		HS_God_Voice.Add("God_Voice_30_2", God_Voice_30_2);
		HS_God_Voice.Add("God_Voice_31_2", God_Voice_31_2);
		HS_God_Voice.Add("God_Voice_32_2", God_Voice_32_2);
		HS_God_Voice.Add("God_Voice_33_2", God_Voice_33_2);
		HS_God_Voice.Add("God_Voice_34_2", God_Voice_34_2);
		HS_God_Voice.Add("God_Voice_35_2", God_Voice_35_2);
		HS_God_Voice.Add("God_Voice_36_2", God_Voice_36_2);
		HS_God_Voice.Add("God_Voice_37_2", God_Voice_37_2);
		HS_God_Voice.Add("God_Voice_38_2", God_Voice_38_2);
		HS_God_Voice.Add("God_Voice_39_2", God_Voice_39_2);
		HS_God_Voice.Add("God_Voice_40_2", God_Voice_40_2);
		HS_God_Voice.Add("God_Voice_41_2", God_Voice_41_2);
		HS_God_Voice.Add("God_Voice_42_2", God_Voice_42_2);
		HS_God_Voice.Add("God_Voice_43_2", God_Voice_43_2);
		HS_God_Voice.Add("God_Voice_44_2", God_Voice_44_2);
		HS_God_Voice.Add("God_Voice_45_2", God_Voice_45_2);
		HS_God_Voice.Add("God_Voice_46_2", God_Voice_46_2);
		HS_God_Voice.Add("God_Voice_47_2", God_Voice_47_2);
		HS_God_Voice.Add("God_Voice_48_2", God_Voice_48_2);
		HS_God_Voice.Add("God_Voice_49_2", God_Voice_49_2);
		HS_God_Voice.Add("God_Voice_50_2", God_Voice_50_2);
		HS_God_Voice.Add("God_Voice_51_2", God_Voice_51_2);
		HS_God_Voice.Add("God_Voice_52_2", God_Voice_52_2);
		HS_God_Voice.Add("God_Voice_53_2", God_Voice_53_2);
		HS_God_Voice.Add("God_Voice_54_2", God_Voice_54_2);
		HS_God_Voice.Add("God_Voice_55_2", God_Voice_55_2);
		HS_God_Voice.Add("God_Voice_56_2", God_Voice_56_2);
		HS_God_Voice.Add("God_Voice_57_2", God_Voice_57_2);
		HS_God_Voice.Add("God_Voice_58_2", God_Voice_58_2);
		HS_God_Voice.Add("God_Voice_59_2", God_Voice_59_2);
		HS_God_Voice.Add("God_Voice_60_2", God_Voice_60_2);


		// GameObject.Find searches only active objects, so "GPGS" must exist and be active at this
		// point or GetComponent is called on null. The GPGS field further down is looked up
		// separately, as a child of Manager.
		GPGSC = GameObject.Find("GPGS").GetComponent<GPGS>();


		// Calling .gameObject on a GameObject returns the same object, so Lang_Manager holds the
		// found object itself.
		Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
		LC = Lang_Manager.GetComponent<Lang_Manager>();

		World_Canvas = GameObject.Find("World_Canvas");

		// Registers 61 god sprites, 0 through 60, under keys matching their field names:
		// "Sprite_God_12" maps to Sprite_God_12.
		HT_God_Sprite.Add("Sprite_God_0", Sprite_God_0);
		HT_God_Sprite.Add("Sprite_God_1", Sprite_God_1);
		HT_God_Sprite.Add("Sprite_God_2", Sprite_God_2);
		HT_God_Sprite.Add("Sprite_God_3", Sprite_God_3);
		HT_God_Sprite.Add("Sprite_God_4", Sprite_God_4);
		HT_God_Sprite.Add("Sprite_God_5", Sprite_God_5);
		HT_God_Sprite.Add("Sprite_God_6", Sprite_God_6);
		HT_God_Sprite.Add("Sprite_God_7", Sprite_God_7);
		HT_God_Sprite.Add("Sprite_God_8", Sprite_God_8);
		HT_God_Sprite.Add("Sprite_God_9", Sprite_God_9);
		HT_God_Sprite.Add("Sprite_God_10", Sprite_God_10);
		HT_God_Sprite.Add("Sprite_God_11", Sprite_God_11);
		HT_God_Sprite.Add("Sprite_God_12", Sprite_God_12);
		HT_God_Sprite.Add("Sprite_God_13", Sprite_God_13);
		HT_God_Sprite.Add("Sprite_God_14", Sprite_God_14);
		HT_God_Sprite.Add("Sprite_God_15", Sprite_God_15);
		HT_God_Sprite.Add("Sprite_God_16", Sprite_God_16);
		HT_God_Sprite.Add("Sprite_God_17", Sprite_God_17);
		HT_God_Sprite.Add("Sprite_God_18", Sprite_God_18);
		HT_God_Sprite.Add("Sprite_God_19", Sprite_God_19);
		HT_God_Sprite.Add("Sprite_God_20", Sprite_God_20);
		HT_God_Sprite.Add("Sprite_God_21", Sprite_God_21);
		HT_God_Sprite.Add("Sprite_God_22", Sprite_God_22);
		HT_God_Sprite.Add("Sprite_God_23", Sprite_God_23);
		HT_God_Sprite.Add("Sprite_God_24", Sprite_God_24);
		HT_God_Sprite.Add("Sprite_God_25", Sprite_God_25);
		HT_God_Sprite.Add("Sprite_God_26", Sprite_God_26);
		HT_God_Sprite.Add("Sprite_God_27", Sprite_God_27);
		HT_God_Sprite.Add("Sprite_God_28", Sprite_God_28);
		HT_God_Sprite.Add("Sprite_God_29", Sprite_God_29);
		HT_God_Sprite.Add("Sprite_God_30", Sprite_God_30);
		HT_God_Sprite.Add("Sprite_God_31", Sprite_God_31);
		HT_God_Sprite.Add("Sprite_God_32", Sprite_God_32);
		HT_God_Sprite.Add("Sprite_God_33", Sprite_God_33);
		HT_God_Sprite.Add("Sprite_God_34", Sprite_God_34);
		HT_God_Sprite.Add("Sprite_God_35", Sprite_God_35);
		HT_God_Sprite.Add("Sprite_God_36", Sprite_God_36);
		HT_God_Sprite.Add("Sprite_God_37", Sprite_God_37);
		HT_God_Sprite.Add("Sprite_God_38", Sprite_God_38);
		HT_God_Sprite.Add("Sprite_God_39", Sprite_God_39);
		HT_God_Sprite.Add("Sprite_God_40", Sprite_God_40);
		HT_God_Sprite.Add("Sprite_God_41", Sprite_God_41);
		HT_God_Sprite.Add("Sprite_God_42", Sprite_God_42);
		HT_God_Sprite.Add("Sprite_God_43", Sprite_God_43);
		HT_God_Sprite.Add("Sprite_God_44", Sprite_God_44);
		HT_God_Sprite.Add("Sprite_God_45", Sprite_God_45);
		HT_God_Sprite.Add("Sprite_God_46", Sprite_God_46);
		HT_God_Sprite.Add("Sprite_God_47", Sprite_God_47);
		HT_God_Sprite.Add("Sprite_God_48", Sprite_God_48);
		HT_God_Sprite.Add("Sprite_God_49", Sprite_God_49);
		HT_God_Sprite.Add("Sprite_God_50", Sprite_God_50);
		HT_God_Sprite.Add("Sprite_God_51", Sprite_God_51);
		HT_God_Sprite.Add("Sprite_God_52", Sprite_God_52);
		HT_God_Sprite.Add("Sprite_God_53", Sprite_God_53);
		HT_God_Sprite.Add("Sprite_God_54", Sprite_God_54);
		HT_God_Sprite.Add("Sprite_God_55", Sprite_God_55);
		HT_God_Sprite.Add("Sprite_God_56", Sprite_God_56);
		HT_God_Sprite.Add("Sprite_God_57", Sprite_God_57);
		HT_God_Sprite.Add("Sprite_God_58", Sprite_God_58);
		HT_God_Sprite.Add("Sprite_God_59", Sprite_God_59);
		HT_God_Sprite.Add("Sprite_God_60", Sprite_God_60);




		// Registers one portrait per slime class, 19 in all, keyed as "Sprite_Portrait_" followed
		// by the class name.
		HT_Slime_Sprite.Add("Sprite_Portrait_Defender", Sprite_Portrait_Defender);
		HT_Slime_Sprite.Add("Sprite_Portrait_Gunner", Sprite_Portrait_Gunner);
		HT_Slime_Sprite.Add("Sprite_Portrait_Sniper", Sprite_Portrait_Sniper);
		HT_Slime_Sprite.Add("Sprite_Portrait_Turreter", Sprite_Portrait_Turreter);
		HT_Slime_Sprite.Add("Sprite_Portrait_Bomber", Sprite_Portrait_Bomber);
		HT_Slime_Sprite.Add("Sprite_Portrait_Sworder", Sprite_Portrait_Sworder);
		HT_Slime_Sprite.Add("Sprite_Portrait_Shotgunner", Sprite_Portrait_Shotgunner);
		HT_Slime_Sprite.Add("Sprite_Portrait_AirStriker", Sprite_Portrait_AirStriker);
		HT_Slime_Sprite.Add("Sprite_Portrait_Archer", Sprite_Portrait_Archer);
		HT_Slime_Sprite.Add("Sprite_Portrait_RedArcher", Sprite_Portrait_RedArcher);
		HT_Slime_Sprite.Add("Sprite_Portrait_BigSworder", Sprite_Portrait_BigSworder);
		HT_Slime_Sprite.Add("Sprite_Portrait_GunSworder", Sprite_Portrait_GunSworder);
		HT_Slime_Sprite.Add("Sprite_Portrait_Sickler", Sprite_Portrait_Sickler);
		HT_Slime_Sprite.Add("Sprite_Portrait_Axer", Sprite_Portrait_Axer);
		HT_Slime_Sprite.Add("Sprite_Portrait_Wizard", Sprite_Portrait_Wizard);
		HT_Slime_Sprite.Add("Sprite_Portrait_Icer", Sprite_Portrait_Icer);
		HT_Slime_Sprite.Add("Sprite_Portrait_Ninja", Sprite_Portrait_Ninja);
		HT_Slime_Sprite.Add("Sprite_Portrait_Hunter", Sprite_Portrait_Hunter);
		HT_Slime_Sprite.Add("Sprite_Portrait_Buffer", Sprite_Portrait_Buffer);

		// Adds a "_Die" variant for each of the same 19 classes, so appending "_Die" to a live key
		// selects the matching second sprite. The table ends with 38 entries.
		HT_Slime_Sprite.Add("Sprite_Portrait_Defender_Die", Sprite_Portrait_Defender_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_Gunner_Die", Sprite_Portrait_Gunner_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_Sniper_Die", Sprite_Portrait_Sniper_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_Turreter_Die", Sprite_Portrait_Turreter_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_Bomber_Die", Sprite_Portrait_Bomber_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_Sworder_Die", Sprite_Portrait_Sworder_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_Shotgunner_Die", Sprite_Portrait_Shotgunner_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_AirStriker_Die", Sprite_Portrait_AirStriker_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_Archer_Die", Sprite_Portrait_Archer_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_RedArcher_Die", Sprite_Portrait_RedArcher_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_BigSworder_Die", Sprite_Portrait_BigSworder_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_GunSworder_Die", Sprite_Portrait_GunSworder_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_Sickler_Die", Sprite_Portrait_Sickler_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_Axer_Die", Sprite_Portrait_Axer_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_Wizard_Die", Sprite_Portrait_Wizard_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_Icer_Die", Sprite_Portrait_Icer_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_Ninja_Die", Sprite_Portrait_Ninja_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_Hunter_Die", Sprite_Portrait_Hunter_Die);
		HT_Slime_Sprite.Add("Sprite_Portrait_Buffer_Die", Sprite_Portrait_Buffer_Die);

		// Manager is found by a root-level search and must be active. Its children are then found
		// with transform.Find, which matches names among direct children only and also finds
		// inactive children.
		Manager = GameObject.Find("Manager");

		Item_Manager = Manager.transform.Find("Item_Manager").gameObject;
		ITEM_MANAGER_C = Item_Manager.GetComponent<Item_Manager_Cntr>();

		AirStrike_Manager = Manager.transform.Find("AirStrike_Manager").gameObject;

		Party_Manager = GameObject.Find("Party_Manager");

		Medal_Manager = Manager.transform.Find("Medal_Manager").gameObject;

		Ani_Manager = Manager.transform.Find("Ani_Manager").gameObject;

		Music_Manager = Manager.transform.Find("Music_Manager").gameObject;

		Sound_Manager = Manager.transform.Find("Sound_Manager").gameObject;

		Wave_Manager = Manager.transform.Find("Wave_Manager").gameObject;

		Blood_Manager = Manager.transform.Find("Blood_Manager").gameObject;


		// The "this." prefix makes the GameObject field explicit, since a type of the same name is
		// used in the GetComponent call above.
		this.GPGS = Manager.transform.Find("GPGS").gameObject;


		Main_Camera = GameObject.Find("Main_Camera").gameObject;
		CC = Main_Camera.GetComponent<Camera_Cntr>();

		Wall_Goal = GameObject.Find("Wall_Goal");
		WGC = Wall_Goal.GetComponent<Wall_Goal_Cntr>();

		// Right_Pad and Move_Pad must be active when this runs. The jump pad and the 19 class pads
		// are direct children of Right_Pad, each named after its class plus "_Pad".
		Right_Pad = GameObject.Find("Right_Pad");
		Move_Pad = GameObject.Find("Move_Pad");

		Jump_Pad = Right_Pad.transform.Find("Jump_Pad").gameObject;

		Defender_Pad = Right_Pad.transform.Find("Defender_Pad").gameObject;
		Gunner_Pad = Right_Pad.transform.Find("Gunner_Pad").gameObject;
		Sniper_Pad = Right_Pad.transform.Find("Sniper_Pad").gameObject;
		Turreter_Pad = Right_Pad.transform.Find("Turreter_Pad").gameObject;
		Bomber_Pad = Right_Pad.transform.Find("Bomber_Pad").gameObject;
		Sworder_Pad = Right_Pad.transform.Find("Sworder_Pad").gameObject;
		Shotgunner_Pad = Right_Pad.transform.Find("Shotgunner_Pad").gameObject;
		AirStriker_Pad = Right_Pad.transform.Find("AirStriker_Pad").gameObject;
		Archer_Pad = Right_Pad.transform.Find("Archer_Pad").gameObject;
		RedArcher_Pad = Right_Pad.transform.Find("RedArcher_Pad").gameObject;
		BigSworder_Pad = Right_Pad.transform.Find("BigSworder_Pad").gameObject;
		GunSworder_Pad = Right_Pad.transform.Find("GunSworder_Pad").gameObject;
		Sickler_Pad = Right_Pad.transform.Find("Sickler_Pad").gameObject;
		Axer_Pad = Right_Pad.transform.Find("Axer_Pad").gameObject;
		Wizard_Pad = Right_Pad.transform.Find("Wizard_Pad").gameObject;
		Icer_Pad = Right_Pad.transform.Find("Icer_Pad").gameObject;
		Ninja_Pad = Right_Pad.transform.Find("Ninja_Pad").gameObject;
		Hunter_Pad = Right_Pad.transform.Find("Hunter_Pad").gameObject;
		Buffer_Pad = Right_Pad.transform.Find("Buffer_Pad").gameObject;

		// The scene needs Slime_Start_Point with children First, Second and Last, each holding Top
		// and Bottom, plus Relay with a Point child. Each chain starts again from a root-level
		// search, and a missing link anywhere in it throws.
		First_Top = GameObject.Find("Slime_Start_Point").transform.Find("First").transform.Find("Top").gameObject;
		First_Bottom = GameObject.Find("Slime_Start_Point").transform.Find("First").transform.Find("Bottom").gameObject;

		Second_Top = GameObject.Find("Slime_Start_Point").transform.Find("Second").transform.Find("Top").gameObject;
		Second_Bottom = GameObject.Find("Slime_Start_Point").transform.Find("Second").transform.Find("Bottom").gameObject;

		Last_Top = GameObject.Find("Slime_Start_Point").transform.Find("Last").transform.Find("Top").gameObject;
		Last_Bottom = GameObject.Find("Slime_Start_Point").transform.Find("Last").transform.Find("Bottom").gameObject;

		Relay_Wait_Point = GameObject.Find("Slime_Start_Point").transform.Find("Relay").transform.Find("Point").gameObject;


		// Reads Music_Track from Music_Manager_Cntr once, at this moment. Unity does not fix the
		// order in which Awake runs on different objects.
		Music_Track = Music_Manager.GetComponent<Music_Manager_Cntr>().Music_Track;

		audioSource = GameObject.Find("Main_Bgm").GetComponent<AudioSource>();

		MasterAuidoButton = GameObject.Find("Button_Master_Audio");

		Status_Canvas = GameObject.Find("Status_Canvas");
		Main_Canvas = GameObject.Find("Main_Canvas");
		Menu_Canvas = GameObject.Find("Menu_Canvas");
		Middle_Canvas = GameObject.Find("Middle_Canvas");
		Front_Canvas = GameObject.Find("Front_Canvas");

		// Screen_Puase_Menu must be active when this runs, because GameObject.Find skips inactive
		// objects. Its children are reached with transform.Find, which still works after the menu
		// is hidden.
		Screen_Puase_Menu = GameObject.Find("Screen_Puase_Menu");

		Front_Canvas = GameObject.Find("Front_Canvas");

		UI = Status_Canvas.transform.Find("UI").gameObject;

		Text_Music_Name = Screen_Puase_Menu.transform.Find("Text_Music_Name").gameObject;

		// The Text component is cached here so that later updates to the pause count need no
		// repeated search.
		Pause_Count = Main_Canvas.transform.Find("Pause_Count").gameObject;
		Text_Pause_Count = Pause_Count.GetComponent<Text>();


		// The combo, system-text and power widgets are direct children of UI under Status_Canvas.
		// The Text components are taken once here.
		Text_Combo_Count = UI.transform.Find("Combo_Count").GetComponent<Text>();
		Text_Combo_Class = UI.transform.Find("Combo_Class").GetComponent<Text>();

		System_Text = UI.transform.Find("System_Text").gameObject;
		System_Text_BG = UI.transform.Find("System_Text_BG").gameObject;
		Power_Slime = UI.transform.Find("Power_Slime").gameObject;


		SystemInText = System_Text.GetComponent<Text>();





		// The Portraits object holds one child per class named "<Class>_Level_1". The 19 lookups
		// follow the same class order as the pads and the portrait sprite keys.
		Portrait = GameObject.Find("Portraits");
		Portrait_Defender = Portrait.transform.Find("Defender_Level_1").gameObject;
		Portrait_Gunner = Portrait.transform.Find("Gunner_Level_1").gameObject;
		Portrait_Sniper = Portrait.transform.Find("Sniper_Level_1").gameObject;
		Portrait_Turreter = Portrait.transform.Find("Turreter_Level_1").gameObject;
		Portrait_Bomber = Portrait.transform.Find("Bomber_Level_1").gameObject;
		Portrait_Sworder = Portrait.transform.Find("Sworder_Level_1").gameObject;
		Portrait_Shotgunner = Portrait.transform.Find("Shotgunner_Level_1").gameObject;
		Portrait_AirStriker = Portrait.transform.Find("AirStriker_Level_1").gameObject;
		Portrait_Archer = Portrait.transform.Find("Archer_Level_1").gameObject;
		Portrait_RedArcher = Portrait.transform.Find("RedArcher_Level_1").gameObject;
		Portrait_BigSworder = Portrait.transform.Find("BigSworder_Level_1").gameObject;
		Portrait_GunSworder = Portrait.transform.Find("GunSworder_Level_1").gameObject;
		Portrait_Sickler = Portrait.transform.Find("Sickler_Level_1").gameObject;
		Portrait_Axer = Portrait.transform.Find("Axer_Level_1").gameObject;
		Portrait_Wizard = Portrait.transform.Find("Wizard_Level_1").gameObject;
		Portrait_Icer = Portrait.transform.Find("Icer_Level_1").gameObject;
		Portrait_Ninja = Portrait.transform.Find("Ninja_Level_1").gameObject;
		Portrait_Hunter = Portrait.transform.Find("Hunter_Level_1").gameObject;
		Portrait_Buffer = Portrait.transform.Find("Buffer_Level_1").gameObject;

		Portrait_FirstLine = GameObject.Find("Portrait_FirstLine");
		Portrait_SecondLine = GameObject.Find("Portrait_SecondLine");
		Portrait_LastLine = GameObject.Find("Portrait_LastLine");


		// ObscuredPrefs.GetInt returns 0 for a missing key, so Toggle_Effect starts off until a
		// positive value has been saved. Any value of 0 or below also leaves it off. Assigning a
		// different isOn value raises the toggle's onValueChanged event.
		if (ObscuredPrefs.GetInt("EffectDown") > 0)
		{
			Screen_Puase_Menu.transform.Find("Toggle_Effect").GetComponent<Toggle>().isOn = true;
		}
		else {
			Screen_Puase_Menu.transform.Find("Toggle_Effect").GetComponent<Toggle>().isOn = false;
		}


		// Applies the same rule to the "BiveDown" key and Toggle_Vibe: a positive value turns it
		// on, and zero, a negative value or a missing key turns it off.
		if (ObscuredPrefs.GetInt("BiveDown") > 0)
		{
			Screen_Puase_Menu.transform.Find("Toggle_Vibe").GetComponent<Toggle>().isOn = true;
		}
		else {
			Screen_Puase_Menu.transform.Find("Toggle_Vibe").GetComponent<Toggle>().isOn = false;
		}


		// Nothing is called on these two results, so a missing VSSHARE or Logo object simply
		// stores null instead of throwing.
		ScreenShot = GameObject.Find("VSSHARE");

		Logo = GameObject.Find("Logo");

		// The three chat objects are direct children of Menu_Canvas and are found even if they
		// start inactive.
		Pause_Chat = Menu_Canvas.transform.Find("Pause_Chat").gameObject;
		Chat_Princess = Menu_Canvas.transform.Find("Chat_Princess").gameObject;
		Chat_Princess_Center = Menu_Canvas.transform.Find("Chat_Princess_Center").gameObject;

		// Down_Chat must carry a Down_Chat_Cntr component, which is cached as DOWNCHATC.
		Down_Chat = Front_Canvas.transform.Find("Down_Chat").gameObject;
		DOWNCHATC = Down_Chat.GetComponent<Down_Chat_Cntr>();

		// God sits under Front_Canvas with God_Left and God_Right children. Status_God is a
		// different object, the God child of Status_Canvas.
		God = Front_Canvas.transform.Find("God").gameObject;

		God_Left = God.transform.Find("God_Left").gameObject;
		God_Right = God.transform.Find("God_Right").gameObject;

		Status_God = GameObject.Find("Status_Canvas").transform.Find("God").gameObject;


		// Only the reference is stored, so a missing AdMob_Manager leaves null here without
		// throwing.
		AdMob_Manager = GameObject.Find("AdMob_Manager");

		Button_Vibrate = Screen_Puase_Menu.transform.Find("Button_Vibrate").gameObject;

		Slider_Audio_Volume = Screen_Puase_Menu.transform.Find("Slider_Audio_Volume").GetComponent<Slider>();

		Menu_Canvas = GameObject.Find("Menu_Canvas").gameObject;

		Mission_Completed = Menu_Canvas.transform.Find("Mission_Completed").gameObject;

		// Wave_Timer is a child of UI, and its Timer_Text child must have a Text component.
		Wave_Timer = UI.transform.Find("Wave_Timer").gameObject;
		Timer_Text = Wave_Timer.transform.Find("Timer_Text").GetComponent<Text>();

		// Wall_First_Line must carry an Enemy_Wall_Cntr component, which is cached as EWC.
		Wall_First_Line = GameObject.Find("Wall_First_Line");
		EWC = Wall_First_Line.GetComponent<Enemy_Wall_Cntr>();



		Button_Guide_Window = Middle_Canvas.transform.Find("Button_Guide_Window").gameObject;
		Button_pause = Main_Canvas.transform.Find("Button_pause").gameObject;
		Button_Question = Main_Canvas.transform.Find("Button_Question").gameObject;

		BG_Word_Canvas = World_Canvas.transform.Find("BG_Word_Canvas").gameObject;
		Class_Guide = Front_Canvas.transform.Find("Class_Guide").gameObject;

		// Unity's integer random range excludes the upper bound, so the delay is a whole number
		// from 20 to 39, rolled once each time this component wakes.
		Enemy_AirStrike_Delay = Random.RandomRange(20, 40);

		// The enemy god is chosen only when the saved play type is "Control". For any other play
		// type, neither Enemy_God_No nor RandomEnemyGod is touched here.
		if (ObscuredPrefs.GetString("PlayType").Equals("Control"))
		{
			// The chain is tested top to bottom and the first match wins. A branch matches when
			// Selected_Stage equals one of the HiddenGodStage constants and that stage's god flag
			// is not "Y". For example, if the stage equals HiddenGodStage_3 and God_54_YN is "N",
			// Enemy_God_No becomes 54 and no random pick is made. If that flag is "Y", the test
			// falls through to the later branches.
			if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_0) &&
				!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
			{
			}

			else if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_1) &&
				!ObscuredPrefs.GetString("God_46_YN").Equals("Y"))
			{
				Enemy_God_No = 46;
			}
			else if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_2) &&
				!ObscuredPrefs.GetString("God_47_YN").Equals("Y"))
			{
				Enemy_God_No = 47;
			}

			else if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_3) &&
				!ObscuredPrefs.GetString("God_54_YN").Equals("Y"))
			{
				Enemy_God_No = 54;
			}
			else if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_4) &&
				!ObscuredPrefs.GetString("God_55_YN").Equals("Y"))
			{
				Enemy_God_No = 55;
			}
			else if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_5) &&
				!ObscuredPrefs.GetString("God_56_YN").Equals("Y"))
			{
				Enemy_God_No = 56;
			}
			else
			{
				// Reached when no earlier branch matched. That covers a stage equal to none of the
				// hidden-stage constants, or a hidden stage whose god flag already reads "Y".
				RandomEnemyGod();
			}

		}

	}
}
