/*
 * Controls a gun-sword slime. Each frame it refills bullets on a timer and fires while the fire
 * flag is set and no charge is under way. It also turns the sword's rotation into a charge power,
 * which scales a box-overlap hit made after the swing. ChargeSword rotates the sword back and
 * starts a sound coroutine that speeds up; SwordAttack swings it forward, and IE_SwordAttack opens
 * a short damage window that GunSwordRelease reads from Update. The stat setters read saved
 * levels, buffs and positions from ObscuredPrefs and add them to the sword component's values.
 * Ability saves the current stats and boosts them, and IE_Ablity_Check writes the saved values
 * back when the duration runs out.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class GunSworder_Cntr : Slime_Class
{
	GameObject Ani_Charge, Ani_Release;
	/// <summary>
	/// GUNSWORDC is the sword's component that holds damage, range, bullet and reload state; most
	/// methods here change its fields rather than fields of this class.
	/// </summary>
	GunSword_Cntr GUNSWORDC;
	GameObject Sword, Sword_Center, Main_Camera, Ani_Fire;

	[HideInInspector]
	public string Gun_Fire_YN = "N";
	/// <summary>
	/// Seconds the sword takes to rotate back to -175 degrees in ChargeSword. Both First positions
	/// scale it by 0.9.
	/// </summary>
	public float TotalSwordChargeTime = 3.0f;

	/// <summary>
	/// The Orgin_ fields are a snapshot taken when Ability starts and written back by
	/// IE_Ablity_Check. They hold nothing meaningful before the first Ability call.
	/// </summary>
	float Orgin_Sword_Size, Orgin_Damage, Orgin_Damage_Delay, Orgin_Airbon_Power, Orgin_Shot_Delay, Orgin_Bullet_Count_Max, Orgin_Bullet_Damge, Orgin_Move_Speed, Orgin_Jump_Height, Orgin_Charge_Size, Orgin_Release_Size, Orgin_Ani_Smash_Size;
	Vector2 Orgin_Sword_Range;

	int GunSworder_HP_Level, GunSworder_MOVE_SPEED_Level, GunSworder_JUMP_HEIGHT_Level, GunSworder_POWER_Level, GunSworder_SWORD_SIZE_Level, GunSworder_SHOT_POWER_Level, GunSworder_BULLET_COUNT_Level;

	/// <summary>
	/// ChargingSoundDelay is the current wait between charge sounds. It starts at
	/// ChargingSoundOrginDelay and shrinks by 0.1 per tick only while it is above 0.2.
	/// </summary>
	float ChargingSoundDelay, ChargingSoundOrginDelay = 0.3f;
	/// <summary>
	/// Charge_Status is "N" when idle, "Y" while charging and "1" during the swing. Carge_Ok_YN is
	/// set by Update once the sword has rotated into the charge range.
	/// </summary>
	string Charge_Status = "N", Carge_Ok_YN = "N";
	/// <summary>
	/// Captured on the first ChargeSword call, while still 0, and restored at every new charge
	/// because the sound coroutine grows the particle size.
	/// </summary>
	float OriginCargeEffectStartSize;

	/// <summary>
	/// Highest value of (360 - z) / 90 seen while the sword's local z angle is between 180 and 270,
	/// so it lies between 1 and 2. At the full -175 rotation z reads 185, which gives 175 / 90 ≈
	/// 1.94. It multiplies hit damage and knock-up.
	/// </summary>
	float Charge_Power;
	public float Airbon_Power;
	public string Damage_YN = "N", Reloading_YN = "N";
	float Ani_Smash_Size = 1.0f;
	/// <summary>
	/// DamageTime grows every frame and is reset when an enemy is hit, so repeated hits need
	/// DamageTime to pass DamageDelay again.
	/// </summary>
	float DamageTime;
	public float DamageDelay;
	GameObject ReloadCount;
	int layerMask;
	/// <summary>
	/// Seconds between single-bullet refills. Start computes it, and BulletPlusTime counts toward
	/// it.
	/// </summary>
	float BulletPlusDelay;
	float BulletPlusTime = 0.0f;

	GameObject Button_Ability;
	Text Text_Button_Ability;

	void Awake()
	{
		Common_Awake();

		// Each lookup chains off a named child, so a renamed or missing child makes the
		// .gameObject access throw.
		Main_Camera = GameObject.Find("Main_Camera").gameObject;
		Sword = transform.Find("Sword").gameObject;
		Sword_Center = Sword.transform.Find("Sword_Center").gameObject;
		Ani_Charge = Sword.transform.Find("Ani_Charge").gameObject;
		Ani_Release = Sword.transform.Find("Ani_Release").gameObject;
		Ani_Fire = Sword.transform.Find("Ani_Fire").gameObject;
		GUNSWORDC = Sword.GetComponent<GunSword_Cntr>();

		ReloadCount = Slime_Default.transform.Find("ReloadCount").gameObject;

		layerMask = Common.GetLayerMask("Slime_GunSword");

		Button_Ability = GunSworder_Pad.transform.Find("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.Find("Text_Button_Ability").GetComponent<Text>();
	}

	void Start()
	{
		Slime_Common_Start();

		Ani_Charge.SetActive(false);
		Ani_Release.SetActive(false);

		SlimeBossSetting();

		// A zero-duration DOFade sets the ability button to half alpha at once, marking the
		// ability as not ready.
		Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);

		//Bullet
		BulletPlusDelay = GUNSWORDC.ReloadDelay * 2 / GUNSWORDC.Bullet_Count_Max;
		if (BulletPlusDelay < 0.1f)
		{
			BulletPlusDelay = 0.1f;
		}
	}

	/// <summary>
	/// Scales hit box, effects and smash size by the object's x scale, so a larger slime gets a
	/// proportionally larger attack. Each call multiplies again, so repeated calls compound.
	/// </summary>
	public void SlimeBossSetting()
	{
		GUNSWORDC.Sword_Range *= transform.localScale.x;

		Ani_Charge.GetComponent<ParticleSystem>().startSize *= transform.localScale.x;
		Ani_Release.GetComponent<ParticleSystem>().startSize *= transform.localScale.x;
		Ani_Smash_Size *= transform.localScale.x;
	}

	void Update()
	{
		Slime_Common_Update();

		// BulletPlusTime keeps rising during a reload, so the first refill after a reload can
		// happen immediately.
		BulletPlusTime += Time.deltaTime * 1.0f;
		if (ChangeStatus.Equals("Bot"))
		{   //reload timer for slimebot
			// A bot counts its own reload down here and calls ResetReload once the timer drops
			// below zero.
			if (GUNSWORDC.ReloadTime >= 0.0f && GUNSWORDC.Reloading_YN.Equals("Y"))
			{
				GUNSWORDC.ReloadTime -= Time.deltaTime * 1.0f;

				if (GUNSWORDC.ReloadTime < 0.0f)
				{
					GUNSWORDC.ResetReload();
				}
			}
		}
		// Adds one bullet per BulletPlusDelay only while below the maximum and not reloading.
		if (GUNSWORDC.Bullet_Count < GUNSWORDC.Bullet_Count_Max && GUNSWORDC.Reloading_YN.Equals("N"))
		{
			if (BulletPlusTime > BulletPlusDelay)
			{
				BulletPlusTime = 0.0f;
				GUNSWORDC.Bullet_Count++;
			}
		}

		// Firing is suspended while charging or swinging, and the muzzle effect is hidden whenever
		// no shot is made, including when bullets run out.
		if (Gun_Fire_YN.Equals("Y") && GUNSWORDC.Bullet_Count > 0 && Charge_Status.Equals("N"))
		{
			Fire();
		}
		else
		{
			Ani_Fire.SetActive(false);
		}

		DamageTime += Time.deltaTime * 1.0f;
		// localEulerAngles reports 0 to 360, so a negative rotation such as -175 reads as 185. The
		// window opens after the sword has turned back more than 90 degrees.
		if (Sword.transform.localEulerAngles.z < 270 && Sword.transform.localEulerAngles.z > 180)
		{
			Carge_Ok_YN = "Y";
			if (Charge_Power < (360 - Sword.transform.localEulerAngles.z) / 90)
			{
				Charge_Power = (360 - Sword.transform.localEulerAngles.z) / 90;
			}
			Ani_Charge.SetActive(true);
		}
		else
		{
			Ani_Charge.SetActive(false);
		}

		// Runs every frame but only does work inside the damage window opened by IE_SwordAttack.
		GunSwordRelease();
	}

	public override void SetSlimeLevelDamage(float percent)
	{
		// Adds the saved level times percent to both damage and maximum HP, then refills HP.
		// Example: level 10 with percent 1 adds 10 to each.
		GUNSWORDC.Damage += ObscuredPrefs.GetInt("GunSworder_Level") * percent;
		HP_Max += ObscuredPrefs.GetInt("GunSworder_Level") * percent;
		HP = HP_Max;
	}

	public override void SetShopBuff(float percent)
	{
		// Each buff level adds 10 percent, scaled by percent. Example: damage buff 3 with percent
		// 1 multiplies damage by 1.3.
		GUNSWORDC.Damage += GUNSWORDC.Damage * (ObscuredPrefs.GetInt("Buff_Damage_GunSworder") * 0.1f) * percent;
		AblityDuration += AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_GunSworder") * 0.1f) * percent;
		HP_Max += HP_Max * (ObscuredPrefs.GetInt("Buff_HP_GunSworder") * 0.1f) * percent;
		HP = HP_Max;
	}

	public override void SetCollectGodBuff(float percent)
	{
		GUNSWORDC.Damage += GUNSWORDC.Damage * Common.getCollectDamageBuff() * percent;
		AblityDelay -= AblityDelay * Common.getCollectCollBuff() * percent;
	}

	public override void SetRankBuff(float percent)
	{
		// Example: rank 2, a Rank_Damage_Int of 5 and no slime-rank buff give 0.01 * 10 = +10
		// percent damage.
		GUNSWORDC.Damage += GUNSWORDC.Damage * (0.01f * (ObscuredPrefs.GetInt("GunSworder_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1.0f + 0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank")))) * percent;
	}


	public override void SetGodBuff()
	{
		// The selected god applies its buff first. Each case passes a buff type and level to
		// SetGodBuff_Type, and god 56 applies both Damage and HP.
		switch (ObscuredPrefs.GetInt("Selected_God_No"))
		{
			case 0:
				SetGodBuff_Type(0, "HP", 3);
				break;
			case 14:
				SetGodBuff_Type(14, "HP", 3);
				break;
			case 15:
				SetGodBuff_Type(15, "Damage", 3);
				break;
			case 25:
				SetGodBuff_Type(25, "HP_Regen", 2);
				break;
			case 28:
				SetGodBuff_Type(28, "HP_Regen", 2);
				break;
			case 30:
				SetGodBuff_Type(30, "Damage", 2);
				break;

			case 41:
				SetGodBuff_Type(41, "HP_Regen", 1);
				break;
			case 43:
				SetGodBuff_Type(43, "HP_Regen", 1);
				break;

			case 45:
				SetGodBuff_Type(45, "Damage", 4);
				break;
			case 46:
				SetGodBuff_Type(46, "Damage", 4);
				break;

			case 54:
				SetGodBuff_Type(54, "Damage", 4);
				break;
			case 56:
				SetGodBuff_Type(56, "Damage", 4);
				SetGodBuff_Type(56, "HP", 4);
				break;
		}

		// Each other god whose badges are all "Y" adds its buff too. The comparison against the
		// selected number keeps the selected god from applying twice. The badge count checked
		// varies: four for gods 0, 14, 15, 45, 46, 54 and 56, two for 25 and 30, and one for 28,
		// 41 and 43.
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(00))
		{
			if (ObscuredPrefs.GetString("God_0_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_4").Equals("Y"))
				SetGodBuff_Type(00, "HP", 3);
		}

		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(14))
		{
			if (ObscuredPrefs.GetString("God_14_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_4").Equals("Y"))
				SetGodBuff_Type(14, "HP", 3);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(15))
		{
			if (ObscuredPrefs.GetString("God_15_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_4").Equals("Y"))
				SetGodBuff_Type(15, "Damage", 3);
		}

		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(25))
		{
			if (ObscuredPrefs.GetString("God_25_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_25_Badge_2").Equals("Y"))
				SetGodBuff_Type(25, "HP_Regen", 2);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(28))
		{
			if (ObscuredPrefs.GetString("God_28_Badge_1").Equals("Y"))
				SetGodBuff_Type(28, "HP_Regen", 2);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(30))
		{
			if (ObscuredPrefs.GetString("God_30_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_30_Badge_2").Equals("Y"))
				SetGodBuff_Type(30, "Damage", 2);
		}

		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(41))
		{
			if (ObscuredPrefs.GetString("God_41_Badge_1").Equals("Y"))
				SetGodBuff_Type(41, "HP_Regen", 1);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(43))
		{
			if (ObscuredPrefs.GetString("God_43_Badge_1").Equals("Y"))
				SetGodBuff_Type(43, "HP_Regen", 1);
		}

		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(45))
		{
			if (ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y"))
				SetGodBuff_Type(45, "Damage", 4);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(46))
		{
			if (ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y"))
				SetGodBuff_Type(46, "Damage", 4);
		}

		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(54))
		{
			if (ObscuredPrefs.GetString("God_54_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_4").Equals("Y"))
				SetGodBuff_Type(54, "Damage", 4);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(56))
		{
			if (ObscuredPrefs.GetString("God_56_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_56_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_56_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_56_Badge_4").Equals("Y"))
			{
				SetGodBuff_Type(56, "Damage", 4);
				SetGodBuff_Type(56, "HP", 4);
			}
		}
	}

	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
	{
		int GodBuffLevel = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
		// The three percentage bonuses are each taken from the base level and rounded separately.
		// Example: level 10 with item 20, rank 10 and relic 0 gives 10 + 2 + 1 + 0 = 13. An HP
		// buff of level 3 then adds 3 * 5 * 13 = 195 HP.
		GodBuffLevel += Mathf.RoundToInt(GodBuffLevel * Common.getGodItemBuff(God_No) * 0.01f) +
				Mathf.RoundToInt(GodBuffLevel * Common.getGodRankBuff(God_No) * 0.01f) +
				Mathf.RoundToInt(GodBuffLevel * Common.getGodRelicBuff(God_No) * 0.01f);
		switch (BuffType)
		{
			case "HP":
				HP_Max += BuffLevel * 5 * GodBuffLevel;
				HP = HP_Max;
				break;
			case "Damage":
				GUNSWORDC.Damage += BuffLevel * 2 * GodBuffLevel;
				break;
			case "HP_Regen":
				HP_RegenPerSecond += BuffLevel * 0.04f * GodBuffLevel;
				break;
			// An unknown buff type changes nothing.
			default:
				break;
		}
	}

	public override void SetSlimeWeaponEnhanceAndGrade(float Number)
	{
		// Stripping the prefix and suffixes lets NPC, baby and boss variants read the same saved
		// item keys, so "Slime_GunSworder_Boss" becomes "GunSworder".
		string TagSlimeName = name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);
		int SlimeEquipItemNum = ObscuredPrefs.GetInt(TagSlimeName + "_Item_1");
		int SlimeWeaponEnhance = ObscuredPrefs.GetInt(TagSlimeName + "_Item_1_" + SlimeEquipItemNum.ToString() + "_Enhance");
		First_Damage = Common.WeaponDamageCheck(TagSlimeName, SlimeEquipItemNum, SlimeWeaponEnhance) + 1;
		// These lines assign rather than add, so any damage added before this call is discarded.
		// Bullet damage is set to half the sword damage.
		GUNSWORDC.Damage = First_Damage * Number;
		GUNSWORDC.Bullet_Damge = First_Damage * Number * 0.5f;
	}

	public override void SetPositionBonus()
	{
		// First positions speed up charging, the charge sound and shooting by 10 percent; Second
		// positions raise move speed, and Last positions raise both damage values. Top variants
		// also cut the ability cooldown, and an unlisted position changes nothing.
		switch (DefencePosition)
		{
			case "First_Top":
				TotalSwordChargeTime *= 0.90f;
				ChargingSoundOrginDelay *= 0.90f;
				GUNSWORDC.ShotDelay *= 0.90f;
				AblityDelay *= 0.90f;
				break;
			case "First_Bottom":
				TotalSwordChargeTime *= 0.90f;
				ChargingSoundOrginDelay *= 0.90f;
				GUNSWORDC.ShotDelay *= 0.90f;
				break;
			case "Second_Top":
				SLMC.Move_Speed *= 1.10f;
				AblityDelay *= 0.90f;
				break;
			case "Second_Bottom":
				SLMC.Move_Speed *= 1.10f;
				break;
			case "Last_Top":
				GUNSWORDC.Damage *= 1.10f;
				GUNSWORDC.Bullet_Damge *= 1.10f;
				AblityDelay *= 0.90f;
				break;
			case "Last_Bottom":
				GUNSWORDC.Damage *= 1.10f;
				GUNSWORDC.Bullet_Damge *= 1.10f;
				break;
		}
	}

	public override void SetSlimeStats(float percent)
	{
		GunSworder_HP_Level = ObscuredPrefs.GetInt("GunSworder_HP_Level");
		GunSworder_MOVE_SPEED_Level = ObscuredPrefs.GetInt("GunSworder_MOVE_SPEED_Level");
		GunSworder_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("GunSworder_JUMP_HEIGHT_Level");
		GunSworder_POWER_Level = ObscuredPrefs.GetInt("GunSworder_POWER_Level");
		GunSworder_SWORD_SIZE_Level = ObscuredPrefs.GetInt("GunSworder_SWORD_SIZE_Level");
		GunSworder_SHOT_POWER_Level = ObscuredPrefs.GetInt("GunSworder_SHOT_POWER_Level");
		GunSworder_BULLET_COUNT_Level = ObscuredPrefs.GetInt("GunSworder_BULLET_COUNT_Level");

		HP_Max += GunSworder_HP_Level * (10 * percent);
		// HP is raised by the same amount as its maximum rather than refilled, so existing damage
		// is kept.
		HP += GunSworder_HP_Level * (10 * percent);
		SLMC.Move_Speed += GunSworder_MOVE_SPEED_Level * (0.3f * percent);
		SLMC.Jump_Height += GunSworder_JUMP_HEIGHT_Level * (0.2f * percent);
		// Bullet levels are rounded to whole bullets, and the current count rises with the
		// maximum.
		GUNSWORDC.Bullet_Count_Max += Mathf.RoundToInt(GunSworder_BULLET_COUNT_Level * (1 * percent));
		GUNSWORDC.Bullet_Count += Mathf.RoundToInt(GunSworder_BULLET_COUNT_Level * (1 * percent));
		GUNSWORDC.Damage += GunSworder_POWER_Level * (2f * percent);
		GUNSWORDC.Bullet_Damge += GunSworder_SHOT_POWER_Level * (1f * percent);
		// Each sword-size level adds 2 percent, scaled by percent, to the sword scale, hit range,
		// effects and smash size. Example: level 5 with percent 1 multiplies each by 1.1.
		Sword.transform.localScale += Sword.transform.localScale * (0.02f * GunSworder_SWORD_SIZE_Level * percent);
		GUNSWORDC.Sword_Range += GUNSWORDC.Sword_Range * (0.02f * GunSworder_SWORD_SIZE_Level * percent);
		Ani_Charge.GetComponent<ParticleSystem>().startSize += Ani_Charge.GetComponent<ParticleSystem>().startSize * (0.02f * GunSworder_SWORD_SIZE_Level * percent);
		Ani_Release.GetComponent<ParticleSystem>().startSize += Ani_Release.GetComponent<ParticleSystem>().startSize * (0.02f * GunSworder_SWORD_SIZE_Level * percent);
		Ani_Smash_Size += Ani_Smash_Size * (0.02f * GunSworder_SWORD_SIZE_Level * percent);
	}

	public void AllStop()
	{
		Gun_Fire_YN = "N";
		Ani_Fire.SetActive(false);
	}

	public void Fire()
	{
		// Repeats Update's check so that direct calls cannot shoot during a charge or swing.
		if (Charge_Status.Equals("N"))
		{
			Sword.SendMessage("Fire");
		}
	}

	public void FireAndStop(string FireAndStop)
	{
		// Update compares this value only against "Y".
		Gun_Fire_YN = FireAndStop;
	}

	public void GunSwordRelease()
	{
		if (Damage_YN.Equals("Y") && DamageTime > DamageDelay)
		{
			// Box centred on Sword_Center, sized by Sword_Range, with no rotation, limited to
			// layerMask.
			Collider2D[] collider2DArray = Physics2D.OverlapBoxAll(new Vector2(Sword_Center.transform.position.x, Sword_Center.transform.position.y), GUNSWORDC.Sword_Range, 0, layerMask);

			foreach (Collider2D collider2D in collider2DArray)
			{
				// Every enemy in the box is hit in the same frame, because DamageTime is checked
				// only before the loop.
				if (collider2D.tag.Equals("Enemy"))
				{
					//only enemies that are not kinematic (not boss monsters) are knocked into the air
					if (collider2D.gameObject.GetComponent<Rigidbody2D>().isKinematic.Equals(false))
					{
						collider2D.transform.DOKill(false);
						collider2D.transform.DOMove(collider2D.transform.position + new Vector3(Airbon_Power * Charge_Power * 0.5f, Airbon_Power * Charge_Power, 0), 1.0f);

						arr.Clear(); arr.Add("Airbon"); arr.Add(3.0f);
						collider2D.gameObject.SendMessage("ChangeStatus", arr);
					}

					arr.Clear(); arr.Add("Sound_SwordHurt");
					Sound_Manager.SendMessage("CallClip", arr);

					if (transform.tag.Equals("Party"))
					{
						// Damage is Damage * 2 * Buff_Attack_Amount * Charge_Power. Example: 10 *
						// 2 * 1 * 1.94 = 38.8. Only party members add to the stage damage total
						// and use the combo-counting Hurt.
						Data_Manager_Cntr.StageDamage_GunSworder += GUNSWORDC.Damage * 2 * Buff_Attack_Amount * Charge_Power;
						collider2D.SendMessage("Hurt", GUNSWORDC.Damage * 2 * Buff_Attack_Amount * Charge_Power);
					}
					else
					{
						collider2D.SendMessage("HurtWithoutCombo", GUNSWORDC.Damage * 2 * Buff_Attack_Amount * Charge_Power);
					}

					DamageTime = 0.0f;
				}
				// The shield check reads DamageTime after any reset in this loop, so a shield
				// listed after an enemy hit in the same frame is skipped.
				if (collider2D.gameObject.tag.Equals("Enemy_Shield") && DamageDelay < DamageTime && collider2D.gameObject.activeInHierarchy)
				{
					collider2D.SendMessage("Defend_Enemy_Sword");
				}
			}
		}
	}

	public void ChargeSword()
	{
		Sword.transform.DORotate(new Vector3(0, 0, 00), 0.00f);

		// Zero marks "not yet captured", so the base particle size is read only once.
		if (OriginCargeEffectStartSize.Equals(0.0f))
		{
			OriginCargeEffectStartSize = Ani_Charge.GetComponent<ParticleSystem>().startSize;
		}

		// A charge starts only from idle. Status "1" during the swing also blocks a new charge.
		if (Charge_Status.Equals("N"))
		{
			Charge_Status = "Y";
			Sword.transform.DORotate(new Vector3(0, 0, -175), TotalSwordChargeTime);

			ChargingSoundDelay = ChargingSoundOrginDelay;

			Ani_Charge.GetComponent<ParticleSystem>().startSize = OriginCargeEffectStartSize;
			// Started by name so SwordAttack can stop it by name.
			StartCoroutine("IE_ChargingSound");
		}
	}

	public IEnumerator IE_ChargingSound()
	{
		while (true)
		{
			yield return new WaitForSeconds(ChargingSoundDelay);

			// The first tick still equals the starting delay and plays the thunder clip; later
			// ticks play the charging clip. Each shortening step also grows the charge particles
			// by one unit times the x scale. The loop runs until SwordAttack stops it.
			if (ChargingSoundDelay.Equals(ChargingSoundOrginDelay))
			{
				arr.Clear(); arr.Add("Sound_Thunder");
				Sound_Manager.SendMessage("CallClip", arr);
			}
			else
			{
				arr.Clear(); arr.Add("Sound_Charging1");
				Sound_Manager.SendMessage("CallClip", arr);
			}

			if (ChargingSoundDelay > 0.2f)
			{
				ChargingSoundDelay -= 0.1f;

				Ani_Charge.GetComponent<ParticleSystem>().startSize += 1f * transform.localScale.x;
			}
		}
	}

	public void SwordAttack()
	{
		// Only a charge in progress can be released. Status "1" holds off firing and new charges
		// until IE_SwordAttack sets "N" again.
		if (Charge_Status.Equals("Y"))
		{
			StartCoroutine("IE_SwordAttack");
			Charge_Status = "1";    //stop charge!
			StopCoroutine("IE_ChargingSound");
		}
	}

	public IEnumerator IE_SwordAttack()
	{
		// Stops the backward charge rotation before the 0.3 s InExpo swing forward.
		Sword.transform.DOKill(false);
		Sword.transform.DORotate(new Vector3(0, 0, 00), 0.3f).SetEase(Ease.InExpo);

		yield return new WaitForSeconds(0.3f);

		// If the sword never reached the charge range, the swing deals no damage but the 0.5 s
		// lockout still applies.
		if (Carge_Ok_YN.Equals("Y"))
		{
			Damage_YN = "Y";
			Carge_Ok_YN = "N";
			Ani_Release.SetActive(true);
			Ani_Release.GetComponent<ParticleSystem>().Play();

			HT.Clear(); HT.Add("time", 0.5f); HT.Add("power", 2.0f);
			if (transform.tag.Equals("Party"))
			{
				// Only party members flag the shake for the camera.
				HT.Add("CameraShake_YN", "Y");
			}
			Main_Camera.SendMessage("ShakeCameraAmount", HT);

			// The smash effect spawns offset from Bullet_Point by (2, -1) times Ani_Smash_Size,
			// with a negative y scale.
			arr.Clear(); arr.Add("Ani_Smash"); arr.Add(Sword.transform.Find("Bullet_Point").transform.position + new Vector3(2f, -1f, 0) * Ani_Smash_Size); arr.Add(new Vector3(Ani_Smash_Size, -Ani_Smash_Size, Ani_Smash_Size));
			Ani_Manager.SendMessage("CallAni", arr);

			arr.Clear(); arr.Add("Sound_GunSwordAttack");
			Sound_Manager.SendMessage("CallClip", arr);
		}
		// The damage window lasts 0.2 s, so an enemy can be hit again within it only if
		// DamageDelay is shorter.
		yield return new WaitForSeconds(0.2f);
		Charge_Status = "N";
		Damage_YN = "N";
		Charge_Power = 0;
	}

	public override IEnumerator IE_Ablity_Check()
	{
		while (true)
		{
			// Ticks once per second. AblityTime counts seconds since the last use, and
			// AblityDurationTime counts the active time down.
			AblityTime++;
			AblityDurationTime--;    //-1 for one sec

			if (AblityDelay - AblityTime <= 0.0f)
			{
				// The button shows the whole seconds left on the cooldown, and it is blank once
				// the cooldown is over.
				Text_Button_Ability.text = string.Empty;
			}
			else
			{
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
			}

			// AbilityReadyStatus makes the ready effects and the full-alpha button switch on once
			// per cooldown.
			if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N"))
			{
				AbilityReadyStatus = "Y";
				Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Button_Ability.GetComponent<Image>().DOFade(1.0f, 0);
			}

			// Restores every stat saved by Ability. With a duration of 10 this happens about 11
			// ticks later, because the count must fall below zero.
			if (AblityDurationTime < 0.0f && AblityStatus.Equals("Y"))
			{
				GUNSWORDC.Damage = Orgin_Damage;
				GUNSWORDC.Sword_Range = Orgin_Sword_Range;
				GUNSWORDC.ShotDelay = Orgin_Shot_Delay;
				GUNSWORDC.Bullet_Count_Max = Orgin_Bullet_Count_Max;
				// Setting the count back to the saved maximum drops the 100000 bullets granted
				// during the ability.
				GUNSWORDC.Bullet_Count = Orgin_Bullet_Count_Max; //reset for use again
				GUNSWORDC.Bullet_Damge = Orgin_Bullet_Damge;
				Sword.transform.DOScale(Orgin_Sword_Size, 0.1f);
				DamageDelay = Orgin_Damage_Delay;
				Airbon_Power = Orgin_Airbon_Power;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				Ani_Charge.GetComponent<ParticleSystem>().startSize = Orgin_Charge_Size;
				Ani_Release.GetComponent<ParticleSystem>().startSize = Orgin_Release_Size;


				Ani_Smash_Size = Orgin_Ani_Smash_Size;

				Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);

				yield return new WaitForSeconds(0.1f);
				// Sets the scale again after the 0.1 s DOScale tween ends, with z set to 0.
				Sword.transform.localScale = new Vector3(Orgin_Sword_Size, Orgin_Sword_Size, 0);

				AblityStatus = "N";
			}

			yield return new WaitForSeconds(1.0f);
		}
	}

	public void Ability()
	{
		// Needs the cooldown to be over and no ability active.
		if (AblityTime > AblityDelay && AblityStatus.Equals("N"))
		{
			arr.Clear(); arr.Add("Ani_Power"); arr.Add(Slime_Default.transform.position + new Vector3(0, 1, 0)); arr.Add(new Vector3(1f, 1f, 1f));
			Ani_Manager.SendMessage("CallAni", arr);
			arr.Clear(); arr.Add("Sound_HeartBeat");
			Sound_Manager.SendMessage("CallClip", arr);

			Stage_Manager.SendMessage("SkillEffect");
			GUNSWORDC.ResetReload();

			//sound
			arr.Clear(); arr.Add("Sound_GunSworder_Ability");
			Sound_Manager.SendMessage("CallClip", arr);

			AblityTime = 0;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";

			// The snapshot must come before the boosts below. Because the restore writes it back
			// wholesale, other stat changes made during the ability are lost when it ends.
			Orgin_Damage = GUNSWORDC.Damage;
			Orgin_Sword_Range = GUNSWORDC.Sword_Range;
			Orgin_Sword_Size = Sword.transform.localScale.x;
			Orgin_Damage_Delay = DamageDelay;
			Orgin_Airbon_Power = Airbon_Power;
			Orgin_Shot_Delay = GUNSWORDC.ShotDelay;
			Orgin_Bullet_Damge = GUNSWORDC.Bullet_Damge;
			Orgin_Bullet_Count_Max = GUNSWORDC.Bullet_Count_Max;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			Orgin_Charge_Size = Ani_Charge.GetComponent<ParticleSystem>().startSize;
			Orgin_Release_Size = Ani_Release.GetComponent<ParticleSystem>().startSize;
			Orgin_Ani_Smash_Size = Ani_Smash_Size;

			Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);

			Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);

			// Boosts damage, range, sword and effect sizes, bullet damage and knock-up by 1.5
			// times, and cuts the hit and shot delays to 0.75. Bullets become effectively
			// unlimited, move speed rises by 3 and jump height by 2.
			GUNSWORDC.Damage *= 1.5f;
			GUNSWORDC.Sword_Range *= 1.5f;
			Sword.transform.DOScale(Sword.transform.localScale.x * 1.5f, 0.1f);
			DamageDelay *= 0.75f;
			GUNSWORDC.ShotDelay *= 0.75f;
			GUNSWORDC.Bullet_Count_Max = 100000.0f; GUNSWORDC.Bullet_Count = 100000.0f;
			GUNSWORDC.Bullet_Damge *= 1.5f;
			Airbon_Power *= 1.5f;
			SLMC.Move_Speed += 3.0f;
			SLMC.Jump_Height += 2.0f;
			Ani_Charge.GetComponent<ParticleSystem>().startSize *= 1.5f;
			Ani_Release.GetComponent<ParticleSystem>().startSize *= 1.5f;

			Ani_Smash_Size *= 1.5f;
		}
	}

	public override void Die()
	{
		arr.Clear(); arr.Add("Ani_Die_001"); arr.Add(Slime_Default.transform.position + new Vector3(0f, -0.6f, 0)); arr.Add(new Vector3(0.6f, 0.6f, 0.6f));
		Ani_Manager.SendMessage("CallAni", arr);

		// Only a party member clears its portrait and destroys its control pad. In every case the
		// party slider is updated and this object is destroyed.
		if (gameObject.tag.Equals("Party"))
		{
			Stage_Manager.SendMessage("SetPortraitsDie", "GunSworder");
			Destroy(GameObject.Find("GunSworder_Pad"));
		}
		Stage_Manager.SendMessage("SetPartySlider");
		Destroy(gameObject);
	}
}
