/*
 * Runs a gun-carrying Slime_Class character: each frame it ages two sound-throttle timers, sends
 * "Fire" to the Gun child while Gun_Fire_YN is "Y", and regenerates MP up to MP_Max. The
 * stat-setup overrides read saved levels and buffs from ObscuredPrefs and push them into
 * DOT2C.Damage, HP_Max, ability timing and SLMC movement values, several of them multiplicatively,
 * so their call order changes the result. Ability() saves the current values into the Orgin_
 * fields and then boosts them, and IE_Ablity_Check counts seconds and writes that snapshot back
 * once the duration runs out. DotBomb spends MP to detonate active objects tagged "Dot_Bomb".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine.UI;

public class Hunter_Cntr : Slime_Class {

	/// <summary>
	/// Child object named "Gun", found in Awake; its Dot2_Cntr (DOT2C) is where every damage and
	/// shot-delay modifier in this class lands.
	/// </summary>
	[HideInInspector]	public GameObject 						Gun;
	[HideInInspector]	public Dot2_Cntr						DOT2C;

	/// <summary>
	/// Snapshot written by Ability just before its boost and restored by IE_Ablity_Check when the
	/// duration ends.
	/// </summary>
	private float									Orgin_Gun_Damage;
	private float									Orgin_Gun_Shot_Delay;
	private float 									Orgin_Gun_Bullet_Count_Max;
	private float 									Orgin_Move_Speed;
	private float									Orgin_Jump_Height;
	private float 									Orgin_MP_Max;

	private GameObject								Button_Ability;
	private Text									Text_Button_Ability;
	private GameObject								Button_DotBomb;
	private Text									Text_Button_DotBomb;

	/// <summary>
	/// Start fills MP to this value, SetSlimeStats adds 10 per MP level, and each detonation in
	/// IE_DotBomb costs 2.
	/// </summary>
	public float									MP_Max = 0f;
	[HideInInspector]	public float				MP = 0f;
	public float									MP_RegenPerSecond = 0f;
	[HideInInspector]	public float				GunLimitAngleUp = 90f;

	/// <summary>
	/// Seconds since each warning sound last played; Update grows them, and NoMana/NoDot reset them
	/// so a sound repeats at most once per delay.
	/// </summary>
	[HideInInspector]	public float				NoMana_Time = 0f;
	[HideInInspector]	public float				NoDot_Time = 0f;
	[HideInInspector]	public int					Gun_No;
	/// <summary>
	/// Only Gun_Fire_YN is read in this class: Update fires only while it equals exactly "Y".
	/// </summary>
	[HideInInspector]	public string 				Gun_Up_YN = "N";
	[HideInInspector]	public string 				Gun_Down_YN = "N";
	[HideInInspector]	public string 				Gun_Fire_YN = "N";

	[HideInInspector]	public float				NoMana_Delay = 1f;
	[HideInInspector]	public float				NoDot_Delay = 1f;

    /// <summary>
    /// Filled from saved prefs in SetSlimeStats.
    /// </summary>
    private int Hunter_HP_Level;
    private int Hunter_MOVE_SPEED_Level;
    private int Hunter_JUMP_HEIGHT_Level;
    private int Hunter_ARROW_COUNT_Level;
    private int Hunter_POWER_Level;
    private int Hunter_MANA_REGEN_SPEED_Level;
    private int Hunter_MP_Level;

    /// <summary>
    /// The pad buttons and labels are looked up once here and used without null checks by Start,
    /// Ability and both coroutines, so Hunter_Pad must contain these exact child names or Find
    /// returns null and the chained call throws.
    /// </summary>
    private void Awake() {

        Common_Awake ();

        Gun 					= this.transform.Find ("Gun").gameObject;
		DOT2C 					= Gun.GetComponent <Dot2_Cntr> ();
		Gun_No					= ObscuredPrefs.GetInt("Hunter_Item_1");

		Button_Ability 			= Hunter_Pad.transform.Find ("Button_Ability").gameObject;
		Text_Button_Ability 	= Button_Ability.transform.Find ("Text_Button_Ability").GetComponent <Text> ();
		Button_DotBomb 			= Hunter_Pad.transform.Find ("Button_DotBomb").gameObject;
		Text_Button_DotBomb 	= Button_DotBomb.transform.Find ("Text_Button_DotBomb").GetComponent <Text> ();
    }

    private void Start () {

		Slime_Common_Start ();

		// A zero-duration DOFade sets alpha at once; 0.5 marks a button as not ready, and 1 marks
		// it as usable.
		Button_Ability.GetComponent <Image>().DOFade(0.5f, 0f);
		Button_DotBomb.GetComponent <Image>().DOFade(0.5f, 0f);
		MP = MP_Max;

		// Only an object tagged "Party" starts the 0.1-second bomb-button refresh.
		if (this.gameObject.tag.Equals("Party")) {
			StartCoroutine ("IE_DotBomb_Check");
		} else {
		}
	}

	private void Update () {

		Slime_Common_Update ();

		NoMana_Time = NoMana_Time + 1.0f * Time.deltaTime;
		NoDot_Time = NoDot_Time + 1.0f * Time.deltaTime;

		// Fire is called every frame for as long as the flag stays "Y"; FireAndStop sets it and
		// AllStop clears it.
		if (Gun_Fire_YN == "Y") {
			Fire ();
		} else {
		}

		// Regeneration is frame-rate independent: at 2 MP per second and a 0.02 s frame, MP gains
		// 0.04, and any overshoot is clamped back to MP_Max.
		if (MP < MP_Max) {
			MP = MP + MP_RegenPerSecond * Time.deltaTime;
			if (MP > MP_Max) {
				MP = MP_Max;
			} else {
			}
		} else {
		}
	}



	// On Events
	public override void SetSlimeLevelDamage(float percent) {
		// Adds a flat amount to both damage and HP: level 5 with percent 2 gives +10 to each, and
		// HP is then refilled to the new maximum.
		DOT2C.Damage = DOT2C.Damage + ObscuredPrefs.GetInt("Hunter_Level") * percent;
		HP_Max = HP_Max + ObscuredPrefs.GetInt("Hunter_Level") * percent;
		HP = HP_Max;
	}

	public override void SetShopBuff(float percent) {
		// Each saved buff point is worth 10% of the current value, scaled by percent: 3 damage
		// points at percent 1 turn 20 damage into 26.
		DOT2C.Damage = DOT2C.Damage + DOT2C.Damage * (ObscuredPrefs.GetInt("Buff_Damage_Hunter") * 0.1f) * percent;//0.1 == 10%
		AblityDuration = AblityDuration + AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_Hunter") * 0.1f) * percent;//0.1 == 10%
		HP_Max = HP_Max + HP_Max * (ObscuredPrefs.GetInt("Buff_HP_Hunter") * 0.1f) * percent;//0.1 == 10%
		HP = HP_Max;
	}

	public override void SetCollectGodBuff(float percent) {

		// The collect buffs are fractions: a cooldown buff of 0.2 at percent 1 leaves AblityDelay
		// at 80% of its value.
		DOT2C.Damage = DOT2C.Damage + DOT2C.Damage * Common.getCollectDamageBuff () * percent;
		AblityDelay = AblityDelay - AblityDelay * Common.getCollectCollBuff() * percent;

	}

	public override void SetRankBuff(float percent) {
		// Bonus fraction = 0.01 × rank × Rank_Damage_Int × (1 + 0.1 × Buff_Slime_Rank); rank 3,
		// Rank_Damage_Int 5 and Buff_Slime_Rank 2 give 0.18, so damage becomes ×1.18 at percent 1.
		DOT2C.Damage = DOT2C.Damage + DOT2C.Damage * ((0.01f) * (ObscuredPrefs.GetInt("Hunter_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1.0f + (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))))) * percent;
	}

	public override void SetGodBuff() {

		// First applies the buff of the selected god; god 9 has no case here and can only
		// contribute through its badges.
		switch (ObscuredPrefs.GetInt("Selected_God_No")) {
		case 2:
			SetGodBuff_Type (2, "Damage", 3);
			break;
		case 12:
			SetGodBuff_Type (12, "Damage", 3);
			break;
		case 20:
			SetGodBuff_Type (20, "HP_Regen", 2);
			break;
		case 27:
			SetGodBuff_Type (27, "HP", 1);
			break;
		case 29:
			SetGodBuff_Type (29, "HP", 2);
			break;
		case 46:
			SetGodBuff_Type (46, "Damage", 4);
			break;
		case 47:
			SetGodBuff_Type (47, "Damage", 4);
			break;
		case 55:
			SetGodBuff_Type (55, "Damage", 4);
			break;
		default:
			break;
		}

		// Each badge block skips the selected god so its buff is not applied twice; for any other
		// god whose required badges are all "Y" the buff is added on top, and the number of badges
		// checked differs from god to god.
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (2) && ObscuredPrefs.GetString ("God_"+2+"_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_"+2+"_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_"+2+"_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_"+2+"_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (2, "Damage", 3);
			SetGodBuff_Type (2, "Reload", 3);
		} else {	}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (9) && ObscuredPrefs.GetString ("God_"+9+"_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_"+9+"_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_"+9+"_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_"+9+"_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (9, "Reload", 3);
		} else {	}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (12) && ObscuredPrefs.GetString ("God_"+12+"_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_"+12+"_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_"+12+"_Badge_3").Equals ("Y")) {
			SetGodBuff_Type (12, "Damage", 3);
			SetGodBuff_Type (12, "Reload", 3);
		} else {	}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (20) && ObscuredPrefs.GetString ("God_"+20+"_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_"+20+"_Badge_2").Equals ("Y")) {
			SetGodBuff_Type (20, "HP_Regen", 2);
		} else {	}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (27) && ObscuredPrefs.GetString ("God_"+27+"_Badge_1").Equals ("Y")) {
			SetGodBuff_Type (27, "HP", 1);
		} else {	}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (29) && ObscuredPrefs.GetString ("God_"+29+"_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_"+29+"_Badge_1").Equals ("Y")) {
			SetGodBuff_Type (29, "HP", 2);
		} else {	}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (46) && ObscuredPrefs.GetString ("God_"+46+"_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_"+46+"_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_"+46+"_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_"+46+"_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (46, "Damage", 4);
		} else {	}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (47) && ObscuredPrefs.GetString ("God_"+47+"_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_"+47+"_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_"+47+"_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_"+47+"_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (47, "Damage", 4);
		} else {	}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (55) && ObscuredPrefs.GetString ("God_"+55+"_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_"+55+"_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_"+55+"_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_"+55+"_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (55, "Damage", 4);
		} else {	}

	}

	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel) {
		// The effective god level is the saved level plus three percentage bonuses, each rounded
		// on its own: level 10 with item 20%, rank 10% and relic 0% gives 10 + 2 + 1 + 0 = 13.
		int God_Level = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
		God_Level = God_Level + Mathf.RoundToInt (God_Level * Common.getGodItemBuff (God_No) * 0.01f)
		+ Mathf.RoundToInt (God_Level * Common.getGodRankBuff (God_No) * 0.01f)
		+ Mathf.RoundToInt (God_Level * Common.getGodRelicBuff (God_No) * 0.01f);

		// With a level of 13, "HP" at BuffLevel 2 adds 2 × 5 × 13 = 130 and refills HP, "Damage"
		// at 4 adds 52 flat, and "HP_Regen" at 2 adds 1.04 per second.
		switch (BuffType) {
		case "HP":
			HP_Max = HP_Max + BuffLevel * 5 * God_Level;
			HP = HP_Max;
			break;
		case "Reload":
			break;
		case "Damage":
			DOT2C.Damage = DOT2C.Damage + BuffLevel * God_Level;
			break;
		case "HP_Regen":
			HP_RegenPerSecond = HP_RegenPerSecond + BuffLevel * 0.04f * God_Level;
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Assigns rather than adds to DOT2C.Damage, so any damage modifier applied before this call is
	/// lost; the other buffs only count if they run after it.
	/// </summary>
	public override void SetSlimeWeaponEnhanceAndGrade(float Number) {// 넘버만큼 곱하기

		// Strips the prefixes and suffixes so, for example, "Slime_Hunter_NPC" becomes "Hunter",
		// and NPC, Baby and Boss copies read the same saved weapon keys.
		string Slime_Name_HMD = this.name.Replace ("Slime_", string.Empty);
		Slime_Name_HMD = Slime_Name_HMD.Replace ("_NPC", string.Empty);
		Slime_Name_HMD = Slime_Name_HMD.Replace ("_Baby", string.Empty);
		Slime_Name_HMD = Slime_Name_HMD.Replace ("_Boss", string.Empty);

		int GradeNumber = ObscuredPrefs.GetInt(Slime_Name_HMD + "_Item_1");
		int Enhcement_Number = ObscuredPrefs.GetInt(Slime_Name_HMD + "_Item_1_" + GradeNumber + "_Enhance");
		// The looked-up weapon damage plus 1 becomes the base that Number multiplies.
		First_Damage = (Common.WeaponDamageCheck (Slime_Name_HMD, GradeNumber, Enhcement_Number)) + 1;

		DOT2C.Damage = First_Damage * Number;
	}

	public override void SetPositionBonus() {

		// Every position gives one 10% bonus, the "_Top" variants also cut AblityDelay by 10%, and
		// an unmatched position changes nothing.
		switch(DefencePosition) {
		case "First_Top":
			DOT2C.ShotDelay = DOT2C.ShotDelay * 0.9f;
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "First_Bottom":
			DOT2C.ShotDelay = DOT2C.ShotDelay * 0.9f;
			break;
		case "Second_Top":
			SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "Second_Bottom":
			SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
			break;
		case "Last_Top":
			DOT2C.Damage = DOT2C.Damage * 1.1f;
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "Last_Bottom":
			DOT2C.Damage = DOT2C.Damage * 1.1f;
			break;
		}
	}

	/// <summary>
	/// Per saved level it adds +10 HP, +0.3 move speed, +0.2 jump height, +1 damage, +0.1 MP regen
	/// and +10 MP, each scaled by percent.
	/// </summary>
	public override void SetSlimeStats(float percent) {

        Hunter_HP_Level = ObscuredPrefs.GetInt ("Hunter_HP_Level");
        Hunter_MOVE_SPEED_Level = ObscuredPrefs.GetInt ("Hunter_MOVE_SPEED_Level");
        Hunter_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt ("Hunter_JUMP_HEIGHT_Level");
        Hunter_POWER_Level = ObscuredPrefs.GetInt ("Hunter_POWER_Level");
        Hunter_MANA_REGEN_SPEED_Level = ObscuredPrefs.GetInt ("Hunter_MANA_REGEN_SPEED_Level");
        Hunter_MP_Level = ObscuredPrefs.GetInt ("Hunter_MP_Level");

		// 능력치
		HP_Max = HP_Max + Hunter_HP_Level * (10.0f * percent); HP = HP + Hunter_HP_Level * (10.0f * percent);
		SLMC.Move_Speed = SLMC.Move_Speed + Hunter_MOVE_SPEED_Level * (0.3f * percent);
		SLMC.Jump_Height = SLMC.Jump_Height + Hunter_JUMP_HEIGHT_Level * (0.2f * percent);

		DOT2C.Damage = DOT2C.Damage + Hunter_POWER_Level * (1.0f * percent);

		// 마나
		MP_RegenPerSecond = MP_RegenPerSecond + 0.1f * Hunter_MANA_REGEN_SPEED_Level * percent;
		MP_Max = MP_Max + 10 * Hunter_MP_Level * percent;
	}

	/// <summary>
	/// Ticks once per second: AblityTime counts up toward AblityDelay, and AblityDurationTime
	/// counts down, going negative when no ability is active.
	/// </summary>
	public override IEnumerator IE_Ablity_Check() {
		while (true) {
            yield return new WaitForSeconds(1.0f);
			AblityTime = AblityTime + 1;
			AblityDurationTime = AblityDurationTime - 1;

			if (AblityDelay - AblityTime <= 0) {
				Text_Button_Ability.text = string.Empty;
			} else {
				// The label shows whole seconds left: a delay of 20 at AblityTime 7 shows "13",
				// and it is blank once the cooldown is over.
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
			}

			// Gated on AbilityReadyStatus so the ready animations and full-alpha button are
			// switched on only once per cooldown; Ability resets the flag.
			if (AblityTime > AblityDelay && AbilityReadyStatus.Equals ("N")) {
				AbilityReadyStatus = "Y";
				Slime_Default.transform.Find ("Ani_AbilityReady").gameObject.SetActive (true);
				Slime_Bot.transform.Find ("Ani_AbilityReady").gameObject.SetActive (true);
				Button_Ability.GetComponent <Image>().DOFade(1f, 0f);
			} else {
			}

			// Same bomb-button refresh as IE_DotBomb_Check but only once per second, so it also
			// covers objects that never start that coroutine.
			GameObject[] DotBombs = GameObject.FindGameObjectsWithTag ("Dot_Bomb");
			if (DotBombs.Length < 1) {
				Button_DotBomb.GetComponent <Image>().DOFade(0.5f, 0f);
				Text_Button_DotBomb.text = DotBombs.Length.ToString();
			} else {
				Button_DotBomb.GetComponent <Image>().DOFade(1f, 0f);
				Text_Button_DotBomb.text = DotBombs.Length.ToString();
			}

			// Restoring the snapshot overwrites any change made to these values while the ability
			// was active, and MP is refilled to the old maximum instead of keeping the temporary
			// 100000.
			if (AblityDurationTime < 0 && AblityStatus == "Y") {
				DOT2C.ShotDelay = Orgin_Gun_Shot_Delay;
				DOT2C.Damage = Orgin_Gun_Damage;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				MP_Max = Orgin_MP_Max;
				MP = Orgin_MP_Max;

				Slime_Default.transform.Find ("Ani_AbilityDoing").gameObject.SetActive (false);
				Slime_Bot.transform.Find ("Ani_AbilityDoing").gameObject.SetActive (false);
				AblityStatus = "N";
			} else {	}
		}
	}

	/// <summary>
	/// Polls every 0.1 s: the button is dimmed when no bombs exist and bright otherwise, and the
	/// count is shown even when it is 0.
	/// </summary>
	public IEnumerator IE_DotBomb_Check() {
		while (true) {
			GameObject[] DotBombs = GameObject.FindGameObjectsWithTag ("Dot_Bomb");
			if (DotBombs.Length < 1) {
				Button_DotBomb.GetComponent <Image>().DOFade(0.5f, 0f);
				Text_Button_DotBomb.text = DotBombs.Length.ToString();
			} else {
				Button_DotBomb.GetComponent <Image>().DOFade(1f, 0f);
				Text_Button_DotBomb.text = DotBombs.Length.ToString();
			}
			yield return new WaitForSeconds (0.1f);
		}
	}

	/// <summary>
	/// Requires the cooldown to have passed and no ability to be running. The snapshot must be
	/// taken before the boost below, or the restore in IE_Ablity_Check would keep the boosted
	/// values.
	/// </summary>
	public void Ability() {// 파워
		if (AblityTime > AblityDelay && AblityStatus == "N") {
			arr.Clear ();
			arr.Add ("Ani_Power");
			arr.Add (Slime_Default.transform.position + new Vector3 (0.0f, 1.0f, 0.0f));
			arr.Add (new Vector3 (1.0f, 1.0f, 1.0f));
			Ani_Manager.SendMessage ("CallAni", arr);

			arr.Clear ();
			arr.Add ("Sound_HeartBeat");
			Sound_Manager.SendMessage ("CallClip", arr);

			Stage_Manager.SendMessage ("SkillEffect");

			arr.Clear ();
			arr.Add ("Sound_Hunter_Ability");
			Sound_Manager.SendMessage ("CallClip", arr);

			AblityTime = 0.0f;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";
			Orgin_Gun_Damage = DOT2C.Damage;
			Orgin_Gun_Shot_Delay = DOT2C.ShotDelay;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			Orgin_MP_Max = MP_Max;

			Slime_Default.transform.Find ("Ani_AbilityDoing").gameObject.SetActive (true);
			Slime_Bot.transform.Find ("Ani_AbilityDoing").gameObject.SetActive (true);
			Slime_Default.transform.Find ("Ani_AbilityReady").gameObject.SetActive (false);
			Slime_Bot.transform.Find ("Ani_AbilityReady").gameObject.SetActive (false);
			Button_Ability.GetComponent <Image>().DOFade(0.5f, 0f);

			DOT2C.Damage = DOT2C.Damage * 1.5f;
			SLMC.Move_Speed = SLMC.Move_Speed + 3.0f;
			SLMC.Jump_Height = SLMC.Jump_Height + 1.0f;
			// A 100000 pool at 2 MP per detonation makes bombs effectively free for the duration.
			MP_Max = 100000.0f;
			MP = 100000.0f;

		} else {	}
	}

	public void AllStop() {
		Gun_Up_YN = "N";
		Gun_Down_YN = "N";
		Gun_Fire_YN = "N";
	}

    /// <summary>
    /// Only "Y" starts firing, because Update compares exactly; any other string stops it.
    /// </summary>
    public void FireAndStop(string FireAndStop) {
		Gun_Fire_YN = FireAndStop;
	}

	public void Fire() {
		Gun.SendMessage ("Fire");
	}

	public void DotBomb() {
		// Started by name, so each call runs an independent coroutine over whatever bombs exist at
		// that moment.
		StartCoroutine ("IE_DotBomb");
	}
	private IEnumerator IE_DotBomb() {

		// The bomb list is taken once and the loop waits 0.1 s between entries, so the null and
		// activeInHierarchy checks skip bombs destroyed or disabled in the meantime. With 5 MP and
		// three bombs, two explode (5 → 3 → 1) and the third plays NoMana and ends the run.
		GameObject[] DotBombs = GameObject.FindGameObjectsWithTag ("Dot_Bomb");
		if (DotBombs.Length < 1) {
			yield break;
		} else {
			for (int i=0; i < DotBombs.Length; i++) {
				if (DotBombs [i] != null && DotBombs [i].activeInHierarchy) {
					if (MP >= 2.0f) {
						MP = MP - 2.0f;
						DotBombs [i].SendMessage ("Explosion");
					} else {
						NoMana ();
						break;
					}
				} else {	}
				yield return new WaitForSeconds (0.1f);
			}
		}
	}

	public void NoDot() {
		// Plays at most once per NoDot_Delay seconds, however often it is called.
		if (NoDot_Time > NoDot_Delay) {
			NoDot_Time = 0.0f;
			arr.Clear ();
			arr.Add ("Sound_NoDot");
			Sound_Manager.SendMessage ("CallClip", arr);
		} else {	}
	}
	public void NoMana() {
		// Same throttle as NoDot, using its own timer and delay.
		if (NoMana_Time > NoMana_Delay) {
			NoMana_Time = 0.0f;
			arr.Clear ();
			arr.Add ("Sound_NoMana");
			Sound_Manager.SendMessage ("CallClip", arr);
		} else {	}
	}

	public override void Die() {
		Arr_Ani.Clear();
		Arr_Ani.Add ("Ani_Die_001");
		Arr_Ani.Add (Slime_Default.transform.position + new Vector3(0.0f, -0.6f, 0.0f));
		Arr_Ani.Add(new Vector3(0.6f, 0.6f, 0.6f));
		Ani_Manager.SendMessage ("CallAni", Arr_Ani);

		// Only a party member updates the portraits and destroys its control pad; every copy still
		// refreshes the party slider and destroys itself.
		if (this.gameObject.tag.Equals ("Party")) {
			Stage_Manager.SendMessage ("SetPortraitsDie", "Hunter");
			Destroy (GameObject.Find ("Hunter_Pad"));
		} else {	}

		Stage_Manager.SendMessage ("SetPartySlider");
		Destroy (this.gameObject);
	}
}
