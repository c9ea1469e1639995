/*
 * Drives one archer unit. Awake caches the bow, its optional guide line, the reload-count object
 * and the pad buttons. Start derives the passive arrow refill interval. Update counts down
 * reloads, refills arrows and acts on the held aim and fire flags each frame. Override methods
 * from Slime_Class raise the bow's damage, reload and shot delay and the unit's HP and movement
 * from values stored in ObscuredPrefs. IE_Ablity_Check ticks once per second to update cooldown
 * texts and button fades, and puts back the stats that Ability saved in the Orgin_ fields once the
 * ability's duration runs out.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;
public class RedArcher_Cntr : Slime_Class
{
	[HideInInspector]
	public GameObject Gun;
	[HideInInspector]
	public Bow_Cntr BWC;
	/// <summary>
	/// Snapshots taken by Ability just before it boosts the stats. IE_Ablity_Check writes them back
	/// when the duration expires. They hold 0 until Ability first runs.
	/// </summary>
	private float Orgin_Gun_Damage = 0f;
	private float Orgin_Gun_Shot_Delay = 0f;
	private float Orgin_Gun_Bullet_Count_Max = 0f;
	private float Orgin_Move_Speed = 0f;
	private float Orgin_Jump_Height = 0f;
	private float Orgin_WindArrowDelay = 0f;
	[HideInInspector]
	public float GunLimitAngleUp = 90.0f;
	/// <summary>
	/// The three flags hold "Y" or "N". Update acts on each one every frame while it is "Y".
	/// GunUpDownChange and FireAndStop set them, and AllStop clears all three.
	/// </summary>
	[HideInInspector]
	public string Gun_Up_YN = "N";
	[HideInInspector]
	public string Gun_Down_YN = "N";
	[HideInInspector]
	public string Gun_Fire_YN = "N";
	/// <summary>
	/// Upgrade levels, read from ObscuredPrefs in SetSlimeStats.
	/// </summary>
	private int RedArcher_HP_Level = 0;
	private int RedArcher_MOVE_SPEED_Level = 0;
	private int RedArcher_JUMP_HEIGHT_Level = 0;
	private int RedArcher_ARROW_COUNT_Level = 0;
	private int RedArcher_POWER_Level = 0;
	private int RedArcher_SHOT_SPEED_Level = 0;

	GameObject ReloadCount;
	/// <summary>
	/// Seconds between free arrow refills, set in Start. BulletPlusTime adds up frame time toward
	/// it.
	/// </summary>
	private float BulletPlusDelay = 0f;
	private float BulletPlusTime = 0.0f;

	private GameObject Button_Ability; 
	private Text Text_Button_Ability;
	private GameObject Button_Wind; 
	private Text Text_Button_Wind;

	/// <summary>
	/// Cooldown in seconds for WindShot. Ability halves it for the ability's duration.
	/// </summary>
	public float WindArrowDelay = 0.0f;
	[HideInInspector]
	public float WindArrowTime = 0.0f;


	void Awake()
	{
		Common_Awake ();

		Gun = transform.Find("Gun").gameObject;
		BWC = Gun.GetComponent<Bow_Cntr>();

		// The guide line is optional. It starts scaled to zero, which keeps it hidden until
		// GunUpDownChange shows it at 1.6.
		if (Gun.transform.Find("Guide_Line") != null) {
			Guide_Line = Gun.transform.Find("Guide_Line").gameObject;
			Guide_Line.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
		}

		ReloadCount = Slime_Default.transform.Find("ReloadCount").gameObject;

		Button_Ability = RedArcher_Pad.transform.Find("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.Find("Text_Button_Ability").GetComponent<Text>();
		Button_Wind = RedArcher_Pad.transform.Find("Button_Wind").gameObject;
		Text_Button_Wind = Button_Wind.transform.Find("Text_Button_Wind").GetComponent<Text>();
	}
	void Start () {
		
		Slime_Common_Start ();

		// 파티에 배치된 슬라임 일때...  
		if(tag.Equals("Party"))
		{
			// Buttons start half transparent to mark the ability and wind shot as not ready.
			// IE_Ablity_Check, Ability and WindShot change the fade later.
			Button_Ability.GetComponent<Image>().DOFade(0.5f,0.0f);
			Button_Wind.GetComponent<Image>().DOFade(0.5f,0.0f);
		}

		// The refill interval is twice the reload delay spread over the magazine. ReloadDelay 3
		// and Bullet_Count_Max 10 give 0.6 s per arrow. The 0.1 floor stops a large magazine from
		// refilling almost every frame.
		BulletPlusDelay = BWC.ReloadDelay * 2 / BWC.Bullet_Count_Max;
		if(BulletPlusDelay < 0.1f)
		{
			BulletPlusDelay = 0.1f;
		}

	}

	void Update () {

		Slime_Common_Update ();

		BulletPlusTime = BulletPlusTime + 1 * Time.deltaTime; //리로드 갯수 아이콘 움직이는 시간 컨트롤


		// Only while ChangeStatus is "Bot" does this class count the bow's reload timer down. Once
		// the timer drops below zero it calls ResetReload.
		if(ChangeStatus.Equals("Bot") &&
		   BWC.ReloadTime >= 0 &&
		   BWC.Reloading_YN.Equals("Y"))
		{
			BWC.ReloadTime = BWC.ReloadTime - 1 * Time.deltaTime;
			if(BWC.ReloadTime < 0)
			{
				BWC.ResetReload();
			}

		}
			
		// Passive refill adds one arrow per BulletPlusDelay seconds, only while not reloading and
		// never past the maximum. Resetting the timer to zero drops any time past the interval.
		if(BWC.Bullet_Count < BWC.Bullet_Count_Max &&
		   BWC.Reloading_YN.Equals("N") &&
		   BulletPlusTime > BulletPlusDelay)
		{
			BulletPlusTime = 0f;
			BWC.Bullet_Count ++;
		}

		if(Gun_Up_YN == "Y")
		{
			GunUpAndDown("up");
		}
		if(Gun_Down_YN == "Y")
		{
			GunUpAndDown("down");
		}
		// Fire is skipped while the bow is reloading, but the flag stays set, so firing resumes by
		// itself once Reloading_YN is no longer "Y".
		if(Gun_Fire_YN == "Y")
		{
			if(BWC.Reloading_YN != "Y")
			{
				Fire();
			}
		}

	}

	/// <summary>
	/// Adds a flat bonus of the stored level times percent to damage and to max HP, then refills
	/// HP. Level 10 with percent 2 adds 20 to each.
	/// </summary>
	public override void SetSlimeLevelDamage(float percent)
	{
		BWC.Damge = BWC.Damge + ( ObscuredPrefs.GetInt("RedArcher_Level") * percent );
		HP_Max = HP_Max + ( ObscuredPrefs.GetInt("RedArcher_Level") * percent );
		HP = HP_Max;
	}

	/// <summary>
	/// Each shop buff step is worth 10% of the current value, scaled by percent.
	/// Buff_Damage_RedArcher 3 with percent 1 multiplies damage by 1.3. HP is refilled afterwards.
	/// </summary>
	public override void SetShopBuff(float percent)
	{
		BWC.Damge = BWC.Damge + BWC.Damge * ((ObscuredPrefs.GetInt("Buff_Damage_RedArcher") * 0.1f) * percent);
		AblityDuration = AblityDuration + AblityDuration * ((ObscuredPrefs.GetInt("Buff_Time_RedArcher") * 0.1f) * percent);
		HP_Max = HP_Max + HP_Max * ((ObscuredPrefs.GetInt("Buff_HP_RedArcher") * 0.1f) * percent);
		HP = HP_Max;
	}

	/// <summary>
	/// Collection bonuses scale damage up and shorten the ability cooldown. A cooldown fraction of
	/// 0.2 at percent 1 cuts AblityDelay by 20%.
	/// </summary>
	public override void SetCollectGodBuff(float percent)
	{
		BWC.Damge = BWC.Damge + BWC.Damge * (Common.getCollectDamageBuff() * percent);
		AblityDelay = AblityDelay - AblityDelay * (Common.getCollectCollBuff() * percent);
	}
			
	public override void SetRankBuff(float percent)
	{
		// The rank fraction is 1% times rank times Rank_Damage_Int, raised by 10% per
		// Buff_Slime_Rank step. Rank 2, Rank_Damage_Int 5 and Buff_Slime_Rank 1 give 0.1 × 1.1 =
		// 0.11, so damage grows by 11% at percent 1.
		BWC.Damge = BWC.Damge + BWC.Damge * ((0.01f * (ObscuredPrefs.GetInt("RedArcher_Rank") * Data_Manager_Cntr.Rank_Damage_Int) * (1 + 0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) * percent);
	}

	/// <summary>
	/// Applies the selected god's buffs first. It then applies the buffs of each other listed god
	/// whose badge checks all read "Y". The != test keeps the selected god from being applied
	/// twice, and gods not listed here add nothing.
	/// </summary>
	public override void SetGodBuff()
	{
		// For each god, the buff types and levels here must match its badge branch below, since
		// both paths call SetGodBuff_Type with the same arguments.
		switch(ObscuredPrefs.GetInt("Selected_God_No"))
		{
			case 2: 
				SetGodBuff_Type(2,"Damage",3);
				SetGodBuff_Type(2,"Reload",3);
				break;
			case 9:
				SetGodBuff_Type(9,"Reload",3);
				break;
			case 12:
				SetGodBuff_Type(12,"Damage",3);
				SetGodBuff_Type(12,"Reload",3);
				break;
			case 20:
				SetGodBuff_Type(20,"HP_Regen",2);
				break;
			case 27:
				SetGodBuff_Type(27,"HP",1);
				break;
			case 29:
				SetGodBuff_Type(29,"HP",2);
				break;
			case 45:
				SetGodBuff_Type(45,"Damage",4);
				break;
			case 46:
				SetGodBuff_Type(46,"Damage",4);
				break;
			case 52:
				SetGodBuff_Type(52,"Damage",5);
				SetGodBuff_Type(52,"Reload",5);
				break;
			case 55:
				SetGodBuff_Type(55,"Damage",4);
				break;
		}


		// 랭크 부여 효과
		if(ObscuredPrefs.GetInt("Selected_God_No") != 2 && ObscuredPrefs.GetString("God_2_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_2_Badge_2").Equals("Y")&& ObscuredPrefs.GetString("God_2_Badge_3").Equals("Y")&& ObscuredPrefs.GetString("God_2_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(2,"Damage",3);
			SetGodBuff_Type(2,"Reload",3);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 9 && ObscuredPrefs.GetString("God_9_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_2").Equals("Y")&& ObscuredPrefs.GetString("God_9_Badge_3").Equals("Y")&& ObscuredPrefs.GetString("God_9_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(9,"Reload",3);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 12 && ObscuredPrefs.GetString("God_12_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_12_Badge_2").Equals("Y")&& ObscuredPrefs.GetString("God_12_Badge_3").Equals("Y"))
		{
			SetGodBuff_Type(12,"Damage",3);
			SetGodBuff_Type(12,"Reload",3);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 20 && ObscuredPrefs.GetString("God_20_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_20_Badge_2").Equals("Y"))
		{
			SetGodBuff_Type(20,"HP_Regen",2);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 27 && ObscuredPrefs.GetString("God_27_Badge_1").Equals("Y"))
		{
			SetGodBuff_Type(27,"HP",1);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 29 && ObscuredPrefs.GetString("God_29_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_29_Badge_1").Equals("Y"))
		{
			SetGodBuff_Type(29,"HP",2);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 45 && ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y")&& ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y")&& ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(45,"Damage",4);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 46 && ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y")&& ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y")&& ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(46,"Damage",4);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 52 && ObscuredPrefs.GetString("God_52_Badge_1").Equals("Y"))
		{
			SetGodBuff_Type(52,"Damage",5);
			SetGodBuff_Type(52,"Reload",5);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 55 && ObscuredPrefs.GetString("God_55_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_2").Equals("Y")&& ObscuredPrefs.GetString("God_55_Badge_3").Equals("Y")&& ObscuredPrefs.GetString("God_55_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(55,"Damage",4);
		}

	}			


	/// <summary>
	/// Scales the god's stored level by its item, rank and relic percentages, then applies one stat
	/// change of BuffLevel steps.
	/// </summary>
	public void SetGodBuff_Type(int God_No , string BuffType, int BuffLevel)
	{

		// 성물과 아이템 효과로 인한 추가 레벨 수치
		int Extra_Level = ObscuredPrefs.GetInt("God_" + God_No + "_Level"); 
		// Each percentage is rounded on its own and added to the base. Level 20 with item 10, rank
		// 5 and relic 0 gives 20 + 2 + 1 + 0 = 23, while level 4 with 10% gains 0.4, which rounds
		// to nothing.
		Extra_Level = Extra_Level + Mathf.RoundToInt(Extra_Level * Common.getGodItemBuff(God_No) * 0.01f) + Mathf.RoundToInt(Extra_Level * Common.getGodRankBuff(God_No) * 0.01f) + Mathf.RoundToInt(Extra_Level * Common.getGodRelicBuff(God_No) * 0.01f);

		switch(BuffType)
		{
			case "HP":
				HP_Max = HP_Max + (BuffLevel*5) * Extra_Level;
				HP = HP_Max;
				break;
			case "Reload":
				// Reload shortens by 0.01 s per step per level and is floored at 1 s. BuffLevel 3
				// with Extra_Level 23 takes 0.69 s off.
				BWC.ReloadDelay = BWC.ReloadDelay - BuffLevel*0.01f * Extra_Level;
				if(BWC.ReloadDelay <= 1.0f)
				{
					BWC.ReloadDelay = 1.0f;
				}				
				break;
			case "Damage":                           // (n단계) * (금지 수정 n최대가능 수치) * 성물 수치
				BWC.Damge = BWC.Damge + (BuffLevel) * Extra_Level;
				break;
			case "HP_Regen":
				// Regen grows by 0.04 per step per level, so BuffLevel 2 at level 10 adds 0.8 per
				// second.
				HP_RegenPerSecond = HP_RegenPerSecond + BuffLevel*0.04f * Extra_Level;
				break;
		}


	}

	/// <summary>
	/// Strips Slime_, _NPC, _Baby and _Boss from the object name to build the prefs key prefix,
	/// then looks up the equipped item and its enhancement. Damage is set outright to item damage
	/// plus one, times Number, so any damage added before this call is discarded.
	/// </summary>
	public override void SetSlimeWeaponEnhanceAndGrade(float Number)
	{
		string SlimeName = name.Replace("Slime_","")
			.Replace("_NPC","")
			.Replace("_Baby","")
			.Replace("_Boss","");

		int Selected_Item = ObscuredPrefs.GetInt(SlimeName + "_Item_1");
		int Islme_Enhance = ObscuredPrefs.GetInt(SlimeName + "_Item_1_" + Selected_Item.ToString() + "_Enhance");
		First_Damage = Common.WeaponDamageCheck(SlimeName,Selected_Item,Islme_Enhance) + 1;
		BWC.Damge = First_Damage * Number;

	}

	/// <summary>
	/// Front slots cut shot delay by 10%, middle slots raise move speed by 10%, and last slots add
	/// 10% damage. Every _Top slot also cuts the ability cooldown by 10%, and any other position
	/// gets nothing.
	/// </summary>
	public override void SetPositionBonus()
	{
		switch(DefencePosition)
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
	public override void SetSlimeStats(float percent)  //강화도에 따른 체력, 속도, 점프, 공격력 증가
	{
		// Per level, the unit gains 10 HP, 0.3 speed, 0.2 jump, 0.5 arrows and 0.5 damage and
		// loses 0.003 s of shot delay, each times percent. Current HP rises by the same amount
		// rather than being refilled, so missing health stays missing.
		RedArcher_HP_Level = ObscuredPrefs.GetInt("RedArcher_HP_Level"); 
		RedArcher_MOVE_SPEED_Level = ObscuredPrefs.GetInt("RedArcher_MOVE_SPEED_Level"); 
		RedArcher_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("RedArcher_JUMP_HEIGHT_Level"); 
		RedArcher_ARROW_COUNT_Level = ObscuredPrefs.GetInt("RedArcher_ARROW_COUNT_Level"); 
		RedArcher_POWER_Level = ObscuredPrefs.GetInt("RedArcher_POWER_Level"); 
		RedArcher_SHOT_SPEED_Level = ObscuredPrefs.GetInt("RedArcher_SHOT_SPEED_Level"); 

		HP_Max = HP_Max + (RedArcher_HP_Level * (10.0f*percent));
		HP = HP + (RedArcher_HP_Level * (10.0f*percent));
		SLMC.Move_Speed = SLMC.Move_Speed + (RedArcher_MOVE_SPEED_Level * (0.3f * percent));
		SLMC.Jump_Height = SLMC.Jump_Height + (RedArcher_JUMP_HEIGHT_Level * (0.2f * percent));
		// Max and current arrows grow together. Level 3 at percent 1 gives 1.5, which is rounded
		// to a whole arrow.
		BWC.Bullet_Count_Max = BWC.Bullet_Count_Max + Mathf.RoundToInt(RedArcher_ARROW_COUNT_Level * (0.5f * percent));
		BWC.Bullet_Count = BWC.Bullet_Count + Mathf.RoundToInt(RedArcher_ARROW_COUNT_Level * (0.5f * percent));
		BWC.Damge = BWC.Damge + (RedArcher_POWER_Level * (0.5f * percent));
		BWC.ShotDelay = BWC.ShotDelay - (RedArcher_SHOT_SPEED_Level * (0.003f * percent));

	}


	/// <summary>
	/// Loops forever with one tick per second. Each tick advances both cooldown counters, lowers
	/// the remaining duration, refreshes the countdown texts and reacts to cooldowns that have
	/// passed.
	/// </summary>
	public override IEnumerator IE_Ablity_Check()
	{		
		while(true)
		{
			yield return new WaitForSeconds(1.0f);

			AblityTime = AblityTime+1;
			WindArrowTime = WindArrowTime+1;
			AblityDurationTime = AblityDurationTime - 1;



			// The label shows whole seconds left and goes blank once ready. Delay 10 and time 7
			// show 3.
			if(WindArrowDelay - WindArrowTime <= 0)
			{
				Text_Button_Wind.text = string.Empty;
			}
			else
			{
				Text_Button_Wind.text = Mathf.Floor(WindArrowDelay - WindArrowTime).ToString();
			}

			if(WindArrowTime > WindArrowDelay &&
				tag.Equals("Party"))
			{
				// For the party unit, pinning the counter at 100 stops it from growing without
				// bound while the shot waits, and fades the button in.
				WindArrowTime = 100f;
				Button_Wind.GetComponent<Image>().DOFade(1.0f, 0.0f);
			}


			if(AblityDelay - AblityTime <= 0)
			{
				Text_Button_Ability.text = string.Empty;
			}
			else
			{
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();	
			}

			// Checking AbilityReadyStatus makes the ready animations and button fade run once per
			// cooldown rather than every second.
			if(AblityTime > AblityDelay && AbilityReadyStatus.Equals("N"))
			{
				AbilityReadyStatus = "Y";
				Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
			

				if(tag.Equals("Party"))
				{
					Button_Ability.GetComponent<Image>().DOFade(1.0f, 0.0f);
				}

			}


			//광역기 지속시간 확인 후 기존 세팅으로 변환
			if(AblityDurationTime < 0 && AblityStatus == "Y")
			{			
				// Current arrows are set to the old maximum, so the magazine comes back full when
				// the boost ends.
				BWC.ShotDelay = Orgin_Gun_Shot_Delay;
				BWC.Damge = Orgin_Gun_Damage;
				BWC.Bullet_Count_Max = Orgin_Gun_Bullet_Count_Max;
				BWC.Bullet_Count = Orgin_Gun_Bullet_Count_Max;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				// Shifting WindArrowTime by the delay change keeps the seconds left on the wind
				// cooldown. With the delay halved from 10 to 5 and the time at 3 (2 s left), the
				// time becomes 8 against 10, still 2 s left.
				WindArrowTime = WindArrowTime + (Orgin_WindArrowDelay - WindArrowDelay);
				WindArrowDelay = Orgin_WindArrowDelay;
				Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);

				// The coroutine pauses here, so the counters skip this tick, and Ability stays
				// blocked by AblityStatus until it resumes.
				yield return new WaitForSeconds(1.1f);

				AblityStatus = "N";
			}
		}
	}

	public void Ability()
	{
		// Runs only when the cooldown has passed and no ability is active. It plays effects, ends
		// any reload, resets the cooldown and duration, saves the current stats and then boosts
		// them.
		if(AblityTime > AblityDelay && AblityStatus == "N")
		{
			arr.Clear();
			arr.Add("Ani_Power");
			arr.Add(Slime_Default.transform.position + new Vector3(0.0f, 1.0f, 0.0f));
			arr.Add(new Vector3(1.0f,1.0f,1.0f));
			Ani_Manager.SendMessage("CallAni",arr);

			arr.Clear();
			arr.Add("Sound_HeartBeat");
			Sound_Manager.SendMessage("CallClip",arr);
			Stage_Manager.SendMessage("SkillEffect");

			BWC.ResetReload();

			arr.Clear();
			arr.Add("Sound_RedArcher_Ability");
			Sound_Manager.SendMessage("CallClip",arr);

			AblityTime = 0.0f;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";

			// The snapshot must come before the boosts below, or IE_Ablity_Check would restore the
			// boosted values.
			Orgin_Gun_Damage = BWC.Damge;
			Orgin_Gun_Shot_Delay = BWC.ShotDelay;
			Orgin_Gun_Bullet_Count_Max = BWC.Bullet_Count_Max;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			Orgin_WindArrowDelay = WindArrowDelay;
			Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);

			if(tag.Equals("Party"))
			{
				Button_Ability.GetComponent<Image>().DOFade(0.5f, 0.0f);
			}


			// For example, shot delay 0.4 becomes 0.3 and damage 10 becomes 15. Arrows are set to
			// a million and the wind cooldown is halved.
			BWC.ShotDelay = BWC.ShotDelay * 0.75f;
			BWC.Damge = BWC.Damge * 1.5f;
			BWC.Bullet_Count_Max = 1000000;
			BWC.Bullet_Count = 1000000;
			SLMC.Move_Speed = SLMC.Move_Speed + 3;
			SLMC.Jump_Height = SLMC.Jump_Height + 1;
			WindArrowDelay = WindArrowDelay * 0.5f;		

		}
	}
		
	/// <summary>
	/// Clears the three flags so Update stops aiming and firing. The guide line's scale is left as
	/// it is.
	/// </summary>
	public void AllStop()
	{
		Gun_Up_YN = "N";
		Gun_Down_YN = "N";
		Gun_Fire_YN = "N";		
	}

	/// <summary>
	/// Sets which way Update turns the gun, with up and down exclusive. "none" also hides the guide
	/// line by scaling it to zero, and other strings change nothing.
	/// </summary>
	public void GunUpDownChange(string Direction)
	{
		switch(Direction)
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
			Guide_Line.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
			Gun_Up_YN = "N";
			Gun_Down_YN = "N";
			break;
		}
	}


	/// <summary>
	/// Turns the gun by 100 degrees per second of frame time. At a limit the angle is snapped to 90
	/// or -90, and the result is written to the gun's z rotation on every call.
	/// </summary>
	public void GunUpAndDown(string UpOrDown)
	{
		switch(UpOrDown)
		{
		case "up":
			if(GunAngle < GunLimitAngleUp)
			{
				GunAngle = GunAngle + 100.0f*Time.deltaTime;
			}
			else
			{
				GunAngle = 90.0f;
			}
			break;
		case "down":
			if(GunAngle > -90.0f)
			{
				GunAngle = GunAngle - 100.0f*Time.deltaTime;
			}
			else
			{
				GunAngle = -90.0f;	
			}
			break;
		}
			
		Gun.transform.eulerAngles = new Vector3(0f, 0f, GunAngle);
	}
		
	/// <summary>
	/// Stores the given string as the fire flag. Only "Y" makes Update fire.
	/// </summary>
	public void FireAndStop(string FireAndStop)
	{
		Gun_Fire_YN = FireAndStop;
	}

	/// <summary>
	/// Update calls this every frame while the fire flag is "Y" and the bow is not reloading.
	/// </summary>
	public void Fire()
	{
		Gun.SendMessage("Fire");
	}

	public void WindShot()
	{
		// Fires only once the cooldown has elapsed. Resetting WindArrowTime to zero restarts the
		// countdown that IE_Ablity_Check shows.
		if(WindArrowTime >= WindArrowDelay)
		{
			WindArrowTime = 0;
			Gun.SendMessage("WindShot");

			if(tag.Equals("Party"))
			{
				Button_Wind.GetComponent<Image>().DOFade(0.5f, 0.0f);
			}
		}
	}

	/// <summary>
	/// Plays the death animation and, by object name, marks the portrait dead and destroys the
	/// matching pad. It then updates the party slider and destroys this unit; other names skip the
	/// portrait and pad step.
	/// </summary>
	public override void Die()
	{
		Arr_Ani.Clear();
		Arr_Ani.Add("Ani_Die_001");
		Arr_Ani.Add(Slime_Default.transform.position + new Vector3(0.0f, -0.6f, 0.0f));
		Arr_Ani.Add(new Vector3(0.6f,0.6f,0.6f));
		Ani_Manager.SendMessage("CallAni",Arr_Ani);

		if(gameObject.name == "Slime_Archer")
		{
			Stage_Manager.SendMessage("SetPortraitsDie","Archer");
			Destroy(GameObject.Find("Archer_Pad"));
		}
		if(gameObject.name == "Slime_RedArcher")
		{
			Stage_Manager.SendMessage("SetPortraitsDie","RedArcher");
			Destroy(GameObject.Find("RedArcher_Pad"));
		}

		Stage_Manager.SendMessage("SetPartySlider");
		Destroy(gameObject);
	}
}
