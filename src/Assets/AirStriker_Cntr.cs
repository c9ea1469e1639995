/*
 * Runs a slime unit that carries a bazooka-style gun child (Bazooka_Cntr) and stacks stat
 * modifiers onto it. Awake caches child objects and Start derives the bullet refill interval. Each
 * Update frame counts down a bot's reload, adds bullets back one at a time, and acts on the aim
 * and fire flags that UI calls such as GunUpDownChange and FireAndStop set. The Set* overrides
 * read stored ObscuredPrefs values and add to or multiply the current values in BZC, HP and SLMC,
 * so the order in which they run changes the final numbers. Ability saves the gun and movement
 * stats into the Orgin_ fields and boosts them, and IE_Ablity_Check writes the saved values back
 * when the duration runs out.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class AirStriker_Cntr : Slime_Class
{
	/// <summary>
	/// Found by name in Awake; its world z rotation is the aim angle, and it receives the Fire
	/// message.
	/// </summary>
	[HideInInspector] public GameObject Gun;
	/// <summary>
	/// Update polls these "Y"/"N" flags every frame; only an exact "Y" counts as on.
	/// </summary>
	[HideInInspector] public string Gun_Up_YN = "N";
	[HideInInspector] public string Gun_Down_YN = "N";
	[HideInInspector] public string Gun_Fire_YN = "N";
	/// <summary>
	/// Upper bound checked in GunUpAndDown; the lower bound there is a fixed -90.
	/// </summary>
	[HideInInspector] public float GunLimitAngleUp = 90;
	[HideInInspector] public Bazooka_Cntr BZC;

	/// <summary>
	/// Ability fills these with the stats it had before boosting, and IE_Ablity_Check restores
	/// them, so they only hold meaningful values after Ability has run once.
	/// </summary>
	private float Orgin_Gun_Damage;
	private float Orgin_Gun_Shot_Delay;
	private float Orgin_Gun_Bullet_Count_Max;
	private float Orgin_KnockBackPower;
	private float Orgin_Move_Speed;
	private float Orgin_Jump_Height;
	/// <summary>
	/// Upgrade levels that SetSlimeStats loads; nothing else reads them.
	/// </summary>
	private int AirStriker_HP_Level;
	private int AirStriker_MOVE_SPEED_Level;
	private int AirStriker_JUMP_HEIGHT_Level;
	private int AirStriker_BULLET_COUNT_Level;
	private int AirStriker_POWER_Level;
	private int AirStriker_SHOT_SPEED_Level;
	private int AirStriker_KNOCKBACK_Level;
	private GameObject ReloadCount;
	/// <summary>
	/// Seconds between single-bullet refills, fixed once in Start; BulletPlusTime accumulates
	/// toward it.
	/// </summary>
	private float BulletPlusDelay;
	private float BulletPlusTime;
	private GameObject Button_Ability;
	private Text Text_Button_Ability;

	void Awake()
	{
		Common_Awake();
		Gun = transform.Find("Gun").gameObject;
		BZC = Gun.GetComponent<Bazooka_Cntr>();

		// The guide line is optional; it is shrunk to zero scale so it stays hidden until
		// GunUpDownChange aims.
		if (transform.Find("Gun").transform.Find("Guide_Line") != null)
		{
			Guide_Line = transform.Find("Gun").transform.Find("Guide_Line").gameObject;
			Guide_Line.transform.localScale = new Vector3(0, 0, 0);
		}

		// These lookups must succeed, since .gameObject on a null Find result throws.
		ReloadCount = Slime_Default.transform.Find("ReloadCount").gameObject;
		Button_Ability = AirStriker_Pad.transform.Find("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.Find("Text_Button_Ability").GetComponent<Text>();
	}
	void Start()
	{
		Slime_Common_Start();
		// A zero-duration DOFade sets alpha at once, dimming the button until the ability is
		// ready.
		Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);

		// A full refill from empty takes twice the reload delay, e.g. ReloadDelay 2 and
		// Bullet_Count_Max 5 give 0.8 s per bullet; the 0.1 s floor stops large magazines from
		// refilling almost instantly.
		BulletPlusDelay = (BZC.ReloadDelay * 2) / BZC.Bullet_Count_Max;
		if (BulletPlusDelay < 0.1f)
		{
			BulletPlusDelay = 0.1f;
		}
	}

	void Update()
	{
		Slime_Common_Update();
		// The timer keeps growing while the magazine is full, so the first bullet fired can be
		// replaced on the very next frame.
		BulletPlusTime += 1 * Time.deltaTime;
		
		// For a bot, this class counts down the reload itself; the ReloadTime >= 0 guard means
		// ResetReload is called once, when the time first drops below zero.
		if (ChangeStatus.Equals("Bot") && BZC.ReloadTime >= 0 && BZC.Reloading_YN.Equals("Y"))
		{
			BZC.ReloadTime -= 1 * Time.deltaTime;
			if (BZC.ReloadTime < 0)
			{
				BZC.ResetReload();
			}
		}

		// Refill pauses while a reload is running.
		if (BZC.Bullet_Count < BZC.Bullet_Count_Max && BZC.Reloading_YN.Equals("N"))
		{
			if (BulletPlusTime > BulletPlusDelay)
			{
				BulletPlusTime = 0;
				BZC.Bullet_Count += 1;
			}
		}
		
		if (Gun_Up_YN == "Y")
		{
			GunUpAndDown("up");
		}
		if (Gun_Down_YN == "Y")
		{
			GunUpAndDown("down");
		}
		// Fire is sent every frame while the flag is "Y" and no reload is in progress.
		if (Gun_Fire_YN == "Y")
		{
			if (BZC.Reloading_YN != "Y")
			{
				Fire();
			}
		}
	}

	/// <summary>
	/// Additive: with AirStriker_Level 10 and percent 1, damage and HP_Max each gain 10 and HP is
	/// refilled to the new maximum.
	/// </summary>
	public override void SetSlimeLevelDamage(float percent)
	{
		BZC.Damge = BZC.Damge + (ObscuredPrefs.GetInt("AirStriker_Level") * percent);
		HP_Max = HP_Max + (ObscuredPrefs.GetInt("AirStriker_Level") * percent);
		HP = HP_Max;
	}

	/// <summary>
	/// Each buff level is worth 10%, e.g. Buff_Damage_AirStriker 3 with percent 1 multiplies damage
	/// by 1.3.
	/// </summary>
	public override void SetShopBuff(float percent)
	{
		BZC.Damge = BZC.Damge + (BZC.Damge * (ObscuredPrefs.GetInt("Buff_Damage_AirStriker") * 0.1f) * percent);
		AblityDuration = AblityDuration + (AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_AirStriker") * 0.1f) * percent);
		HP_Max = HP_Max + (HP_Max * (ObscuredPrefs.GetInt("Buff_HP_AirStriker") * 0.1f) * percent);
		HP = HP_Max;
	}

	public override void SetCollectGodBuff(float percent)
	{
		BZC.Damge = BZC.Damge + (BZC.Damge * Common.getCollectDamageBuff() * percent);
		// The collect cooldown buff is a fraction that shortens the ability cooldown.
		AblityDelay = AblityDelay - (AblityDelay * Common.getCollectCollBuff() * percent);
	}

	public override void SetRankBuff(float percent)
	{
		// Example: rank 2, Rank_Damage_Int 5 and Buff_Slime_Rank 1 give 0.01 × (2 × 5 × 1.1) =
		// 0.11, so damage rises 11%.
		BZC.Damge = BZC.Damge + (BZC.Damge * (0.01f * (ObscuredPrefs.GetInt("AirStriker_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + 0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank")))) * percent);
	}

	/// <summary>
	/// The selected god's buff applies first. After that, every other god whose listed badges are
	/// all "Y" adds the same buff, and the "not selected" check keeps the selected god from
	/// counting twice.
	/// </summary>
	public override void SetGodBuff()
	{
		switch (ObscuredPrefs.GetInt("Selected_God_No"))
		{
			case 1:
			{
				SetGodBuff_Type(1, "Damage", 3);
				SetGodBuff_Type(1, "Reload", 3);
				break;
			}
			case 5:
			{
				SetGodBuff_Type(5, "Damage", 3);
				SetGodBuff_Type(5, "Reload", 3);
				break;
			}
			case 7:
			{
				SetGodBuff_Type(7, "Damage", 3);
				SetGodBuff_Type(7, "Reload", 3);
				break;
			}
			case 8:
			{
				SetGodBuff_Type(8, "HP", 3);
				SetGodBuff_Type(8, "HP_Regen", 3);
				break;
			}
			case 20:
			{
				SetGodBuff_Type(20, "HP_Regen", 2);
				break;
			}
			case 34:
			{
				SetGodBuff_Type(34, "Damage", 1);
				break;
			}
			case 35:
			{
				SetGodBuff_Type(35, "HP_Regen", 1);
				break;
			}
			case 39:
			{
				SetGodBuff_Type(39, "Damage", 3);
				break;
			}
			case 44:
			{
				SetGodBuff_Type(44, "HP_Regen", 1);
				break;
			}
			case 45:
			{
				SetGodBuff_Type(45, "Damage", 4);
				break;
			}
			case 47:
			{
				SetGodBuff_Type(47, "Damage", 4);
				break;
			}
			case 51:
			{
				SetGodBuff_Type(51, "Damage", 5);
				SetGodBuff_Type(51, "Reload", 5);
				break;
			}
		}
		if (ObscuredPrefs.GetInt("Selected_God_No").Equals(1) == false
			&& ObscuredPrefs.GetString("God_1_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_1_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_1_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_1_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(1, "Damage", 3);
			SetGodBuff_Type(1, "Reload", 3);
		}
		if (ObscuredPrefs.GetInt("Selected_God_No").Equals(5) == false
			&& ObscuredPrefs.GetString("God_5_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_5_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_5_Badge_3").Equals("Y"))
		{
			SetGodBuff_Type(5, "Damage", 3);
			SetGodBuff_Type(5, "Reload", 3);
		}
		if (ObscuredPrefs.GetInt("Selected_God_No").Equals(7) == false
			&& ObscuredPrefs.GetString("God_7_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_7_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_7_Badge_3").Equals("Y"))
		{
			SetGodBuff_Type(7, "Damage", 3);
			SetGodBuff_Type(7, "Reload", 3);
		}
		if (ObscuredPrefs.GetInt("Selected_God_No").Equals(8) == false
			&& ObscuredPrefs.GetString("God_8_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_8_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_8_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_8_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(8, "HP", 3);
			SetGodBuff_Type(8, "HP_Regen", 3);
		}
		if (ObscuredPrefs.GetInt("Selected_God_No").Equals(20) == false
			&& ObscuredPrefs.GetString("God_20_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_20_Badge_2").Equals("Y"))
		{
			SetGodBuff_Type(20, "HP_Regen", 2);
		}
		if (ObscuredPrefs.GetInt("Selected_God_No").Equals(34) == false
			&& ObscuredPrefs.GetString("God_34_Badge_1").Equals("Y"))
		{
			SetGodBuff_Type(34, "Damage", 1);
		}
		if (ObscuredPrefs.GetInt("Selected_God_No").Equals(35) == false
			&& ObscuredPrefs.GetString("God_35_Badge_1").Equals("Y"))
		{
			SetGodBuff_Type(35, "HP_Regen", 1);
		}
		if (ObscuredPrefs.GetInt("Selected_God_No").Equals(39) == false
			&& ObscuredPrefs.GetString("God_39_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_39_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_39_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_39_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(39, "Damage", 3);
		}
		if (ObscuredPrefs.GetInt("Selected_God_No").Equals(44) == false
			&& ObscuredPrefs.GetString("God_44_Badge_1").Equals("Y"))
		{
			SetGodBuff_Type(44, "HP_Regen", 1);
		}
		if (ObscuredPrefs.GetInt("Selected_God_No").Equals(45) == false
			&& ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(45, "Damage", 4);
		}
		if (ObscuredPrefs.GetInt("Selected_God_No").Equals(47) == false
			&& ObscuredPrefs.GetString("God_47_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_47_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_47_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_47_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(47, "Damage", 4);
		}
		if (ObscuredPrefs.GetInt("Selected_God_No").Equals(51) == false
			&& ObscuredPrefs.GetString("God_51_Badge_1").Equals("Y"))
		{
			SetGodBuff_Type(51, "Damage", 5);
			SetGodBuff_Type(51, "Reload", 5);
		}
	}

	public void SetGodBuff_Type(int God_No , string BuffType , int BuffLevel)
	{
		// Item, rank and relic bonuses are percentages of the base level, each rounded on its own:
		// level 20 with 10, 5 and 0 gives 20 + 2 + 1 + 0 = 23.
		int GodLevel = ObscuredPrefs.GetInt("God_"+ God_No +"_Level");
		GodLevel = GodLevel + Mathf.RoundToInt(GodLevel * Common.getGodItemBuff(God_No) * 0.01f) + Mathf.RoundToInt(GodLevel * Common.getGodRankBuff(God_No) * 0.01f) + Mathf.RoundToInt(GodLevel * Common.getGodRelicBuff(God_No) * 0.01f);
		
		switch (BuffType)
		{
			case "HP":
			{
				HP_Max = HP_Max + (BuffLevel * 5 * GodLevel);
				HP = HP_Max;
				break;
			}
			case "Reload":
			{
				// With BuffLevel 3 and GodLevel 23, the reload gets 0.69 s shorter, but never
				// shorter than 1 s.
				BZC.ReloadDelay = BZC.ReloadDelay - (BuffLevel * 0.01f * GodLevel);
				if (BZC.ReloadDelay <= 1)
				{
					BZC.ReloadDelay = 1;
				}
				break;
			}
			case "Damage":
			{
				BZC.Damge = BZC.Damge + (BuffLevel * GodLevel);
				break;
			}
			case "HP_Regen":
			{
				// With BuffLevel 3 and GodLevel 23, regen rises by 2.76 per second.
				HP_RegenPerSecond = HP_RegenPerSecond + (BuffLevel * 0.04f * GodLevel);
				break;
			}
		}
	}

	public override void SetSlimeWeaponEnhanceAndGrade(float Number)
	{
		// Strips the prefixes and suffixes to the base name, e.g. "Slime_AirStriker_NPC" becomes
		// "AirStriker", which keys the item prefs.
		string SlimeName = this.name.Replace("Slime_" , string.Empty).Replace("_NPC" , string.Empty).Replace("_Baby" , string.Empty).Replace("_Boss" , string.Empty);
		
		int SlimeItem_1 = ObscuredPrefs.GetInt(SlimeName + "_Item_1");
		First_Damage = Common.WeaponDamageCheck (SlimeName, SlimeItem_1, ObscuredPrefs.GetInt(SlimeName + "_Item_1_" + SlimeItem_1.ToString () + "_Enhance")) + 1;

		// This overwrites damage rather than adding to it, so any damage bonus applied before this
		// call is lost; it has to run ahead of the additive buffs.
		BZC.Damge = First_Damage * Number;
	}

	public override void SetPositionBonus()
	{
		// Exactly one bonus applies per position; the Top variants also cut the ability cooldown
		// by 10%, and an unmatched string changes nothing.
		switch (DefencePosition)
		{
			case "First_Top":
			{
				BZC.ShotDelay = BZC.ShotDelay * 0.9f;
				AblityDelay = AblityDelay * 0.9f;
				break;
			}
			case "First_Bottom":
			{
				BZC.ShotDelay = BZC.ShotDelay * 0.9f;
				break;
			}
			case "Second_Top":
			{
				SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
				AblityDelay = AblityDelay * 0.9f;
				break;
			}
			case "Second_Bottom":
			{
				SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
				break;
			}
			case "Last_Top":
			{
				BZC.Damge = BZC.Damge * 1.1f;
				AblityDelay = AblityDelay * 0.9f;
				break;
			}
			case "Last_Bottom":
			{
				BZC.Damge = BZC.Damge * 1.1f;
				break;
			}
		}
	}

	public override void SetSlimeStats(float percent)
	{
		AirStriker_HP_Level = ObscuredPrefs.GetInt("AirStriker_HP_Level");
		AirStriker_MOVE_SPEED_Level = ObscuredPrefs.GetInt("AirStriker_MOVE_SPEED_Level");
		AirStriker_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("AirStriker_JUMP_HEIGHT_Level");
		AirStriker_BULLET_COUNT_Level = ObscuredPrefs.GetInt("AirStriker_BULLET_COUNT_Level");
		AirStriker_POWER_Level = ObscuredPrefs.GetInt("AirStriker_POWER_Level");
		AirStriker_SHOT_SPEED_Level = ObscuredPrefs.GetInt("AirStriker_SHOT_SPEED_Level");
		AirStriker_KNOCKBACK_Level = ObscuredPrefs.GetInt("AirStriker_KNOCKBACK_Level");

		HP_Max = HP_Max + (AirStriker_HP_Level * 10 * percent);
		// HP gains the same amount as HP_Max instead of being refilled, so any existing damage gap
		// is kept.
		HP = HP + (AirStriker_HP_Level * 10 * percent);
		SLMC.Move_Speed = SLMC.Move_Speed + (AirStriker_MOVE_SPEED_Level * 0.3f * percent);
		SLMC.Jump_Height = SLMC.Jump_Height + (AirStriker_JUMP_HEIGHT_Level * 0.2f * percent);
		// The bullet bonus is rounded to a whole number, e.g. level 3 with percent 0.5 gives
		// RoundToInt(1.5) = 2.
		BZC.Bullet_Count_Max = BZC.Bullet_Count_Max + Mathf.RoundToInt(AirStriker_BULLET_COUNT_Level * 1 * percent);
		BZC.Bullet_Count = BZC.Bullet_Count + Mathf.RoundToInt(AirStriker_BULLET_COUNT_Level * 1 * percent);
		BZC.Damge = BZC.Damge + (AirStriker_POWER_Level * 2 * percent);
		BZC.ShotDelay = BZC.ShotDelay - (AirStriker_SHOT_SPEED_Level * 0.014f * percent);
		BZC.KnockBackPower = BZC.KnockBackPower + (0.2f * percent * AirStriker_KNOCKBACK_Level);
	}

	/// <summary>
	/// Ticks once per second for as long as the coroutine runs. AblityTime counts up since the last
	/// use, and AblityDurationTime counts down the boost. The button shows the whole seconds left
	/// on the cooldown.
	/// </summary>
	public override IEnumerator IE_Ablity_Check()
	{
		while (true)
		{
			yield return new WaitForSeconds(1f);
			AblityTime++;
			AblityDurationTime--;

			if (AblityDelay - AblityTime <= 0)
			{
				Text_Button_Ability.text = string.Empty;
			}
			else
			{
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
			}

			// AbilityReadyStatus makes the ready visuals switch on only once per cooldown.
			if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N"))
			{
				AbilityReadyStatus = "Y";
				Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Button_Ability.GetComponent<Image>().DOFade(1f, 0);
			}
			
			// The restore runs when the countdown goes below zero, so a duration of 5 lasts six
			// ticks. The 1.1 s wait pauses the whole loop before Ability may run again.
			if (AblityDurationTime < 0 && AblityStatus == "Y")
			{
				BZC.ShotDelay = Orgin_Gun_Shot_Delay;
				BZC.Damge = Orgin_Gun_Damage;
				BZC.Bullet_Count_Max = Orgin_Gun_Bullet_Count_Max;
				// The magazine is refilled to the pre-boost maximum.
				BZC.Bullet_Count = Orgin_Gun_Bullet_Count_Max;
				BZC.KnockBackPower = Orgin_KnockBackPower;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);

				yield return new WaitForSeconds(1.1f);
				AblityStatus = "N";
			}
		}
	}
	
	// Ability

	public void Ability()
	{
		// Needs the cooldown to have passed and no boost already active; arr is shared, so it is
		// cleared before each message's arguments (name, position, scale) are built.
		if (AblityTime > AblityDelay && AblityStatus == "N")
		{
			arr.Clear();
			arr.Add("Ani_Power");
			arr.Add(Slime_Default.transform.position + new Vector3(0, 1, 0));
			arr.Add(new Vector3(1, 1, 1));
			Ani_Manager.SendMessage("CallAni" , arr);
			
			arr.Clear();
			arr.Add("Sound_HeartBeat");
			Sound_Manager.SendMessage("CallClip" , arr);
			Stage_Manager.SendMessage("SkillEffect");
			
			// Ends any reload in progress so the boosted gun can fire at once.
			BZC.ResetReload();
			
			arr.Clear();
			arr.Add("Sound_AirStriker_Ability");
			Sound_Manager.SendMessage("CallClip" , arr);
			
			AblityTime = 0;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";
			
			// 원래 수치 저장
			Orgin_Gun_Damage = BZC.Damge;
			Orgin_Gun_Shot_Delay = BZC.ShotDelay;
			Orgin_Gun_Bullet_Count_Max = BZC.Bullet_Count_Max;
			Orgin_KnockBackPower = BZC.KnockBackPower;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			
			Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);

			// Example: ShotDelay 0.4 becomes 0.3 and damage 20 becomes 30, and the huge magazine
			// means it effectively never empties during the boost.
			BZC.ShotDelay = BZC.ShotDelay * 0.75f;
			BZC.Damge = BZC.Damge * 1.5f;
			BZC.Bullet_Count_Max = 1000000;
			BZC.Bullet_Count = 1000000;
			BZC.KnockBackPower = BZC.KnockBackPower * 1.5f;
			SLMC.Move_Speed = SLMC.Move_Speed + 3f;
			SLMC.Jump_Height = SLMC.Jump_Height + 1f;
		}
	}

	// All Stop

	public void AllStop()
	{
		// Stops aiming and firing but leaves the guide line at its current scale.
		Gun_Up_YN = "N";
		Gun_Down_YN = "N";
		Gun_Fire_YN = "N";
	}

	// Up Or Down

	public void GunUpDownChange(string Direction)
	{	
		// "none" hides the guide line; any other string leaves the flags unchanged.
		switch (Direction)
		{
			case "up":
			{
				Guide_Line.transform.localScale = new Vector3(4 , 4 , 4);
				Gun_Up_YN = "Y";
				Gun_Down_YN = "N";
				break;
			}
			case "down":
			{
				Guide_Line.transform.localScale = new Vector3(4 , 4 , 4);
				Gun_Up_YN = "N";
				Gun_Down_YN = "Y";
				break;
			}
			case "none":
			{
				Guide_Line.transform.localScale = new Vector3(0 , 0 , 0);
				Gun_Up_YN = "N";
				Gun_Down_YN = "N";
				break;
			}
		}
	}

	public void GunUpAndDown(string UpOrDown)
	{
		switch (UpOrDown)
		{
			case "up":
			{
				// Turns at 100 degrees per second scaled by frame time and snaps to 90 once the
				// limit is reached.
				if (GunAngle < GunLimitAngleUp)
				{
					GunAngle = GunAngle + (100 * Time.deltaTime);
				}
				else
				{
					GunAngle = 90;
				}
				break;
			}
			case "down":
			{
				if (GunAngle > -90)
				{
					GunAngle = GunAngle - (100 * Time.deltaTime);
				}
				else
				{
					GunAngle = -90;
				}
				break;
			}
		}
		// Written every call as an absolute world rotation, so any parent rotation is overridden.
		Gun.transform.eulerAngles = new Vector3(0 , 0 , GunAngle);
	}

	// FireAndStop

	public void FireAndStop(string FireAndStop)
	{
		// Expects "Y" or "N"; Update fires only on an exact "Y".
		Gun_Fire_YN = FireAndStop;
	}

	// Gun Fire

	public void Fire()
	{
		// Any component on the gun object with a Fire method receives this.
		Gun.SendMessage("Fire");
	}

	// Slime Die

	public override void Die()
	{
		Arr_Ani.Clear();
		Arr_Ani.Add("Ani_Die_001");
		Arr_Ani.Add(Slime_Default.transform.position + new Vector3(0, -0.3f, 0));
		Arr_Ani.Add(new Vector3(0.4f, 0.4f, 0.4f));
		Ani_Manager.SendMessage("CallAni" , Arr_Ani);

		// Only a party member reports its portrait as dead and removes the control pad found by
		// name; the party slider is updated in either case before the object is destroyed.
		if (gameObject.tag.Equals("Party"))
		{
			Stage_Manager.SendMessage("SetPortraitsDie" , "AirStriker");
			Destroy(GameObject.Find("AirStriker_Pad"));
		}
		Stage_Manager.SendMessage("SetPartySlider");
		Destroy(gameObject);
	}
}
