/*
 * Holds the game's tuning values and the player's live progress as public static fields, and
 * writes first-run defaults into ObscuredPrefs, the Anti-Cheat Toolkit's encrypted PlayerPrefs
 * store. The fields belong to the type, so every scene and script reads and writes one shared copy
 * for the life of the process. Awake calls SetBasicData only when the loaded scene is named
 * "Title_1". SetBasicData writes prefs whose keys mirror many field names but assigns no field, so
 * prefs and fields are separate copies that nothing here keeps in step. Its guards leave entries
 * that already hold a value alone, apart from a few forced keys.
 */
using System;
using UnityEngine;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.Common;

/// <summary>
/// Derives from MonoBehaviour only so that Unity calls Awake; every data member is static, so any
/// number of instances, or none at all, share the same values, and destroying the GameObject leaves
/// them in place. Fields with no initializer start at the language default: 0 for int and double,
/// null for string. Static initializers run once per process, so loading another scene does not put
/// these fields back to the values written here.
/// </summary>
public class Data_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Flags throughout the class are the strings "Y" and "N" rather than bool. Comparison with
	/// string.Equals or == is ordinal and case-sensitive, so "y" or "Yes" would not match "Y"; any
	/// new code that sets a flag should write exactly the uppercase letter the readers compare
	/// against.
	/// </summary>
	public static string Free = "N";

	/// <summary>
	/// Static rather than const: any script can change it at runtime and every reader sees the new
	/// value at once, until the process restarts and this initializer applies again.
	/// </summary>
	public static int AD_Diamond_Percent = 35;

	/// <summary>
	/// Base address for server requests. It ends with a slash, so a relative path joined to it by
	/// plain concatenation should not begin with another slash, or the result holds a doubled one.
	/// </summary>
	public static string ServerURL = "https://203.0.113.10:7123/api/";

	/// <summary>
	/// Kept as a string although it holds a digit, so it can be joined into request text without
	/// conversion; a numeric comparison would first need int.Parse or int.TryParse.
	/// </summary>
	public static string AppSeq = "3";

	public static int Easy_Enemy_God = 2;

	public static int Total_Slime_Class_Count = 18;

	/// <summary>
	/// Bounds the loop in SetBasicData: with 61 the loop visits i = 0 through 60 and builds the
	/// keys God_0_Level to God_60_Level, which lines up with the God_0 to God_60 field families
	/// further down. Raising it makes the next Title_1 load seed level prefs for the extra indexes,
	/// but the field families stop at 60, so matching fields would have to be declared by hand.
	/// </summary>
	public static int Total_God_Class_Count = 61;

	public static int Total_Badge_Count = 25;

	public static int WeaponGradePerStage = 300;

	/// <summary>
	/// One count per class. The class order is not the same in every family: here Archer and
	/// RedArcher come before AirStriker, while the Lock, Item_1 and Level families put AirStriker
	/// before Archer, so code must reach these fields by name and never by their position in the
	/// declaration list.
	/// </summary>
	public static int Defender_Weapon_Total_Count = 10;
	public static int Gunner_Weapon_Total_Count = 12;
	public static int Sniper_Weapon_Total_Count = 6;
	public static int Turreter_Weapon_Total_Count = 8;
	public static int Bomber_Weapon_Total_Count = 6;
	public static int Sworder_Weapon_Total_Count = 10;
	public static int Shotgunner_Weapon_Total_Count = 12;
	public static int Archer_Weapon_Total_Count = 10;
	public static int RedArcher_Weapon_Total_Count = 10;
	public static int AirStriker_Weapon_Total_Count = 6;
	public static int BigSworder_Weapon_Total_Count = 10;
	public static int GunSworder_Weapon_Total_Count = 10;
	public static int Sickler_Weapon_Total_Count = 10;
	public static int Axer_Weapon_Total_Count = 10;
	public static int Wizard_Weapon_Total_Count = 10;
	public static int Icer_Weapon_Total_Count = 10;
	public static int Ninja_Weapon_Total_Count = 10;
	public static int Hunter_Weapon_Total_Count = 10;
	/// <summary>
	/// Has no initializer, so it holds 0, unlike every other count in this group; a loop bounded by
	/// it runs no times, and integer division by it throws DivideByZeroException.
	/// </summary>
	public static int Buffer_Weapon_Total_Count;


	/// <summary>
	/// First-run value for seven stat-level prefs in SetBasicData: the six SHOT_SPEED keys and
	/// Wizard_MAGIC_SPEED_Level. Those writes sit behind HasKey, so changing this number reaches
	/// only installs that do not yet have the keys; players who already have them keep the value
	/// stored.
	/// </summary>
	public static int MaxLevelUp = 27;

	/// <summary>
	/// Another per-class table, in the same order as the weapon counts above, with Archer and
	/// RedArcher ahead of AirStriker.
	/// </summary>
	public static int Defender_Item_1_Power = 5;
	public static int Gunner_Item_1_Power = 2;
	public static int Sniper_Item_1_Power = 6;
	public static int Turreter_Item_1_Power = 4;
	public static int Bomber_Item_1_Power = 10;
	public static int Sworder_Item_1_Power = 6;
	public static int Shotgunner_Item_1_Power = 5;
	public static int Archer_Item_1_Power = 8;
	public static int RedArcher_Item_1_Power = 5;
	public static int AirStriker_Item_1_Power = 8;
	public static int BigSworder_Item_1_Power = 9;
	public static int GunSworder_Item_1_Power = 8;
	public static int Sickler_Item_1_Power = 4;
	public static int Axer_Item_1_Power = 14;
	public static int Wizard_Item_1_Power = 8;
	public static int Icer_Item_1_Power = 7;
	public static int Ninja_Item_1_Power = 7;
	public static int Hunter_Item_1_Power = 10;
	/// <summary>
	/// Like Buffer_Weapon_Total_Count, this has no initializer and reads 0; a result multiplied by
	/// it for Buffer comes out 0.
	/// </summary>
	public static int Buffer_Item_1_Power;

	/// <summary>
	/// These three start as empty strings rather than null, so Equals, Length or concatenation on
	/// them works before any stage result is assigned.
	/// </summary>
	public static string StageGetItem = "";
	public static string StageGetItem2 = "";
	public static string StageGetGod = "";

    public static int StageMedalAmount = 0;
    public static int StageExpAmount = 0;
    public static int StageGetRelics = 0;


	/// <summary>
	/// Weapon_Enhance_float is the only float in this block, so any expression mixing it with the
	/// int values here is evaluated in float; for instance Enhance_Max * Weapon_Enhance_float is 15
	/// * 0.05f, about 0.75f, and only approximately, since 0.05 has no exact binary float form.
	/// </summary>
	public static int Weapon_Grade_Int = 2;
	public static float Weapon_Enhance_float = 0.05f;
	public static int Enhance_Percent_Int = 6;
	public static int LevelUp_Cost_Int = 3;
	public static int Enhance_Max = 15;
	public static int Enhance_Cost_Int = 4;
	/// <summary>
	/// 200000 fits easily in an int. Per-stage star fields in this class exist only for stages 1 to
	/// 55, so per-stage data for higher stages is not held in named fields here.
	/// </summary>
	public static int Total_Stage_Count = 200000;
	public static int Level_Exp_Int = 500;
	public static int God_Level_Exp_Int = 1000;
	public static int Slime_Level_Exp_Int = 400;

	public static int Max_Buff_Level = 10;

	/// <summary>
	/// SetBasicData seeds the Selected_Baby_Count pref to 1 on first run, below this limit; nothing
	/// in this class checks a stored count against it.
	/// </summary>
	public static int Selected_Baby_Count_Max = 3;

	/// <summary>
	/// Relay and Duo settings come in matching pairs with equal defaults, a price of 100 with a
	/// diamond count of 1, and enemy values of 10 each just below; they are independent fields, so
	/// changing one mode's value leaves the other mode as it was.
	/// </summary>
	public static int Relay_Price_Int = 100;
	public static int Relay_Price_Diamond_Count = 1;
	public static int Duo_Price_Int = 100;
	public static int Duo_Price_Diamond_Count = 1;

	public static int Relay_Enemy_Int = 10;
	public static int Duo_Enemy_Int = 10;

	public static int Rank_Damage_Int = 5;

	public static int God_Rank_Int = 2;

	public static int Team_Level_Limit = 10000;

	/// <summary>
	/// Unlike HiddenGodStage_1 to _5 below, this one is a static int and not a const. The const
	/// values are copied into every referencing assembly at compile time, can serve as switch case
	/// labels and can never change; this one can be reassigned at runtime but cannot be a case
	/// label. The six values form a 10000-step series from 10000 to 60000.
	/// </summary>
	public static int HiddenGodStage_0 = 10000;
	public const int HiddenGodStage_1 = 20000;
	public const int HiddenGodStage_2 = 30000;
	public const int HiddenGodStage_3 = 40000;
	public const int HiddenGodStage_4 = 50000;
	public const int HiddenGodStage_5 = 60000;
	/// <summary>
	/// Mutable static; any code that changes it affects every later reader until the process
	/// restarts.
	/// </summary>
	public static int HiddenGodNo = 2;

	public static int Second_Bless_Pump = 10;
	public static int Third_Bless_Pump = 20;

	/// <summary>
	/// A plain value; the God_N_Badge_M_More counters further down start at 0, and nothing in this
	/// class holds them to this limit.
	/// </summary>
	public static int Max_Badge_More = 2;

	/// <summary>
	/// Both are ints with no unit fixed here; the second is 1.5 times the first (3600 / 2400), a
	/// ratio that must be kept by hand if either changes.
	/// </summary>
	public static int Enemy_God_Time = 2400;
	public static int Enemy_Diamond_God_Time = 3600;

	public static int Easy_Diamond_Get_Count_Int = 10;

	/// <summary>
	/// Separate from the "Cheat_Time" pref: SetBasicData writes -1 to the pref when the key is
	/// missing and never touches this field, so the two can hold different values at once.
	/// </summary>
	public static int Cheat_Time = 3600;

	public static int LevelupStar_int = 3;
	public static int LevelupLevelStar_int = 10;
	public static int LevelupLevelMedal_int = 10000;

	public static int Gem_Reward_Max_Count = 3;

	/// <summary>
	/// Start as empty strings, so they can be compared or measured before any selection is made.
	/// Slelected_Stat must be referenced with exactly that spelling.
	/// </summary>
	public static string Selected_Class = "";
	public static string Slelected_Stat = "";

	/// <summary>
	/// No initializer, so these start as null; calling Equals or another instance method on one
	/// before something assigns it throws NullReferenceException, whereas the static
	/// string.Equals(a, b) or == simply returns false.
	/// </summary>
	public static string GotoPosition_YN;
	public static string Title_ViewScreen;
	public static string Master_Audio_OnOff;

	/// <summary>
	/// The three clear counters start at 0 explicitly; the relay and duo variants are tracked apart
	/// from the main counter.
	/// </summary>
	public static int Clear_Max_Stage = 0;
	public static int Clear_Max_Stage_Relay = 0;
	public static int Clear_Max_Stage_Duo = 0;
	/// <summary>
	/// The "Selected_Stage" pref is forced from 0 to 1 by SetBasicData, but this field is not, so
	/// it stays 0 until some code copies a value in.
	/// </summary>
	public static int Selected_Stage = 0;
	/// <summary>
	/// No initializer, so it reads 0.
	/// </summary>
	public static int Max_Heart;

	/// <summary>
	/// Nineteen lock flags, one per class including Buffer, all starting at "N"; this family lists
	/// AirStriker before Archer.
	/// </summary>
	public static string Defender_Lock = "N";
	public static string Gunner_Lock = "N";
	public static string Sniper_Lock = "N";
	public static string Turreter_Lock = "N";
	public static string Bomber_Lock = "N";
	public static string Sworder_Lock = "N";
	public static string Shotgunner_Lock = "N";
	public static string AirStriker_Lock = "N";
	public static string Archer_Lock = "N";
	public static string RedArcher_Lock = "N";
	public static string BigSworder_Lock = "N";
	public static string GunSworder_Lock = "N";
	public static string Sickler_Lock = "N";
	public static string Axer_Lock = "N";
	public static string Wizard_Lock = "N";
	public static string Icer_Lock = "N";
	public static string Ninja_Lock = "N";
	public static string Hunter_Lock = "N";
    public static string Buffer_Lock = "N";

    public static int Selected_Music_Track_No = 0;

	/// <summary>
	/// No initializer, so it starts as null.
	/// </summary>
	public static string Selected_Boss;

	/// <summary>
	/// Each starts at 1, and SetBasicData gives the matching prefs ("Defender_Item_1" and so on)
	/// the same value whenever they read 0, so a fresh install has field and pref both at 1.
	/// </summary>
	public static int Defender_Item_1 = 1;
	public static int Gunner_Item_1 = 1;
	public static int Sniper_Item_1 = 1;
	public static int Turreter_Item_1 = 1;
	public static int Bomber_Item_1 = 1;
	public static int Sworder_Item_1 = 1;
	public static int Shotgunner_Item_1 = 1;
	public static int AirStriker_Item_1 = 1;
	public static int Archer_Item_1 = 1;
	public static int RedArcher_Item_1 = 1;
	public static int BigSworder_Item_1 = 1;
	public static int GunSworder_Item_1 = 1;
	public static int Sickler_Item_1 = 1;
	public static int Axer_Item_1 = 1;
	public static int Wizard_Item_1 = 1;
	public static int Icer_Item_1 = 1;
	public static int Ninja_Item_1 = 1;
	public static int Hunter_Item_1 = 1;
	public static int Buffer_Item_1 = 1;

//	enhance정보는 soft정보 슬릴 수 있음
	public static int Defender_Item_1_1_Enhance = 1;
	public static int Defender_Item_1_2_Enhance = 1;
	public static int Defender_Item_1_3_Enhance = 1;
	public static int Defender_Item_1_4_Enhance = 1;
	public static int Defender_Item_1_5_Enhance = 1;
	public static int Defender_Item_1_6_Enhance = 1;
	public static int Defender_Item_1_7_Enhance = 1;
	public static int Defender_Item_1_8_Enhance = 1;
	public static int Defender_Item_1_9_Enhance = 1;
	public static int Defender_Item_1_10_Enhance = 1;
	public static int Defender_Item_1_11_Enhance = 1;
	public static int Defender_Item_1_12_Enhance = 1;
	public static int Defender_Item_1_13_Enhance = 1;
	public static int Defender_Item_1_14_Enhance = 1;
	public static int Defender_Item_1_15_Enhance = 1;
	public static int Defender_Item_1_16_Enhance = 1;
	/// <summary>
	/// Each class block pairs Enhance counters, all starting at 1, with Get flags in which only
	/// slot 1 starts at "Y", so a fresh player holds the first item of every class and no other.
	/// The slot number is part of the field name, so reaching slot k from a variable needs a switch
	/// or reflection; there is no array to index.
	/// </summary>
	public static string Defender_Item_1_1_Get = "Y";
	public static string Defender_Item_1_2_Get = "N";
	public static string Defender_Item_1_3_Get = "N";
	public static string Defender_Item_1_4_Get = "N";
	public static string Defender_Item_1_5_Get = "N";
	public static string Defender_Item_1_6_Get = "N";
	public static string Defender_Item_1_7_Get = "N";
	public static string Defender_Item_1_8_Get = "N";
	public static string Defender_Item_1_9_Get = "N";
	public static string Defender_Item_1_10_Get = "N";
	public static string Defender_Item_1_11_Get = "N";
	public static string Defender_Item_1_12_Get = "N";
	public static string Defender_Item_1_13_Get = "N";
	public static string Defender_Item_1_14_Get = "N";
	public static string Defender_Item_1_15_Get = "N";
	public static string Defender_Item_1_16_Get = "N";
	/// <summary>
	/// Gunner's block follows Defender's exactly: sixteen Enhance counters at 1, then sixteen Get
	/// flags with only slot 1 owned. Changing the starting equipment means editing every class
	/// block by hand.
	/// </summary>
	public static int Gunner_Item_1_1_Enhance = 1;
	public static int Gunner_Item_1_2_Enhance = 1;
	public static int Gunner_Item_1_3_Enhance = 1;
	public static int Gunner_Item_1_4_Enhance = 1;
	public static int Gunner_Item_1_5_Enhance = 1;
	public static int Gunner_Item_1_6_Enhance = 1;
	public static int Gunner_Item_1_7_Enhance = 1;
	public static int Gunner_Item_1_8_Enhance = 1;
	public static int Gunner_Item_1_9_Enhance = 1;
	public static int Gunner_Item_1_10_Enhance = 1;
	public static int Gunner_Item_1_11_Enhance = 1;
	public static int Gunner_Item_1_12_Enhance = 1;
	public static int Gunner_Item_1_13_Enhance = 1;
	public static int Gunner_Item_1_14_Enhance = 1;
	public static int Gunner_Item_1_15_Enhance = 1;
	public static int Gunner_Item_1_16_Enhance = 1;
	public static string Gunner_Item_1_1_Get = "Y";
	public static string Gunner_Item_1_2_Get = "N";
	public static string Gunner_Item_1_3_Get = "N";
	public static string Gunner_Item_1_4_Get = "N";
	public static string Gunner_Item_1_5_Get = "N";
	public static string Gunner_Item_1_6_Get = "N";
	public static string Gunner_Item_1_7_Get = "N";
	public static string Gunner_Item_1_8_Get = "N";
	public static string Gunner_Item_1_9_Get = "N";
	public static string Gunner_Item_1_10_Get = "N";
	public static string Gunner_Item_1_11_Get = "N";
	public static string Gunner_Item_1_12_Get = "N";
	public static string Gunner_Item_1_13_Get = "N";
	public static string Gunner_Item_1_14_Get = "N";
	public static string Gunner_Item_1_15_Get = "N";
	public static string Gunner_Item_1_16_Get = "N";
	/// <summary>
	/// Sniper's block is shorter than its neighbours' but keeps the same defaults: Enhance counters
	/// at 1 and only slot 1 marked "Y".
	/// </summary>
	public static int Sniper_Item_1_1_Enhance = 1;
	public static int Sniper_Item_1_2_Enhance = 1;
	public static int Sniper_Item_1_3_Enhance = 1;
	public static int Sniper_Item_1_4_Enhance = 1;
	public static int Sniper_Item_1_5_Enhance = 1;
	public static int Sniper_Item_1_6_Enhance = 1;
	public static string Sniper_Item_1_1_Get = "Y";
	public static string Sniper_Item_1_2_Get = "N";
	public static string Sniper_Item_1_3_Get = "N";
	public static string Sniper_Item_1_4_Get = "N";
	public static string Sniper_Item_1_5_Get = "N";
	public static string Sniper_Item_1_6_Get = "N";
	public static string Sniper_Item_1_7_Get = "N";
	public static string Sniper_Item_1_8_Get = "N";
	public static string Sniper_Item_1_9_Get = "N";
	public static string Sniper_Item_1_10_Get = "N";
	/// <summary>
	/// Turreter returns to the sixteen-slot layout used by Defender and Gunner.
	/// </summary>
	public static int Turreter_Item_1_1_Enhance = 1;
	public static int Turreter_Item_1_2_Enhance = 1;
	public static int Turreter_Item_1_3_Enhance = 1;
	public static int Turreter_Item_1_4_Enhance = 1;
	public static int Turreter_Item_1_5_Enhance = 1;
	public static int Turreter_Item_1_6_Enhance = 1;
	public static int Turreter_Item_1_7_Enhance = 1;
	public static int Turreter_Item_1_8_Enhance = 1;
	public static int Turreter_Item_1_9_Enhance = 1;
	public static int Turreter_Item_1_10_Enhance = 1;
	public static int Turreter_Item_1_11_Enhance = 1;
	public static int Turreter_Item_1_12_Enhance = 1;
	public static int Turreter_Item_1_13_Enhance = 1;
	public static int Turreter_Item_1_14_Enhance = 1;
	public static int Turreter_Item_1_15_Enhance = 1;
	public static int Turreter_Item_1_16_Enhance = 1;
	public static string Turreter_Item_1_1_Get = "Y";
	public static string Turreter_Item_1_2_Get = "N";
	public static string Turreter_Item_1_3_Get = "N";
	public static string Turreter_Item_1_4_Get = "N";
	public static string Turreter_Item_1_5_Get = "N";
	public static string Turreter_Item_1_6_Get = "N";
	public static string Turreter_Item_1_7_Get = "N";
	public static string Turreter_Item_1_8_Get = "N";
	public static string Turreter_Item_1_9_Get = "N";
	public static string Turreter_Item_1_10_Get = "N";
	public static string Turreter_Item_1_11_Get = "N";
	public static string Turreter_Item_1_12_Get = "N";
	public static string Turreter_Item_1_13_Get = "N";
	public static string Turreter_Item_1_14_Get = "N";
	public static string Turreter_Item_1_15_Get = "N";
	public static string Turreter_Item_1_16_Get = "N";
	public static int Bomber_Item_1_1_Enhance = 1;
	public static int Bomber_Item_1_2_Enhance = 1;
	public static int Bomber_Item_1_3_Enhance = 1;
	public static int Bomber_Item_1_4_Enhance = 1;
	public static int Bomber_Item_1_5_Enhance = 1;
	public static int Bomber_Item_1_6_Enhance = 1;
	public static int Bomber_Item_1_7_Enhance = 1;
	public static int Bomber_Item_1_8_Enhance = 1;
	public static int Bomber_Item_1_9_Enhance = 1;
	public static int Bomber_Item_1_10_Enhance = 1;
	public static int Bomber_Item_1_11_Enhance = 1;
	public static int Bomber_Item_1_12_Enhance = 1;
	public static int Bomber_Item_1_13_Enhance = 1;
	public static int Bomber_Item_1_14_Enhance = 1;
	public static int Bomber_Item_1_15_Enhance = 1;
	public static int Bomber_Item_1_16_Enhance = 1;
	public static string Bomber_Item_1_1_Get = "Y";
	public static string Bomber_Item_1_2_Get = "N";
	public static string Bomber_Item_1_3_Get = "N";
	public static string Bomber_Item_1_4_Get = "N";
	public static string Bomber_Item_1_5_Get = "N";
	public static string Bomber_Item_1_6_Get = "N";
	public static string Bomber_Item_1_7_Get = "N";
	public static string Bomber_Item_1_8_Get = "N";
	public static string Bomber_Item_1_9_Get = "N";
	public static string Bomber_Item_1_10_Get = "N";
	public static string Bomber_Item_1_11_Get = "N";
	public static string Bomber_Item_1_12_Get = "N";
	public static string Bomber_Item_1_13_Get = "N";
	public static string Bomber_Item_1_14_Get = "N";
	public static string Bomber_Item_1_15_Get = "N";
	public static string Bomber_Item_1_16_Get = "N";
	public static int Sworder_Item_1_1_Enhance = 1;
	public static int Sworder_Item_1_2_Enhance = 1;
	public static int Sworder_Item_1_3_Enhance = 1;
	public static int Sworder_Item_1_4_Enhance = 1;
	public static int Sworder_Item_1_5_Enhance = 1;
	public static int Sworder_Item_1_6_Enhance = 1;
	public static int Sworder_Item_1_7_Enhance = 1;
	public static int Sworder_Item_1_8_Enhance = 1;
	public static int Sworder_Item_1_9_Enhance = 1;
	public static int Sworder_Item_1_10_Enhance = 1;
	public static int Sworder_Item_1_11_Enhance = 1;
	public static int Sworder_Item_1_12_Enhance = 1;
	public static int Sworder_Item_1_13_Enhance = 1;
	public static int Sworder_Item_1_14_Enhance = 1;
	public static int Sworder_Item_1_15_Enhance = 1;
	public static int Sworder_Item_1_16_Enhance = 1;
	public static string Sworder_Item_1_1_Get = "Y";
	public static string Sworder_Item_1_2_Get = "N";
	public static string Sworder_Item_1_3_Get = "N";
	public static string Sworder_Item_1_4_Get = "N";
	public static string Sworder_Item_1_5_Get = "N";
	public static string Sworder_Item_1_6_Get = "N";
	public static string Sworder_Item_1_7_Get = "N";
	public static string Sworder_Item_1_8_Get = "N";
	public static string Sworder_Item_1_9_Get = "N";
	public static string Sworder_Item_1_10_Get = "N";
	public static string Sworder_Item_1_11_Get = "N";
	public static string Sworder_Item_1_12_Get = "N";
	public static string Sworder_Item_1_13_Get = "N";
	public static string Sworder_Item_1_14_Get = "N";
	public static string Sworder_Item_1_15_Get = "N";
	public static string Sworder_Item_1_16_Get = "N";
	public static int Shotgunner_Item_1_1_Enhance = 1;
	public static int Shotgunner_Item_1_2_Enhance = 1;
	public static int Shotgunner_Item_1_3_Enhance = 1;
	public static int Shotgunner_Item_1_4_Enhance = 1;
	public static int Shotgunner_Item_1_5_Enhance = 1;
	public static int Shotgunner_Item_1_6_Enhance = 1;
	public static int Shotgunner_Item_1_7_Enhance = 1;
	public static int Shotgunner_Item_1_8_Enhance = 1;
	public static int Shotgunner_Item_1_9_Enhance = 1;
	public static int Shotgunner_Item_1_10_Enhance = 1;
	public static int Shotgunner_Item_1_11_Enhance = 1;
	public static int Shotgunner_Item_1_12_Enhance = 1;
	public static int Shotgunner_Item_1_13_Enhance = 1;
	public static int Shotgunner_Item_1_14_Enhance = 1;
	public static int Shotgunner_Item_1_15_Enhance = 1;
	public static int Shotgunner_Item_1_16_Enhance = 1;
	public static string Shotgunner_Item_1_1_Get = "Y";
	public static string Shotgunner_Item_1_2_Get = "N";
	public static string Shotgunner_Item_1_3_Get = "N";
	public static string Shotgunner_Item_1_4_Get = "N";
	public static string Shotgunner_Item_1_5_Get = "N";
	public static string Shotgunner_Item_1_6_Get = "N";
	public static string Shotgunner_Item_1_7_Get = "N";
	public static string Shotgunner_Item_1_8_Get = "N";
	public static string Shotgunner_Item_1_9_Get = "N";
	public static string Shotgunner_Item_1_10_Get = "N";
	public static string Shotgunner_Item_1_11_Get = "N";
	public static string Shotgunner_Item_1_12_Get = "N";
	public static string Shotgunner_Item_1_13_Get = "N";
	public static string Shotgunner_Item_1_14_Get = "N";
	public static string Shotgunner_Item_1_15_Get = "N";
	public static string Shotgunner_Item_1_16_Get = "N";
	/// <summary>
	/// From here Archer, RedArcher and AirStriker follow in the same order as the weapon counts,
	/// each with sixteen slots and slot 1 owned.
	/// </summary>
	public static int Archer_Item_1_1_Enhance = 1;
	public static int Archer_Item_1_2_Enhance = 1;
	public static int Archer_Item_1_3_Enhance = 1;
	public static int Archer_Item_1_4_Enhance = 1;
	public static int Archer_Item_1_5_Enhance = 1;
	public static int Archer_Item_1_6_Enhance = 1;
	public static int Archer_Item_1_7_Enhance = 1;
	public static int Archer_Item_1_8_Enhance = 1;
	public static int Archer_Item_1_9_Enhance = 1;
	public static int Archer_Item_1_10_Enhance = 1;
	public static int Archer_Item_1_11_Enhance = 1;
	public static int Archer_Item_1_12_Enhance = 1;
	public static int Archer_Item_1_13_Enhance = 1;
	public static int Archer_Item_1_14_Enhance = 1;
	public static int Archer_Item_1_15_Enhance = 1;
	public static int Archer_Item_1_16_Enhance = 1;
	public static string Archer_Item_1_1_Get = "Y";
	public static string Archer_Item_1_2_Get = "N";
	public static string Archer_Item_1_3_Get = "N";
	public static string Archer_Item_1_4_Get = "N";
	public static string Archer_Item_1_5_Get = "N";
	public static string Archer_Item_1_6_Get = "N";
	public static string Archer_Item_1_7_Get = "N";
	public static string Archer_Item_1_8_Get = "N";
	public static string Archer_Item_1_9_Get = "N";
	public static string Archer_Item_1_10_Get = "N";
	public static string Archer_Item_1_11_Get = "N";
	public static string Archer_Item_1_12_Get = "N";
	public static string Archer_Item_1_13_Get = "N";
	public static string Archer_Item_1_14_Get = "N";
	public static string Archer_Item_1_15_Get = "N";
	public static string Archer_Item_1_16_Get = "N";
	public static int RedArcher_Item_1_1_Enhance = 1;
	public static int RedArcher_Item_1_2_Enhance = 1;
	public static int RedArcher_Item_1_3_Enhance = 1;
	public static int RedArcher_Item_1_4_Enhance = 1;
	public static int RedArcher_Item_1_5_Enhance = 1;
	public static int RedArcher_Item_1_6_Enhance = 1;
	public static int RedArcher_Item_1_7_Enhance = 1;
	public static int RedArcher_Item_1_8_Enhance = 1;
	public static int RedArcher_Item_1_9_Enhance = 1;
	public static int RedArcher_Item_1_10_Enhance = 1;
	public static int RedArcher_Item_1_11_Enhance = 1;
	public static int RedArcher_Item_1_12_Enhance = 1;
	public static int RedArcher_Item_1_13_Enhance = 1;
	public static int RedArcher_Item_1_14_Enhance = 1;
	public static int RedArcher_Item_1_15_Enhance = 1;
	public static int RedArcher_Item_1_16_Enhance = 1;
	public static string RedArcher_Item_1_1_Get = "Y";
	public static string RedArcher_Item_1_2_Get = "N";
	public static string RedArcher_Item_1_3_Get = "N";
	public static string RedArcher_Item_1_4_Get = "N";
	public static string RedArcher_Item_1_5_Get = "N";
	public static string RedArcher_Item_1_6_Get = "N";
	public static string RedArcher_Item_1_7_Get = "N";
	public static string RedArcher_Item_1_8_Get = "N";
	public static string RedArcher_Item_1_9_Get = "N";
	public static string RedArcher_Item_1_10_Get = "N";
	public static string RedArcher_Item_1_11_Get = "N";
	public static string RedArcher_Item_1_12_Get = "N";
	public static string RedArcher_Item_1_13_Get = "N";
	public static string RedArcher_Item_1_14_Get = "N";
	public static string RedArcher_Item_1_15_Get = "N";
	public static string RedArcher_Item_1_16_Get = "N";
	public static int AirStriker_Item_1_1_Enhance = 1;
	public static int AirStriker_Item_1_2_Enhance = 1;
	public static int AirStriker_Item_1_3_Enhance = 1;
	public static int AirStriker_Item_1_4_Enhance = 1;
	public static int AirStriker_Item_1_5_Enhance = 1;
	public static int AirStriker_Item_1_6_Enhance = 1;
	public static int AirStriker_Item_1_7_Enhance = 1;
	public static int AirStriker_Item_1_8_Enhance = 1;
	public static int AirStriker_Item_1_9_Enhance = 1;
	public static int AirStriker_Item_1_10_Enhance = 1;
	public static int AirStriker_Item_1_11_Enhance = 1;
	public static int AirStriker_Item_1_12_Enhance = 1;
	public static int AirStriker_Item_1_13_Enhance = 1;
	public static int AirStriker_Item_1_14_Enhance = 1;
	public static int AirStriker_Item_1_15_Enhance = 1;
	public static int AirStriker_Item_1_16_Enhance = 1;
	public static string AirStriker_Item_1_1_Get = "Y";
	public static string AirStriker_Item_1_2_Get = "N";
	public static string AirStriker_Item_1_3_Get = "N";
	public static string AirStriker_Item_1_4_Get = "N";
	public static string AirStriker_Item_1_5_Get = "N";
	public static string AirStriker_Item_1_6_Get = "N";
	public static string AirStriker_Item_1_7_Get = "N";
	public static string AirStriker_Item_1_8_Get = "N";
	public static string AirStriker_Item_1_9_Get = "N";
	public static string AirStriker_Item_1_10_Get = "N";
	public static string AirStriker_Item_1_11_Get = "N";
	public static string AirStriker_Item_1_12_Get = "N";
	public static string AirStriker_Item_1_13_Get = "N";
	public static string AirStriker_Item_1_14_Get = "N";
	public static string AirStriker_Item_1_15_Get = "N";
	public static string AirStriker_Item_1_16_Get = "N";
	/// <summary>
	/// BigSworder through Hunter keep the same sixteen-slot pattern with identical defaults.
	/// </summary>
	public static int BigSworder_Item_1_1_Enhance = 1;
	public static int BigSworder_Item_1_2_Enhance = 1;
	public static int BigSworder_Item_1_3_Enhance = 1;
	public static int BigSworder_Item_1_4_Enhance = 1;
	public static int BigSworder_Item_1_5_Enhance = 1;
	public static int BigSworder_Item_1_6_Enhance = 1;
	public static int BigSworder_Item_1_7_Enhance = 1;
	public static int BigSworder_Item_1_8_Enhance = 1;
	public static int BigSworder_Item_1_9_Enhance = 1;
	public static int BigSworder_Item_1_10_Enhance = 1;
	public static int BigSworder_Item_1_11_Enhance = 1;
	public static int BigSworder_Item_1_12_Enhance = 1;
	public static int BigSworder_Item_1_13_Enhance = 1;
	public static int BigSworder_Item_1_14_Enhance = 1;
	public static int BigSworder_Item_1_15_Enhance = 1;
	public static int BigSworder_Item_1_16_Enhance = 1;
	public static string BigSworder_Item_1_1_Get = "Y";
	public static string BigSworder_Item_1_2_Get = "N";
	public static string BigSworder_Item_1_3_Get = "N";
	public static string BigSworder_Item_1_4_Get = "N";
	public static string BigSworder_Item_1_5_Get = "N";
	public static string BigSworder_Item_1_6_Get = "N";
	public static string BigSworder_Item_1_7_Get = "N";
	public static string BigSworder_Item_1_8_Get = "N";
	public static string BigSworder_Item_1_9_Get = "N";
	public static string BigSworder_Item_1_10_Get = "N";
	public static string BigSworder_Item_1_11_Get = "N";
	public static string BigSworder_Item_1_12_Get = "N";
	public static string BigSworder_Item_1_13_Get = "N";
	public static string BigSworder_Item_1_14_Get = "N";
	public static string BigSworder_Item_1_15_Get = "N";
	public static string BigSworder_Item_1_16_Get = "N";
	public static int GunSworder_Item_1_1_Enhance = 1;
	public static int GunSworder_Item_1_2_Enhance = 1;
	public static int GunSworder_Item_1_3_Enhance = 1;
	public static int GunSworder_Item_1_4_Enhance = 1;
	public static int GunSworder_Item_1_5_Enhance = 1;
	public static int GunSworder_Item_1_6_Enhance = 1;
	public static int GunSworder_Item_1_7_Enhance = 1;
	public static int GunSworder_Item_1_8_Enhance = 1;
	public static int GunSworder_Item_1_9_Enhance = 1;
	public static int GunSworder_Item_1_10_Enhance = 1;
	public static int GunSworder_Item_1_11_Enhance = 1;
	public static int GunSworder_Item_1_12_Enhance = 1;
	public static int GunSworder_Item_1_13_Enhance = 1;
	public static int GunSworder_Item_1_14_Enhance = 1;
	public static int GunSworder_Item_1_15_Enhance = 1;
	public static int GunSworder_Item_1_16_Enhance = 1;
	public static string GunSworder_Item_1_1_Get = "Y";
	public static string GunSworder_Item_1_2_Get = "N";
	public static string GunSworder_Item_1_3_Get = "N";
	public static string GunSworder_Item_1_4_Get = "N";
	public static string GunSworder_Item_1_5_Get = "N";
	public static string GunSworder_Item_1_6_Get = "N";
	public static string GunSworder_Item_1_7_Get = "N";
	public static string GunSworder_Item_1_8_Get = "N";
	public static string GunSworder_Item_1_9_Get = "N";
	public static string GunSworder_Item_1_10_Get = "N";
	public static string GunSworder_Item_1_11_Get = "N";
	public static string GunSworder_Item_1_12_Get = "N";
	public static string GunSworder_Item_1_13_Get = "N";
	public static string GunSworder_Item_1_14_Get = "N";
	public static string GunSworder_Item_1_15_Get = "N";
	public static string GunSworder_Item_1_16_Get = "N";
	public static int Sickler_Item_1_1_Enhance = 1;
	public static int Sickler_Item_1_2_Enhance = 1;
	public static int Sickler_Item_1_3_Enhance = 1;
	public static int Sickler_Item_1_4_Enhance = 1;
	public static int Sickler_Item_1_5_Enhance = 1;
	public static int Sickler_Item_1_6_Enhance = 1;
	public static int Sickler_Item_1_7_Enhance = 1;
	public static int Sickler_Item_1_8_Enhance = 1;
	public static int Sickler_Item_1_9_Enhance = 1;
	public static int Sickler_Item_1_10_Enhance = 1;
	public static int Sickler_Item_1_11_Enhance = 1;
	public static int Sickler_Item_1_12_Enhance = 1;
	public static int Sickler_Item_1_13_Enhance = 1;
	public static int Sickler_Item_1_14_Enhance = 1;
	public static int Sickler_Item_1_15_Enhance = 1;
	public static int Sickler_Item_1_16_Enhance = 1;
	public static string Sickler_Item_1_1_Get = "Y";
	public static string Sickler_Item_1_2_Get = "N";
	public static string Sickler_Item_1_3_Get = "N";
	public static string Sickler_Item_1_4_Get = "N";
	public static string Sickler_Item_1_5_Get = "N";
	public static string Sickler_Item_1_6_Get = "N";
	public static string Sickler_Item_1_7_Get = "N";
	public static string Sickler_Item_1_8_Get = "N";
	public static string Sickler_Item_1_9_Get = "N";
	public static string Sickler_Item_1_10_Get = "N";
	public static string Sickler_Item_1_11_Get = "N";
	public static string Sickler_Item_1_12_Get = "N";
	public static string Sickler_Item_1_13_Get = "N";
	public static string Sickler_Item_1_14_Get = "N";
	public static string Sickler_Item_1_15_Get = "N";
	public static string Sickler_Item_1_16_Get = "N";
	public static int Axer_Item_1_1_Enhance = 1;
	public static int Axer_Item_1_2_Enhance = 1;
	public static int Axer_Item_1_3_Enhance = 1;
	public static int Axer_Item_1_4_Enhance = 1;
	public static int Axer_Item_1_5_Enhance = 1;
	public static int Axer_Item_1_6_Enhance = 1;
	public static int Axer_Item_1_7_Enhance = 1;
	public static int Axer_Item_1_8_Enhance = 1;
	public static int Axer_Item_1_9_Enhance = 1;
	public static int Axer_Item_1_10_Enhance = 1;
	public static int Axer_Item_1_11_Enhance = 1;
	public static int Axer_Item_1_12_Enhance = 1;
	public static int Axer_Item_1_13_Enhance = 1;
	public static int Axer_Item_1_14_Enhance = 1;
	public static int Axer_Item_1_15_Enhance = 1;
	public static int Axer_Item_1_16_Enhance = 1;
	public static string Axer_Item_1_1_Get = "Y";
	public static string Axer_Item_1_2_Get = "N";
	public static string Axer_Item_1_3_Get = "N";
	public static string Axer_Item_1_4_Get = "N";
	public static string Axer_Item_1_5_Get = "N";
	public static string Axer_Item_1_6_Get = "N";
	public static string Axer_Item_1_7_Get = "N";
	public static string Axer_Item_1_8_Get = "N";
	public static string Axer_Item_1_9_Get = "N";
	public static string Axer_Item_1_10_Get = "N";
	public static string Axer_Item_1_11_Get = "N";
	public static string Axer_Item_1_12_Get = "N";
	public static string Axer_Item_1_13_Get = "N";
	public static string Axer_Item_1_14_Get = "N";
	public static string Axer_Item_1_15_Get = "N";
	public static string Axer_Item_1_16_Get = "N";
	public static int Wizard_Item_1_1_Enhance = 1;
	public static int Wizard_Item_1_2_Enhance = 1;
	public static int Wizard_Item_1_3_Enhance = 1;
	public static int Wizard_Item_1_4_Enhance = 1;
	public static int Wizard_Item_1_5_Enhance = 1;
	public static int Wizard_Item_1_6_Enhance = 1;
	public static int Wizard_Item_1_7_Enhance = 1;
	public static int Wizard_Item_1_8_Enhance = 1;
	public static int Wizard_Item_1_9_Enhance = 1;
	public static int Wizard_Item_1_10_Enhance = 1;
	public static int Wizard_Item_1_11_Enhance = 1;
	public static int Wizard_Item_1_12_Enhance = 1;
	public static int Wizard_Item_1_13_Enhance = 1;
	public static int Wizard_Item_1_14_Enhance = 1;
	public static int Wizard_Item_1_15_Enhance = 1;
	public static int Wizard_Item_1_16_Enhance = 1;
	public static string Wizard_Item_1_1_Get = "Y";
	public static string Wizard_Item_1_2_Get = "N";
	public static string Wizard_Item_1_3_Get = "N";
	public static string Wizard_Item_1_4_Get = "N";
	public static string Wizard_Item_1_5_Get = "N";
	public static string Wizard_Item_1_6_Get = "N";
	public static string Wizard_Item_1_7_Get = "N";
	public static string Wizard_Item_1_8_Get = "N";
	public static string Wizard_Item_1_9_Get = "N";
	public static string Wizard_Item_1_10_Get = "N";
	public static string Wizard_Item_1_11_Get = "N";
	public static string Wizard_Item_1_12_Get = "N";
	public static string Wizard_Item_1_13_Get = "N";
	public static string Wizard_Item_1_14_Get = "N";
	public static string Wizard_Item_1_15_Get = "N";
	public static string Wizard_Item_1_16_Get = "N";
	public static int Icer_Item_1_1_Enhance = 1;
	public static int Icer_Item_1_2_Enhance = 1;
	public static int Icer_Item_1_3_Enhance = 1;
	public static int Icer_Item_1_4_Enhance = 1;
	public static int Icer_Item_1_5_Enhance = 1;
	public static int Icer_Item_1_6_Enhance = 1;
	public static int Icer_Item_1_7_Enhance = 1;
	public static int Icer_Item_1_8_Enhance = 1;
	public static int Icer_Item_1_9_Enhance = 1;
	public static int Icer_Item_1_10_Enhance = 1;
	public static int Icer_Item_1_11_Enhance = 1;
	public static int Icer_Item_1_12_Enhance = 1;
	public static int Icer_Item_1_13_Enhance = 1;
	public static int Icer_Item_1_14_Enhance = 1;
	public static int Icer_Item_1_15_Enhance = 1;
	public static int Icer_Item_1_16_Enhance = 1;
	public static string Icer_Item_1_1_Get = "Y";
	public static string Icer_Item_1_2_Get = "N";
	public static string Icer_Item_1_3_Get = "N";
	public static string Icer_Item_1_4_Get = "N";
	public static string Icer_Item_1_5_Get = "N";
	public static string Icer_Item_1_6_Get = "N";
	public static string Icer_Item_1_7_Get = "N";
	public static string Icer_Item_1_8_Get = "N";
	public static string Icer_Item_1_9_Get = "N";
	public static string Icer_Item_1_10_Get = "N";
	public static string Icer_Item_1_11_Get = "N";
	public static string Icer_Item_1_12_Get = "N";
	public static string Icer_Item_1_13_Get = "N";
	public static string Icer_Item_1_14_Get = "N";
	public static string Icer_Item_1_15_Get = "N";
	public static string Icer_Item_1_16_Get = "N";
	public static int Ninja_Item_1_1_Enhance = 1;
	public static int Ninja_Item_1_2_Enhance = 1;
	public static int Ninja_Item_1_3_Enhance = 1;
	public static int Ninja_Item_1_4_Enhance = 1;
	public static int Ninja_Item_1_5_Enhance = 1;
	public static int Ninja_Item_1_6_Enhance = 1;
	public static int Ninja_Item_1_7_Enhance = 1;
	public static int Ninja_Item_1_8_Enhance = 1;
	public static int Ninja_Item_1_9_Enhance = 1;
	public static int Ninja_Item_1_10_Enhance = 1;
	public static int Ninja_Item_1_11_Enhance = 1;
	public static int Ninja_Item_1_12_Enhance = 1;
	public static int Ninja_Item_1_13_Enhance = 1;
	public static int Ninja_Item_1_14_Enhance = 1;
	public static int Ninja_Item_1_15_Enhance = 1;
	public static int Ninja_Item_1_16_Enhance = 1;
	public static string Ninja_Item_1_1_Get = "Y";
	public static string Ninja_Item_1_2_Get = "N";
	public static string Ninja_Item_1_3_Get = "N";
	public static string Ninja_Item_1_4_Get = "N";
	public static string Ninja_Item_1_5_Get = "N";
	public static string Ninja_Item_1_6_Get = "N";
	public static string Ninja_Item_1_7_Get = "N";
	public static string Ninja_Item_1_8_Get = "N";
	public static string Ninja_Item_1_9_Get = "N";
	public static string Ninja_Item_1_10_Get = "N";
	public static string Ninja_Item_1_11_Get = "N";
	public static string Ninja_Item_1_12_Get = "N";
	public static string Ninja_Item_1_13_Get = "N";
	public static string Ninja_Item_1_14_Get = "N";
	public static string Ninja_Item_1_15_Get = "N";
	public static string Ninja_Item_1_16_Get = "N";
	public static int Hunter_Item_1_1_Enhance = 1;
	public static int Hunter_Item_1_2_Enhance = 1;
	public static int Hunter_Item_1_3_Enhance = 1;
	public static int Hunter_Item_1_4_Enhance = 1;
	public static int Hunter_Item_1_5_Enhance = 1;
	public static int Hunter_Item_1_6_Enhance = 1;
	public static int Hunter_Item_1_7_Enhance = 1;
	public static int Hunter_Item_1_8_Enhance = 1;
	public static int Hunter_Item_1_9_Enhance = 1;
	public static int Hunter_Item_1_10_Enhance = 1;
	public static int Hunter_Item_1_11_Enhance = 1;
	public static int Hunter_Item_1_12_Enhance = 1;
	public static int Hunter_Item_1_13_Enhance = 1;
	public static int Hunter_Item_1_14_Enhance = 1;
	public static int Hunter_Item_1_15_Enhance = 1;
	public static int Hunter_Item_1_16_Enhance = 1;
	public static string Hunter_Item_1_1_Get = "Y";
	public static string Hunter_Item_1_2_Get = "N";
	public static string Hunter_Item_1_3_Get = "N";
	public static string Hunter_Item_1_4_Get = "N";
	public static string Hunter_Item_1_5_Get = "N";
	public static string Hunter_Item_1_6_Get = "N";
	public static string Hunter_Item_1_7_Get = "N";
	public static string Hunter_Item_1_8_Get = "N";
	public static string Hunter_Item_1_9_Get = "N";
	public static string Hunter_Item_1_10_Get = "N";
	public static string Hunter_Item_1_11_Get = "N";
	public static string Hunter_Item_1_12_Get = "N";
	public static string Hunter_Item_1_13_Get = "N";
	public static string Hunter_Item_1_14_Get = "N";
	public static string Hunter_Item_1_15_Get = "N";
	public static string Hunter_Item_1_16_Get = "N";

	/// <summary>
	/// Sixty-one ownership flags numbered 0 to 60. Only God_0 starts as "Y", and SetBasicData also
	/// forces the "God_0_YN" pref to "Y" on every Title_1 load, so god 0 counts as owned whatever
	/// was stored before.
	/// </summary>
	public static string God_0_YN = "Y";
	public static string God_1_YN = "N";
	public static string God_2_YN = "N";
	public static string God_3_YN = "N";
	public static string God_4_YN = "N";
	public static string God_5_YN = "N";
	public static string God_6_YN = "N";
	public static string God_7_YN = "N";
	public static string God_8_YN = "N";
	public static string God_9_YN = "N";
	public static string God_10_YN = "N";
	public static string God_11_YN = "N";
	public static string God_12_YN = "N";
	public static string God_13_YN = "N";
	public static string God_14_YN = "N";
	public static string God_15_YN = "N";
	public static string God_16_YN = "N";
	public static string God_17_YN = "N";
	public static string God_18_YN = "N";
	public static string God_19_YN = "N";
	public static string God_20_YN = "N";
	public static string God_21_YN = "N";
	public static string God_22_YN = "N";
	public static string God_23_YN = "N";
	public static string God_24_YN = "N";
	public static string God_25_YN = "N";
	public static string God_26_YN = "N";
	public static string God_27_YN = "N";
	public static string God_28_YN = "N";
	public static string God_29_YN = "N";
	public static string God_30_YN = "N";
	public static string God_31_YN = "N";
	public static string God_32_YN = "N";
	public static string God_33_YN = "N";
	public static string God_34_YN = "N";
	public static string God_35_YN = "N";
	public static string God_36_YN = "N";
	public static string God_37_YN = "N";
	public static string God_38_YN = "N";
	public static string God_39_YN = "N";
	public static string God_40_YN = "N";
	public static string God_41_YN = "N";
	public static string God_42_YN = "N";
	public static string God_43_YN = "N";
	public static string God_44_YN = "N";
	public static string God_45_YN = "N";
	public static string God_46_YN = "N";
	public static string God_47_YN = "N";
	public static string God_48_YN = "N";
	public static string God_49_YN = "N";
	public static string God_50_YN = "N";
	public static string God_51_YN = "N";
	public static string God_52_YN = "N";
	public static string God_53_YN = "N";
	public static string God_54_YN = "N";
	public static string God_55_YN = "N";
	public static string God_56_YN = "N";
	public static string God_57_YN = "N";
	public static string God_58_YN = "N";
	public static string God_59_YN = "N";
	public static string God_60_YN = "N";
	/// <summary>
	/// No initializer, so each reads 0. SetBasicData seeds the matching "God_i_Level" prefs to 1 in
	/// its loop, but it does not touch these fields, so a field and its pref differ until some code
	/// copies the pref across.
	/// </summary>
	public static int God_0_Level;
	public static int God_1_Level;
	public static int God_2_Level;
	public static int God_3_Level;
	public static int God_4_Level;
	public static int God_5_Level;
	public static int God_6_Level;
	public static int God_7_Level;
	public static int God_8_Level;
	public static int God_9_Level;
	public static int God_10_Level;
	public static int God_11_Level;
	public static int God_12_Level;
	public static int God_13_Level;
	public static int God_14_Level;
	public static int God_15_Level;
	public static int God_16_Level;
	public static int God_17_Level;
	public static int God_18_Level;
	public static int God_19_Level;
	public static int God_20_Level;
	public static int God_21_Level;
	public static int God_22_Level;
	public static int God_23_Level;
	public static int God_24_Level;
	public static int God_25_Level;
	public static int God_26_Level;
	public static int God_27_Level;
	public static int God_28_Level;
	public static int God_29_Level;
	public static int God_30_Level;
	public static int God_31_Level;
	public static int God_32_Level;
	public static int God_33_Level;
	public static int God_34_Level;
	public static int God_35_Level;
	public static int God_36_Level;
	public static int God_37_Level;
	public static int God_38_Level;
	public static int God_39_Level;
	public static int God_40_Level;
	public static int God_41_Level;
	public static int God_42_Level;
	public static int God_43_Level;
	public static int God_44_Level;
	public static int God_45_Level;
	public static int God_46_Level;
	public static int God_47_Level;
	public static int God_48_Level;
	public static int God_49_Level;
	public static int God_50_Level;
	public static int God_51_Level;
	public static int God_52_Level;
	public static int God_53_Level;
	public static int God_54_Level;
	public static int God_55_Level;
	public static int God_56_Level;
	public static int God_57_Level;
	public static int God_58_Level;
	public static int God_59_Level;
	public static int God_60_Level;
	/// <summary>
	/// Experience per god, numbered 0 to 60 like the flags and levels above, all starting at 0.
	/// </summary>
	public static int God_0_Exp = 0;
	public static int God_1_Exp = 0;
	public static int God_2_Exp = 0;
	public static int God_3_Exp = 0;
	public static int God_4_Exp = 0;
	public static int God_5_Exp = 0;
	public static int God_6_Exp = 0;
	public static int God_7_Exp = 0;
	public static int God_8_Exp = 0;
	public static int God_9_Exp = 0;
	public static int God_10_Exp = 0;
	public static int God_11_Exp = 0;
	public static int God_12_Exp = 0;
	public static int God_13_Exp = 0;
	public static int God_14_Exp = 0;
	public static int God_15_Exp = 0;
	public static int God_16_Exp = 0;
	public static int God_17_Exp = 0;
	public static int God_18_Exp = 0;
	public static int God_19_Exp = 0;
	public static int God_20_Exp = 0;
	public static int God_21_Exp = 0;
	public static int God_22_Exp = 0;
	public static int God_23_Exp = 0;
	public static int God_24_Exp = 0;
	public static int God_25_Exp = 0;
	public static int God_26_Exp = 0;
	public static int God_27_Exp = 0;
	public static int God_28_Exp = 0;
	public static int God_29_Exp = 0;
	public static int God_30_Exp = 0;
	public static int God_31_Exp = 0;
	public static int God_32_Exp = 0;
	public static int God_33_Exp = 0;
	public static int God_34_Exp = 0;
	public static int God_35_Exp = 0;
	public static int God_36_Exp = 0;
	public static int God_37_Exp = 0;
	public static int God_38_Exp = 0;
	public static int God_39_Exp = 0;
	public static int God_40_Exp = 0;
	public static int God_41_Exp = 0;
	public static int God_42_Exp = 0;
	public static int God_43_Exp = 0;
	public static int God_44_Exp = 0;
	public static int God_45_Exp = 0;
	public static int God_46_Exp = 0;
	public static int God_47_Exp = 0;
	public static int God_48_Exp = 0;
	public static int God_49_Exp = 0;
	public static int God_50_Exp = 0;
	public static int God_51_Exp = 0;
	public static int God_52_Exp = 0;
	public static int God_53_Exp = 0;
	public static int God_54_Exp = 0;
	public static int God_55_Exp = 0;
	public static int God_56_Exp = 0;
	public static int God_57_Exp = 0;
	public static int God_58_Exp = 0;
	public static int God_59_Exp = 0;
	public static int God_60_Exp = 0;
	/// <summary>
	/// Four counters per god for badge slots 1 to 4, over gods 0 to 60: 4 × 61 = 244 fields, all
	/// starting at 0.
	/// </summary>
	public static int God_0_Badge_1_More = 0;
	public static int God_0_Badge_2_More = 0;
	public static int God_0_Badge_3_More = 0;
	public static int God_0_Badge_4_More = 0;
	public static int God_1_Badge_1_More = 0;
	public static int God_1_Badge_2_More = 0;
	public static int God_1_Badge_3_More = 0;
	public static int God_1_Badge_4_More = 0;
	public static int God_2_Badge_1_More = 0;
	public static int God_2_Badge_2_More = 0;
	public static int God_2_Badge_3_More = 0;
	public static int God_2_Badge_4_More = 0;
	public static int God_3_Badge_1_More = 0;
	public static int God_3_Badge_2_More = 0;
	public static int God_3_Badge_3_More = 0;
	public static int God_3_Badge_4_More = 0;
	public static int God_4_Badge_1_More = 0;
	public static int God_4_Badge_2_More = 0;
	public static int God_4_Badge_3_More = 0;
	public static int God_4_Badge_4_More = 0;
	public static int God_5_Badge_1_More = 0;
	public static int God_5_Badge_2_More = 0;
	public static int God_5_Badge_3_More = 0;
	public static int God_5_Badge_4_More = 0;
	public static int God_6_Badge_1_More = 0;
	public static int God_6_Badge_2_More = 0;
	public static int God_6_Badge_3_More = 0;
	public static int God_6_Badge_4_More = 0;
	public static int God_7_Badge_1_More = 0;
	public static int God_7_Badge_2_More = 0;
	public static int God_7_Badge_3_More = 0;
	public static int God_7_Badge_4_More = 0;
	public static int God_8_Badge_1_More = 0;
	public static int God_8_Badge_2_More = 0;
	public static int God_8_Badge_3_More = 0;
	public static int God_8_Badge_4_More = 0;
	public static int God_9_Badge_1_More = 0;
	public static int God_9_Badge_2_More = 0;
	public static int God_9_Badge_3_More = 0;
	public static int God_9_Badge_4_More = 0;
	public static int God_10_Badge_1_More = 0;
	public static int God_10_Badge_2_More = 0;
	public static int God_10_Badge_3_More = 0;
	public static int God_10_Badge_4_More = 0;
	public static int God_11_Badge_1_More = 0;
	public static int God_11_Badge_2_More = 0;
	public static int God_11_Badge_3_More = 0;
	public static int God_11_Badge_4_More = 0;
	public static int God_12_Badge_1_More = 0;
	public static int God_12_Badge_2_More = 0;
	public static int God_12_Badge_3_More = 0;
	public static int God_12_Badge_4_More = 0;
	public static int God_13_Badge_1_More = 0;
	public static int God_13_Badge_2_More = 0;
	public static int God_13_Badge_3_More = 0;
	public static int God_13_Badge_4_More = 0;
	public static int God_14_Badge_1_More = 0;
	public static int God_14_Badge_2_More = 0;
	public static int God_14_Badge_3_More = 0;
	public static int God_14_Badge_4_More = 0;
	public static int God_15_Badge_1_More = 0;
	public static int God_15_Badge_2_More = 0;
	public static int God_15_Badge_3_More = 0;
	public static int God_15_Badge_4_More = 0;
	public static int God_16_Badge_1_More = 0;
	public static int God_16_Badge_2_More = 0;
	public static int God_16_Badge_3_More = 0;
	public static int God_16_Badge_4_More = 0;
	public static int God_17_Badge_1_More = 0;
	public static int God_17_Badge_2_More = 0;
	public static int God_17_Badge_3_More = 0;
	public static int God_17_Badge_4_More = 0;
	public static int God_18_Badge_1_More = 0;
	public static int God_18_Badge_2_More = 0;
	public static int God_18_Badge_3_More = 0;
	public static int God_18_Badge_4_More = 0;
	public static int God_19_Badge_1_More = 0;
	public static int God_19_Badge_2_More = 0;
	public static int God_19_Badge_3_More = 0;
	public static int God_19_Badge_4_More = 0;
	public static int God_20_Badge_1_More = 0;
	public static int God_20_Badge_2_More = 0;
	public static int God_20_Badge_3_More = 0;
	public static int God_20_Badge_4_More = 0;
	public static int God_21_Badge_1_More = 0;
	public static int God_21_Badge_2_More = 0;
	public static int God_21_Badge_3_More = 0;
	public static int God_21_Badge_4_More = 0;
	public static int God_22_Badge_1_More = 0;
	public static int God_22_Badge_2_More = 0;
	public static int God_22_Badge_3_More = 0;
	public static int God_22_Badge_4_More = 0;
	public static int God_23_Badge_1_More = 0;
	public static int God_23_Badge_2_More = 0;
	public static int God_23_Badge_3_More = 0;
	public static int God_23_Badge_4_More = 0;
	public static int God_24_Badge_1_More = 0;
	public static int God_24_Badge_2_More = 0;
	public static int God_24_Badge_3_More = 0;
	public static int God_24_Badge_4_More = 0;
	public static int God_25_Badge_1_More = 0;
	public static int God_25_Badge_2_More = 0;
	public static int God_25_Badge_3_More = 0;
	public static int God_25_Badge_4_More = 0;
	public static int God_26_Badge_1_More = 0;
	public static int God_26_Badge_2_More = 0;
	public static int God_26_Badge_3_More = 0;
	public static int God_26_Badge_4_More = 0;
	public static int God_27_Badge_1_More = 0;
	public static int God_27_Badge_2_More = 0;
	public static int God_27_Badge_3_More = 0;
	public static int God_27_Badge_4_More = 0;
	public static int God_28_Badge_1_More = 0;
	public static int God_28_Badge_2_More = 0;
	public static int God_28_Badge_3_More = 0;
	public static int God_28_Badge_4_More = 0;
	public static int God_29_Badge_1_More = 0;
	public static int God_29_Badge_2_More = 0;
	public static int God_29_Badge_3_More = 0;
	public static int God_29_Badge_4_More = 0;
	public static int God_30_Badge_1_More = 0;
	public static int God_30_Badge_2_More = 0;
	public static int God_30_Badge_3_More = 0;
	public static int God_30_Badge_4_More = 0;
	public static int God_31_Badge_1_More = 0;
	public static int God_31_Badge_2_More = 0;
	public static int God_31_Badge_3_More = 0;
	public static int God_31_Badge_4_More = 0;
	public static int God_32_Badge_1_More = 0;
	public static int God_32_Badge_2_More = 0;
	public static int God_32_Badge_3_More = 0;
	public static int God_32_Badge_4_More = 0;
	public static int God_33_Badge_1_More = 0;
	public static int God_33_Badge_2_More = 0;
	public static int God_33_Badge_3_More = 0;
	public static int God_33_Badge_4_More = 0;
	public static int God_34_Badge_1_More = 0;
	public static int God_34_Badge_2_More = 0;
	public static int God_34_Badge_3_More = 0;
	public static int God_34_Badge_4_More = 0;
	public static int God_35_Badge_1_More = 0;
	public static int God_35_Badge_2_More = 0;
	public static int God_35_Badge_3_More = 0;
	public static int God_35_Badge_4_More = 0;
	public static int God_36_Badge_1_More = 0;
	public static int God_36_Badge_2_More = 0;
	public static int God_36_Badge_3_More = 0;
	public static int God_36_Badge_4_More = 0;
	public static int God_37_Badge_1_More = 0;
	public static int God_37_Badge_2_More = 0;
	public static int God_37_Badge_3_More = 0;
	public static int God_37_Badge_4_More = 0;
	public static int God_38_Badge_1_More = 0;
	public static int God_38_Badge_2_More = 0;
	public static int God_38_Badge_3_More = 0;
	public static int God_38_Badge_4_More = 0;
	public static int God_39_Badge_1_More = 0;
	public static int God_39_Badge_2_More = 0;
	public static int God_39_Badge_3_More = 0;
	public static int God_39_Badge_4_More = 0;
	public static int God_40_Badge_1_More = 0;
	public static int God_40_Badge_2_More = 0;
	public static int God_40_Badge_3_More = 0;
	public static int God_40_Badge_4_More = 0;
	public static int God_41_Badge_1_More = 0;
	public static int God_41_Badge_2_More = 0;
	public static int God_41_Badge_3_More = 0;
	public static int God_41_Badge_4_More = 0;
	public static int God_42_Badge_1_More = 0;
	public static int God_42_Badge_2_More = 0;
	public static int God_42_Badge_3_More = 0;
	public static int God_42_Badge_4_More = 0;
	public static int God_43_Badge_1_More = 0;
	public static int God_43_Badge_2_More = 0;
	public static int God_43_Badge_3_More = 0;
	public static int God_43_Badge_4_More = 0;
	public static int God_44_Badge_1_More = 0;
	public static int God_44_Badge_2_More = 0;
	public static int God_44_Badge_3_More = 0;
	public static int God_44_Badge_4_More = 0;
	public static int God_45_Badge_1_More = 0;
	public static int God_45_Badge_2_More = 0;
	public static int God_45_Badge_3_More = 0;
	public static int God_45_Badge_4_More = 0;
	public static int God_46_Badge_1_More = 0;
	public static int God_46_Badge_2_More = 0;
	public static int God_46_Badge_3_More = 0;
	public static int God_46_Badge_4_More = 0;
	public static int God_47_Badge_1_More = 0;
	public static int God_47_Badge_2_More = 0;
	public static int God_47_Badge_3_More = 0;
	public static int God_47_Badge_4_More = 0;
	public static int God_48_Badge_1_More = 0;
	public static int God_48_Badge_2_More = 0;
	public static int God_48_Badge_3_More = 0;
	public static int God_48_Badge_4_More = 0;
	public static int God_49_Badge_1_More = 0;
	public static int God_49_Badge_2_More = 0;
	public static int God_49_Badge_3_More = 0;
	public static int God_49_Badge_4_More = 0;
	public static int God_50_Badge_1_More = 0;
	public static int God_50_Badge_2_More = 0;
	public static int God_50_Badge_3_More = 0;
	public static int God_50_Badge_4_More = 0;
	public static int God_51_Badge_1_More = 0;
	public static int God_51_Badge_2_More = 0;
	public static int God_51_Badge_3_More = 0;
	public static int God_51_Badge_4_More = 0;
	public static int God_52_Badge_1_More = 0;
	public static int God_52_Badge_2_More = 0;
	public static int God_52_Badge_3_More = 0;
	public static int God_52_Badge_4_More = 0;
	public static int God_53_Badge_1_More = 0;
	public static int God_53_Badge_2_More = 0;
	public static int God_53_Badge_3_More = 0;
	public static int God_53_Badge_4_More = 0;
	public static int God_54_Badge_1_More = 0;
	public static int God_54_Badge_2_More = 0;
	public static int God_54_Badge_3_More = 0;
	public static int God_54_Badge_4_More = 0;
	public static int God_55_Badge_1_More = 0;
	public static int God_55_Badge_2_More = 0;
	public static int God_55_Badge_3_More = 0;
	public static int God_55_Badge_4_More = 0;
	public static int God_56_Badge_1_More = 0;
	public static int God_56_Badge_2_More = 0;
	public static int God_56_Badge_3_More = 0;
	public static int God_56_Badge_4_More = 0;
	public static int God_57_Badge_1_More = 0;
	public static int God_57_Badge_2_More = 0;
	public static int God_57_Badge_3_More = 0;
	public static int God_57_Badge_4_More = 0;
	public static int God_58_Badge_1_More = 0;
	public static int God_58_Badge_2_More = 0;
	public static int God_58_Badge_3_More = 0;
	public static int God_58_Badge_4_More = 0;
	public static int God_59_Badge_1_More = 0;
	public static int God_59_Badge_2_More = 0;
	public static int God_59_Badge_3_More = 0;
	public static int God_59_Badge_4_More = 0;
	public static int God_60_Badge_1_More = 0;
	public static int God_60_Badge_2_More = 0;
	public static int God_60_Badge_3_More = 0;
	public static int God_60_Badge_4_More = 0;
	/// <summary>
	/// The matching 244 badge flags, four per god, all starting at "N"; each pairs by name with a
	/// God_N_Badge_M_More counter above.
	/// </summary>
	public static string God_0_Badge_1 = "N";
	public static string God_0_Badge_2 = "N";
	public static string God_0_Badge_3 = "N";
	public static string God_0_Badge_4 = "N";
	public static string God_1_Badge_1 = "N";
	public static string God_1_Badge_2 = "N";
	public static string God_1_Badge_3 = "N";
	public static string God_1_Badge_4 = "N";
	public static string God_2_Badge_1 = "N";
	public static string God_2_Badge_2 = "N";
	public static string God_2_Badge_3 = "N";
	public static string God_2_Badge_4 = "N";
	public static string God_3_Badge_1 = "N";
	public static string God_3_Badge_2 = "N";
	public static string God_3_Badge_3 = "N";
	public static string God_3_Badge_4 = "N";
	public static string God_4_Badge_1 = "N";
	public static string God_4_Badge_2 = "N";
	public static string God_4_Badge_3 = "N";
	public static string God_4_Badge_4 = "N";
	public static string God_5_Badge_1 = "N";
	public static string God_5_Badge_2 = "N";
	public static string God_5_Badge_3 = "N";
	public static string God_5_Badge_4 = "N";
	public static string God_6_Badge_1 = "N";
	public static string God_6_Badge_2 = "N";
	public static string God_6_Badge_3 = "N";
	public static string God_6_Badge_4 = "N";
	public static string God_7_Badge_1 = "N";
	public static string God_7_Badge_2 = "N";
	public static string God_7_Badge_3 = "N";
	public static string God_7_Badge_4 = "N";
	public static string God_8_Badge_1 = "N";
	public static string God_8_Badge_2 = "N";
	public static string God_8_Badge_3 = "N";
	public static string God_8_Badge_4 = "N";
	public static string God_9_Badge_1 = "N";
	public static string God_9_Badge_2 = "N";
	public static string God_9_Badge_3 = "N";
	public static string God_9_Badge_4 = "N";
	public static string God_10_Badge_1 = "N";
	public static string God_10_Badge_2 = "N";
	public static string God_10_Badge_3 = "N";
	public static string God_10_Badge_4 = "N";
	public static string God_11_Badge_1 = "N";
	public static string God_11_Badge_2 = "N";
	public static string God_11_Badge_3 = "N";
	public static string God_11_Badge_4 = "N";
	public static string God_12_Badge_1 = "N";
	public static string God_12_Badge_2 = "N";
	public static string God_12_Badge_3 = "N";
	public static string God_12_Badge_4 = "N";
	public static string God_13_Badge_1 = "N";
	public static string God_13_Badge_2 = "N";
	public static string God_13_Badge_3 = "N";
	public static string God_13_Badge_4 = "N";
	public static string God_14_Badge_1 = "N";
	public static string God_14_Badge_2 = "N";
	public static string God_14_Badge_3 = "N";
	public static string God_14_Badge_4 = "N";
	public static string God_15_Badge_1 = "N";
	public static string God_15_Badge_2 = "N";
	public static string God_15_Badge_3 = "N";
	public static string God_15_Badge_4 = "N";
	public static string God_16_Badge_1 = "N";
	public static string God_16_Badge_2 = "N";
	public static string God_16_Badge_3 = "N";
	public static string God_16_Badge_4 = "N";
	public static string God_17_Badge_1 = "N";
	public static string God_17_Badge_2 = "N";
	public static string God_17_Badge_3 = "N";
	public static string God_17_Badge_4 = "N";
	public static string God_18_Badge_1 = "N";
	public static string God_18_Badge_2 = "N";
	public static string God_18_Badge_3 = "N";
	public static string God_18_Badge_4 = "N";
	public static string God_19_Badge_1 = "N";
	public static string God_19_Badge_2 = "N";
	public static string God_19_Badge_3 = "N";
	public static string God_19_Badge_4 = "N";
	public static string God_20_Badge_1 = "N";
	public static string God_20_Badge_2 = "N";
	public static string God_20_Badge_3 = "N";
	public static string God_20_Badge_4 = "N";
	public static string God_21_Badge_1 = "N";
	public static string God_21_Badge_2 = "N";
	public static string God_21_Badge_3 = "N";
	public static string God_21_Badge_4 = "N";
	public static string God_22_Badge_1 = "N";
	public static string God_22_Badge_2 = "N";
	public static string God_22_Badge_3 = "N";
	public static string God_22_Badge_4 = "N";
	public static string God_23_Badge_1 = "N";
	public static string God_23_Badge_2 = "N";
	public static string God_23_Badge_3 = "N";
	public static string God_23_Badge_4 = "N";
	public static string God_24_Badge_1 = "N";
	public static string God_24_Badge_2 = "N";
	public static string God_24_Badge_3 = "N";
	public static string God_24_Badge_4 = "N";
	public static string God_25_Badge_1 = "N";
	public static string God_25_Badge_2 = "N";
	public static string God_25_Badge_3 = "N";
	public static string God_25_Badge_4 = "N";
	public static string God_26_Badge_1 = "N";
	public static string God_26_Badge_2 = "N";
	public static string God_26_Badge_3 = "N";
	public static string God_26_Badge_4 = "N";
	public static string God_27_Badge_1 = "N";
	public static string God_27_Badge_2 = "N";
	public static string God_27_Badge_3 = "N";
	public static string God_27_Badge_4 = "N";
	public static string God_28_Badge_1 = "N";
	public static string God_28_Badge_2 = "N";
	public static string God_28_Badge_3 = "N";
	public static string God_28_Badge_4 = "N";
	public static string God_29_Badge_1 = "N";
	public static string God_29_Badge_2 = "N";
	public static string God_29_Badge_3 = "N";
	public static string God_29_Badge_4 = "N";
	public static string God_30_Badge_1 = "N";
	public static string God_30_Badge_2 = "N";
	public static string God_30_Badge_3 = "N";
	public static string God_30_Badge_4 = "N";
	public static string God_31_Badge_1 = "N";
	public static string God_31_Badge_2 = "N";
	public static string God_31_Badge_3 = "N";
	public static string God_31_Badge_4 = "N";
	public static string God_32_Badge_1 = "N";
	public static string God_32_Badge_2 = "N";
	public static string God_32_Badge_3 = "N";
	public static string God_32_Badge_4 = "N";
	public static string God_33_Badge_1 = "N";
	public static string God_33_Badge_2 = "N";
	public static string God_33_Badge_3 = "N";
	public static string God_33_Badge_4 = "N";
	public static string God_34_Badge_1 = "N";
	public static string God_34_Badge_2 = "N";
	public static string God_34_Badge_3 = "N";
	public static string God_34_Badge_4 = "N";
	public static string God_35_Badge_1 = "N";
	public static string God_35_Badge_2 = "N";
	public static string God_35_Badge_3 = "N";
	public static string God_35_Badge_4 = "N";
	public static string God_36_Badge_1 = "N";
	public static string God_36_Badge_2 = "N";
	public static string God_36_Badge_3 = "N";
	public static string God_36_Badge_4 = "N";
	public static string God_37_Badge_1 = "N";
	public static string God_37_Badge_2 = "N";
	public static string God_37_Badge_3 = "N";
	public static string God_37_Badge_4 = "N";
	public static string God_38_Badge_1 = "N";
	public static string God_38_Badge_2 = "N";
	public static string God_38_Badge_3 = "N";
	public static string God_38_Badge_4 = "N";
	public static string God_39_Badge_1 = "N";
	public static string God_39_Badge_2 = "N";
	public static string God_39_Badge_3 = "N";
	public static string God_39_Badge_4 = "N";
	public static string God_40_Badge_1 = "N";
	public static string God_40_Badge_2 = "N";
	public static string God_40_Badge_3 = "N";
	public static string God_40_Badge_4 = "N";
	public static string God_41_Badge_1 = "N";
	public static string God_41_Badge_2 = "N";
	public static string God_41_Badge_3 = "N";
	public static string God_41_Badge_4 = "N";
	public static string God_42_Badge_1 = "N";
	public static string God_42_Badge_2 = "N";
	public static string God_42_Badge_3 = "N";
	public static string God_42_Badge_4 = "N";
	public static string God_43_Badge_1 = "N";
	public static string God_43_Badge_2 = "N";
	public static string God_43_Badge_3 = "N";
	public static string God_43_Badge_4 = "N";
	public static string God_44_Badge_1 = "N";
	public static string God_44_Badge_2 = "N";
	public static string God_44_Badge_3 = "N";
	public static string God_44_Badge_4 = "N";
	public static string God_45_Badge_1 = "N";
	public static string God_45_Badge_2 = "N";
	public static string God_45_Badge_3 = "N";
	public static string God_45_Badge_4 = "N";
	public static string God_46_Badge_1 = "N";
	public static string God_46_Badge_2 = "N";
	public static string God_46_Badge_3 = "N";
	public static string God_46_Badge_4 = "N";
	public static string God_47_Badge_1 = "N";
	public static string God_47_Badge_2 = "N";
	public static string God_47_Badge_3 = "N";
	public static string God_47_Badge_4 = "N";
	public static string God_48_Badge_1 = "N";
	public static string God_48_Badge_2 = "N";
	public static string God_48_Badge_3 = "N";
	public static string God_48_Badge_4 = "N";
	public static string God_49_Badge_1 = "N";
	public static string God_49_Badge_2 = "N";
	public static string God_49_Badge_3 = "N";
	public static string God_49_Badge_4 = "N";
	public static string God_50_Badge_1 = "N";
	public static string God_50_Badge_2 = "N";
	public static string God_50_Badge_3 = "N";
	public static string God_50_Badge_4 = "N";
	public static string God_51_Badge_1 = "N";
	public static string God_51_Badge_2 = "N";
	public static string God_51_Badge_3 = "N";
	public static string God_51_Badge_4 = "N";
	public static string God_52_Badge_1 = "N";
	public static string God_52_Badge_2 = "N";
	public static string God_52_Badge_3 = "N";
	public static string God_52_Badge_4 = "N";
	public static string God_53_Badge_1 = "N";
	public static string God_53_Badge_2 = "N";
	public static string God_53_Badge_3 = "N";
	public static string God_53_Badge_4 = "N";
	public static string God_54_Badge_1 = "N";
	public static string God_54_Badge_2 = "N";
	public static string God_54_Badge_3 = "N";
	public static string God_54_Badge_4 = "N";
	public static string God_55_Badge_1 = "N";
	public static string God_55_Badge_2 = "N";
	public static string God_55_Badge_3 = "N";
	public static string God_55_Badge_4 = "N";
	public static string God_56_Badge_1 = "N";
	public static string God_56_Badge_2 = "N";
	public static string God_56_Badge_3 = "N";
	public static string God_56_Badge_4 = "N";
	public static string God_57_Badge_1 = "N";
	public static string God_57_Badge_2 = "N";
	public static string God_57_Badge_3 = "N";
	public static string God_57_Badge_4 = "N";
	public static string God_58_Badge_1 = "N";
	public static string God_58_Badge_2 = "N";
	public static string God_58_Badge_3 = "N";
	public static string God_58_Badge_4 = "N";
	public static string God_59_Badge_1 = "N";
	public static string God_59_Badge_2 = "N";
	public static string God_59_Badge_3 = "N";
	public static string God_59_Badge_4 = "N";
	public static string God_60_Badge_1 = "N";
	public static string God_60_Badge_2 = "N";
	public static string God_60_Badge_3 = "N";
	public static string God_60_Badge_4 = "N";
	/// <summary>
	/// One more Y/N flag per god, 0 to 60, all starting at "N".
	/// </summary>
	public static string God_0_Ok = "N";
	public static string God_1_Ok = "N";
	public static string God_2_Ok = "N";
	public static string God_3_Ok = "N";
	public static string God_4_Ok = "N";
	public static string God_5_Ok = "N";
	public static string God_6_Ok = "N";
	public static string God_7_Ok = "N";
	public static string God_8_Ok = "N";
	public static string God_9_Ok = "N";
	public static string God_10_Ok = "N";
	public static string God_11_Ok = "N";
	public static string God_12_Ok = "N";
	public static string God_13_Ok = "N";
	public static string God_14_Ok = "N";
	public static string God_15_Ok = "N";
	public static string God_16_Ok = "N";
	public static string God_17_Ok = "N";
	public static string God_18_Ok = "N";
	public static string God_19_Ok = "N";
	public static string God_20_Ok = "N";
	public static string God_21_Ok = "N";
	public static string God_22_Ok = "N";
	public static string God_23_Ok = "N";
	public static string God_24_Ok = "N";
	public static string God_25_Ok = "N";
	public static string God_26_Ok = "N";
	public static string God_27_Ok = "N";
	public static string God_28_Ok = "N";
	public static string God_29_Ok = "N";
	public static string God_30_Ok = "N";
	public static string God_31_Ok = "N";
	public static string God_32_Ok = "N";
	public static string God_33_Ok = "N";
	public static string God_34_Ok = "N";
	public static string God_35_Ok = "N";
	public static string God_36_Ok = "N";
	public static string God_37_Ok = "N";
	public static string God_38_Ok = "N";
	public static string God_39_Ok = "N";
	public static string God_40_Ok = "N";
	public static string God_41_Ok = "N";
	public static string God_42_Ok = "N";
	public static string God_43_Ok = "N";
	public static string God_44_Ok = "N";
	public static string God_45_Ok = "N";
	public static string God_46_Ok = "N";
	public static string God_47_Ok = "N";
	public static string God_48_Ok = "N";
	public static string God_49_Ok = "N";
	public static string God_50_Ok = "N";
	public static string God_51_Ok = "N";
	public static string God_52_Ok = "N";
	public static string God_53_Ok = "N";
	public static string God_54_Ok = "N";
	public static string God_55_Ok = "N";
	public static string God_56_Ok = "N";
	public static string God_57_Ok = "N";
	public static string God_58_Ok = "N";
	public static string God_59_Ok = "N";
	public static string God_60_Ok = "N";
	/// <summary>
	/// Declared with no initializer, unlike the explicit zeros above, but they start at 0 just the
	/// same.
	/// </summary>
	public static int God_0_Ok_More;
	public static int God_1_Ok_More;
	public static int God_2_Ok_More;
	public static int God_3_Ok_More;
	public static int God_4_Ok_More;
	public static int God_5_Ok_More;
	public static int God_6_Ok_More;
	public static int God_7_Ok_More;
	public static int God_8_Ok_More;
	public static int God_9_Ok_More;
	public static int God_10_Ok_More;
	public static int God_11_Ok_More;
	public static int God_12_Ok_More;
	public static int God_13_Ok_More;
	public static int God_14_Ok_More;
	public static int God_15_Ok_More;
	public static int God_16_Ok_More;
	public static int God_17_Ok_More;
	public static int God_18_Ok_More;
	public static int God_19_Ok_More;
	public static int God_20_Ok_More;
	public static int God_21_Ok_More;
	public static int God_22_Ok_More;
	public static int God_23_Ok_More;
	public static int God_24_Ok_More;
	public static int God_25_Ok_More;
	public static int God_26_Ok_More;
	public static int God_27_Ok_More;
	public static int God_28_Ok_More;
	public static int God_29_Ok_More;
	public static int God_30_Ok_More;
	public static int God_31_Ok_More;
	public static int God_32_Ok_More;
	public static int God_33_Ok_More;
	public static int God_34_Ok_More;
	public static int God_35_Ok_More;
	public static int God_36_Ok_More;
	public static int God_37_Ok_More;
	public static int God_38_Ok_More;
	public static int God_39_Ok_More;
	public static int God_40_Ok_More;
	public static int God_41_Ok_More;
	public static int God_42_Ok_More;
	public static int God_43_Ok_More;
	public static int God_44_Ok_More;
	public static int God_45_Ok_More;
	public static int God_46_Ok_More;
	public static int God_47_Ok_More;
	public static int God_48_Ok_More;
	public static int God_49_Ok_More;
	public static int God_50_Ok_More;
	public static int God_51_Ok_More;
	public static int God_52_Ok_More;
	public static int God_53_Ok_More;
	public static int God_54_Ok_More;
	public static int God_55_Ok_More;
	public static int God_56_Ok_More;
	public static int God_57_Ok_More;
	public static int God_58_Ok_More;
	public static int God_59_Ok_More;
	public static int God_60_Ok_More;

	/// <summary>
	/// string.Empty is the same value as "", so it behaves like the StageGetItem strings: safe for
	/// Equals or Length before a purchase is recorded.
	/// </summary>
	public static string Buying_Product = string.Empty;
	/// <summary>
	/// Starts at "Y", while most other flags in the class start at "N" or null.
	/// </summary>
	public static string Ad = "Y";
	public static string ReStarted_YN = "N";
//	 진동 끌수 있음. soft 안에 있어도 상관없음.
	public static string Vibrate_YN = "Y";

	/// <summary>
	/// A float field. The "Audio_Volume" pref seeded in SetBasicData is written with SetInt, so it
	/// is stored as an int entry and must be read back with GetInt.
	/// </summary>
	public static float Audio_Volume = 100;

	/// <summary>
	/// Nineteen flags, one per class, all starting at "N".
	/// </summary>
	public static string Defender_First_YN = "N";
	public static string Gunner_First_YN = "N";
	public static string Sniper_First_YN = "N";
	public static string Turreter_First_YN = "N";
	public static string Bomber_First_YN = "N";
	public static string Sworder_First_YN = "N";
	public static string Shotgunner_First_YN = "N";
	public static string AirStriker_First_YN = "N";
	public static string Archer_First_YN = "N";
	public static string RedArcher_First_YN = "N";
	public static string BigSworder_First_YN = "N";
	public static string GunSworder_First_YN = "N";
	public static string Sickler_First_YN = "N";
	public static string Axer_First_YN = "N";
	public static string Wizard_First_YN = "N";
	public static string Icer_First_YN = "N";
	public static string Ninja_First_YN = "N";
	public static string Hunter_First_YN = "N";
	public static string Buffer_First_YN = "N";

	/// <summary>
	/// 0.1 has no exact float form; the stored value is about 0.100000001, so ten additions of it
	/// need not total exactly 1.0f, and equality tests on sums built from it can fail.
	/// </summary>
	public static float Auto_Float = 0.1F;

	/// <summary>
	/// Starts null. SetBasicData writes the "Language" pref as "KO", "JP" or "EN" on first run but
	/// does not set this field.
	/// </summary>
	public static string Language;

	/// <summary>
	/// Starts null. SetBasicData seeds the "PlayType" pref to "Control" only when the key is
	/// missing.
	/// </summary>
	public static string PlayType;

	// 헬프맨 기생성
	public static int Selected_Baby_Count;

	/// <summary>
	/// Starts null for every class. On first run SetBasicData writes only "Baby_Gunner_Selected_YN"
	/// as "Y", together with a count of 1, so the seeded prefs agree: exactly one baby flag set and
	/// a count of one.
	/// </summary>
	public static string Baby_Defender_Selected_YN;
	public static string Baby_Gunner_Selected_YN;
	public static string Baby_Sniper_Selected_YN;
	public static string Baby_Turreter_Selected_YN;
	public static string Baby_Bomber_Selected_YN;
	public static string Baby_Sworder_Selected_YN;
	public static string Baby_Shotgunner_Selected_YN;
	public static string Baby_AirStriker_Selected_YN;
	public static string Baby_Archer_Selected_YN;
	public static string Baby_RedArcher_Selected_YN;
	public static string Baby_BigSworder_Selected_YN;
	public static string Baby_GunSworder_Selected_YN;
	public static string Baby_Sickler_Selected_YN;
	public static string Baby_Axer_Selected_YN;
	public static string Baby_Wizard_Selected_YN;
	public static string Baby_Icer_Selected_YN;
	public static string Baby_Ninja_Selected_YN;
	public static string Baby_Hunter_Selected_YN;
	public static string Baby_Buffer_Selected_YN;

	/// <summary>
	/// Seven slot strings, one supporter and three top and three bottom positions, all null until
	/// assigned.
	/// </summary>
	public static string Slot_Supporter;
	public static string Slot_First_Top;
	public static string Slot_Second_Top;
	public static string Slot_Last_Top;
	public static string Slot_First_Bottom;
	public static string Slot_Second_Bottom;
	public static string Slot_Last_Bottom;

	/// <summary>
	/// Separate from the Baby_ flags above; a class can be marked in one family without the other.
	/// All start null.
	/// </summary>
	public static string Defender_Selected_YN;
	public static string Gunner_Selected_YN;
	public static string Sniper_Selected_YN;
	public static string Turreter_Selected_YN;
	public static string Bomber_Selected_YN;
	public static string Sworder_Selected_YN;
	public static string Shotgunner_Selected_YN;
	public static string AirStriker_Selected_YN;
	public static string Archer_Selected_YN;
	public static string RedArcher_Selected_YN;
	public static string BigSworder_Selected_YN;
	public static string GunSworder_Selected_YN;
	public static string Sickler_Selected_YN;
	public static string Axer_Selected_YN;
	public static string Wizard_Selected_YN;
	public static string Icer_Selected_YN;
	public static string Ninja_Selected_YN;
	public static string Hunter_Selected_YN;
	public static string Buffer_Selected_YN;

    /// <summary>
    /// Stars for stages 1 to 55, one-based, so a stage number maps straight to a field name with no
    /// offset; every stage starts at 0.
    /// </summary>
    public static int Stage_1_Star = 0;
	public static int Stage_2_Star = 0;
	public static int Stage_3_Star = 0;
	public static int Stage_4_Star = 0;
	public static int Stage_5_Star = 0;
	public static int Stage_6_Star = 0;
	public static int Stage_7_Star = 0;
	public static int Stage_8_Star = 0;
	public static int Stage_9_Star = 0;
	public static int Stage_10_Star = 0;
	public static int Stage_11_Star = 0;
	public static int Stage_12_Star = 0;
	public static int Stage_13_Star = 0;
	public static int Stage_14_Star = 0;
	public static int Stage_15_Star = 0;
	public static int Stage_16_Star = 0;
	public static int Stage_17_Star = 0;
	public static int Stage_18_Star = 0;
	public static int Stage_19_Star = 0;
	public static int Stage_20_Star = 0;
	public static int Stage_21_Star = 0;
	public static int Stage_22_Star = 0;
	public static int Stage_23_Star = 0;
	public static int Stage_24_Star = 0;
	public static int Stage_25_Star = 0;
	public static int Stage_26_Star = 0;
	public static int Stage_27_Star = 0;
	public static int Stage_28_Star = 0;
	public static int Stage_29_Star = 0;
	public static int Stage_30_Star = 0;
	public static int Stage_31_Star = 0;
	public static int Stage_32_Star = 0;
	public static int Stage_33_Star = 0;
	public static int Stage_34_Star = 0;
	public static int Stage_35_Star = 0;
	public static int Stage_36_Star = 0;
	public static int Stage_37_Star = 0;
	public static int Stage_38_Star = 0;
	public static int Stage_39_Star = 0;
	public static int Stage_40_Star = 0;
	public static int Stage_41_Star = 0;
	public static int Stage_42_Star = 0;
	public static int Stage_43_Star = 0;
	public static int Stage_44_Star = 0;
	public static int Stage_45_Star = 0;
	public static int Stage_46_Star = 0;
	public static int Stage_47_Star = 0;
	public static int Stage_48_Star = 0;
	public static int Stage_49_Star = 0;
	public static int Stage_50_Star = 0;
	public static int Stage_51_Star = 0;
	public static int Stage_52_Star = 0;
	public static int Stage_53_Star = 0;
	public static int Stage_54_Star = 0;
	public static int Stage_55_Star = 0;

	/// <summary>
	/// Both start at 0; as plain int fields they are not protected by the ObscuredTypes used for
	/// the prefs.
	/// </summary>
	public static int Medal_Count = 0;
	public static int Gem_Count = 0;
	/// <summary>
	/// No initializer, so it reads 0, while SetBasicData seeds the "Level" pref to 1 whenever that
	/// pref reads 0.
	/// </summary>
	public static int Level;
	/// <summary>
	/// No initializer, so it reads 0.
	/// </summary>
	public static int Target_Exp;
	public static int Current_Exp = 0;

	/// <summary>
	/// Each class has its own set of stat names, so the families are not parallel: Defender has
	/// SHIELD fields, Bomber BOMB fields, the mana users MP and MANA_REGEN_SPEED. All start at 0.
	/// </summary>
	public static int Defender_HP_Level;
	public static int Defender_MOVE_SPEED_Level;
	public static int Defender_JUMP_HEIGHT_Level;
	public static int Defender_SHIELD_HP_Level;
	public static int Defender_SHIELD_SIZE_Level;
	public static int Defender_KNOCKBACK_Level;
	public static int Gunner_HP_Level;
	public static int Gunner_MOVE_SPEED_Level;
	public static int Gunner_JUMP_HEIGHT_Level;
	public static int Gunner_BULLET_COUNT_Level;
	public static int Gunner_POWER_Level;
	public static int Gunner_RANGE_Level;
	/// <summary>
	/// The "Gunner_SHOT_SPEED_Level" pref is seeded to MaxLevelUp on first run, and likewise for
	/// the Turreter, Shotgunner, AirStriker, Archer and RedArcher SHOT_SPEED keys; this field
	/// itself stays 0 until assigned.
	/// </summary>
	public static int Gunner_SHOT_SPEED_Level;
	public static int Sniper_HP_Level;
	public static int Sniper_MOVE_SPEED_Level;
	public static int Sniper_JUMP_HEIGHT_Level;
	public static int Sniper_BULLET_COUNT_Level;
	public static int Sniper_POWER_Level;
	public static int Sniper_RANGE_Level;
	public static int Turreter_HP_Level;
	public static int Turreter_MOVE_SPEED_Level;
	public static int Turreter_BULLET_COUNT_Level;
	public static int Turreter_POWER_Level;
	public static int Turreter_RANGE_Level;
	public static int Turreter_SHOT_SPEED_Level;
	public static int Bomber_HP_Level;
	public static int Bomber_MOVE_SPEED_Level;
	public static int Bomber_JUMP_HEIGHT_Level;
	public static int Bomber_BOMB_COUNT_Level;
	public static int Bomber_POWER_Level;
	public static int Bomber_RANGE_Level;
	public static int Bomber_BOMB_SIZE_Level;
	public static int Sworder_HP_Level;
	public static int Sworder_MOVE_SPEED_Level;
	public static int Sworder_JUMP_HEIGHT_Level;
	public static int Sworder_POWER_Level;
	public static int Sworder_SWORD_HP_Level;
	public static int Sworder_SWORD_SIZE_Level;
	public static int Shotgunner_HP_Level;
	public static int Shotgunner_MOVE_SPEED_Level;
	public static int Shotgunner_JUMP_HEIGHT_Level;
	public static int Shotgunner_BULLET_COUNT_Level;
	public static int Shotgunner_POWER_Level;
	public static int Shotgunner_RANGE_Level;
	public static int Shotgunner_SHOT_SPEED_Level;
	public static int AirStriker_HP_Level;
	public static int AirStriker_MOVE_SPEED_Level;
	public static int AirStriker_JUMP_HEIGHT_Level;
	public static int AirStriker_BULLET_COUNT_Level;
	public static int AirStriker_POWER_Level;
	public static int AirStriker_SHOT_SPEED_Level;
	public static int AirStriker_KNOCKBACK_Level;
	public static int Archer_HP_Level;
	public static int Archer_MOVE_SPEED_Level;
	public static int Archer_JUMP_HEIGHT_Level;
	public static int Archer_ARROW_COUNT_Level;
	public static int Archer_POWER_Level;
	public static int Archer_SHOT_SPEED_Level;
	public static int RedArcher_HP_Level;
	public static int RedArcher_MOVE_SPEED_Level;
	public static int RedArcher_JUMP_HEIGHT_Level;
	public static int RedArcher_ARROW_COUNT_Level;
	public static int RedArcher_POWER_Level;
	public static int RedArcher_SHOT_SPEED_Level;
	public static int BigSworder_HP_Level;
	public static int BigSworder_MOVE_SPEED_Level;
	public static int BigSworder_JUMP_HEIGHT_Level;
	public static int BigSworder_POWER_Level;
	public static int BigSworder_SWORD_SIZE_Level;
	public static int GunSworder_HP_Level;
	public static int GunSworder_MOVE_SPEED_Level;
	public static int GunSworder_JUMP_HEIGHT_Level;
	public static int GunSworder_POWER_Level;
	public static int GunSworder_SWORD_SIZE_Level;
	public static int GunSworder_SHOT_POWER_Level;
	public static int GunSworder_BULLET_COUNT_Level;
	public static int Sickler_HP_Level;
	public static int Sickler_MOVE_SPEED_Level;
	public static int Sickler_JUMP_HEIGHT_Level;
	public static int Sickler_POWER_Level;
	public static int Sickler_SWORD_SIZE_Level;
	public static int Sickler_RAGE_SPEED_Level;
	public static int Axer_HP_Level;
	public static int Axer_MOVE_SPEED_Level;
	public static int Axer_JUMP_HEIGHT_Level;
	public static int Axer_POWER_Level;
	public static int Axer_SWORD_SIZE_Level;
	public static int Axer_RAGE_SPEED_Level;
	public static int Wizard_HP_Level;
	public static int Wizard_MOVE_SPEED_Level;
	public static int Wizard_JUMP_HEIGHT_Level;
	public static int Wizard_POWER_Level;
	/// <summary>
	/// The "Wizard_MAGIC_SPEED_Level" pref is the seventh key seeded to MaxLevelUp in SetBasicData;
	/// this field stays at 0.
	/// </summary>
	public static int Wizard_MAGIC_SPEED_Level;
	public static int Wizard_MANA_REGEN_SPEED_Level;
	public static int Wizard_MP_Level;
	public static int Icer_HP_Level;
	public static int Icer_MOVE_SPEED_Level;
	public static int Icer_JUMP_HEIGHT_Level;
	public static int Icer_POWER_Level;
	public static int Icer_MANA_REGEN_SPEED_Level;
	public static int Icer_MP_Level;
	public static int Ninja_HP_Level;
	public static int Ninja_MOVE_SPEED_Level;
	public static int Ninja_JUMP_HEIGHT_Level;
	public static int Ninja_POWER_Level;
	public static int Ninja_MANA_REGEN_SPEED_Level;
	public static int Ninja_MP_Level;
	public static int Hunter_HP_Level;
	public static int Hunter_MOVE_SPEED_Level;
	public static int Hunter_JUMP_HEIGHT_Level;
	public static int Hunter_POWER_Level;
	public static int Hunter_MANA_REGEN_SPEED_Level;
	public static int Hunter_MP_Level;
	public static int Buffer_HP_Level;
	public static int Buffer_MOVE_SPEED_Level;
	public static int Buffer_JUMP_HEIGHT_Level;
	public static int Buffer_POWER_Level;
	public static int Buffer_SWORD_SIZE_Level;
	public static int Buffer_MANA_REGEN_SPEED_Level;
	public static int Buffer_MP_Level;

	/// <summary>
	/// Defaults to 0, which points at god 0, the one god whose ownership flag starts as "Y".
	/// </summary>
	public static int Selected_God_No;

	/// <summary>
	/// Run counters, all starting at 0.
	/// </summary>
	public static int Kill_Slime_Count = 0;
	public static int Current_Charge = 0;
	public static int Current_Charge_Arrow = 0;
	public static int Current_Charge_Bullet = 0;

	/// <summary>
	/// No initializer, so each reads 0. SetBasicData raises the matching prefs, Defender_Level
	/// through Buffer_Level, from 0 to 1, but does not touch these fields.
	/// </summary>
	public static int Defender_Level;
	public static int Gunner_Level;
	public static int Sniper_Level;
	public static int Turreter_Level;
	public static int Bomber_Level;
	public static int Sworder_Level;
	public static int Shotgunner_Level;
	public static int AirStriker_Level;
	public static int Archer_Level;
	public static int RedArcher_Level;
	public static int BigSworder_Level;
	public static int GunSworder_Level;
	public static int Sickler_Level;
	public static int Axer_Level;
	public static int Wizard_Level;
	public static int Icer_Level;
	public static int Ninja_Level;
	public static int Hunter_Level;
	public static int Buffer_Level;

	/// <summary>
	/// Experience per class, all starting at 0, in the same class order as the level fields above.
	/// </summary>
	public static int Defender_Exp = 0;
	public static int Gunner_Exp = 0;
	public static int Sniper_Exp = 0;
	public static int Turreter_Exp = 0;
	public static int Bomber_Exp = 0;
	public static int Sworder_Exp = 0;
	public static int Shotgunner_Exp = 0;
	public static int AirStriker_Exp = 0;
	public static int Archer_Exp = 0;
	public static int RedArcher_Exp = 0;
	public static int BigSworder_Exp = 0;
	public static int GunSworder_Exp = 0;
	public static int Sickler_Exp = 0;
	public static int Axer_Exp = 0;
	public static int Wizard_Exp = 0;
	public static int Icer_Exp = 0;
	public static int Ninja_Exp = 0;
	public static int Hunter_Exp = 0;
	public static int Buffer_Exp = 0;

	/// <summary>
	/// Both start null.
	/// </summary>
	public static string Tuto_Doing_YN;
	public static string Data_Save_YN;

	//play 기준으로 delete할 BUFF 리스트
	//기준 1,분
	public static int Buff_Medal = 0;
	/// <summary>
	/// Together with Buff_Medal above, these hold one int per buff kind; the Buff_Damage family has
	/// one field per class, all starting at 0.
	/// </summary>
	public static int Buff_Diamond = 0;
	public static int Buff_Item = 0;
	public static int Buff_Relic = 0;
	public static int Buff_Slime_Exp = 0;
	public static int Buff_God_Exp = 0;
	public static int Buff_God_Item = 0;
	public static int Buff_Slime_Rank = 0;
	public static int Buff_God_Rank = 0;
	public static int Buff_Damage_Defender = 0;
	public static int Buff_Damage_Gunner = 0;
	public static int Buff_Damage_Sniper = 0;
	public static int Buff_Damage_Turreter = 0;
	public static int Buff_Damage_Bomber = 0;
	public static int Buff_Damage_Sworder = 0;
	public static int Buff_Damage_Shotgunner = 0;
	public static int Buff_Damage_AirStriker = 0;
	public static int Buff_Damage_Archer = 0;
	public static int Buff_Damage_RedArcher = 0;
	public static int Buff_Damage_BigSworder = 0;
	public static int Buff_Damage_GunSworder = 0;
	public static int Buff_Damage_Sickler = 0;
	public static int Buff_Damage_Axer = 0;
	public static int Buff_Damage_Wizard = 0;
	public static int Buff_Damage_Icer = 0;
	public static int Buff_Damage_Ninja = 0;
	public static int Buff_Damage_Hunter = 0;
	public static int Buff_Damage_Buffer = 0;
	//기준 2,분
	public static int Buff_Time_Defender = 0;
	/// <summary>
	/// With Buff_Time_Defender above, nineteen timers, one per class, followed by nineteen HP buffs
	/// in the same order; all start at 0.
	/// </summary>
	public static int Buff_Time_Gunner = 0;
	public static int Buff_Time_Sniper = 0;
	public static int Buff_Time_Turreter = 0;
	public static int Buff_Time_Bomber = 0;
	public static int Buff_Time_Sworder = 0;
	public static int Buff_Time_Shotgunner = 0;
	public static int Buff_Time_AirStriker = 0;
	public static int Buff_Time_Archer = 0;
	public static int Buff_Time_RedArcher = 0;
	public static int Buff_Time_BigSworder = 0;
	public static int Buff_Time_GunSworder = 0;
	public static int Buff_Time_Sickler = 0;
	public static int Buff_Time_Axer = 0;
	public static int Buff_Time_Wizard = 0;
	public static int Buff_Time_Icer = 0;
	public static int Buff_Time_Ninja = 0;
	public static int Buff_Time_Hunter = 0;
	public static int Buff_Time_Buffer = 0;
	/// <summary>
	/// The HP buffs use the same class order as the Time buffs above, which puts AirStriker before
	/// Archer.
	/// </summary>
	public static int Buff_HP_Defender = 0;
	public static int Buff_HP_Gunner = 0;
	public static int Buff_HP_Sniper = 0;
	public static int Buff_HP_Turreter = 0;
	public static int Buff_HP_Bomber = 0;
	public static int Buff_HP_Sworder = 0;
	public static int Buff_HP_Shotgunner = 0;
	public static int Buff_HP_AirStriker = 0;
	public static int Buff_HP_Archer = 0;
	public static int Buff_HP_RedArcher = 0;
	public static int Buff_HP_BigSworder = 0;
	public static int Buff_HP_GunSworder = 0;
	public static int Buff_HP_Sickler = 0;
	public static int Buff_HP_Axer = 0;
	public static int Buff_HP_Wizard = 0;
	public static int Buff_HP_Icer = 0;
	public static int Buff_HP_Ninja = 0;
	public static int Buff_HP_Hunter = 0;
	public static int Buff_HP_Buffer = 0;

	/// <summary>
	/// Two values for the ad-granted medal buff, a time and a power, both starting at 0.
	/// </summary>
	public static int Ad_Medal_Buff_Time = 0;
	public static int Ad_Medal_Buff_Power = 0;

	/// <summary>
	/// Both start null.
	/// </summary>
	public static string Review_Reward;
	public static string Share_Reward;

	/// <summary>
	/// Starts at 0.
	/// </summary>
	public static int Ad_Show_Time = 0;

	/// <summary>
	/// Both start null.
	/// </summary>
	public static string event_medal_1;
	public static string event_diamond_1;

	/// <summary>
	/// Starts at 0 here, while SetBasicData caps the stored "Easy_Enemy_God_Get_Count" pref at 30;
	/// the cap is applied only to the pref, not to this field.
	/// </summary>
	public static int Easy_Enemy_God_Get_Count = 0;
	public static int Easy_Diamond_Get_Count = 0;
	/// <summary>
	/// Starts null.
	/// </summary>
	public static string Easy_Enemy_God_Get_Count_Control_YN;

	/// <summary>
	/// One string per achievement; each threshold appears only in the field name, so adding a
	/// threshold means declaring a new field. All start null.
	/// </summary>
	public static string achievement_100_slime_kill;
	public static string achievement_1000_slime_kill;
	public static string achievement_10000_slime_kill;
	public static string achievement_100000_slime_kill;
	public static string achievement_1000000_slime_kill;
	public static string achievement_1_stage_clear;
	public static string achievement_10_stage_clear;
	public static string achievement_20_stage_clear;
	public static string achievement_30_stage_clear;
	public static string achievement_40_stage_clear;
	public static string achievement_50_stage_clear;
	public static string achievement_60_stage_clear;
	public static string achievement_70_stage_clear;
	public static string achievement_80_stage_clear;
	public static string achievement_90_stage_clear;
	public static string achievement_100_stage_clear;
	public static string achievement_200_stage_clear;
	public static string achievement_300_stage_clear;
	public static string achievement_400_stage_clear;
	public static string achievement_500_stage_clear;
	public static string achievement_1000_stage_clear;
	public static string achievement_team_level_10;
	public static string achievement_team_level_20;
	public static string achievement_team_level_30;
	public static string achievement_team_level_40;
	public static string achievement_team_level_50;
	public static string achievement_team_level_60;
	public static string achievement_team_level_70;
	public static string achievement_team_level_80;
	public static string achievement_team_level_90;
	public static string achievement_team_level_100;
	public static string achievement_team_level_200;
	public static string achievement_team_level_300;
	public static string achievement_team_level_400;
	public static string achievement_team_level_500;

	//어테이블 나는 소리.
	//핸드폰 마다 다 다름.
	public static int EffectDown;
	/// <summary>
	/// Both start at 0. BiveDown is referenced with exactly that spelling.
	/// </summary>
	public static int BiveDown;

	/// <summary>
	/// Five items, a to e, per god for gods 1 to 61: 5 × 61 = 305 fields, all starting at 0.
	/// Numbering runs 1 to 61, not 0 to 60 like the God_N fields, so any name built from the same
	/// counter as the "God_" keys has to add one.
	/// </summary>
	public static int God_Item_a_1 = 0;
	public static int God_Item_b_1 = 0;
	public static int God_Item_c_1 = 0;
	public static int God_Item_d_1 = 0;
	public static int God_Item_e_1 = 0;
	public static int God_Item_a_2 = 0;
	public static int God_Item_b_2 = 0;
	public static int God_Item_c_2 = 0;
	public static int God_Item_d_2 = 0;
	public static int God_Item_e_2 = 0;
	public static int God_Item_a_3 = 0;
	public static int God_Item_b_3 = 0;
	public static int God_Item_c_3 = 0;
	public static int God_Item_d_3 = 0;
	public static int God_Item_e_3 = 0;
	public static int God_Item_a_4 = 0;
	public static int God_Item_b_4 = 0;
	public static int God_Item_c_4 = 0;
	public static int God_Item_d_4 = 0;
	public static int God_Item_e_4 = 0;
	public static int God_Item_a_5 = 0;
	public static int God_Item_b_5 = 0;
	public static int God_Item_c_5 = 0;
	public static int God_Item_d_5 = 0;
	public static int God_Item_e_5 = 0;
	public static int God_Item_a_6 = 0;
	public static int God_Item_b_6 = 0;
	public static int God_Item_c_6 = 0;
	public static int God_Item_d_6 = 0;
	public static int God_Item_e_6 = 0;
	public static int God_Item_a_7 = 0;
	public static int God_Item_b_7 = 0;
	public static int God_Item_c_7 = 0;
	public static int God_Item_d_7 = 0;
	public static int God_Item_e_7 = 0;
	public static int God_Item_a_8 = 0;
	public static int God_Item_b_8 = 0;
	public static int God_Item_c_8 = 0;
	public static int God_Item_d_8 = 0;
	public static int God_Item_e_8 = 0;
	public static int God_Item_a_9 = 0;
	public static int God_Item_b_9 = 0;
	public static int God_Item_c_9 = 0;
	public static int God_Item_d_9 = 0;
	public static int God_Item_e_9 = 0;
	public static int God_Item_a_10 = 0;
	public static int God_Item_b_10 = 0;
	public static int God_Item_c_10 = 0;
	public static int God_Item_d_10 = 0;
	public static int God_Item_e_10 = 0;
	public static int God_Item_a_11 = 0;
	public static int God_Item_b_11 = 0;
	public static int God_Item_c_11 = 0;
	public static int God_Item_d_11 = 0;
	public static int God_Item_e_11 = 0;
	public static int God_Item_a_12 = 0;
	public static int God_Item_b_12 = 0;
	public static int God_Item_c_12 = 0;
	public static int God_Item_d_12 = 0;
	public static int God_Item_e_12 = 0;
	public static int God_Item_a_13 = 0;
	public static int God_Item_b_13 = 0;
	public static int God_Item_c_13 = 0;
	public static int God_Item_d_13 = 0;
	public static int God_Item_e_13 = 0;
	public static int God_Item_a_14 = 0;
	public static int God_Item_b_14 = 0;
	public static int God_Item_c_14 = 0;
	public static int God_Item_d_14 = 0;
	public static int God_Item_e_14 = 0;
	public static int God_Item_a_15 = 0;
	public static int God_Item_b_15 = 0;
	public static int God_Item_c_15 = 0;
	public static int God_Item_d_15 = 0;
	public static int God_Item_e_15 = 0;
	public static int God_Item_a_16 = 0;
	public static int God_Item_b_16 = 0;
	public static int God_Item_c_16 = 0;
	public static int God_Item_d_16 = 0;
	public static int God_Item_e_16 = 0;
	public static int God_Item_a_17 = 0;
	public static int God_Item_b_17 = 0;
	public static int God_Item_c_17 = 0;
	public static int God_Item_d_17 = 0;
	public static int God_Item_e_17 = 0;
	public static int God_Item_a_18 = 0;
	public static int God_Item_b_18 = 0;
	public static int God_Item_c_18 = 0;
	public static int God_Item_d_18 = 0;
	public static int God_Item_e_18 = 0;
	public static int God_Item_a_19 = 0;
	public static int God_Item_b_19 = 0;
	public static int God_Item_c_19 = 0;
	public static int God_Item_d_19 = 0;
	public static int God_Item_e_19 = 0;
	public static int God_Item_a_20 = 0;
	public static int God_Item_b_20 = 0;
	public static int God_Item_c_20 = 0;
	public static int God_Item_d_20 = 0;
	public static int God_Item_e_20 = 0;
	public static int God_Item_a_21 = 0;
	public static int God_Item_b_21 = 0;
	public static int God_Item_c_21 = 0;
	public static int God_Item_d_21 = 0;
	public static int God_Item_e_21 = 0;
	public static int God_Item_a_22 = 0;
	public static int God_Item_b_22 = 0;
	public static int God_Item_c_22 = 0;
	public static int God_Item_d_22 = 0;
	public static int God_Item_e_22 = 0;
	public static int God_Item_a_23 = 0;
	public static int God_Item_b_23 = 0;
	public static int God_Item_c_23 = 0;
	public static int God_Item_d_23 = 0;
	public static int God_Item_e_23 = 0;
	public static int God_Item_a_24 = 0;
	public static int God_Item_b_24 = 0;
	public static int God_Item_c_24 = 0;
	public static int God_Item_d_24 = 0;
	public static int God_Item_e_24 = 0;
	public static int God_Item_a_25 = 0;
	public static int God_Item_b_25 = 0;
	public static int God_Item_c_25 = 0;
	public static int God_Item_d_25 = 0;
	public static int God_Item_e_25 = 0;
	public static int God_Item_a_26 = 0;
	public static int God_Item_b_26 = 0;
	public static int God_Item_c_26 = 0;
	public static int God_Item_d_26 = 0;
	public static int God_Item_e_26 = 0;
	public static int God_Item_a_27 = 0;
	public static int God_Item_b_27 = 0;
	public static int God_Item_c_27 = 0;
	public static int God_Item_d_27 = 0;
	public static int God_Item_e_27 = 0;
	public static int God_Item_a_28 = 0;
	public static int God_Item_b_28 = 0;
	public static int God_Item_c_28 = 0;
	public static int God_Item_d_28 = 0;
	public static int God_Item_e_28 = 0;
	public static int God_Item_a_29 = 0;
	public static int God_Item_b_29 = 0;
	public static int God_Item_c_29 = 0;
	public static int God_Item_d_29 = 0;
	public static int God_Item_e_29 = 0;
	public static int God_Item_a_30 = 0;
	public static int God_Item_b_30 = 0;
	public static int God_Item_c_30 = 0;
	public static int God_Item_d_30 = 0;
	public static int God_Item_e_30 = 0;
	public static int God_Item_a_31 = 0;
	public static int God_Item_b_31 = 0;
	public static int God_Item_c_31 = 0;
	public static int God_Item_d_31 = 0;
	public static int God_Item_e_31 = 0;
	public static int God_Item_a_32 = 0;
	public static int God_Item_b_32 = 0;
	public static int God_Item_c_32 = 0;
	public static int God_Item_d_32 = 0;
	public static int God_Item_e_32 = 0;
	public static int God_Item_a_33 = 0;
	public static int God_Item_b_33 = 0;
	public static int God_Item_c_33 = 0;
	public static int God_Item_d_33 = 0;
	public static int God_Item_e_33 = 0;
	public static int God_Item_a_34 = 0;
	public static int God_Item_b_34 = 0;
	public static int God_Item_c_34 = 0;
	public static int God_Item_d_34 = 0;
	public static int God_Item_e_34 = 0;
	public static int God_Item_a_35 = 0;
	public static int God_Item_b_35 = 0;
	public static int God_Item_c_35 = 0;
	public static int God_Item_d_35 = 0;
	public static int God_Item_e_35 = 0;
	public static int God_Item_a_36 = 0;
	public static int God_Item_b_36 = 0;
	public static int God_Item_c_36 = 0;
	public static int God_Item_d_36 = 0;
	public static int God_Item_e_36 = 0;
	public static int God_Item_a_37 = 0;
	public static int God_Item_b_37 = 0;
	public static int God_Item_c_37 = 0;
	public static int God_Item_d_37 = 0;
	public static int God_Item_e_37 = 0;
	public static int God_Item_a_38 = 0;
	public static int God_Item_b_38 = 0;
	public static int God_Item_c_38 = 0;
	public static int God_Item_d_38 = 0;
	public static int God_Item_e_38 = 0;
	public static int God_Item_a_39 = 0;
	public static int God_Item_b_39 = 0;
	public static int God_Item_c_39 = 0;
	public static int God_Item_d_39 = 0;
	public static int God_Item_e_39 = 0;
	public static int God_Item_a_40 = 0;
	public static int God_Item_b_40 = 0;
	public static int God_Item_c_40 = 0;
	public static int God_Item_d_40 = 0;
	public static int God_Item_e_40 = 0;
	public static int God_Item_a_41 = 0;
	public static int God_Item_b_41 = 0;
	public static int God_Item_c_41 = 0;
	public static int God_Item_d_41 = 0;
	public static int God_Item_e_41 = 0;
	public static int God_Item_a_42 = 0;
	public static int God_Item_b_42 = 0;
	public static int God_Item_c_42 = 0;
	public static int God_Item_d_42 = 0;
	public static int God_Item_e_42 = 0;
	public static int God_Item_a_43 = 0;
	public static int God_Item_b_43 = 0;
	public static int God_Item_c_43 = 0;
	public static int God_Item_d_43 = 0;
	public static int God_Item_e_43 = 0;
	public static int God_Item_a_44 = 0;
	public static int God_Item_b_44 = 0;
	public static int God_Item_c_44 = 0;
	public static int God_Item_d_44 = 0;
	public static int God_Item_e_44 = 0;
	public static int God_Item_a_45 = 0;
	public static int God_Item_b_45 = 0;
	public static int God_Item_c_45 = 0;
	public static int God_Item_d_45 = 0;
	public static int God_Item_e_45 = 0;
	public static int God_Item_a_46 = 0;
	public static int God_Item_b_46 = 0;
	public static int God_Item_c_46 = 0;
	public static int God_Item_d_46 = 0;
	public static int God_Item_e_46 = 0;
	public static int God_Item_a_47 = 0;
	public static int God_Item_b_47 = 0;
	public static int God_Item_c_47 = 0;
	public static int God_Item_d_47 = 0;
	public static int God_Item_e_47 = 0;
	public static int God_Item_a_48 = 0;
	public static int God_Item_b_48 = 0;
	public static int God_Item_c_48 = 0;
	public static int God_Item_d_48 = 0;
	public static int God_Item_e_48 = 0;
	public static int God_Item_a_49 = 0;
	public static int God_Item_b_49 = 0;
	public static int God_Item_c_49 = 0;
	public static int God_Item_d_49 = 0;
	public static int God_Item_e_49 = 0;
	public static int God_Item_a_50 = 0;
	public static int God_Item_b_50 = 0;
	public static int God_Item_c_50 = 0;
	public static int God_Item_d_50 = 0;
	public static int God_Item_e_50 = 0;
	public static int God_Item_a_51 = 0;
	public static int God_Item_b_51 = 0;
	public static int God_Item_c_51 = 0;
	public static int God_Item_d_51 = 0;
	public static int God_Item_e_51 = 0;
	public static int God_Item_a_52 = 0;
	public static int God_Item_b_52 = 0;
	public static int God_Item_c_52 = 0;
	public static int God_Item_d_52 = 0;
	public static int God_Item_e_52 = 0;
	public static int God_Item_a_53 = 0;
	public static int God_Item_b_53 = 0;
	public static int God_Item_c_53 = 0;
	public static int God_Item_d_53 = 0;
	public static int God_Item_e_53 = 0;
	public static int God_Item_a_54 = 0;
	public static int God_Item_b_54 = 0;
	public static int God_Item_c_54 = 0;
	public static int God_Item_d_54 = 0;
	public static int God_Item_e_54 = 0;
	public static int God_Item_a_55 = 0;
	public static int God_Item_b_55 = 0;
	public static int God_Item_c_55 = 0;
	public static int God_Item_d_55 = 0;
	public static int God_Item_e_55 = 0;
	public static int God_Item_a_56 = 0;
	public static int God_Item_b_56 = 0;
	public static int God_Item_c_56 = 0;
	public static int God_Item_d_56 = 0;
	public static int God_Item_e_56 = 0;
	public static int God_Item_a_57 = 0;
	public static int God_Item_b_57 = 0;
	public static int God_Item_c_57 = 0;
	public static int God_Item_d_57 = 0;
	public static int God_Item_e_57 = 0;
	public static int God_Item_a_58 = 0;
	public static int God_Item_b_58 = 0;
	public static int God_Item_c_58 = 0;
	public static int God_Item_d_58 = 0;
	public static int God_Item_e_58 = 0;
	public static int God_Item_a_59 = 0;
	public static int God_Item_b_59 = 0;
	public static int God_Item_c_59 = 0;
	public static int God_Item_d_59 = 0;
	public static int God_Item_e_59 = 0;
	public static int God_Item_a_60 = 0;
	public static int God_Item_b_60 = 0;
	public static int God_Item_c_60 = 0;
	public static int God_Item_d_60 = 0;
	public static int God_Item_e_60 = 0;
	public static int God_Item_a_61 = 0;
	public static int God_Item_b_61 = 0;
	public static int God_Item_c_61 = 0;
	public static int God_Item_d_61 = 0;
	public static int God_Item_e_61 = 0;

	/// <summary>
	/// Starts at 0.
	/// </summary>
	public static int Princess_Grow = 0;

	/// <summary>
	/// Rank per class, nineteen fields all starting at 0.
	/// </summary>
	public static int Defender_Rank = 0;
	public static int Gunner_Rank = 0;
	public static int Sniper_Rank = 0;
	public static int Turreter_Rank = 0;
	public static int Bomber_Rank = 0;
	public static int Sworder_Rank = 0;
	public static int Shotgunner_Rank = 0;
	public static int AirStriker_Rank = 0;
	public static int Archer_Rank = 0;
	public static int RedArcher_Rank = 0;
	public static int BigSworder_Rank = 0;
	public static int GunSworder_Rank = 0;
	public static int Sickler_Rank = 0;
	public static int Axer_Rank = 0;
	public static int Wizard_Rank = 0;
	public static int Icer_Rank = 0;
	public static int Ninja_Rank = 0;
	public static int Hunter_Rank = 0;
	public static int Buffer_Rank = 0;

	/// <summary>
	/// Only ten classes have a package field; each starts null.
	/// </summary>
	public static string Gunner_Package;
	public static string Sniper_Package;
	public static string Shotgunner_Package;
	public static string AirStriker_Package;
	public static string Archer_Package;
	public static string RedArcher_Package;
	public static string Sworder_Package;
	public static string BigSworder_Package;
	public static string Sickler_Package;
	public static string Axer_Package;

	// God Details Rank Check
	public static int God_Rank_1 =0;
	/// <summary>
	/// Along with God_Rank_1 above, this run is numbered 1 to 61, one-based like the God_Item
	/// fields and unlike the zero-based God_N families; all start at 0.
	/// </summary>
	public static int God_Rank_2 =0;
	public static int God_Rank_3 =0;
	public static int God_Rank_4 =0;
	public static int God_Rank_5 =0;
	public static int God_Rank_6 =0;
	public static int God_Rank_7 =0;
	public static int God_Rank_8 =0;
	public static int God_Rank_9 =0;
	public static int God_Rank_10 =0;
	public static int God_Rank_11 =0;
	public static int God_Rank_12 =0;
	public static int God_Rank_13 =0;
	public static int God_Rank_14 =0;
	public static int God_Rank_15 =0;
	public static int God_Rank_16 =0;
	public static int God_Rank_17 =0;
	public static int God_Rank_18 =0;
	public static int God_Rank_19 =0;
	public static int God_Rank_20 =0;
	public static int God_Rank_21 =0;
	public static int God_Rank_22 =0;
	public static int God_Rank_23 =0;
	public static int God_Rank_24 =0;
	public static int God_Rank_25 =0;
	public static int God_Rank_26 =0;
	public static int God_Rank_27 =0;
	public static int God_Rank_28 =0;
	public static int God_Rank_29 =0;
	public static int God_Rank_30 =0;
	public static int God_Rank_31 =0;
	public static int God_Rank_32 =0;
	public static int God_Rank_33 =0;
	public static int God_Rank_34 =0;
	public static int God_Rank_35 =0;
	public static int God_Rank_36 =0;
	public static int God_Rank_37 =0;
	public static int God_Rank_38 =0;
	public static int God_Rank_39 =0;
	public static int God_Rank_40 =0;
	public static int God_Rank_41 =0;
	public static int God_Rank_42 =0;
	public static int God_Rank_43 =0;
	public static int God_Rank_44 =0;
	public static int God_Rank_45 =0;
	public static int God_Rank_46 =0;
	public static int God_Rank_47 =0;
	public static int God_Rank_48 =0;
	public static int God_Rank_49 =0;
	public static int God_Rank_50 =0;
	public static int God_Rank_51 =0;
	public static int God_Rank_52 =0;
	public static int God_Rank_53 =0;
	public static int God_Rank_54 =0;
	public static int God_Rank_55 =0;
	public static int God_Rank_56 =0;
	public static int God_Rank_57 =0;
	public static int God_Rank_58 =0;
	public static int God_Rank_59 =0;
	public static int God_Rank_60 =0;
	public static int God_Rank_61 =0;

	/// <summary>
	/// Nineteen fields with no initializer, all reading 0, in the same class order as the Level
	/// fields.
	/// </summary>
	public static int Defender_Level_By_Star;
	public static int Gunner_Level_By_Star;
	public static int Sniper_Level_By_Star;
	public static int Turreter_Level_By_Star;
	public static int Bomber_Level_By_Star;
	public static int Sworder_Level_By_Star;
	public static int Shotgunner_Level_By_Star;
	public static int AirStriker_Level_By_Star;
	public static int Archer_Level_By_Star;
	public static int RedArcher_Level_By_Star;
	public static int BigSworder_Level_By_Star;
	public static int GunSworder_Level_By_Star;
	public static int Sickler_Level_By_Star;
	public static int Axer_Level_By_Star;
	public static int Wizard_Level_By_Star;
	public static int Icer_Level_By_Star;
	public static int Ninja_Level_By_Star;
	public static int Hunter_Level_By_Star;
	public static int Buffer_Level_By_Star;

	/// <summary>
	/// Starts null.
	/// </summary>
	public static string Nickname;

	/// <summary>
	/// double rather than int, so damage totals beyond int's 2,147,483,647 limit still fit; above
	/// 2^53 (about 9.0e15) whole numbers are no longer exact and small additions can be lost.
	/// </summary>
	public static double StageDamage_Defender;
	public static double StageDamage_Gunner;
	public static double StageDamage_Sniper;
	public static double StageDamage_Turreter;
	public static double StageDamage_Bomber;
	public static double StageDamage_Sworder;
	public static double StageDamage_Shotgunner;
	public static double StageDamage_Archer;
	public static double StageDamage_RedArcher;
	public static double StageDamage_AirStriker;
	public static double StageDamage_BigSworder;
	public static double StageDamage_GunSworder;
	public static double StageDamage_Sickler;
	public static double StageDamage_Axer;
	public static double StageDamage_Wizard;
	public static double StageDamage_Icer;
	public static double StageDamage_Ninja;
	public static double StageDamage_Hunter;
	public static double StageDamage_Buffer;

	//캐릭터 지옥목록 체크
	public static string Icer_Buy_YN;
	/// <summary>
	/// With Icer_Buy_YN above, four purchase flags that start null, not "N".
	/// </summary>
	public static string Ninja_Buy_YN;
	public static string Hunter_Buy_YN;
	public static string Buffer_Buy_YN;

	/// <summary>
	/// Numbered 0 to 60 like God_N_YN, unlike God_Rank_1 to _61, so reward index i pairs with
	/// God_Rank index i + 1 if the two are walked together; all start null.
	/// </summary>
	public static string Rank_Reward_God_0;
	public static string Rank_Reward_God_1;
	public static string Rank_Reward_God_2;
	public static string Rank_Reward_God_3;
	public static string Rank_Reward_God_4;
	public static string Rank_Reward_God_5;
	public static string Rank_Reward_God_6;
	public static string Rank_Reward_God_7;
	public static string Rank_Reward_God_8;
	public static string Rank_Reward_God_9;
	public static string Rank_Reward_God_10;
	public static string Rank_Reward_God_11;
	public static string Rank_Reward_God_12;
	public static string Rank_Reward_God_13;
	public static string Rank_Reward_God_14;
	public static string Rank_Reward_God_15;
	public static string Rank_Reward_God_16;
	public static string Rank_Reward_God_17;
	public static string Rank_Reward_God_18;
	public static string Rank_Reward_God_19;
	public static string Rank_Reward_God_20;
	public static string Rank_Reward_God_21;
	public static string Rank_Reward_God_22;
	public static string Rank_Reward_God_23;
	public static string Rank_Reward_God_24;
	public static string Rank_Reward_God_25;
	public static string Rank_Reward_God_26;
	public static string Rank_Reward_God_27;
	public static string Rank_Reward_God_28;
	public static string Rank_Reward_God_29;
	public static string Rank_Reward_God_30;
	public static string Rank_Reward_God_31;
	public static string Rank_Reward_God_32;
	public static string Rank_Reward_God_33;
	public static string Rank_Reward_God_34;
	public static string Rank_Reward_God_35;
	public static string Rank_Reward_God_36;
	public static string Rank_Reward_God_37;
	public static string Rank_Reward_God_38;
	public static string Rank_Reward_God_39;
	public static string Rank_Reward_God_40;
	public static string Rank_Reward_God_41;
	public static string Rank_Reward_God_42;
	public static string Rank_Reward_God_43;
	public static string Rank_Reward_God_44;
	public static string Rank_Reward_God_45;
	public static string Rank_Reward_God_46;
	public static string Rank_Reward_God_47;
	public static string Rank_Reward_God_48;
	public static string Rank_Reward_God_49;
	public static string Rank_Reward_God_50;
	public static string Rank_Reward_God_51;
	public static string Rank_Reward_God_52;
	public static string Rank_Reward_God_53;
	public static string Rank_Reward_God_54;
	public static string Rank_Reward_God_55;
	public static string Rank_Reward_God_56;
	public static string Rank_Reward_God_57;
	public static string Rank_Reward_God_58;
	public static string Rank_Reward_God_59;
	public static string Rank_Reward_God_60;

	//According to the date to diamond
	public static string Login_Reward_Check;
	/// <summary>
	/// A string, not a DateTime, so any comparison with it is textual unless it is parsed first; it
	/// starts null.
	/// </summary>
	public static string Login_Reward_Date;

	/// <summary>
	/// Starts null.
	/// </summary>
	public static string First_Avoiddung_Popup;

	/// <summary>
	/// Starts null.
	/// </summary>
	public static string avoiddung;
	/// <summary>
	/// Starts at 0; Gem_Reward_Max_Count near the top holds 3, and nothing in this class compares
	/// the two.
	/// </summary>
	public static int Gem_Reward_Count = 0;

	/// <summary>
	/// Unity calls Awake once for each instance of this component as it loads. The scene name check
	/// means instances in other scenes do nothing, and an instance in Title_1 runs SetBasicData
	/// every time that scene is loaded.
	/// </summary>
	private void Awake()
	{
		// Exact, case-sensitive match against the loaded scene's name; renaming the scene without
		// updating this string silently stops all seeding.
		if (Application.loadedLevelName .Equals( "Title_1"))
		{
			// Runs before any Start method of this object, so its defaults are in the prefs by the
			// time later setup code reads them.
			SetBasicData();
		}
	}

	void TestData()
	{

	}



	/// <summary>
	/// Seeds defaults into ObscuredPrefs using two kinds of guard. HasKey guards write only when
	/// the key is missing, so a stored 0 or empty value is kept. GetInt(...).Equals(0) guards also
	/// replace a stored 0, since a missing key and a stored 0 both read as 0. Negative stored
	/// values pass both kinds unchanged. Repeat runs change nothing already set, except the forced
	/// "God_0_YN" and the cap on "Easy_Enemy_God_Get_Count".
	/// </summary>
	void SetBasicData()
	{
		// HasKey guard: a missing key gets -1, while a stored 0 or any other stored value is left
		// untouched.
		if (!ObscuredPrefs.HasKey("Cheat_Time"))
		{
			ObscuredPrefs.SetInt("Cheat_Time",-1);
		}

		// A missing key reads 0, which is not above 30, so a fresh install writes nothing here. A
		// stored 45 becomes 30; 30 or less, including negatives, stays as it is.
		if (ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count") > 30) 
		{
			ObscuredPrefs.SetInt("Easy_Enemy_God_Get_Count", 30);
		}

		// Chosen once: after the key exists, a later change of device language does not alter the
		// stored code.
		if (!ObscuredPrefs.HasKey("Language"))
		{
			// Application.systemLanguage is a SystemLanguage enum, and ToString gives the member
			// name, so the cases must match names such as "Korean" exactly.
			switch (Application.systemLanguage.ToString())
			{
			case "Korean" :
				ObscuredPrefs.SetString ("Language", "KO");
				break;
			case "Japanese":
				ObscuredPrefs.SetString("Language", "JP");
				break;
			// Every language other than Korean and Japanese, Chinese included, falls through to
			// "EN".
			default :
				ObscuredPrefs.SetString ("Language", "EN");
				break;
			}
		}

		// HasKey guard: written once, so a play type the player has since changed is never reset.
		if (!ObscuredPrefs.HasKey("PlayType"))
		{
			ObscuredPrefs.SetString ("PlayType", "Control");
		}



		//int형으로 해야함.
		if (!ObscuredPrefs.HasKey("Selected_Baby_Count"))
		{
		// The count is written as an int; the existing note above says it must stay int-typed, so
		// readers must use GetInt for this key.
		ObscuredPrefs.SetInt("Selected_Baby_Count",1);
		}
		// Seeded apart from the count above; if one key exists and the other does not, only the
		// missing one is written, so the two can disagree.
		if (!ObscuredPrefs.HasKey("Baby_Gunner_Selected_YN"))
		{
		ObscuredPrefs.SetString ("Baby_Gunner_Selected_YN","Y");
		}

		// Seeded to the maximum level on first run (27 with the current MaxLevelUp); a player who
		// already has this key keeps the stored value.
		if (!ObscuredPrefs.HasKey("Gunner_SHOT_SPEED_Level"))
		{
		ObscuredPrefs.SetInt ("Gunner_SHOT_SPEED_Level", Data_Manager_Cntr.MaxLevelUp);
		}

		// Same first-run rule for Turreter: written only when the key is missing.
		if (!ObscuredPrefs.HasKey("Turreter_SHOT_SPEED_Level"))
		{
		ObscuredPrefs.SetInt ("Turreter_SHOT_SPEED_Level", Data_Manager_Cntr.MaxLevelUp);
		}	

		if (!ObscuredPrefs.HasKey("Shotgunner_SHOT_SPEED_Level"))
		{
		ObscuredPrefs.SetInt ("Shotgunner_SHOT_SPEED_Level", Data_Manager_Cntr.MaxLevelUp);
		}	

		// AirStriker gets the same treatment as the other SHOT_SPEED stats above.
		if (!ObscuredPrefs.HasKey("AirStriker_SHOT_SPEED_Level"))
		{
		ObscuredPrefs.SetInt ("AirStriker_SHOT_SPEED_Level", Data_Manager_Cntr.MaxLevelUp);
		}	

		if (!ObscuredPrefs.HasKey("Archer_SHOT_SPEED_Level"))
		{
		ObscuredPrefs.SetInt ("Archer_SHOT_SPEED_Level", Data_Manager_Cntr.MaxLevelUp);
		}	

		if (!ObscuredPrefs.HasKey("RedArcher_SHOT_SPEED_Level"))
		{
		ObscuredPrefs.SetInt ("RedArcher_SHOT_SPEED_Level", Data_Manager_Cntr.MaxLevelUp);
		}

		// Wizard's MAGIC_SPEED is the only non-SHOT_SPEED stat seeded to the maximum.
		if (!ObscuredPrefs.HasKey("Wizard_MAGIC_SPEED_Level"))
		{
		ObscuredPrefs.SetInt ("Wizard_MAGIC_SPEED_Level", Data_Manager_Cntr.MaxLevelUp);
		}

        // Stored with SetInt as the int 1, and only when missing; the key is an int entry from
        // then on.
        if (!ObscuredPrefs.HasKey("Audio_Volume"))
        {
        ObscuredPrefs.SetInt("Audio_Volume", 1);
        }

        // Zero check rather than HasKey: a stored 0 is raised to 1 as well as a missing key, but a
        // stored -3 stays -3. The same rule repeats for every class below.
        if (ObscuredPrefs.GetInt ("Defender_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Defender_Level",1);
		}
		if (ObscuredPrefs.GetInt("Gunner_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Gunner_Level",1);
		}	
		if (ObscuredPrefs.GetInt("Sniper_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Sniper_Level",1);
		}
		if (ObscuredPrefs.GetInt("Turreter_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Turreter_Level",1);
		}
		if (ObscuredPrefs.GetInt("Bomber_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Bomber_Level",1);
		}
		if (ObscuredPrefs.GetInt("Sworder_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Sworder_Level",1);
		}
		if (ObscuredPrefs.GetInt("Shotgunner_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Shotgunner_Level",1);
		}
		if (ObscuredPrefs.GetInt("AirStriker_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("AirStriker_Level",1);
		}
		if (ObscuredPrefs.GetInt("Archer_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Archer_Level",1);
		}
		if (ObscuredPrefs.GetInt("RedArcher_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("RedArcher_Level",1);
		}
		if (ObscuredPrefs.GetInt("BigSworder_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("BigSworder_Level",1);
		}
		if (ObscuredPrefs.GetInt("GunSworder_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("GunSworder_Level",1);
		}
		if (ObscuredPrefs.GetInt("Sickler_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Sickler_Level",1);
		}
		if (ObscuredPrefs.GetInt("Axer_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Axer_Level",1);
		}
		if (ObscuredPrefs.GetInt("Wizard_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Wizard_Level",1);
		}
		if (ObscuredPrefs.GetInt("Icer_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Icer_Level",1);
		}
		if (ObscuredPrefs.GetInt("Ninja_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Ninja_Level",1);
		}
		if (ObscuredPrefs.GetInt("Hunter_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Hunter_Level",1);
		}
		if (ObscuredPrefs.GetInt("Buffer_Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Buffer_Level",1);
		}
		// The overall "Level" pref follows the same zero-to-one rule as the class levels.
		if (ObscuredPrefs.GetInt("Level").Equals(0))
		{
			ObscuredPrefs.SetInt("Level",1);
		}

		// Same zero-to-one rule, so stage 1 is the lowest value this seeding produces.
		if (ObscuredPrefs.GetInt("Selected_Stage").Equals(0))
		{
			ObscuredPrefs.SetInt("Selected_Stage",1);
		}
			
		// Runs Total_God_Class_Count times: i = 0 to 60 with the current 61.
		for (int i = 0;  i < Data_Manager_Cntr.Total_God_Class_Count; i++) 
		{
			// The key is built by concatenation, so i = 7 gives "God_7_Level"; a stored 0 or a
			// missing key becomes 1.
			if (ObscuredPrefs.GetInt("God_" +i +"_Level").Equals(0))
			{
				ObscuredPrefs.SetInt("God_" +i +"_Level",1);
			}		
		}
		// Unconditional: this write happens on every Title_1 load, so a stored "N" for god 0 is
		// always overwritten with "Y".
		ObscuredPrefs.SetString("God_0_YN", "Y");
		// Item_1 prefs follow the zero-to-one rule for all nineteen classes, matching the field
		// defaults of 1 declared above.
		if (ObscuredPrefs.GetInt("Defender_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Defender_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("Gunner_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Gunner_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("Sniper_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Sniper_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("Turreter_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Turreter_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("Bomber_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Bomber_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("Sworder_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Sworder_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("Shotgunner_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Shotgunner_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("AirStriker_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("AirStriker_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("Archer_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Archer_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("RedArcher_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("RedArcher_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("BigSworder_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("BigSworder_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("GunSworder_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("GunSworder_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("Sickler_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Sickler_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("Axer_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Axer_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("Wizard_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Wizard_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("Icer_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Icer_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("Ninja_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Ninja_Item_1",1);
		}
		if (ObscuredPrefs.GetInt("Hunter_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Hunter_Item_1",1);
		}
		// Buffer is included here, although Buffer's Item_1_Power and weapon count fields default
		// to 0.
		if (ObscuredPrefs.GetInt("Buffer_Item_1").Equals(0))
		{
			ObscuredPrefs.SetInt("Buffer_Item_1",1);
		}
	}
}
