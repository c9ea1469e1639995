/*
 * Drives a sniper slime: it links to the child Snipergun_Cntr, refills bullets over time, counts
 * down reloads in bot mode, layers stored upgrades and buffs onto gun and body stats, and runs a
 * timed ability. The Set* overrides mostly add to or multiply Gun_Damage, HP_Max and similar
 * values, but SetSlimeWeaponEnhanceAndGrade overwrites Gun_Damage, so the order these are called
 * in changes the result. Ability() and the IE_Ablity_Check coroutine share AblityTime,
 * AblityDurationTime, AblityStatus and the Orgin_ snapshot fields: Ability boosts the stats after
 * snapshotting them, and the coroutine restores them once the duration runs out. Aiming, Fire and
 * AllStop are forwarded to the gun object by SendMessage.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

public class Sniper_Cntr : Slime_Class {

	[HideInInspector]
	public GameObject Snipergun;

	[HideInInspector]
	public Snipergun_Cntr SPGC;



	/// <summary>
	/// Snapshots taken by Ability() just before its boost and written back by IE_Ablity_Check when
	/// the ability ends.
	/// </summary>
	float Orgin_Gun_Damage;
	float Orgin_Gun_Range_Max;
	float Orgin_Gun_Bullet_Count_Max;

	float Orgin_Move_Speed;
	float Orgin_Jump_Height;



	/// <summary>
	/// Upgrade levels read from prefs in SetSlimeStats; each level adds a fixed step scaled by
	/// percent.
	/// </summary>
	int Sniper_HP_Level;
	int Sniper_MOVE_SPEED_Level;
	int Sniper_JUMP_HEIGHT_Level;
	int Sniper_BULLET_COUNT_Level;
	int Sniper_POWER_Level;
	int Sniper_RANGE_Level;

	GameObject ReloadCount;



	/// <summary>
	/// Passive refill timer: BulletPlusTime counts seconds, and each time it passes BulletPlusDelay
	/// one bullet is added.
	/// </summary>
	float BulletPlusDelay;
	float BulletPlusTime;

	GameObject Button_Ability;
	Text Text_Button_Ability;



	void Awake() {
		// Runs before the lookups below, which read the inherited Slime_Default and Sniper_Pad.
		Common_Awake();

		Snipergun = this.transform.Find("Snipergun").gameObject;
		SPGC = Snipergun.GetComponent<Snipergun_Cntr>();	

		ReloadCount = Slime_Default.transform.Find("ReloadCount").gameObject;
		Button_Ability = Sniper_Pad.transform.Find("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.Find("Text_Button_Ability").GetComponent<Text>();
	}



	void Start() {
		Slime_Common_Start();

		// Zero duration sets the alpha at once; half alpha marks the ability as not ready, and
		// IE_Ablity_Check raises it to full when ready.
		Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);
		// A full refill takes twice the reload delay: ReloadDelay 3 with 10 bullets gives 0.6 s
		// per bullet, floored at 0.1 s. It is computed only here, so later changes to either value
		// do not alter it.
		BulletPlusDelay = SPGC.ReloadDelay*2/SPGC.Bullet_Count_Max;
		if(BulletPlusDelay<0.1f) {
			BulletPlusDelay = 0.1f;
		}
	}



	void Update() {
		Slime_Common_Update();

		// The timer keeps growing while the magazine is full, so the first bullet after a shot can
		// come at once.
		BulletPlusTime += 1*Time.deltaTime;

		if(ChangeStatus.Equals("Bot")) {

			// In bot mode the reload countdown is driven here, and ResetReload is called once it
			// drops below zero.
			if(SPGC.ReloadTime >= 0 && SPGC.Reloading_YN.Equals("Y") ) {
				SPGC.ReloadTime = SPGC.ReloadTime - (1*Time.deltaTime);
				if(SPGC.ReloadTime<0) {
					SPGC.ResetReload();	
				}
			}
		}

		// Adds one bullet only when the magazine is not full, no reload is running and the delay
		// has passed; resetting the timer spaces the bullets out.
		if( !(SPGC.Bullet_Count>=SPGC.Bullet_Count_Max)  &&  SPGC.Reloading_YN.Equals("N") && BulletPlusTime > BulletPlusDelay) {
			BulletPlusTime = 0;
			SPGC.Bullet_Count += 1;
		}

	}



    /// <summary>
    /// Adds a flat Sniper_Level × percent to both damage and max HP, then refills HP: level 5 with
    /// percent 2 adds 10 to each.
    /// </summary>
    public override void SetSlimeLevelDamage(float percent) {

        SPGC.Gun_Damage = SPGC.Gun_Damage + (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sniper_Level") * percent);
        HP_Max = HP_Max + (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sniper_Level") * percent);
        HP = HP_Max;
    }



	/// <summary>
	/// Each stored buff level adds 10% of the current value, scaled by percent: Buff_Damage_Sniper
	/// 3 with percent 1 turns damage 100 into 130.
	/// </summary>
	public override void SetShopBuff(float percent) {

		SPGC.Gun_Damage = SPGC.Gun_Damage + (SPGC.Gun_Damage * (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Buff_Damage_Sniper") * 0.1f) * percent);
		AblityDuration = AblityDuration + (AblityDuration * (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Buff_Time_Sniper") * 0.1f) * percent);
		HP_Max = HP_Max + (HP_Max * (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Buff_HP_Sniper") * 0.1f) * percent );
		HP = HP_Max;

	}



	public override void SetCollectGodBuff(float percent) {

		// Damage rises and AblityDelay falls by the fractions returned from Common, both scaled by
		// percent.
		SPGC.Gun_Damage = SPGC.Gun_Damage + (SPGC.Gun_Damage * Common.getCollectDamageBuff() * percent);
		AblityDelay = AblityDelay - (AblityDelay * Common.getCollectCollBuff() * percent);

	}



	public override void SetRankBuff(float percent) {

		// The bonus is damage × 0.01 × rank × Rank_Damage_Int × (1 + 0.1 × Buff_Slime_Rank), times
		// percent: rank 2, Rank_Damage_Int 5 and no rank buff add 10% at percent 1.
		SPGC.Gun_Damage = SPGC.Gun_Damage + (SPGC.Gun_Damage * (0.01f*(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sniper_Rank")* Data_Manager_Cntr.Rank_Damage_Int * (1 + (0.1f * CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Buff_Slime_Rank")))))) * percent;

	}	


	public override void SetGodBuff() {

		// Applies the buffs of the selected god; a number not listed here gives none.
		switch(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No")){
		case 4 :
			SetGodBuff_Type(4,"Damage",1);
			SetGodBuff_Type(4,"Reload",1);
			break;
		case 6 :
			SetGodBuff_Type(6,"Damage",3);
			SetGodBuff_Type(6,"Reload",3);
			break;
		case 10 :
			SetGodBuff_Type(10,"Damage",3);
			break;
		case 14 :
			SetGodBuff_Type(14,"HP",3);
			break;
		case 18 :
			SetGodBuff_Type(18,"Damage",2);
			break;
		case 20 :
			SetGodBuff_Type(20,"HP_Regen",2);
			break;
		case 21 :
			SetGodBuff_Type(21,"Damage",2);
			break;
		case 30 :
			SetGodBuff_Type(30,"Damage",2);
			break;
		case 34 :
			SetGodBuff_Type(34,"Damage",1);
			break;
		case 35 :
			SetGodBuff_Type(35,"HP_Regen",1);
			break;
		case 39 :
			SetGodBuff_Type(39,"Damage",3);
			break;
		case 40 :
			SetGodBuff_Type(40,"Damage",1);
			break;
		case 46 :
			SetGodBuff_Type(46,"Damage",4);
			break;
		case 49 :
			SetGodBuff_Type(49,"Damage",5);
			SetGodBuff_Type(49,"Reload",5);
			break;
		}

		// God Badge
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No") != 4 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_4_Badge_1").Equals("Y")){
			SetGodBuff_Type(4,"Damage",1);
			SetGodBuff_Type(4,"Reload",1);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No") != 6 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_6_Badge_1").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_6_Badge_2").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_6_Badge_3").Equals("Y")){
			SetGodBuff_Type(6,"Damage",3);
			SetGodBuff_Type(6,"Reload",3);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No") != 10 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_10_Badge_1").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_10_Badge_2").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_10_Badge_3").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_10_Badge_4").Equals("Y")){
			SetGodBuff_Type(10,"Damage",3);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No") != 14 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_14_Badge_1").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_14_Badge_2").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_14_Badge_3").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_14_Badge_4").Equals("Y")){
			SetGodBuff_Type(14,"HP",3);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No") != 18 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_18_Badge_1").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_18_Badge_2").Equals("Y")){
			SetGodBuff_Type(18,"Damage",2);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No") != 20 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_20_Badge_1").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_20_Badge_2").Equals("Y")){
			SetGodBuff_Type(20,"HP_Regen",2);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No") != 21 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_21_Badge_1").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_21_Badge_2").Equals("Y")){
			SetGodBuff_Type(21,"Damage",2);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No") != 30 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_30_Badge_1").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_30_Badge_2").Equals("Y")){
			SetGodBuff_Type(30,"Damage",2);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No") != 34 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_34_Badge_1").Equals("Y")){
			SetGodBuff_Type(34,"Damage",1);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No") != 35 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_35_Badge_1").Equals("Y")){
			SetGodBuff_Type(35,"HP_Regen",1);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No") != 39 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_39_Badge_1").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_39_Badge_2").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_39_Badge_3").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_39_Badge_4").Equals("Y")){
			SetGodBuff_Type(39,"Damage",3);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No") != 40 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_40_Badge_1").Equals("Y")){
			SetGodBuff_Type(40,"Damage",1);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No") != 46 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y")){
			SetGodBuff_Type(46,"Damage",4);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No") != 49 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_49_Badge_1").Equals("Y")){
			SetGodBuff_Type(49,"Damage",5);
			SetGodBuff_Type(49,"Reload",5);
		}
	}





	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel) {
		int GodLevel = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("God_"+God_No+"_Level");
		// The stored god level is raised by rounded item, rank and relic percentages: level 10
		// with a 25% item buff adds RoundToInt(2.5), which is 2 because halves round to even.
		GodLevel = GodLevel + Mathf.RoundToInt(GodLevel * Common.getGodItemBuff(God_No) * 0.01f) + Mathf.RoundToInt(GodLevel * Common.getGodRankBuff(God_No) * 0.01f) + Mathf.RoundToInt(GodLevel * Common.getGodRelicBuff(God_No) * 0.01f);
		// A BuffType other than these four changes nothing.
		switch(BuffType){
		case "HP" :
			HP_Max = HP_Max + (BuffLevel*5*GodLevel);
			HP = HP_Max;
			break;
		case "Reload" :
			// Cuts BuffLevel × 0.01 s per god level, never below 1 s: BuffLevel 3 at god level 10
			// takes off 0.3 s.
			SPGC.ReloadDelay = SPGC.ReloadDelay - (BuffLevel * 0.01f * GodLevel);
			if(SPGC.ReloadDelay<=1){
				SPGC.ReloadDelay = 1;
			}
			break;
		case "Damage" :
			SPGC.Gun_Damage = SPGC.Gun_Damage + (BuffLevel*GodLevel);
			break;
		case "HP_Regen" :
			HP_RegenPerSecond = HP_RegenPerSecond + (BuffLevel*0.04f)* GodLevel;
			break;
		}
	}



    public override void SetSlimeWeaponEnhanceAndGrade(float Number) {

        // Strips the name tags to get the pref key prefix, so "Slime_Sniper_NPC" becomes "Sniper".
        string SlimeName = this.name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);
        int WeaponNumber = (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(SlimeName+"_Item_1"));

		First_Damage = Common.WeaponDamageCheck(SlimeName, WeaponNumber, CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(SlimeName+"_Item_1_"+ WeaponNumber.ToString() +"_Enhance") ) + 1;

        // Replaces Gun_Damage instead of adding to it, so buffs applied before this call are lost.
        SPGC.Gun_Damage = First_Damage * Number;

    }

	public override void SetPositionBonus() {

		// Top positions cut AblityDelay by 10%; Second positions add 10% move speed and Last
		// positions add 10% damage. First_Bottom and unknown positions get nothing.
		switch(DefencePosition) {
		case "First_Top":
			AblityDelay = AblityDelay*(0.9f);
			break;

		case "First_Bottom":
			break;

		case "Second_Top":
			SLMC.Move_Speed = SLMC.Move_Speed*(1.1f);
			AblityDelay = AblityDelay*(0.9f);
			break;

		case "Second_Bottom":
			SLMC.Move_Speed = SLMC.Move_Speed*(1.1f);
			break;

		case "Last_Top":
			SPGC.Gun_Damage = SPGC.Gun_Damage*(1.1f);
			AblityDelay = AblityDelay*(0.9f);
			break;

		case "Last_Bottom":
			SPGC.Gun_Damage = SPGC.Gun_Damage*(1.1f);
			break;
		}


	}

	public override void SetSlimeStats(float percent) {

		Sniper_HP_Level 			= CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sniper_HP_Level");
		Sniper_MOVE_SPEED_Level 	= CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sniper_MOVE_SPEED_Level");
		Sniper_JUMP_HEIGHT_Level 	= CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sniper_JUMP_HEIGHT_Level");
		Sniper_BULLET_COUNT_Level 	= CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sniper_BULLET_COUNT_Level");
		Sniper_POWER_Level 			= CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sniper_POWER_Level");
		Sniper_RANGE_Level 			= CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sniper_RANGE_Level");

		// Each level adds a fixed step times percent: 10 HP, 0.3 speed, 0.2 jump, 0.5 bullets
		// rounded, 3 damage and 0.4 range.
		HP_Max						= HP_Max + (Sniper_HP_Level*(10*percent));
		HP 							= HP + (Sniper_HP_Level*10); 
		SLMC.Move_Speed 			= SLMC.Move_Speed + (Sniper_MOVE_SPEED_Level*(0.3f*percent));
		SLMC.Jump_Height 			= SLMC.Jump_Height + (Sniper_JUMP_HEIGHT_Level*(0.2f*percent));
		SPGC.Bullet_Count_Max		= SPGC.Bullet_Count_Max + Mathf.RoundToInt(Sniper_BULLET_COUNT_Level*(0.5f*percent));
		SPGC.Bullet_Count			= SPGC.Bullet_Count_Max + Mathf.RoundToInt(Sniper_BULLET_COUNT_Level*(0.5f*percent));
		SPGC.Gun_Damage 			= SPGC.Gun_Damage + (Sniper_POWER_Level*(3*percent));
		SPGC.Gun_Range_Max 			= SPGC.Gun_Range_Max + (Sniper_RANGE_Level*(0.4f*percent));

	}	



	/// <summary>
	/// Ticks once a second for as long as the object lives, advancing the cooldown and draining the
	/// ability duration.
	/// </summary>
	public override IEnumerator IE_Ablity_Check() {

		while(true) {

			yield return new WaitForSeconds(1);
			AblityTime = AblityTime + 1;
			AblityDurationTime = AblityDurationTime -1;


			// Shows the whole seconds left on the cooldown: AblityDelay 20 with AblityTime 7 shows
			// "13", and the text is cleared once it reaches zero.
			if(AblityDelay - AblityTime <= 0) {
				Text_Button_Ability.text = string.Empty;
			} else {
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
			}

			// AbilityReadyStatus makes the ready effects and the full-alpha button trigger only
			// once per cooldown.
			if(AblityTime > AblityDelay && AbilityReadyStatus.Equals("N")) {
				AbilityReadyStatus = "Y";
				Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Button_Ability.GetComponent<Image>().DOFade(1, 0);
			}

			// Restores the snapshot taken in Ability, which also refills the magazine to its old
			// maximum and removes the huge bullet count.
			if(AblityDurationTime < 0 && AblityStatus == "Y" ) {

				SPGC.Gun_Damage = Orgin_Gun_Damage;
				SPGC.Gun_Range_Max = Orgin_Gun_Range_Max;
				SPGC.Bullet_Count_Max = Orgin_Gun_Bullet_Count_Max;
				SPGC.Bullet_Count = Orgin_Gun_Bullet_Count_Max;

				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;

				Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);


				// AblityStatus stays "Y" during this pause, so Ability() cannot restart the boost
				// in the 1.1 s before it is cleared, and the counters pause as well.
				yield return new WaitForSeconds(1.1f);
				AblityStatus = "N";
			}
		}

	}



	public void Ability() {

		// Fires only when the cooldown has passed and no boost is running.
		if(AblityTime > AblityDelay && AblityStatus == "N") {
			// 애니메이션
			arr.Clear();
			arr.Add("Ani_Power");
			arr.Add(Slime_Default.transform.position + new Vector3(0,1,0));
			arr.Add(new Vector3(1,1,1));
			Ani_Manager.SendMessage("CallAni", arr);			

			// 사운드 재생
			arr.Clear();
			arr.Add("Sound_HeartBeat");
			Sound_Manager.SendMessage("CallClip", arr);	
			Stage_Manager.SendMessage("SkillEffect");

			SPGC.ResetReload();	

			// 사운드 재생
			arr.Clear();
			arr.Add("Sound_Sniper_Ability");
			Sound_Manager.SendMessage("CallClip", arr);				

			// Restarts the cooldown and loads the duration that IE_Ablity_Check counts down.
			AblityTime = 0;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";

			// The snapshot must be taken before the boost below, or the restore would bring back
			// the boosted values.
			Orgin_Gun_Damage =  SPGC.Gun_Damage;
			Orgin_Gun_Range_Max = SPGC.Gun_Range_Max;
			Orgin_Gun_Bullet_Count_Max = SPGC.Bullet_Count_Max;

			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;			

			Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);

			Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);

			Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);

			// Doubles damage, sets a magazine of 1000000 so reloading is not needed during the
			// boost, and adds 3 speed and 1 jump height.
			SPGC.Gun_Damage = SPGC.Gun_Damage * 2;
			SPGC.Bullet_Count_Max = 1000000;
			SPGC.Bullet_Count = 1000000;

			SLMC.Move_Speed = SLMC.Move_Speed + 3;
			SLMC.Jump_Height = SLMC.Jump_Height + 1;
		}

	}	



	// Sniper Control
	public void AllStop() {		
		// Forwards the stop only while the gun object is active.
		if(Snipergun.active) {
			Snipergun.SendMessage("AllStop");
		}	
	}

	public void Aiming() {
		Snipergun.SendMessage("Aiming");
	}

	public void Fire() {
		Snipergun.SendMessage("Fire");
	}



	public override void Die() {

		// 애니메이션
		Arr_Ani.Clear();
		Arr_Ani.Add("Ani_Die_001");
		Arr_Ani.Add(Slime_Default.transform.position + new Vector3(0, -0.6f,0));
		Arr_Ani.Add(new Vector3(0.6f, 0.6f, 0.6f));
		Ani_Manager.SendMessage("CallAni", Arr_Ani);

		// Updates the party UI and camera before destruction, passing SC.CameraZoomSize as the
		// zoom.
		Stage_Manager.SendMessage("SetPartySlider");
        Stage_Manager.SendMessage("Camera_Zoom", SC.CameraZoomSize);

		// Only a party member removes its portrait, its control pad and any object named "Aiming",
		// all found by name in the scene.
		if(this.gameObject.tag.Equals("Party")) {
			Stage_Manager.SendMessage("SetPortraitsDie", "Sniper");

			Destroy( GameObject.Find("Sniper_Pad") );

			if(GameObject.Find("Aiming") != null) {
				Destroy(GameObject.Find("Aiming"));
			}
				
		}

		Destroy(this.gameObject);


	}



}
