/*
 * Drives an archer slime. Each frame it refills arrows one at a time on a fixed interval, counts
 * down the bow's reload in bot mode, swings the aim up or down, and fires while the fire flag is
 * on. The control methods only set Y/N string flags, and Update reads those flags and acts on
 * them. The base-class overrides stack saved level, shop, collection, rank, god, weapon and
 * position bonuses onto the bow and movement values. Ability snapshots the current stats and
 * boosts them, and IE_Ablity_Check writes the snapshot back when the duration runs out.
 */
using DG.Tweening;
using System.Collections; using System.Collections.Generic;using UnityEngine; using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Archer_Cntr : Slime_Class
{
	// HideInInspector

	[HideInInspector] public GameObject Gun;
	[HideInInspector] public Bow_Cntr BWC;
	/// <summary>
	/// Upper aim limit in degrees, checked by GunUpAndDown; the lower limit there is a fixed -90.
	/// </summary>
	[HideInInspector] public float GunLimitAngleUp = 90;
	/// <summary>
	/// Y/N flags set by the control methods and polled every frame in Update; any value other than
	/// "Y" counts as off.
	/// </summary>
	[HideInInspector] public string Gun_Up_YN = "N";
	[HideInInspector] public string Gun_Down_YN = "N";
	[HideInInspector] public string Gun_Fire_YN = "N";
	
	/// <summary>
	/// Snapshot taken in Ability and written back by IE_Ablity_Check when the ability ends, so any
	/// change made to these stats while the ability runs is replaced by the snapshot.
	/// </summary>
	private float Orgin_Gun_Damage;
	private float Orgin_Gun_Shot_Delay;
	private float Orgin_Gun_Bullet_Count_Max;
	private float Orgin_Move_Speed;
	private float Orgin_Jump_Height;

	

	/// <summary>
	/// Upgrade levels read from saved prefs in SetSlimeStats and used only by that calculation.
	/// </summary>
	private int Archer_HP_Level;
	private int Archer_MOVE_SPEED_Level;
	private int Archer_JUMP_HEIGHT_Level;
	private int Archer_ARROW_COUNT_Level;
	private int Archer_POWER_Level;
	private int Archer_SHOT_SPEED_Level;

	private GameObject ReloadCount;

	/// <summary>
	/// Seconds between single-arrow refills, computed in Start; BulletPlusTime accumulates frame
	/// time toward it.
	/// </summary>
	private float BulletPlusDelay;
	private float BulletPlusTime;

	private GameObject Button_Ability;
	private Text Text_Button_Ability;

	/// <summary>
	/// Holds the latest mini portal effect, looked up by name after each CallMiniPortal;
	/// PotalUncallCount gives each portal a unique number so its removal coroutine can rename it
	/// and find it again.
	/// </summary>
	public GameObject Ani_BluePortal_Mini_Strike;
	private int PotalUncallCount;

	
	

	////// 시스템 //////

	void Awake()
	{
		Common_Awake();

		// Needs a child named Gun that carries a Bow_Cntr, otherwise these lookups throw.
		Gun = transform.Find("Gun").gameObject;
		BWC = Gun.GetComponent<Bow_Cntr>();

		if(Gun.transform.Find("Guide_Line")!=null)			
		{
			Guide_Line = Gun.transform.Find("Guide_Line").gameObject;
			// The guide line starts hidden at zero scale; GunUpDownChange grows it to 1.6 while
			// aiming and shrinks it back on "none".
			Guide_Line.transform.localScale = new Vector3(0,0,0);
		}
		
		ReloadCount = Slime_Default.transform.Find("ReloadCount").gameObject;
		
		// The ability button's label is later used to show the cooldown seconds that remain.
		Button_Ability = Archer_Pad.transform.Find("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.Find("Text_Button_Ability").GetComponent<Text>();

		
	}
	
	void Start()
	{
		Slime_Common_Start();		

		// A zero-duration fade dims the ability button at once, until IE_Ablity_Check marks the
		// ability ready.
		Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);

		// Spreads twice the reload delay over the full quiver, with a floor of 0.1 s. For example,
		// ReloadDelay 3 with Bullet_Count_Max 10 gives 0.6 s per arrow, while 0.4 with 10 gives
		// 0.08, which is raised to 0.1. It is computed once, so later changes to either value do
		// not affect it.
		BulletPlusDelay = (BWC.ReloadDelay*2) / BWC.Bullet_Count_Max;
		if(BulletPlusDelay < 0.1f)
		{
			BulletPlusDelay = 0.1f;
		}
	}
	


	void Update()
	{
		Slime_Common_Update();



		// The timer keeps running while the quiver is full, so the first missing arrow can be
		// refilled on the next frame.
		BulletPlusTime = BulletPlusTime + (1*Time.deltaTime);

		// Only in bot mode does this script count down the reload; once the timer drops below
		// zero, ResetReload is called.
		if(ChangeStatus.Equals("Bot"))
		{	
			if(BWC.ReloadTime >= 0 && BWC.Reloading_YN.Equals("Y"))
				{
					BWC.ReloadTime = BWC.ReloadTime - (1*Time.deltaTime);
					if(BWC.ReloadTime < 0) 
					{
						BWC.ResetReload();
					}
				}
		}
		// Adds at most one arrow per frame and only while not reloading; resetting the timer
		// spaces the refills by BulletPlusDelay.
		if(BWC.Bullet_Count < BWC.Bullet_Count_Max && BWC.Reloading_YN.Equals("N") && BulletPlusTime > BulletPlusDelay)
		{
			BulletPlusTime = 0;
			BWC.Bullet_Count = BWC.Bullet_Count + 1;
		}
		


		if(Gun_Up_YN == "Y")
		{
			GunUpAndDown("up");
		}
		
		if(Gun_Down_YN == "Y")
		{
			GunUpAndDown("down");
		}

		// Fire is requested on every frame while the flag is Y and the bow is not reloading.
		if(Gun_Fire_YN == "Y")
		{
			if(BWC.Reloading_YN != "Y") Fire();
			
		}

	}	



	
	////// 초기 스탯 설정 ///////
	public override void SetSlimeLevelDamage(float percent)
	{
		// Adds a flat Archer_Level × percent to both damage and max HP, then refills HP; for
		// example, level 5 at percent 2 adds 10 to each.
		BWC.Damge = BWC.Damge + (ObscuredPrefs.GetInt("Archer_Level") * percent);
		HP_Max = HP_Max + (ObscuredPrefs.GetInt("Archer_Level") * percent);
		HP = HP_Max;
	}

	public override void SetShopBuff(float percent)
	{
		// Each shop buff level adds 10% of the current value, scaled by percent. For example,
		// damage 20 with Buff_Damage_Archer 3 and percent 1 becomes 20 + 20 × 0.3 = 26. Because
		// these steps multiply the current value, the order in which the setters run changes the
		// result.
		BWC.Damge = BWC.Damge + (BWC.Damge * ((ObscuredPrefs.GetInt("Buff_Damage_Archer")*0.1f) * percent));
		AblityDuration = AblityDuration + (AblityDuration * ((ObscuredPrefs.GetInt("Buff_Time_Archer")*0.1f) * percent));
		HP_Max = HP_Max + (HP_Max * ((ObscuredPrefs.GetInt("Buff_HP_Archer")*0.1f) * percent));
		HP = HP_Max;
	}

	public override void SetCollectGodBuff(float percent)
	{
		// Raises damage and shortens the ability cooldown by the returned fractions times percent.
		BWC.Damge = BWC.Damge + (BWC.Damge * (Common.getCollectDamageBuff() * percent));
		AblityDelay = AblityDelay - (AblityDelay * (Common.getCollectCollBuff() * percent));
	}

	public override void SetRankBuff(float percent)
	{
		// The rank bonus percentage is Archer_Rank × Rank_Damage_Int, raised 10% per
		// Buff_Slime_Rank level, then applied as a fraction of current damage times percent. For
		// example, rank 2, Rank_Damage_Int 5, Buff_Slime_Rank 0 and percent 1 give +10%.
		BWC.Damge = BWC.Damge + (BWC.Damge * (0.01f * (ObscuredPrefs.GetInt("Archer_Rank") * Data_Manager_Cntr.Rank_Damage_Int*(1+(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))))* percent);
	}

	public override void SetGodBuff()
	{
		// The selected god's buffs apply first. Each block below adds a god's same buffs only when
		// that god is not the selected one, so no god's buffs are applied twice.
		switch (ObscuredPrefs.GetInt("Selected_God_No"))
		{
			case 2: // 로레아
				SetGodBuff_Type(2, "Damage", 3);
				SetGodBuff_Type(2, "Reload", 3);
				break;
			case 9: // 스카이허스키
				SetGodBuff_Type(9, "Reload", 3);
				break;
			case 12:  // 테리아
				SetGodBuff_Type(12, "Damage", 3);
				SetGodBuff_Type(12, "Reload", 3);
				break;
			case 20:  // 힐러
				SetGodBuff_Type(20, "HP_Regen", 2);
				break;
			case 27:  // 포튠
				SetGodBuff_Type(27, "HP", 1);
				break;
			case 29:  // 테스
				SetGodBuff_Type(29, "HP", 2);
				break;
			case 45:  // 프라테
				SetGodBuff_Type(45, "Damage", 4);
				break;
			case 46:  // 페페
				SetGodBuff_Type(46, "Damage", 4);
				break;
			case 53:  // 리타
				SetGodBuff_Type(53, "Damage", 5);
				SetGodBuff_Type(53, "Reload", 5);
				break;
			case 55:  // 카니
				SetGodBuff_Type(55, "Damage", 4);
				break;
		}

		// Badge prefs must equal exactly "Y"; how many badges a god needs differs from block to
		// block.
		if(!ObscuredPrefs.GetInt("Selected_God_No").Equals(2)
			&& ObscuredPrefs.GetString("God_2_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_2_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_2_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_2_Badge_4").Equals("Y"))
			{
				SetGodBuff_Type(2, "Damage", 3);  // 로레아
				SetGodBuff_Type(2, "Reload", 3);
			}

		if(!ObscuredPrefs.GetInt("Selected_God_No").Equals(9)
			&& ObscuredPrefs.GetString("God_9_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_9_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_9_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_9_Badge_4").Equals("Y"))
			{				
				SetGodBuff_Type(9, "Reload", 3);  // 스카이허스키
			}

		if(!ObscuredPrefs.GetInt("Selected_God_No").Equals(12) // 테리아
			&& ObscuredPrefs.GetString("God_12_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_12_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_12_Badge_3").Equals("Y"))
			{
				SetGodBuff_Type(12, "Damage", 3);  
				SetGodBuff_Type(12, "Reload", 3);
			}

		if(!ObscuredPrefs.GetInt("Selected_God_No").Equals(20) // 힐러
			&& ObscuredPrefs.GetString("God_20_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_20_Badge_2").Equals("Y"))
			{				
				SetGodBuff_Type(20, "HP_Regen", 2);  
			}

		if(!ObscuredPrefs.GetInt("Selected_God_No").Equals(27) // 포튠
			&& ObscuredPrefs.GetString("God_27_Badge_1").Equals("Y"))
			{				
				SetGodBuff_Type(27, "HP", 1);  
			}

		if(!ObscuredPrefs.GetInt("Selected_God_No").Equals(29)  // 테스
			&& ObscuredPrefs.GetString("God_29_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_29_Badge_1").Equals("Y"))
			{				
				SetGodBuff_Type(29, "HP", 2);  
			}

		if(!ObscuredPrefs.GetInt("Selected_God_No").Equals(45)
			&& ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y"))
			{
				SetGodBuff_Type(45, "Damage", 4);  // 프라테
			}

		if(!ObscuredPrefs.GetInt("Selected_God_No").Equals(46) // 페페
			&& ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y"))
			{
				SetGodBuff_Type(46, "Damage", 4);  
			}

		if(!ObscuredPrefs.GetInt("Selected_God_No").Equals(53) // 리타
			&& ObscuredPrefs.GetString("God_53_Badge_1").Equals("Y"))
			{
				SetGodBuff_Type(53, "Damage", 5);  
				SetGodBuff_Type(53, "Reload", 5);
			}

		if(!ObscuredPrefs.GetInt("Selected_God_No").Equals(55) // 카니
			&& ObscuredPrefs.GetString("God_55_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_55_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_55_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_55_Badge_4").Equals("Y"))
			{			
				SetGodBuff_Type(55, "Damage", 4);  
			}
	}

	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
	{
			// The effective god level adds item and rank bonuses as rounded percentages of the
			// base level; for example, level 10 with item buff 20 and rank buff 15 gives 10 + 2 +
			// 2 = 14.
			int God_No_Origin = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
			int God_No_FinalValue = God_No_Origin + Mathf.RoundToInt(God_No_Origin * Common.getGodItemBuff(God_No)*0.01f) + Mathf.RoundToInt(God_No_Origin * Common.getGodRankBuff(God_No)*0.01f);

			// HP adds BuffLevel × 5 per effective level and refills HP. Reload cuts the delay by
			// BuffLevel × 0.01 s per level with a floor of 1 s (BuffLevel 3 at level 14 gives 0.42
			// s). Damage is flat, and HP_Regen adds 0.04 × BuffLevel per level. Any other type
			// does nothing.
			switch (BuffType)
			{
				case "HP":
					HP_Max = HP_Max + (BuffLevel * 5 * God_No_FinalValue);
					HP = HP_Max;
					break;
				case "Reload":
					BWC.ReloadDelay = BWC.ReloadDelay - (BuffLevel * 0.01f * God_No_FinalValue);
					if(BWC.ReloadDelay <= 1) BWC.ReloadDelay = 1;
					break;
				case "Damage":
					BWC.Damge = BWC.Damge + (BuffLevel * God_No_FinalValue);
					break;
				case "HP_Regen":
					HP_RegenPerSecond = HP_RegenPerSecond + (BuffLevel * 0.04f * God_No_FinalValue);
					break;
			}
	}

	public override void SetSlimeWeaponEnhanceAndGrade(float Number)
	{
		// Strips the prefix and suffixes so variants share saved keys; for example,
		// Slime_Archer_NPC becomes Archer.
		string SlimeName = this.name.Replace("Slime_","").Replace("_NPC","").Replace("_Baby","").Replace("_Boss","");
		int Grade = ObscuredPrefs.GetInt(SlimeName + "_Item_1");
		// Weapon damage comes from the equipped grade and its enhance level, plus 1. It replaces
		// the bow's damage rather than adding to it, so any damage set earlier is overwritten.
		First_Damage = Common.WeaponDamageCheck(SlimeName, Grade, ObscuredPrefs.GetInt(SlimeName + "_Item_1_" +  Grade.ToString() + "_Enhance")) +1;		
		BWC.Damge = First_Damage * Number;		
	}

	public override void SetPositionBonus()
	{
		// Each front, middle and rear slot grants one boost: 10% shorter shot delay, 10% more
		// speed, or 10% more damage. Top slots also cut the ability cooldown by 10%, and any other
		// value leaves the stats unchanged.
		switch (DefencePosition)
		{
			case "First_Top":
				BWC.ShotDelay = BWC.ShotDelay * 0.9f;
				AblityDelay = AblityDelay * 0.9f;
				break;
			case "First_Bottom":
				BWC.ShotDelay = BWC.ShotDelay * 0.9f;				
				break;
			case "Second_Top":
				SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
				AblityDelay = AblityDelay * 0.9f;
				break;
			case "Second_Bottom":
				SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
				break;
			case "Last_Top":
				BWC.Damge = BWC.Damge * 1.1f;
				AblityDelay = AblityDelay * 0.9f;
				break;
			case "Last_Bottom":
				BWC.Damge = BWC.Damge * 1.1f;
				break;
		}		
	}

	public override void SetSlimeStats(float percent)
	{
		Archer_HP_Level = ObscuredPrefs.GetInt("Archer_HP_Level");
		Archer_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Archer_MOVE_SPEED_Level");
		Archer_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Archer_JUMP_HEIGHT_Level");
		Archer_ARROW_COUNT_Level = ObscuredPrefs.GetInt("Archer_ARROW_COUNT_Level");
		Archer_POWER_Level = ObscuredPrefs.GetInt("Archer_POWER_Level");
		Archer_SHOT_SPEED_Level = ObscuredPrefs.GetInt("Archer_SHOT_SPEED_Level");

		// Stats scale linearly per upgrade level times percent: +10 HP, +0.3 speed, +0.2 jump, +1
		// arrow (rounded), +1 damage and 0.001 s less shot delay. Current HP rises by the same
		// amount instead of being refilled.
		HP_Max = HP_Max + (Archer_HP_Level * (10*percent));
		HP = HP + (Archer_HP_Level * (10*percent));
		SLMC.Move_Speed = SLMC.Move_Speed + (Archer_MOVE_SPEED_Level * (0.3f*percent));
		SLMC.Jump_Height = SLMC.Jump_Height + (Archer_JUMP_HEIGHT_Level * (0.2f*percent));
		BWC.Bullet_Count_Max = BWC.Bullet_Count_Max + (Mathf.RoundToInt(Archer_ARROW_COUNT_Level * (1*percent)));
		BWC.Bullet_Count = BWC.Bullet_Count + (Mathf.RoundToInt(Archer_ARROW_COUNT_Level * (1*percent)));
		BWC.Damge = BWC.Damge + (Archer_POWER_Level * (1*percent));
		BWC.ShotDelay = BWC.ShotDelay - (Archer_SHOT_SPEED_Level * (0.001f*percent));
	}
	


	

	/// <summary>
	/// Ticks once per second for the slime's life. It counts the cooldown up and the remaining
	/// duration down, shows the whole seconds left on the button, lights the ready effects, and
	/// restores the snapshot when the duration ends.
	/// </summary>
	public override IEnumerator IE_Ablity_Check()
	{
		while (true)
		{
			yield return new WaitForSeconds(1);
			AblityTime = AblityTime + 1;
			AblityDurationTime = AblityDurationTime - 1;

			if(AblityDelay - AblityTime <= 0)
			{
				Text_Button_Ability.text = "";
			} else {
				// For example, delay 30 and time 12 show "18".
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
			}


			// AbilityReadyStatus makes the ready effects and button brightening happen once per
			// cooldown.
			if(AblityTime > AblityDelay && AbilityReadyStatus.Equals("N"))
			{
				AbilityReadyStatus = "Y";
					
				Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Button_Ability.GetComponent<Image>().DOFade(1f, 0f);
			}
			// The duration goes negative only after passing zero, so a duration of 10 ends on the
			// 11th tick. The current count is set to the original max, which leaves a full quiver.
			// The 1.1 s wait pauses ticking and keeps AblityStatus at Y, so Ability cannot start
			// again in that window.
			if (AblityDurationTime < 0 && AblityStatus == "Y")
			{
				BWC.ShotDelay = Orgin_Gun_Shot_Delay;
				BWC.Damge = Orgin_Gun_Damage;
				BWC.Bullet_Count_Max = Orgin_Gun_Bullet_Count_Max;
				BWC.Bullet_Count = Orgin_Gun_Bullet_Count_Max;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;

				Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);

				yield return new WaitForSeconds(1.1f);
				AblityStatus = "N";
			}
		}		
	}

	

	

	public void Ability()
	{	
		// Uses the same cooldown test as the readiness check, and also requires that no ability is
		// running.
		if(AblityTime > AblityDelay && AblityStatus == "N")
		{
			arr.Clear();
			arr.Add("Ani_Power");
			arr.Add(Slime_Default.transform.position + new Vector3(0,1,0));
			arr.Add(new Vector3(1,1,1));
			Ani_Manager.SendMessage("CallAni", arr);

			arr.Clear();
			arr.Add("Sound_HeartBeat");
			Sound_Manager.SendMessage("CallClip", arr);
			
			Stage_Manager.SendMessage("SkillEffect");

			// Calls ResetReload, as the bot countdown does when its timer expires.
			BWC.ResetReload();


			arr.Clear();
			arr.Add("Sound_Archer_Ability");
			Sound_Manager.SendMessage("CallClip", arr);
			
			
			AblityTime = 0;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";
			// The snapshot must be taken before the boosts below, since IE_Ablity_Check writes
			// these exact values back.
			Orgin_Gun_Damage = BWC.Damge;
			Orgin_Gun_Shot_Delay = BWC.ShotDelay;
			Orgin_Gun_Bullet_Count_Max = BWC.Bullet_Count_Max;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;

			Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);

			Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);
			BWC.ShotDelay = BWC.ShotDelay * 0.75f;
			BWC.Damge = BWC.Damge * 1.5f;
			// The huge count works as unlimited arrows for the duration, and the refill in Update
			// stops while the count equals the max.
			BWC.Bullet_Count_Max = 1000000;
			BWC.Bullet_Count = 1000000;
			SLMC.Move_Speed = SLMC.Move_Speed + 3;
			SLMC.Jump_Height = SLMC.Jump_Height + 1;
		}
	}

	/////// 조작부 ///////

	public void AllStop()
	{
		Gun_Up_YN = "N";
		Gun_Down_YN = "N";
		Gun_Fire_YN = "N";
	}	

	/// <summary>
	/// "up" and "down" show the guide line and set one direction flag; "none" hides it and clears
	/// both flags. This class assigns Guide_Line only when the Gun has that child.
	/// </summary>
	public void GunUpDownChange(string Direction)
	{
		
		switch (Direction)
		{
			case "up":
				Guide_Line.transform.localScale = new Vector3(1.6f, 1.6f, 1.6f);
				Gun_Up_YN = "Y";
				Gun_Down_YN = "N";
				break;
			case "down":
				Guide_Line.transform.localScale = new Vector3(1.6f, 1.6f, 1.6f);
				Gun_Up_YN = "N";
				Gun_Down_YN = "Y";
				break;				
			case "none":
				Guide_Line.transform.localScale = new Vector3(0, 0, 0);
				Gun_Up_YN = "N";
				Gun_Down_YN = "N";
				break;
		}
	}	

	

	/// <summary>
	/// Turns the aim at 100 degrees per second; at the top limit it snaps to 90 and at the bottom
	/// to -90. The angle is then set as the Gun's world Z rotation.
	/// </summary>
	public void GunUpAndDown(string UpOrDown)
	{
		switch (UpOrDown)
		{
			case "up":
				if(GunAngle < GunLimitAngleUp) 
				{
					GunAngle = GunAngle + (100*Time.deltaTime);
				} else {
					GunAngle = 90;
				}

				break;
			case "down":
				if(GunAngle > -90)
				{
					GunAngle = GunAngle - (100*Time.deltaTime);
				} else {
					GunAngle = -90;
				}
				break;
		}
		Gun.transform.eulerAngles = new Vector3(0f, 0f, GunAngle);
	}		
	

	
	/// <summary>
	/// Expects "Y" or "N"; Update fires on every frame while this is "Y".
	/// </summary>
	public void FireAndStop(string FireAndStop)
	{
		Gun_Fire_YN = FireAndStop;
	}


	/// <summary>
	/// Delivers the shot as a message to the Gun object.
	/// </summary>
	public void Fire()
	{		
		Gun.SendMessage("Fire");
	}
	

	/////// 이펙트 /////////
	public override void Die ()
	{
		// Plays the death effect slightly below the body before the object is destroyed.
		Arr_Ani.Clear();
		Arr_Ani.Add("Ani_Die_001");
		Arr_Ani.Add(Slime_Default.transform.position + new Vector3(0,-0.6f,0));
		Arr_Ani.Add(new Vector3(0.6f,0.6f,0.6f));
		Ani_Manager.SendMessage("CallAni", Arr_Ani);

		// Party members also mark their portrait as dead and remove their control pad; only the
		// two named archers are handled.
		if(gameObject.tag.Equals("Party"))
		{		
			if(this.name == "Slime_Archer")
			{
				Stage_Manager.SendMessage("SetPortraitsDie","Archer");
				Destroy(GameObject.Find("Archer_Pad"));
			}
			
			if(this.name == "Slime_RedArcher")
			{
				Stage_Manager.SendMessage("SetPortraitsDie","RedArcher");
				Destroy(GameObject.Find("RedArcher_Pad"));
			}
		} 

		Stage_Manager.SendMessage("SetPartySlider");

		Destroy(this.gameObject);	
	
	}

	public void CallMiniPortal()
	{
		// The removal coroutine runs up to its first wait right now. It renames and shrinks the
		// portal that is still held in the field (the previous one), under the previous count,
		// before the new portal is spawned. On the first call, a null field means nothing is
		// removed.
		StartCoroutine("IE_UnCallMiniPortal", PotalUncallCount);
		PotalUncallCount++;

		arr.Clear();
		arr.Add("Sound_ArrowPortal");
		Sound_Manager.SendMessage("CallClip", arr);

		arr.Clear();
		arr.Add("Ani_BluePortal_Mini_Strike");
		arr.Add(Slime_Default.transform.position + new Vector3(2,2,0));
		arr.Add(new Vector3(1,1,1));
		arr.Add(new Vector3(-296.5f,-66f,3.9f));
		Ani_Manager.SendMessage("CallAni", arr);

		// The earlier portal was renamed above, so this name lookup does not return it again.
		Ani_BluePortal_Mini_Strike = GameObject.Find("Ani_BluePortal_Mini_Strike");
	}

	/// <summary>
	/// Renaming frees the plain name for later spawns. The portal then shrinks and unspins over 1
	/// s, and the animation manager is asked to uncall it by its unique name.
	/// </summary>
	public IEnumerator IE_UnCallMiniPortal(int PotalNo)
	{
		if(Ani_BluePortal_Mini_Strike!=null)
		{
				Ani_BluePortal_Mini_Strike.name = "Ani_BluePortal_Mini_Strike_Remove" + PotalNo;
				Ani_BluePortal_Mini_Strike.transform.DOScale(0, 1);
				Ani_BluePortal_Mini_Strike.transform.DORotate(Vector3.zero, 1);
				yield return new WaitForSeconds(1);

				arr.Clear();
				arr.Add("Ani_BluePortal_Mini_Strike");
				arr.Add(GameObject.Find("Ani_BluePortal_Mini_Strike_Remove" + PotalNo));
				Ani_Manager.SendMessage("UncallAni", arr);
		}
	}

}
