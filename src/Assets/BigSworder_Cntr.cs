/*
 * Drives a slime unit that fights with a big sword. While charging, the sword's z rotation is
 * tweened toward 180 degrees, and Update turns the angle reached into a charge multiplier.
 * SwordAttack swings the sword back to rest; if the charge passed 90 degrees, IE_SwordAttack opens
 * a short damage window in which BigSwordRelease, called every frame, hits enemies in a box once
 * per DamageDelay. The Slime_Class overrides fold saved preference values into damage, HP, speed
 * and sword size. Ability snapshots those stats into the Orgin_ fields before boosting them, and
 * IE_Ablity_Check writes the snapshot back when the duration expires.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class BigSworder_Cntr : Slime_Class {

	/// <summary>
	/// Seconds the charge tween takes to rotate the sword to 180 degrees; the First_ positions in
	/// SetPositionBonus cut it by 10%.
	/// </summary>
	public float TotalSwordChargeTime = 3f;

	private GameObject Ani_Charge;
	private GameObject Ani_Release;
	private BigSword_Cntr BIGSWORDC;
	private GameObject Sword;
	private GameObject Sword_Center;
	private GameObject Main_Camera;

	/// <summary>
	/// The Orgin_ fields hold the pre-buff snapshot taken by Ability and are restored by
	/// IE_Ablity_Check; they stay at their defaults until Ability has run once.
	/// </summary>
	private float Orgin_Sword_Size;
	private Vector2 Orgin_Sword_Range;
	private float Orgin_Damage;
	private float Orgin_Damage_Delay;
	private float Orgin_Move_Speed;
	private float Orgin_Jump_Height;
	private float Orgin_Charge_Size;
	private float Orgin_Release_Size;
	private float Orgin_Ani_Smash_Size;

	private int BigSworder_HP_Level;
	private int BigSworder_MOVE_SPEED_Level;
	private int BigSworder_JUMP_HEIGHT_Level;
	private int BigSworder_POWER_Level;
	private int BigSworder_SWORD_SIZE_Level;

	/// <summary>
	/// Current interval of IE_ChargingSound; each charge starts it at ChargingSoundOrginDelay, and
	/// it shrinks by 0.1 per tick while above 0.2.
	/// </summary>
	private float ChargingSoundDelay;
	private float ChargingSoundOrginDelay = 0.3f;
	/// <summary>
	/// Charge particle size captured on the first ChargeSword call, while this is still 0, so every
	/// new charge undoes the growth added by IE_ChargingSound.
	/// </summary>
	private float OriginCargeEffectStartSize;

	/// <summary>
	/// "N" is idle, "Y" is charging and "1" is swinging; while it is "1", ChargeSword and
	/// SwordAttack both do nothing until IE_SwordAttack resets it to "N".
	/// </summary>
	private string Charge_Status = "N";
	/// <summary>
	/// Set by Update once the sword passes 90 degrees; IE_SwordAttack deals damage only when it is
	/// set, then clears it.
	/// </summary>
	private string Carge_Ok_YN = "N";
	/// <summary>
	/// Highest angle/90 reached in the current charge: 135 degrees gives 1.5 and a full 180 gives
	/// 2. It is reset to 0 after each swing.
	/// </summary>
	private float Charge_Power;

	/// <summary>
	/// Grows by elapsed seconds every frame; BigSwordRelease hits only when it exceeds DamageDelay
	/// and then zeroes it, so DamageDelay is the spacing between hits inside one damage window.
	/// </summary>
	private float DamageTime;
	public float DamageDelay;

	/// <summary>
	/// "Y" only during the 0.2 s after a charged swing lands; BigSwordRelease checks it every
	/// frame.
	/// </summary>
	public string Damage_YN = "N";
	private int layerMask;

	/// <summary>
	/// Scale of the smash effect, multiplied by the body scale in SlimeBossSetting and by the
	/// sword-size level in SetSlimeStats.
	/// </summary>
	private float Ani_Smash_Size = 1f;

	private GameObject Button_Ability;
	private Text Text_Button_Ability;
	
	/// <summary>
	/// Children are looked up by exact name, so renaming Sword or its children breaks this.
	/// BigSworder_Pad, a base-class field, must already be set when the ability button is resolved.
	/// </summary>
	void Awake(){
		Common_Awake ();
	    Main_Camera = GameObject.Find("Main_Camera");
	    Sword = transform.Find ("Sword").gameObject;
		Sword_Center = Sword.transform.Find ("Sword_Center").gameObject;
		Ani_Charge = Sword.transform.Find ("Ani_Charge").gameObject;
		Ani_Release = Sword.transform.Find ("Ani_Release").gameObject;
		BIGSWORDC = Sword.GetComponent<BigSword_Cntr> ();

		layerMask = Common.GetLayerMask ("Slime_BigSword");

		Button_Ability = BigSworder_Pad.transform.Find("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.Find("Text_Button_Ability").GetComponent<Text>();
	}
	void Start () {
		Slime_Common_Start ();
		Ani_Charge.SetActive (false);
		Ani_Release.SetActive (false);

		SlimeBossSetting ();

		// A zero-duration fade sets the button to half alpha at once, and it stays that way until
		// IE_Ablity_Check fades it back to full alpha when the ability is ready.
		Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);
    }

    /// <summary>
    /// Scales the hit box, both particle sizes and the smash effect by the body's x scale, so a
    /// body at scale 2 gets twice the range. Each call multiplies again.
    /// </summary>
    public void SlimeBossSetting() {
        BIGSWORDC.Sword_Range *= transform.localScale.x;
        Ani_Charge.GetComponent<ParticleSystem>().startSize *= transform.localScale.x;
        Ani_Release.GetComponent<ParticleSystem>().startSize *= transform.localScale.x;
        Ani_Smash_Size *= transform.localScale.x;
    }

    void Update(){
		Slime_Common_Update ();
		// The charge tween heads toward 180, so passing 90 marks the charge as usable. Keeping the
		// maximum means the downward swing, which passes back through lower angles, never lowers
		// Charge_Power.
		if (Sword.transform.localEulerAngles.z > 90f) {
			Carge_Ok_YN = "Y";

			if(Charge_Power < Sword.transform.localEulerAngles.z / 90f){
				Charge_Power = Sword.transform.localEulerAngles.z / 90f;
			}
			Ani_Charge.SetActive(true);
		}else{
			Ani_Charge.SetActive(false);
		}

		// This keeps counting outside damage windows, so the first check after a window opens
		// passes at once if DamageDelay has already elapsed.
		DamageTime += 1 * Time.deltaTime;
		BigSwordRelease ();
	}

	/// <summary>
	/// Adds the saved level times percent as a flat amount to damage and max HP, then refills HP.
	/// For example, level 10 with percent 2 adds 20 to each.
	/// </summary>
	public override void SetSlimeLevelDamage(float percent){
		BIGSWORDC.Damage = BIGSWORDC.Damage + ((int)ObscuredPrefs.GetInt ("BigSworder_Level") * percent);
		HP_Max = HP_Max + ((int)ObscuredPrefs.GetInt ("BigSworder_Level") * percent);
		HP = HP_Max;

	}
	/// <summary>
	/// Each buff level adds 10% of the current value, scaled by percent: level 3 with percent 1
	/// multiplies damage by 1.3. The bonus is based on the current value, so the order of these
	/// setters changes the result.
	/// </summary>
	public override void SetShopBuff(float percent){
		BIGSWORDC.Damage = BIGSWORDC.Damage + ((BIGSWORDC.Damage) * (ObscuredPrefs.GetInt ("Buff_Damage_BigSworder") * 0.1f) * percent);
		AblityDuration = AblityDuration + ((AblityDuration) * (ObscuredPrefs.GetInt ("Buff_Time_BigSworder") * 0.1f) * percent);
		HP_Max = HP_Max + ((HP_Max) * (ObscuredPrefs.GetInt ("Buff_HP_BigSworder") * 0.1f) * percent);
		HP = HP_Max;
	}
	/// <summary>
	/// Raises damage and shortens the ability cooldown by fractions that come from Common, each
	/// scaled by percent.
	/// </summary>
	public override void SetCollectGodBuff(float percent){
		BIGSWORDC.Damage = BIGSWORDC.Damage + ((BIGSWORDC.Damage) * Common.getCollectDamageBuff() * percent);
		AblityDelay = AblityDelay - ((AblityDelay )* Common.getCollectCollBuff() * percent);
	}
	/// <summary>
	/// The added fraction is 0.01 × rank × Rank_Damage_Int × (1 + 0.1 × Buff_Slime_Rank). With rank
	/// 2, Rank_Damage_Int 5 and no slime-rank buff, that is 0.1, so damage rises by 10%.
	/// </summary>
	public override void SetRankBuff(float percent){
		BIGSWORDC.Damage = BIGSWORDC.Damage + ((BIGSWORDC.Damage) * 
			((0.01f 
			* ((ObscuredPrefs.GetInt ("BigSworder_Rank") * Data_Manager_Cntr.Rank_Damage_Int) 
			* (1 + (0.1f * ObscuredPrefs.GetInt ("Buff_Slime_Rank"))))))
			* percent);
	}

	/// <summary>
	/// First applies the buffs of the selected god number; numbers without a case get nothing here.
	/// Then, for every other listed god whose badge flags are all "Y", it applies that god's same
	/// buffs again.
	/// </summary>
	public override void SetGodBuff(){

		switch (ObscuredPrefs.GetInt ("Selected_God_No")) {
		case 0:
			SetGodBuff_Type (0, "HP", 3);
			break;
		case 8:
			SetGodBuff_Type (8, "HP", 3);
			SetGodBuff_Type (8, "HP_Regen", 3);
			break;
		case 9:
			SetGodBuff_Type (9, "Damage", 3);
			break;
		case 13:
			SetGodBuff_Type (13, "HP", 3);
			SetGodBuff_Type (13, "Damage", 3);
			break;
		case 14:
			SetGodBuff_Type (14, "HP", 3);
			break;
		case 15:
			SetGodBuff_Type (15, "Damage", 3);
			break;
		case 25:
			SetGodBuff_Type (25, "HP_Regen", 2);
			break;
		case 36:
			SetGodBuff_Type (36, "Damage", 1);
			break;
		case 41:
			SetGodBuff_Type (41, "HP_Regen", 1);
			break;
		case 43:
			SetGodBuff_Type (43, "HP_Regen", 1);
			break;
		case 45:
			SetGodBuff_Type (45, "Damage", 4);
			break;
		case 46:
			SetGodBuff_Type (46, "Damage", 4);
			break;
		case 56:
			SetGodBuff_Type (56, "Damage", 4);
			SetGodBuff_Type (56, "HP", 4);
			break;
        case 58:
			SetGodBuff_Type (58, "Damage", 5);
			SetGodBuff_Type (58, "HP", 5);
			break;
		}

		// Each block skips the selected god, whose buffs the switch already applied, so one god is
		// never counted twice.
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (0)) {
			if (
				(ObscuredPrefs.GetString ("God_0_Badge_1").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_0_Badge_2").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_0_Badge_3").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_0_Badge_4").Equals ("Y"))
			) {
				SetGodBuff_Type (0, "HP", 3);
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (8)) {
			if (
				(ObscuredPrefs.GetString ("God_8_Badge_1").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_8_Badge_2").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_8_Badge_3").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_8_Badge_4").Equals ("Y"))
			) {
				SetGodBuff_Type (8, "HP", 3);
				SetGodBuff_Type (8, "HP_Regen", 3);
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (9)) {
			if (
				(ObscuredPrefs.GetString ("God_9_Badge_1").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_9_Badge_2").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_9_Badge_3").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_9_Badge_4").Equals ("Y"))
			) {
				SetGodBuff_Type (9, "Damage", 3);
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (13)) {
			if (
				(ObscuredPrefs.GetString ("God_13_Badge_1").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_13_Badge_2").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_13_Badge_3").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_13_Badge_4").Equals ("Y"))
			) {
				SetGodBuff_Type (13, "HP", 3);
				SetGodBuff_Type (13, "Damage", 3);
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (14)) {
			if (
				(ObscuredPrefs.GetString ("God_14_Badge_1").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_14_Badge_2").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_14_Badge_3").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_14_Badge_4").Equals ("Y"))
			) {
				SetGodBuff_Type (14, "HP", 3);
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (15)) {
			if (
				(ObscuredPrefs.GetString ("God_15_Badge_1").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_15_Badge_2").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_15_Badge_3").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_15_Badge_4").Equals ("Y"))
			) {
				SetGodBuff_Type (15, "Damage", 3);
			}
		}
		// Gods 25 needs two badges, and 36, 41, 43 and 58 need only one; the other listed gods
		// need four.
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (25)) {
			if (
				(ObscuredPrefs.GetString ("God_25_Badge_1").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_25_Badge_2").Equals ("Y"))
			) {
				SetGodBuff_Type (25, "HP_Regen", 2);
			}
		}
			if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (36)) {
			if (
				(ObscuredPrefs.GetString ("God_36_Badge_1").Equals ("Y"))
			) {
				SetGodBuff_Type (36, "Damage", 1);
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (41)) {
			if (
				(ObscuredPrefs.GetString ("God_41_Badge_1").Equals ("Y"))
			) {
				SetGodBuff_Type (41, "HP_Regen", 1);
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (43)) {
			if (
				(ObscuredPrefs.GetString ("God_43_Badge_1").Equals ("Y"))
			) {
				SetGodBuff_Type (43, "HP_Regen", 1);
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (45)) {
			if (
				(ObscuredPrefs.GetString ("God_45_Badge_1").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_45_Badge_2").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_45_Badge_3").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_45_Badge_4").Equals ("Y"))
			) {
				SetGodBuff_Type (45, "Damage", 4);
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (46)) {
			if (
				(ObscuredPrefs.GetString ("God_46_Badge_1").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_46_Badge_2").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_46_Badge_3").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_46_Badge_4").Equals ("Y"))
			) {
				SetGodBuff_Type (46, "Damage", 4);
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (56)) {
			if (
				(ObscuredPrefs.GetString ("God_56_Badge_1").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_56_Badge_2").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_56_Badge_3").Equals ("Y"))
				&& (ObscuredPrefs.GetString ("God_56_Badge_4").Equals ("Y"))
			) {
				SetGodBuff_Type (56, "Damage", 4);
				SetGodBuff_Type (56, "HP", 4);
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (58)) {
			if (
				(ObscuredPrefs.GetString ("God_58_Badge_1").Equals ("Y"))
			) {
				SetGodBuff_Type (58, "Damage", 5);
				SetGodBuff_Type (58, "HP", 5);
			}
		}
    }

    /// <summary>
    /// BuffValue is the saved god level plus rounded item and rank percentages of it. With level
    /// 10, item buff 14 and rank buff 0, it becomes 10 + round(1.4) = 11. Then BuffLevel 3 gives
    /// +165 HP, +33 damage or +1.32 regen per second. An unknown BuffType changes nothing.
    /// </summary>
    public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel) {
		var BuffValue = ObscuredPrefs.GetInt ("God_" + God_No + "_Level");
		BuffValue = BuffValue + Mathf.RoundToInt(BuffValue * (Common.getGodItemBuff(God_No)*0.01f)) + Mathf.RoundToInt(BuffValue * (Common.getGodRankBuff(God_No)*0.01f));

		switch (BuffType) {
		case "HP":
			HP_Max = HP_Max + (BuffLevel * 5 * BuffValue);
			HP = HP_Max;
			break;
		case "Damage":
			BIGSWORDC.Damage = BIGSWORDC.Damage + (BuffLevel * BuffValue);
			break;
		case "HP_Regen":
			HP_RegenPerSecond = HP_RegenPerSecond + ((BuffLevel) * 0.04f * BuffValue);
			break;
		}
	}

	public override void SetSlimeWeaponEnhanceAndGrade(float Number){
		// Strips the prefix and suffixes from the object name to get the preference key, so
		// "Slime_BigSworder_NPC" becomes "BigSworder".
		string Currency_String = this.name.Replace ("Slime_", string.Empty).Replace ("_NPC", string.Empty).Replace ("_Baby", string.Empty).Replace ("_Boss", string.Empty);
		int CurrencyNumber = ObscuredPrefs.GetInt (Currency_String + "_Item_1");
		First_Damage = Common.WeaponDamageCheck(Currency_String, CurrencyNumber, ObscuredPrefs.GetInt (Currency_String + "_Item_1_" + CurrencyNumber.ToString () + "_Enhance")) + 1;
		// This overwrites damage rather than adding to it, so anything applied to damage before
		// this call is lost.
		BIGSWORDC.Damage = First_Damage * Number;

	}
	/// <summary>
	/// Every position except the Second_ ones raises one stat by 10%. The _Top variants also cut
	/// the ability cooldown by 10%. The charge time and the sound interval shrink together, and an
	/// unknown position gives no bonus.
	/// </summary>
	public override void SetPositionBonus(){
		switch (DefencePosition) {
		case "First_Top":
				TotalSwordChargeTime = TotalSwordChargeTime * 0.9f;
				ChargingSoundOrginDelay = ChargingSoundOrginDelay * 0.9f;
				AblityDelay = AblityDelay * 0.9f;
			break;
		case "First_Bottom":
				TotalSwordChargeTime = TotalSwordChargeTime * 0.9f;
				ChargingSoundOrginDelay = ChargingSoundOrginDelay * 0.9f;
			break;
		case "Second_Top":
				SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
				AblityDelay = AblityDelay * 0.9f;
			break;
		case "Second_Bottom":
				SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
			break;
		case "Last_Top":
				  BIGSWORDC.Damage = BIGSWORDC.Damage * 1.1f;
				AblityDelay = AblityDelay * 0.9f;
			break;
		case "Last_Bottom":
				  BIGSWORDC.Damage = BIGSWORDC.Damage * 1.1f;
			break;
		}
	}

	/// <summary>
	/// Per level, scaled by percent: +10 HP, +0.3 move speed, +0.2 jump height and +2 damage, and
	/// the sword scale, hit box and particle sizes grow by 2% while the smash effect grows by 1%.
	/// </summary>
	public override void SetSlimeStats (float percent)
	{

		BigSworder_HP_Level = ObscuredPrefs.GetInt ("BigSworder_HP_Level");
		BigSworder_MOVE_SPEED_Level = ObscuredPrefs.GetInt ("BigSworder_MOVE_SPEED_Level");
		BigSworder_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt ("BigSworder_JUMP_HEIGHT_Level");
		BigSworder_POWER_Level = ObscuredPrefs.GetInt ("BigSworder_POWER_Level");
		BigSworder_SWORD_SIZE_Level = ObscuredPrefs.GetInt ("BigSworder_SWORD_SIZE_Level");

		HP_Max = HP_Max + (BigSworder_HP_Level * (10f * percent));
		// Current HP rises by the same amount as the maximum instead of being refilled.
		HP = HP + (BigSworder_HP_Level * (10f * percent));

		SLMC.Move_Speed = SLMC.Move_Speed + (BigSworder_MOVE_SPEED_Level * (0.3f * percent));
		SLMC.Jump_Height = SLMC.Jump_Height + (BigSworder_JUMP_HEIGHT_Level * (0.2f * percent));
		BIGSWORDC.Damage = BIGSWORDC.Damage + (BigSworder_POWER_Level * (2f * percent));

		Sword.transform.localScale = Sword.transform.localScale + (Sword.transform.localScale * (0.02f * BigSworder_SWORD_SIZE_Level * percent));
		BIGSWORDC.Sword_Range = BIGSWORDC.Sword_Range + (BIGSWORDC.Sword_Range * (0.02f * BigSworder_SWORD_SIZE_Level * percent));
		Ani_Charge.GetComponent<ParticleSystem>().startSize  = Ani_Charge.GetComponent<ParticleSystem>().startSize + (Ani_Charge.GetComponent<ParticleSystem>().startSize * (0.02f * BigSworder_SWORD_SIZE_Level * percent));
		Ani_Release.GetComponent<ParticleSystem>().startSize  = Ani_Release.GetComponent<ParticleSystem>().startSize + (Ani_Release.GetComponent<ParticleSystem>().startSize * (0.02f * BigSworder_SWORD_SIZE_Level * percent));
		Ani_Smash_Size = Ani_Smash_Size + (Ani_Smash_Size * (0.01f * BigSworder_SWORD_SIZE_Level * percent));
	}

	/// <summary>
	/// Called every frame from Update; it acts only inside an open damage window and at most once
	/// per DamageDelay.
	/// </summary>
	public void BigSwordRelease(){
		if (Damage_YN.Equals ("Y")) {
			if (DamageTime > DamageDelay) {
				DamageTime = 0f;
				// The box is centred on Sword_Center, uses Sword_Range as its size and is filtered
				// to the Slime_BigSword layer mask.
				Collider2D[] colliders = Physics2D.OverlapBoxAll (new Vector2(Sword_Center.transform.position.x, Sword_Center.transform.position.y), BIGSWORDC.Sword_Range, 0.0f, layerMask);
					foreach(Collider2D collider in colliders) {
                    if (collider.tag.Equals("Enemy"))
                    {

                        if (transform.tag.Equals("Party"))
                        {
                            Data_Manager_Cntr.StageDamage_BigSworder += BIGSWORDC.Damage * Charge_Power;
                            // Enemy damage is Damage × Buff_Attack_Amount × Charge_Power, so 100 ×
                            // 1 × 1.5 gives 150. Party units also add to the stage damage total,
                            // which leaves out Buff_Attack_Amount.
                            collider.SendMessage("Hurt", BIGSWORDC.Damage * Buff_Attack_Amount * Charge_Power);
                        }
                        else {
                            collider.SendMessage("HurtWithoutCombo", BIGSWORDC.Damage * Buff_Attack_Amount * Charge_Power);
                        }

                        arr.Clear();
	    				arr.Add ("Sound_SwordHurt");
	    				Sound_Manager.SendMessage("CallClip", arr);
	    			}
	    			if (collider.gameObject.tag.Equals ("Enemy_Shield") && collider.gameObject.activeInHierarchy) {
	    				collider.SendMessage("Defend_Enemy_Sword");
						// A shield dies if the charge passed 1.5, which is beyond 135 degrees.
						// Otherwise it takes double damage, which ignores Charge_Power.
						if(Charge_Power > 1.5f){
							collider.SendMessage("Die");
						}else{
							collider.SendMessage ("Hurt", BIGSWORDC.Damage * Buff_Attack_Amount * 2);
						}
	    			}
	    		}

			}
		}
	}

	/// <summary>
	/// Starts a charge only from idle, so repeated calls while charging or swinging do nothing.
	/// </summary>
	public void ChargeSword(){
		if (OriginCargeEffectStartSize.Equals (0f)) {
			OriginCargeEffectStartSize = Ani_Charge.GetComponent<ParticleSystem> ().startSize;
		}

		if (Charge_Status.Equals ("N")) {
			Charge_Status = "Y";
			Sword.transform.DORotate (new Vector3 (0, 0, 180), TotalSwordChargeTime);
			ChargingSoundDelay = ChargingSoundOrginDelay;
			Ani_Charge.GetComponent<ParticleSystem>().startSize = OriginCargeEffectStartSize;
			// The coroutine is started by name so that SwordAttack can stop it by the same name.
			StartCoroutine ("IE_ChargingSound");
		}
	}

	/// <summary>
	/// The first tick plays the thunder sound because the interval still equals its start value;
	/// every later tick plays the charging sound. While the interval is above 0.2, each tick
	/// shortens it by 0.1 and grows the charge particles by one unit times the body scale. It loops
	/// until SwordAttack stops it.
	/// </summary>
	public IEnumerator IE_ChargingSound(){
		for(;;){
			yield return new WaitForSeconds(ChargingSoundDelay);

			if(ChargingSoundDelay.Equals(ChargingSoundOrginDelay)){
				arr.Clear();
				arr.Add ("Sound_Thunder");
				Sound_Manager.SendMessage("CallClip", arr);
			}else{
				arr.Clear();
				arr.Add ("Sound_Charging1");
				Sound_Manager.SendMessage("CallClip", arr);
			}
			if(ChargingSoundDelay > 0.2f)
			{
				ChargingSoundDelay -= 0.1f;
				Ani_Charge.GetComponent<ParticleSystem>().startSize += 1f * transform.localScale.x;
			}
		}
	}

	/// <summary>
	/// Acts only while charging; moving to "1" ignores repeated presses until the swing finishes.
	/// </summary>
	public void SwordAttack(){
		if (Charge_Status.Equals ("Y")) {
			StartCoroutine ("IE_SwordAttack");
			Charge_Status = "1";
			StopCoroutine("IE_ChargingSound");
		}
	}
	
	public IEnumerator IE_SwordAttack(){
		// Kills the charge tween first; otherwise it would keep rotating toward 180 against the
		// 0.3 s downward swing.
		Sword.transform.DOKill();
		Sword.transform.DORotate (new Vector3 (0, 0, 0), 0.3f).SetEase(Ease.InExpo);

		yield return new WaitForSeconds(0.3f);

        // A release before 90 degrees still swings but deals no damage and plays no effects.
        if (Carge_Ok_YN.Equals("Y"))
        {
            Damage_YN = "Y";
            Carge_Ok_YN = "N";
            Ani_Release.SetActive(true);
            Ani_Release.GetComponent<ParticleSystem>().Play();

            HT.Clear();
            HT.Add("time", 0.5f);
            HT.Add("power", 2f);
            if (transform.tag.Equals("Party"))
            {
                // Only party units add the shake flag to the table sent to the camera.
                HT.Add("CameraShake_YN", "Y");
            }
            Main_Camera.SendMessage("ShakeCameraAmount", HT);

            arr.Clear();
            arr.Add("Ani_Smash");
            arr.Add(Sword.transform.Find("Ani_Point").transform.position);
            arr.Add(new Vector3(Ani_Smash_Size, Ani_Smash_Size, Ani_Smash_Size));
            Ani_Manager.SendMessage("CallAni", arr);

            arr.Clear();
            arr.Add("Sound_BigSwordAttack");
            Sound_Manager.SendMessage("CallClip", arr);

        }

		// The damage window lasts these 0.2 s, and then the whole charge state goes back to idle.
		yield return new WaitForSeconds(0.2f);
		Charge_Status = "N";
		Damage_YN = "N";
		Charge_Power = 0f;
	}

	public void AllStop(){

	}

	/// <summary>
	/// Ticks once per second, counting the cooldown up and the duration down. The button shows the
	/// whole seconds left: a delay of 20 after 7 ticks shows "13", and it goes blank once ready.
	/// </summary>
	public override IEnumerator IE_Ablity_Check(){
		for(;;){
			AblityTime++;
			AblityDurationTime --;
			if((AblityDelay - AblityTime) <= 0f)
			{
				Text_Button_Ability.text = string.Empty;
			}else
			{	
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
			}
			if(AblityTime > AblityDelay && AbilityReadyStatus.Equals("N"))
			{
				AbilityReadyStatus = "Y";
				Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Button_Ability.GetComponent<Image>().DOFade(1f, 0f);
			}
			// Runs when an active ability's duration has passed, writing back every value that
			// Ability boosted.
			if(AblityDurationTime < 0f && AblityStatus.Equals("Y"))
			{
				BIGSWORDC.Damage = Orgin_Damage;
				BIGSWORDC.Sword_Range = Orgin_Sword_Range;
				Sword.transform.DOScale(Orgin_Sword_Size, 0.1f);
				DamageDelay = Orgin_Damage_Delay;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				Ani_Charge.GetComponent<ParticleSystem>().startSize = Orgin_Charge_Size;
				Ani_Release.GetComponent<ParticleSystem>().startSize = Orgin_Release_Size;
				Ani_Smash_Size = Orgin_Ani_Smash_Size;

				Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
				// Waits for the 0.1 s scale tween to end before setting the scale directly.
				yield return new WaitForSeconds(0.1f);
				Sword.transform.localScale = new Vector3(Orgin_Sword_Size,Orgin_Sword_Size,0);
				
				AblityStatus = "N";
			}
			yield return new WaitForSeconds(1f);
		}
	}

	/// <summary>
	/// Needs the cooldown to have passed and no ability running. Values are snapshotted before the
	/// boosts, so any stat change made while the ability is active is overwritten when
	/// IE_Ablity_Check restores them.
	/// </summary>
	public void Ability(){
		if(AblityTime > AblityDelay && AblityStatus.Equals("N"))
		{
			arr.Clear();
			arr.Add ("Ani_Power");
			arr.Add (Slime_Default.transform.position + new Vector3(0,1f,0));
			arr.Add (new Vector3(1f,1f,1f));
			Ani_Manager.SendMessage("CallAni", arr);
			
			arr.Clear();
			arr.Add ("Sound_HeartBeat");
			Sound_Manager.SendMessage("CallClip", arr);
			Stage_Manager.SendMessage("SkillEffect");
			
			arr.Clear();
			arr.Add ("Sound_BigSworder_Ability");
			Sound_Manager.SendMessage("CallClip", arr);

			AblityTime = 0;
			AblityDurationTime = AblityDuration;

			AblityStatus = "Y";
			AbilityReadyStatus = "N";

			Orgin_Damage = BIGSWORDC.Damage;
			Orgin_Sword_Range = BIGSWORDC.Sword_Range;
			Orgin_Sword_Size = Sword.transform.localScale.x;
			Orgin_Damage_Delay = DamageDelay;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			Orgin_Charge_Size = Ani_Charge.GetComponent<ParticleSystem>().startSize;
			Orgin_Release_Size = Ani_Release.GetComponent<ParticleSystem>().startSize;
			Orgin_Ani_Smash_Size = Ani_Smash_Size;

			Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);

			// Multiplies damage, range, sword scale and effect sizes by 1.5, halves DamageDelay so
			// one 0.2 s window fits more hits, and adds 3 to move speed and 2 to jump height.
			BIGSWORDC.Damage = BIGSWORDC.Damage * 1.5f;
			BIGSWORDC.Sword_Range = BIGSWORDC.Sword_Range * 1.5f;
			Sword.transform.DOScale(Sword.transform.localScale.x * 1.5f, 0.1f);
			DamageDelay = DamageDelay * 0.5f;
			SLMC.Move_Speed = SLMC.Move_Speed + 3f;
			SLMC.Jump_Height = SLMC.Jump_Height + 2f;
			Ani_Charge.GetComponent<ParticleSystem>().startSize *= 1.5f;
			Ani_Release.GetComponent<ParticleSystem>().startSize *= 1.5f;
			Ani_Smash_Size *= 1.5f;
		}
	}

	/// <summary>
	/// Plays the death effect. Party units also mark their portrait as dead and destroy their
	/// control pad, which is found by name, before the party slider is updated and this object is
	/// destroyed.
	/// </summary>
	public override void Die(){
		arr.Clear();
		arr.Add ("Ani_Die_001");
		arr.Add (Slime_Default.transform.position + new Vector3(0,-0.6f,0));
		arr.Add (new Vector3(0.6f,0.6f,0.6f));
		Ani_Manager.SendMessage("CallAni", arr);

		if(gameObject.tag.Equals("Party")){
			Stage_Manager.SendMessage("SetPortraitsDie", "BigSworder");
			Destroy(GameObject.Find ("BigSworder_Pad"));
		}
		Stage_Manager.SendMessage ("SetPartySlider");
		Destroy (gameObject);
	}
}
