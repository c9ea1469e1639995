/*
 * Controls the Ninja slime. It wires the gun's Dot_Cntr and the pad's ability and dot-bomb
 * buttons, and applies the Slime_Class stat and buff overrides, which change DOTC.Damage, HP, MP
 * and SLMC movement values. Update fires the gun while Gun_Fire_YN is "Y" and regenerates MP.
 * Ability() snapshots the stats, boosts them and lifts MP to a huge pool; IE_Ablity_Check counts
 * cooldown and duration in one-second ticks and restores the snapshot when the duration ends. Dot
 * bombs found by tag are detonated in turn for 2 MP each, and two timers throttle the no-mana and
 * no-dot sounds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class Ninja_Cntr : Slime_Class
{
	[HideInInspector]
	public GameObject Gun;
	[HideInInspector]
	public Dot_Cntr DOTC;

	/// <summary>
	/// Snapshot fields: Ability() fills them and IE_Ablity_Check writes them back when the boost
	/// ends.
	/// </summary>
	private float Orgin_Gun_Damage;
	private float Orgin_Gun_Shot_Delay;
	private float Orgin_Gun_Bullet_Count_Max;
	private float Orgin_Move_Speed;
	private float Orgin_Jump_Height;
	private float Orgin_MP_Max;

	public float MP_Max;
	[HideInInspector]
	public float MP;
	public float MP_RegenPerSecond;
	[HideInInspector]
	public float NoMana_Time;
	[HideInInspector]
	public float NoDot_Time;
	[HideInInspector]
	public float GunLimitAngleUp = 90f;

	[HideInInspector]
	public string Gun_Up_YN = "N";
	[HideInInspector]
	public string Gun_Down_YN = "N";
	[HideInInspector]
	public string Gun_Fire_YN = "N";
	[HideInInspector]
	public float NoMana_Delay = 1f;
	[HideInInspector]
	public float NoDot_Delay = 1f;
	[HideInInspector]
	public int Gun_No;

	private int Ninja_HP_Level;
	private int Ninja_MOVE_SPEED_Level;
	private int Ninja_JUMP_HEIGHT_Level;
	private int Ninja_POWER_Level;
	private int Ninja_MANA_REGEN_SPEED_Level;
	private int Ninja_MP_Level;

	private GameObject Button_Ability;
	private Text Text_Button_Ability;
	private GameObject Button_DotBomb;
	private Text Text_Button_DotBomb;

	private ArrayList arr = new ArrayList ();
	private ArrayList Arr_Ani = new ArrayList ();

	private void Awake()
	{
		// Common_Awake runs first, and Ninja_Pad is then used to find the buttons; Ninja_Pad is
		// inherited from Slime_Class.
		Common_Awake ();
		Gun = transform.Find ("Gun").gameObject;
		DOTC = Gun.GetComponent<Dot_Cntr> ();
		Gun_No = ObscuredPrefs.GetInt ("Ninja_Item_1");

		Button_Ability = Ninja_Pad.transform.Find ("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.Find ("Text_Button_Ability").GetComponent<Text> ();
		Button_DotBomb = Ninja_Pad.transform.Find ("Button_DotBomb").gameObject;
		Text_Button_DotBomb = Button_DotBomb.transform.Find ("Text_Button_DotBomb").GetComponent<Text> ();
	}

	private void Start()
	{
		Slime_Common_Start ();
		// A DOFade with zero duration sets the alpha at once. Throughout this class, alpha 0.5
		// marks a button as unavailable and 1 marks it as ready.
		Button_Ability.GetComponent<Image> ().DOFade (0.5f, 0f);
		Button_DotBomb.GetComponent<Image> ().DOFade (0.5f, 0f);

		MP = MP_Max;

		if (base.gameObject.tag.Equals ("Party")) {
			StartCoroutine ("IE_DotBomb_Check");	
		}
	}

	private void Update()
	{
		Slime_Common_Update ();

		NoMana_Time += 1f * Time.deltaTime;
		NoDot_Time += 1f * Time.deltaTime;

		if (Gun_Fire_YN == "Y") {
			Fire ();	
		}

		// MP regen is clamped to MP_Max. With MP_Max 50, regen 2 and MP 49.99, a 0.02 s frame
		// gives 50.03, which is cut back to 50.
		if (MP < MP_Max) {
			MP += MP_RegenPerSecond * Time.deltaTime;
			if (MP > MP_Max) {
				MP = MP_Max;		
			}
		}
	}

	public override void SetSlimeLevelDamage(float percent)
	{
		// Adds Ninja_Level times percent to both damage and max HP, then refills HP. For example,
		// level 10 at percent 0.5 adds 5 to each.
		DOTC.Damage += ObscuredPrefs.GetInt("Ninja_Level") * percent;

		HP_Max += ObscuredPrefs.GetInt ("Ninja_Level") * percent;
		HP = HP_Max;
	}

	public override void SetShopBuff(float percent)
	{
		// Each shop buff level is worth 10 percent of the current value, scaled by percent.
		// Buff_Damage_Ninja 3 at percent 1 multiplies damage by 1.3, which also scales any bonus
		// added before this call.
		DOTC.Damage += DOTC.Damage * (ObscuredPrefs.GetInt ("Buff_Damage_Ninja") * 0.1f) * percent;
		AblityDuration += AblityDuration * (ObscuredPrefs.GetInt ("Buff_Time_Ninja") * 0.1f) * percent;

		HP_Max += HP_Max * (ObscuredPrefs.GetInt ("Buff_HP_Ninja") * 0.1f) * percent;
		HP = HP_Max;
	}

	public override void SetCollectGodBuff(float percent)
	{
		DOTC.Damage += DOTC.Damage * Common.getCollectDamageBuff () * percent;
		AblityDelay -= AblityDelay * Common.getCollectCollBuff () * percent;
	}

	public override void SetRankBuff(float percent)
	{
		// The bonus fraction is 0.01 × rank × Rank_Damage_Int × (1 + 0.1 × Buff_Slime_Rank). Rank
		// 5 with Rank_Damage_Int 2 and no rank buff gives 0.1, a 10 percent rise at percent 1.
		DOTC.Damage += DOTC.Damage * ((0.01f * (ObscuredPrefs.GetInt ("Ninja_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1f + (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))))) * percent);	
	}

	public override void SetGodBuff()
	{
		switch (ObscuredPrefs.GetInt ("Selected_God_No")) {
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
		}
			
		// Each block below grants a god's buff from its badges, and only when that god is not the
		// selected one. The selected god gets just its switch buff above.
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (2) &&
		    ObscuredPrefs.GetString ("God_2_Badge_1").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_2_Badge_2").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_2_Badge_3").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_2_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (2, "Damage", 3);
			SetGodBuff_Type (2, "Reload", 3);		
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (9) &&
		    ObscuredPrefs.GetString ("God_9_Badge_1").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_9_Badge_2").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_9_Badge_3").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_9_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (9, "Reload", 3);				
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (12) &&
		    ObscuredPrefs.GetString ("God_12_Badge_1").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_12_Badge_2").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_12_Badge_3").Equals ("Y")) {
			SetGodBuff_Type (12, "Damage", 3);
			SetGodBuff_Type (12, "Reload", 3);			
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (20) &&
		    ObscuredPrefs.GetString ("God_20_Badge_1").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_20_Badge_2").Equals ("Y")) {
			SetGodBuff_Type (20, "HP_Regen", 2);		
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (27) &&
		    ObscuredPrefs.GetString ("God_27_Badge_1").Equals ("Y")) {
			SetGodBuff_Type (27, "HP", 1);					
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (29) &&
		    ObscuredPrefs.GetString ("God_29_Badge_1").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_29_Badge_1").Equals ("Y")) {
			SetGodBuff_Type (29, "HP", 2);				
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (46) &&
		    ObscuredPrefs.GetString ("God_46_Badge_1").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_46_Badge_2").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_46_Badge_3").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_46_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (46, "Damage", 4);	
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (47) &&
		    ObscuredPrefs.GetString ("God_47_Badge_1").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_47_Badge_2").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_47_Badge_3").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_47_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (47, "Damage", 4);	
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (55) &&
		    ObscuredPrefs.GetString ("God_55_Badge_1").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_55_Badge_2").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_55_Badge_3").Equals ("Y") &&
		    ObscuredPrefs.GetString ("God_55_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (55, "Damage", 4);	
		}
	}

	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
	{
		// The effective level adds the item, rank and relic percentage bonuses, each rounded on
		// its own. Level 20 with bonuses 10, 5 and 0 gives 20 + 2 + 1 + 0 = 23.
		int God_Level = ObscuredPrefs.GetInt ("God_" + God_No + "_Level");
		God_Level = God_Level + Mathf.RoundToInt (God_Level * Common.getGodItemBuff (God_No) * 0.01f) 
			+ Mathf.RoundToInt (God_Level * Common.getGodRankBuff (God_No) * 0.01f) 
			+ Mathf.RoundToInt (God_Level * Common.getGodRelicBuff (God_No) * 0.01f);

		// With level 23 and BuffLevel 1, HP adds 115 and refills HP, Damage adds 23, and HP_Regen
		// adds 0.92 per second.
		switch (BuffType) {
		case "HP":
			HP_Max += (BuffLevel * 5 * God_Level);
			HP = HP_Max;
			break;
		case "Reload":
			break;
		case "Damage":
			DOTC.Damage += BuffLevel * God_Level;
			break;
		case "HP_Regen":
			HP_RegenPerSecond += (BuffLevel * 0.04f * God_Level);
			break;
		}
	}

	public override void SetSlimeWeaponEnhanceAndGrade(float Number)
	{
		// Strips Slime_, _NPC, _Baby and _Boss so every variant reads the same prefs keys; for
		// example, Slime_Ninja_NPC becomes Ninja.
		string slimeName = gameObject.name.Replace ("Slime_", string.Empty).Replace ("_NPC", string.Empty).Replace ("_Baby", string.Empty).Replace ("_Boss", string.Empty);
		int Grade = ObscuredPrefs.GetInt (slimeName + "_Item_1");

		First_Damage = Common.WeaponDamageCheck (slimeName, Grade, ObscuredPrefs.GetInt (slimeName + "_Item_1_" + Grade + "_Enhance")) + 1;
		// This assignment replaces DOTC.Damage, so the damage-adding overrides keep their effect
		// only if they run after this method.
		DOTC.Damage = First_Damage * Number;
	}

	public override void SetPositionBonus()
	{
		// Each position gives a 10 percent gain: First positions shorten the shot delay, Second
		// raise move speed, and Last raise damage. The Top positions also cut the ability delay by
		// 10 percent.
		switch (DefencePosition) {
		case "First_Top":
			DOTC.ShotDelay = DOTC.ShotDelay * 0.9f;
			AblityDelay *= 0.9f;
			break;
		case "First_Bottom":
			DOTC.ShotDelay = DOTC.ShotDelay * 0.9f;
			break;
		case "Second_Top":
			SLMC.Move_Speed *= 1.1f;
			AblityDelay *= 0.9f;
			break;
		case "Second_Bottom":
			SLMC.Move_Speed *= 1.1f;
			break;
		case "Last_Top":
			DOTC.Damage *= 1.1f;
			AblityDelay *= 0.9f;
			break;
		case "Last_Bottom":
			DOTC.Damage *= 1.1f;
			break;
		}	
	}

	public override void SetSlimeStats(float percent)
	{
		Ninja_HP_Level = ObscuredPrefs.GetInt ("Ninja_HP_Level");
		Ninja_MOVE_SPEED_Level = ObscuredPrefs.GetInt ("Ninja_MOVE_SPEED_Level");
		Ninja_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt ("Ninja_JUMP_HEIGHT_Level");
		Ninja_POWER_Level = ObscuredPrefs.GetInt ("Ninja_POWER_Level");
		Ninja_MANA_REGEN_SPEED_Level = ObscuredPrefs.GetInt ("Ninja_MANA_REGEN_SPEED_Level");
		Ninja_MP_Level = ObscuredPrefs.GetInt ("Ninja_MP_Level");

		// HP and HP_Max rise by the same amount, so the gap between them is kept. Each level at
		// percent 1 adds 10 HP, 0.3 move speed, 0.2 jump height, 1 damage, 0.1 MP regen or 10
		// MP_Max.
		HP_Max = HP_Max + (Ninja_HP_Level * (10f * percent));
		HP = HP + (Ninja_HP_Level * (10f * percent));
		SLMC.Move_Speed = SLMC.Move_Speed + (Ninja_MOVE_SPEED_Level * (0.3f * percent));
		SLMC.Jump_Height = SLMC.Jump_Height + (Ninja_JUMP_HEIGHT_Level * (0.2f * percent));
		DOTC.Damage = DOTC.Damage + (Ninja_POWER_Level * (1f * percent));
		MP_RegenPerSecond = MP_RegenPerSecond + (0.1f * Ninja_MANA_REGEN_SPEED_Level * percent);
		MP_Max = MP_Max + (10 * Ninja_MP_Level * percent);
	}

	public override IEnumerator IE_Ablity_Check()
	{
		while (true) {
			yield return new WaitForSeconds (1f);

			AblityTime += 1;
			AblityDurationTime -= 1;

			// The countdown text goes blank once nothing remains, but readiness needs AblityTime
			// strictly above AblityDelay. With a delay of 10, the text clears after the tenth tick
			// and the ability becomes ready after the eleventh, which is also when Ability() first
			// accepts a call.
			if (AblityDelay - AblityTime <= 0f) {
				Text_Button_Ability.text = string.Empty;
			} else {
				Text_Button_Ability.text = Mathf.Floor (AblityDelay - AblityTime).ToString ();	
			}
				
			if (AblityTime > AblityDelay) {
				// This flag makes the ready effects and the button fade happen once per cooldown;
				// Ability() sets it back to "N".
				if (AbilityReadyStatus.Equals ("N")) {
					AbilityReadyStatus = "Y";
					Slime_Default.transform.Find ("Ani_AbilityReady").gameObject.SetActive (true);
					Slime_Bot.transform.Find ("Ani_AbilityReady").gameObject.SetActive (true);
					Button_Ability.GetComponent<Image> ().DOFade (1f, 0f);
				}
			}

			GameObject[] DotBombs = GameObject.FindGameObjectsWithTag ("Dot_Bomb");
			if (DotBombs.Length < 1) {
				Button_DotBomb.GetComponent<Image> ().DOFade (0.5f, 0f);
				Text_Button_DotBomb.text = DotBombs.Length.ToString ();
			} else {
				Button_DotBomb.GetComponent<Image> ().DOFade (1f, 0f);
				Text_Button_DotBomb.text = DotBombs.Length.ToString ();
			}

			// When the duration drops below zero while the boost is on, the Ability() snapshot is
			// restored and MP is refilled to the restored maximum.
			if (AblityDurationTime < 0) {
				if (AblityStatus == "Y") {
					DOTC.ShotDelay = Orgin_Gun_Shot_Delay;
					DOTC.Damage = Orgin_Gun_Damage;
					SLMC.Move_Speed = Orgin_Move_Speed;
					SLMC.Jump_Height = Orgin_Jump_Height;
					MP_Max = Orgin_MP_Max;
					MP = Orgin_MP_Max;
					Slime_Default.transform.Find ("Ani_AbilityDoing").gameObject.SetActive (false);
					Slime_Bot.transform.Find ("Ani_AbilityDoing").gameObject.SetActive (false);

					AblityStatus = "N";
				}
			}
		}
	}

	public IEnumerator IE_DotBomb_Check()
	{
		while (true) {
			GameObject[] DotBombs = GameObject.FindGameObjectsWithTag ("Dot_Bomb");
			// No bombs gives half alpha; one or more gives full alpha. The count is shown either
			// way. IE_Ablity_Check repeats this same update.
			if (DotBombs.Length < 1) {
				Button_DotBomb.GetComponent<Image> ().DOFade (0.5f, 0f);
				Text_Button_DotBomb.text = DotBombs.Length.ToString ();
			} else {
				Button_DotBomb.GetComponent<Image> ().DOFade (1f, 0f);
				Text_Button_DotBomb.text = DotBombs.Length.ToString ();
			}

			yield return new WaitForSeconds (0.1f);
		}
	}

	public void Ability()
	{
		if (AblityTime > AblityDelay) {
			if (AblityStatus == "N") {
				arr.Clear ();
				arr.Add ("Ani_Power");
				arr.Add (Slime_Default.transform.position + new Vector3 (0f, 1f, 0f));
				arr.Add (new Vector3 (1f, 1f, 1f));
				Ani_Manager.SendMessage ("CallAni", arr);

				arr.Clear ();
				arr.Add ("Sound_HeartBeat");
				Sound_Manager.SendMessage ("CallClip", arr);

				Stage_Manager.SendMessage ("SkillEffect");

				arr.Clear ();	
				arr.Add ("Sound_Ninja_Ability");
				Sound_Manager.SendMessage ("CallClip", arr);

				AblityTime = 0;
				AblityDurationTime = AblityDuration;
				AblityStatus = "Y";
				AbilityReadyStatus = "N";

				// The snapshot is taken before the boosts below, because IE_Ablity_Check restores
				// exactly these values.
				Orgin_Gun_Damage = DOTC.Damage;
				Orgin_Gun_Shot_Delay = DOTC.ShotDelay;
				Orgin_Move_Speed = SLMC.Move_Speed;
				Orgin_Jump_Height = SLMC.Jump_Height;
				Orgin_MP_Max = MP_Max;

				Slime_Default.transform.Find ("Ani_AbilityDoing").gameObject.SetActive (true);
				Slime_Bot.transform.Find ("Ani_AbilityDoing").gameObject.SetActive (true);
				Slime_Default.transform.Find ("Ani_AbilityReady").gameObject.SetActive (false);
				Slime_Bot.transform.Find ("Ani_AbilityReady").gameObject.SetActive (false);
				Button_Ability.GetComponent<Image> ().DOFade (0.5f, 0f);

				DOTC.Damage = DOTC.Damage * 1.5f;
				SLMC.Move_Speed = SLMC.Move_Speed + 3f;
				SLMC.Jump_Height = SLMC.Jump_Height + 1f;
				// A pool of this size lets dot bombs, at 2 MP each, go off with no practical mana
				// limit while the ability lasts.
				MP_Max = 100000f;
				MP = 100000;
			}
		}
	}

	public void AllStop()
	{
		Gun_Up_YN = "N";
		Gun_Down_YN = "N";
		Gun_Fire_YN = "N";	
	}

	/// <summary>
	/// Called with "Y" or "N"; Update fires every frame while the value is "Y".
	/// </summary>
	public void FireAndStop(string FireAndStop)
	{
		Gun_Fire_YN = FireAndStop;	
	}

	public void Fire()
	{
		Gun.SendMessage ("Fire");	
	}

	public void DotBomb()
	{
		StartCoroutine ("IE_DotBomb");	
	}

	/// <summary>
	/// Detonates the bombs found at the start one at a time, 0.1 s apart, for 2 MP each. The null
	/// and activeInHierarchy checks skip bombs gone during the waits. With MP 5 and four bombs, two
	/// explode leaving MP 1, the third triggers NoMana, and the loop stops.
	/// </summary>
	private IEnumerator IE_DotBomb()
	{
		GameObject[] DotBombs = GameObject.FindGameObjectsWithTag ("Dot_Bomb");

		if (DotBombs.Length < 1) {
			yield break;
		}

		for (int i = 0; i < DotBombs.Length; i++) {
			if (DotBombs [i] != null) {
				if (DotBombs [i].activeInHierarchy) {
					if (MP >= 2f) {
						MP -= 2f;
						DotBombs [i].SendMessage ("Explosion");	
					} else {
						NoMana ();
						break;
					}
				}
			}
			yield return new WaitForSeconds (0.1f);
		}
	}

	public void NoDot()
	{
		// Plays the sound at most once per NoDot_Delay seconds; NoMana works the same way with its
		// own timer.
		if (NoDot_Time > NoDot_Delay) {
			NoDot_Time = 0;

			arr.Clear ();
			arr.Add ("Sound_NoDot");
			Sound_Manager.SendMessage ("CallClip", arr);
		}
	}

	public void NoMana()
	{
		if (NoMana_Time > NoMana_Delay) {
			NoMana_Time = 0;

			arr.Clear ();
			arr.Add ("Sound_NoMana");
			Sound_Manager.SendMessage ("CallClip", arr);
		}
	}

	public override void Die()
	{
		Arr_Ani.Clear ();
		Arr_Ani.Add ("Ani_Die_001");
		Arr_Ani.Add (Slime_Default.transform.position + new Vector3 (0f, -0.6f, 0f));
		Arr_Ani.Add (new Vector3 (0.6f, 0.6f, 0.6f));
		Ani_Manager.SendMessage ("CallAni", Arr_Ani);

		// Only a party member marks its portrait dead and removes the Ninja pad; every Ninja
		// updates the party slider and destroys itself.
		if (gameObject.tag.Equals ("Party")) {
			Stage_Manager.SendMessage ("SetPortraitsDie", "Ninja");	
			Destroy (GameObject.Find ("Ninja_Pad"));
		}

		Stage_Manager.SendMessage ("SetPartySlider");	
		Destroy (gameObject);
	}
}
