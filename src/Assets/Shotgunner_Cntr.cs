/*
 * Drives a shotgun-wielding slime unit: it reads upgrade, shop, rank and god-badge levels from
 * ObscuredPrefs and folds them into the gun component's damage, reload and shot values and the
 * unit's HP, speed and jump. Each frame, Update ticks the bot-mode reload countdown and refills
 * bullets one at a time. It also turns the gun while an up/down flag is set and fires while the
 * fire flag is "Y" and no reload is running. The ability coroutine counts seconds toward the
 * ability cooldown and duration. Ability snapshots the current gun and movement values, boosts
 * them, and the coroutine restores them from that snapshot when the duration runs out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Shotgunner_Cntr : Slime_Class
{
	[HideInInspector]
	public GameObject Gun;
	[HideInInspector]
	public Shotgun_Cntr SGC;
	/// <summary>
	/// Snapshot of gun and movement values taken in Ability just before the boost; IE_Ablity_Check
	/// writes them back when the ability ends.
	/// </summary>
	private float Orgin_Gun_Damage;
	private float Orgin_Gun_Shot_Delay;
	private float Orgin_Gun_Bullet_Count_Max;
	private float Orgin_Gun_Range;
	private float Orgin_Move_Speed;
	private float Orgin_Jump_Height;
	private int Shotgunner_HP_Level;
	private int Shotgunner_MOVE_SPEED_Level;
	private int Shotgunner_JUMP_HEIGHT_Level;
	private int Shotgunner_BULLET_COUNT_Level;
	private int Shotgunner_POWER_Level;
	private int Shotgunner_RANGE_Level;
	private int Shotgunner_SHOT_SPEED_Level;
	private GameObject ReloadCount;
	/// <summary>
	/// Seconds between automatic single-bullet refills, computed once in Start.
	/// </summary>
	private float BulletPlusDelay;
	/// <summary>
	/// Accumulates every frame, including while the magazine is full, so the first refill after a
	/// shot can happen on the very next frame.
	/// </summary>
	private float BulletPlusTime;
	private GameObject Button_Ability;
	private Text Text_Button_Ability;
	[HideInInspector]
	public float GunLimitAngleUp = 90f;
	/// <summary>
	/// "Y"/"N" flags polled by Update: up and down turn the gun each frame, fire calls Fire each
	/// frame unless the gun is reloading.
	/// </summary>
	[HideInInspector]
	public string Gun_Up_YN = "N";
	[HideInInspector]
	public string Gun_Down_YN = "N";
	[HideInInspector]
	public string Gun_Fire_YN = "N";
	public string DefenceFire_YN = "N";

	private void Awake()
	{
		Common_Awake ();
		// The guide line is hidden by scaling it to zero; GunUpDownChange scales it to 3.2 to show
		// it while aiming.
		if (transform.Find ("Gun").transform.Find ("Guide_Line") != null) {
			Guide_Line = transform.Find ("Gun").transform.Find ("Guide_Line").gameObject;
			Guide_Line.transform.localScale = new Vector3 (0.0f, 0.0f, 0.0f);
		}
		Gun = transform.Find ("Gun").gameObject;
		SGC = Gun.GetComponent<Shotgun_Cntr>();
		ReloadCount = Slime_Default.transform.Find ("ReloadCount").gameObject;
		Button_Ability = Shotgunner_Pad.transform.Find ("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.Find ("Text_Button_Ability").GetComponent<Text> ();
	}

	private void Start()
	{
		Slime_Common_Start ();
		// A zero-duration DOFade applies the alpha at once; 0.5 marks the ability button as not
		// ready until the coroutine raises it to 1.0.
		Button_Ability.GetComponent<Image> ().DOFade (0.5f, 0.0f);
		// Spreads twice the reload delay across a full magazine, e.g. ReloadDelay 3 and
		// Bullet_Count_Max 6 give 1 second per bullet; with 100 bullets it would be 0.06, clamped
		// up to 0.1.
		BulletPlusDelay = (SGC.ReloadDelay * 2) / SGC.Bullet_Count_Max;
		if (BulletPlusDelay < 0.1f) {
			BulletPlusDelay = 0.1f;
		}
	}
	
	private void Update()
	{
		Slime_Common_Update ();
		BulletPlusTime += (1f * Time.deltaTime);
		// In bot mode this class runs the reload countdown itself and calls ResetReload once
		// ReloadTime drops below zero.
		if (ChangeStatus.Equals ("Bot")) {
			if (SGC.ReloadTime >= 0) {
				if (SGC.Reloading_YN.Equals ("Y")) {
					SGC.ReloadTime -= (1f * Time.deltaTime);
					if (SGC.ReloadTime < 0) {
						SGC.ResetReload ();
					}
				}
			}
		}
		// Refill adds at most one bullet per frame and only outside a reload, then restarts the
		// refill timer.
		if (SGC.Bullet_Count < SGC.Bullet_Count_Max) {
			if (SGC.Reloading_YN.Equals ("N")) {
				if (BulletPlusTime > BulletPlusDelay) {
					BulletPlusTime = 0;
					SGC.Bullet_Count++;
				}
			}
		}
		if (Gun_Up_YN == "Y") {
			GunUpAndDown ("up");
		}
		if (Gun_Down_YN == "Y") {
			GunUpAndDown ("down");
		}
		if (Gun_Fire_YN == "Y") {
			if (SGC.Reloading_YN != "Y") {
				Fire ();
			}
		}
	}

	public override void SetSlimeLevelDamage(float percent)
	{
		// Adds 0.3 damage and 1 max HP per Shotgunner_Level, scaled by percent, e.g. level 10 at
		// percent 1 gives +3 damage and +10 HP; HP is then refilled to the new maximum.
		SGC.Damge += (ObscuredPrefs.GetInt ("Shotgunner_Level") * 0.3f) * percent;
		HP_Max += (ObscuredPrefs.GetInt ("Shotgunner_Level") * 1) * percent;
		HP = HP_Max;
	}

	public override void SetShopBuff (float percent)
	{
		// Each shop buff level adds 10% of the current value, e.g. damage level 3 at percent 1
		// multiplies damage by 1.3.
		SGC.Damge = SGC.Damge + SGC.Damge * (ObscuredPrefs.GetInt ("Buff_Damage_Shotgunner") * 0.1f) * percent;
		AblityDuration = AblityDuration + AblityDuration * (ObscuredPrefs.GetInt ("Buff_Time_Shotgunner") * 0.1f) * percent;
		HP_Max = HP_Max + HP_Max * (ObscuredPrefs.GetInt ("Buff_HP_Shotgunner") * 0.1f) * percent;
		HP = HP_Max;
	}

	public override void SetCollectGodBuff (float percent)
	{
		SGC.Damge = SGC.Damge + SGC.Damge * Common.getCollectDamageBuff () * percent;
		// Cooldown is shortened by the collection fraction, so larger buffs make the ability ready
		// sooner.
		AblityDelay = AblityDelay - AblityDelay * Common.getCollectCollBuff () * percent;
	}

	public override void SetRankBuff (float percent)
	{
		// Damage bonus is rank × Rank_Damage_Int percent, raised by 10% per Buff_Slime_Rank level;
		// e.g. rank 2, Rank_Damage_Int 5 and no rank buff give +10% damage.
		SGC.Damge = SGC.Damge + SGC.Damge * (0.01f * (ObscuredPrefs.GetInt ("Shotgunner_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + 0.1f * ObscuredPrefs.GetInt ("Buff_Slime_Rank")))) * percent;
	}

	public override void SetGodBuff ()
	{
		// The selected god always grants its buffs; the checks below grant the same buffs from
		// other gods only when every listed badge of that god is "Y", and each skips the selected
		// god so its buff is not applied twice.
		switch (ObscuredPrefs.GetInt ("Selected_God_No")) {
		case 1:
			SetGodBuff_Type (1, "Damage", 3);
			SetGodBuff_Type (1, "Reload", 3);
			break;
		case 6:
			SetGodBuff_Type (6, "Damage", 3);
			SetGodBuff_Type (6, "Reload", 3);
			break;
		case 14:
			SetGodBuff_Type (14, "HP", 3);
			break;
		case 20:
			SetGodBuff_Type (20, "HP_Regen", 2);
			break;
		case 21:
			SetGodBuff_Type (21, "Damage", 2);
			break;
		case 27:
			SetGodBuff_Type (27, "HP", 1);
			break;
		case 39:
			SetGodBuff_Type (39, "Damage", 3);
			break;
		case 44:
			SetGodBuff_Type (44, "HP_Regen", 1);
			break;
		case 45:
			SetGodBuff_Type (45, "Damage", 4);
			break;
		case 50:
			SetGodBuff_Type (50, "Damage", 5);
			SetGodBuff_Type (50, "Reload", 5);
			break;
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (1)) {
			if (ObscuredPrefs.GetString ("God_1_Badge_1").Equals ("Y")) {
				if (ObscuredPrefs.GetString ("God_1_Badge_2").Equals ("Y")) {
					if (ObscuredPrefs.GetString ("God_1_Badge_3").Equals ("Y")) {
						if (ObscuredPrefs.GetString ("God_1_Badge_4").Equals ("Y")) {
							SetGodBuff_Type (1, "Damage", 3);
							SetGodBuff_Type (1, "Reload", 3);
						}
					}
				}
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (6)) {
			if (ObscuredPrefs.GetString ("God_6_Badge_1").Equals ("Y")) {
				if (ObscuredPrefs.GetString ("God_6_Badge_2").Equals ("Y")) {
					if (ObscuredPrefs.GetString ("God_6_Badge_3").Equals ("Y")) {
						if (ObscuredPrefs.GetString ("God_6_Badge_4").Equals ("Y")) {
							SetGodBuff_Type (6, "Damage", 3);
							SetGodBuff_Type (6, "Reload", 3);
						}
					}
				}
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (14)) {
			if (ObscuredPrefs.GetString ("God_14_Badge_1").Equals ("Y")) {
				if (ObscuredPrefs.GetString ("God_14_Badge_2").Equals ("Y")) {
					if (ObscuredPrefs.GetString ("God_14_Badge_3").Equals ("Y")) {
						if (ObscuredPrefs.GetString ("God_14_Badge_4").Equals ("Y")) {
							SetGodBuff_Type (14, "HP", 3);
						}
					}
				}
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (20)) {
			if (ObscuredPrefs.GetString ("God_20_Badge_1").Equals ("Y")) {
				if (ObscuredPrefs.GetString ("God_20_Badge_2").Equals ("Y")) {
					SetGodBuff_Type (20, "HP_Regen", 2);
				}
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (21)) {
			if (ObscuredPrefs.GetString ("God_21_Badge_1").Equals ("Y")) {
				if (ObscuredPrefs.GetString ("God_21_Badge_2").Equals ("Y")) {
					SetGodBuff_Type (21, "Damage", 2);
				}
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (27)) {
			if (ObscuredPrefs.GetString ("God_27_Badge_1").Equals ("Y")) {
				SetGodBuff_Type (27, "HP", 1);
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (39)) {
			if (ObscuredPrefs.GetString ("God_39_Badge_1").Equals ("Y")) {
				if (ObscuredPrefs.GetString ("God_39_Badge_2").Equals ("Y")) {
					if (ObscuredPrefs.GetString ("God_39_Badge_3").Equals ("Y")) {
						if (ObscuredPrefs.GetString ("God_39_Badge_4").Equals ("Y")) {
							SetGodBuff_Type (39, "Damage", 3);
						}
					}
				}
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (44)) {
			if (ObscuredPrefs.GetString ("God_44_Badge_1").Equals ("Y")) {
				SetGodBuff_Type (44, "HP_Regen", 1);
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (45)) {
			if (ObscuredPrefs.GetString ("God_45_Badge_1").Equals ("Y")) {
				if (ObscuredPrefs.GetString ("God_45_Badge_2").Equals ("Y")) {
					if (ObscuredPrefs.GetString ("God_45_Badge_3").Equals ("Y")) {
						if (ObscuredPrefs.GetString ("God_45_Badge_4").Equals ("Y")) {
							SetGodBuff_Type (45, "Damage", 4);
						}
					}
				}
			}
		}
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (50)) {
			if (ObscuredPrefs.GetString ("God_50_Badge_1").Equals ("Y")) {
				SetGodBuff_Type (50, "Damage", 5);
				SetGodBuff_Type (50, "Reload", 5);
			}
		}
	}

	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
	{
		int GodLevel = ObscuredPrefs.GetInt ("God_" + God_No + "_Level");
		// Item, rank and relic buffs each add a rounded percentage of the stored god level, e.g.
		// level 10 with item 20 and relic 30 and rank 0 gives 10 + 2 + 3 = 15.
		GodLevel = GodLevel + Mathf.RoundToInt(GodLevel * Common.getGodItemBuff(God_No) * 0.01f) + Mathf.RoundToInt(GodLevel * Common.getGodRankBuff(God_No) * 0.01f) + Mathf.RoundToInt(GodLevel * Common.getGodRelicBuff(God_No) * 0.01f);
		switch (BuffType) {
		case "HP":
			// With that effective level, BuffLevel 3 gives +225 max HP, +27 damage or −0.45 s
			// reload delay, the reload delay never going below 1.0.
			HP_Max = HP_Max + (BuffLevel * 5) * GodLevel;
			HP = HP_Max;
			break;
		case "Reload":
			SGC.ReloadDelay = SGC.ReloadDelay - (BuffLevel * 0.01f) * GodLevel;
			if (SGC.ReloadDelay <= 1.0f) {
				SGC.ReloadDelay = 1.0f;
			}
			break;
		case "Damage":
			SGC.Damge = SGC.Damge + (BuffLevel * 0.6f) * GodLevel;
			break;
		case "HP_Regen":
			HP_RegenPerSecond = HP_RegenPerSecond + (BuffLevel * 0.04f) * GodLevel;
			break;
		}
	}

	public override void SetSlimeWeaponEnhanceAndGrade(float Number)
	{
		// Strips the variant prefixes and suffixes so every copy of this slime, e.g.
		// "Slime_Shotgunner_NPC", reads the same "Shotgunner" item keys.
		string SlimeName = this.name.Replace ("Slime_", string.Empty).Replace ("_NPC", string.Empty).Replace ("_Baby", string.Empty).Replace ("_Boss", string.Empty);
		int Item_One = ObscuredPrefs.GetInt (SlimeName + "_Item_1");
		var Item_Damage = Common.WeaponDamageCheck (SlimeName, Item_One, ObscuredPrefs.GetInt (SlimeName + "_Item_1_" + Item_One + "_Enhance"));
		First_Damage = Item_Damage + 1;
		// Assigns rather than adds, so any damage bonus applied to SGC.Damge before this call is
		// replaced.
		SGC.Damge = First_Damage * Number;
	}

	public override void SetPositionBonus ()
	{
		switch (DefencePosition) {
		case "First_Top":
			// Multiplying ShotDelay by 0.9 makes the gun fire 10% more often; the top positions
			// also shorten the ability cooldown by 10%.
			SGC.ShotDelay = SGC.ShotDelay * 0.9f;
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "First_Bottom":
			SGC.ShotDelay = SGC.ShotDelay * 0.9f;
			break;
		case "Second_Top":
			SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "Second_Bottom":
			SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
			break;
		case "Last_Top":
			SGC.Damge = SGC.Damge * 1.1f;
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "Last_Bottom":
			SGC.Damge = SGC.Damge * 1.1f;
			break;
		}
	}

	public override void SetSlimeStats(float percent)
	{
		Shotgunner_HP_Level = ObscuredPrefs.GetInt ("Shotgunner_HP_Level");
		Shotgunner_MOVE_SPEED_Level = ObscuredPrefs.GetInt ("Shotgunner_MOVE_SPEED_Level");
		Shotgunner_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt ("Shotgunner_JUMP_HEIGHT_Level");
		Shotgunner_BULLET_COUNT_Level = ObscuredPrefs.GetInt ("Shotgunner_BULLET_COUNT_Level");
		Shotgunner_POWER_Level = ObscuredPrefs.GetInt ("Shotgunner_POWER_Level");
		Shotgunner_RANGE_Level = ObscuredPrefs.GetInt ("Shotgunner_RANGE_Level");
		Shotgunner_SHOT_SPEED_Level = ObscuredPrefs.GetInt ("Shotgunner_SHOT_SPEED_Level");
		HP_Max = HP_Max + Shotgunner_HP_Level * (10f * percent);
		HP = HP + Shotgunner_HP_Level * (10f * percent);
		SLMC.Move_Speed = SLMC.Move_Speed + Shotgunner_MOVE_SPEED_Level * (0.3f * percent);
		SLMC.Jump_Height = SLMC.Jump_Height + Shotgunner_JUMP_HEIGHT_Level * (0.2f * percent);
		// Bullet levels are rounded to whole bullets and added to both the maximum and the current
		// count so the magazine starts full, e.g. level 3 at percent 1 adds 3.
		SGC.Bullet_Count_Max = SGC.Bullet_Count_Max + Mathf.RoundToInt(Shotgunner_BULLET_COUNT_Level * (1.0f * percent));
		SGC.Bullet_Count = SGC.Bullet_Count + Mathf.RoundToInt(Shotgunner_BULLET_COUNT_Level * (1.0f * percent));
		SGC.Damge = SGC.Damge + Shotgunner_POWER_Level * (0.3f * percent);
		SGC.Bullet_Speed = SGC.Bullet_Speed + Shotgunner_RANGE_Level * (0.05f * percent);
		// Shot delay shrinks by 0.013 s per shot-speed level, e.g. level 10 at percent 1 removes
		// 0.13 s.
		SGC.ShotDelay = SGC.ShotDelay - Shotgunner_SHOT_SPEED_Level * (0.013f * percent);
	}

	public override IEnumerator IE_Ablity_Check()
	{
		// Ticks once per second: cooldown time rises, remaining duration falls, and the button
		// shows the whole seconds left until the ability is ready.
		while (true) {
			yield return new WaitForSeconds (1.0f);
			AblityTime += 1.0f;
			AblityDurationTime -= 1.0f;
			if (AblityDelay - AblityTime <= 0) {
				Text_Button_Ability.text = string.Empty;
			} else {
				Text_Button_Ability.text = (Mathf.Floor(AblityDelay - AblityTime)).ToString();
			}
			if (AblityTime > AblityDelay) {
				// AbilityReadyStatus makes the ready animation and full-opacity button switch on
				// only once per cooldown.
				if (AbilityReadyStatus.Equals ("N")) {
					AbilityReadyStatus = "Y";
					Slime_Default.transform.Find ("Ani_AbilityReady").gameObject.SetActive (true);
					Slime_Bot.transform.Find ("Ani_AbilityReady").gameObject.SetActive (true);
					Button_Ability.GetComponent<Image> ().DOFade (1.0f, 0.0f);
				}
				
			}
			if (AblityDurationTime < 0.0f) {
				if (AblityStatus == "Y") {
					// Restores every value changed in Ability from the snapshot, including
					// refilling bullets to the old maximum.
					SGC.ShotDelay = Orgin_Gun_Shot_Delay;
					SGC.Damge = Orgin_Gun_Damage;
					SGC.Bullet_Count_Max = Orgin_Gun_Bullet_Count_Max;
					SGC.Bullet_Count = Orgin_Gun_Bullet_Count_Max;
					SGC.Bullet_Speed = Orgin_Gun_Range;
					SLMC.Move_Speed = Orgin_Move_Speed;
					SLMC.Jump_Height = Orgin_Jump_Height;
					Slime_Default.transform.Find ("Ani_AbilityDoing").gameObject.SetActive (false);
					Slime_Bot.transform.Find ("Ani_AbilityDoing").gameObject.SetActive (false);
					// The loop pauses here with AblityStatus still "Y", so Ability cannot start
					// again during this wait and the counters do not tick.
					yield return new WaitForSeconds (1.1f);
					AblityStatus = "N";
				}
			}
		}
	}

	public void Ability()
	{
		// Runs only after the cooldown has passed and no ability is active.
		if (AblityTime > AblityDelay) {
			if(AblityStatus == "N"){
				arr.Clear ();
				arr.Add ("Ani_Power");
				arr.Add (Slime_Default.transform.position + new Vector3 (0, 1, 0));
				arr.Add (new Vector3 (1, 1, 1));
				Ani_Manager.SendMessage ("CallAni", arr);
				arr.Clear ();
				arr.Add ("Sound_HeartBeat");
				Sound_Manager.SendMessage ("CallClip", arr);
				Stage_Manager.SendMessage ("SkillEffect");
				SGC.ResetReload ();
				arr.Clear ();
				arr.Add ("Sound_Shotgunner_Ability");
				Sound_Manager.SendMessage ("CallClip", arr);
				AblityTime = 0;
				AblityDurationTime = AblityDuration;
				AblityStatus = "Y";
				AbilityReadyStatus = "N";
				// The snapshot must be taken before the boost below, or the coroutine would
				// restore the boosted values.
				Orgin_Gun_Damage = SGC.Damge;
				Orgin_Gun_Shot_Delay = SGC.ShotDelay;
				Orgin_Gun_Bullet_Count_Max = SGC.Bullet_Count_Max;
				Orgin_Gun_Range = SGC.Bullet_Speed;
				Orgin_Move_Speed = SLMC.Move_Speed;
				Orgin_Jump_Height = SLMC.Jump_Height;
				Slime_Default.transform.Find ("Ani_AbilityDoing").gameObject.SetActive (true);
				Slime_Bot.transform.Find ("Ani_AbilityDoing").gameObject.SetActive (true);
				Slime_Default.transform.Find ("Ani_AbilityReady").gameObject.SetActive (false);
				Slime_Bot.transform.Find ("Ani_AbilityReady").gameObject.SetActive (false);
				Button_Ability.GetComponent<Image> ().DOFade (0.5f, 0.0f);
				// Boost: e.g. a 0.6 s shot delay becomes 0.4 s, damage rises by half, the magazine
				// becomes effectively unlimited, move speed gains 3 and jump height 1.
				SGC.ShotDelay = SGC.ShotDelay / 1.5f;
				SGC.Damge = SGC.Damge * 1.5f;
				SGC.Bullet_Count_Max = 1000000;
				SGC.Bullet_Count = 1000000;
				SLMC.Move_Speed = SLMC.Move_Speed + 3;
				SLMC.Jump_Height = SLMC.Jump_Height + 1;
			}
		}
	}

	public void AllStop()
	{
		Gun_Up_YN = "N";
		Gun_Down_YN = "N";
	}

	/// <summary>
	/// Shows the guide line and sets one direction flag while aiming; "none" hides it and clears
	/// both, and any other string changes nothing.
	/// </summary>
	public void GunUpDownChange(string Direction)
	{
		switch (Direction) {
		case "up":
			Guide_Line.transform.localScale = new Vector3 (3.2f, 3.2f, 3.2f);
			Gun_Up_YN = "Y";
			Gun_Down_YN = "N";
			break;
		case "down":
			Guide_Line.transform.localScale = new Vector3 (3.2f, 3.2f, 3.2f);
			Gun_Up_YN = "N";
			Gun_Down_YN = "Y";
			break;
		case "none":
			Guide_Line.transform.localScale = new Vector3 (0.0f, 0.0f, 0.0f);
			Gun_Up_YN = "N";
			Gun_Down_YN = "N";
			break;
		}
	}

	public void GunUpAndDown(string UpOrDown)
	{
		switch (UpOrDown) {
		case "up":
			// Turns at 100 degrees per second; once the angle reaches GunLimitAngleUp it is set to
			// 90, and turning down stops at −90.
			if (GunAngle < GunLimitAngleUp) {
				GunAngle = GunAngle + 100 * Time.deltaTime;
			} else {
				GunAngle = 90;
			}
			break;
		case "down":
			if (GunAngle > -90) {
				GunAngle = GunAngle - 100 * Time.deltaTime;
			} else {
				GunAngle = -90;
			}
			break;
		}
		Gun.transform.eulerAngles = new Vector3 (0, 0, GunAngle);
	}

	/// <summary>
	/// Passing "Y" starts repeated firing through Update and "N" stops it; the two methods differ
	/// only in the DefenceFire_YN value they set.
	/// </summary>
	public void FireAndStop(string FireAndStop)
	{
		DefenceFire_YN = "N";
		Gun_Fire_YN = FireAndStop;
	}

	public void DefenceFireAndStop(string FireAndStop)
	{
		DefenceFire_YN = "Y";
		Gun_Fire_YN = FireAndStop;
	}

	public void Fire()
	{
		// Firing is delegated to the gun object by message; the reload gate lives in Update.
		Gun.SendMessage ("Fire");
	}

	public override void Die()
	{
		Arr_Ani.Clear ();
		Arr_Ani.Add ("Ani_Die_001");
		Arr_Ani.Add (Slime_Default.transform.position + new Vector3(0, -0.3f, 0));
		Arr_Ani.Add (new Vector3(0.4f,0.4f,0.4f));
		Ani_Manager.SendMessage ("CallAni", Arr_Ani);
		// Only a party member updates the portraits and removes the pad, which is found by name in
		// the scene; the party slider is updated in every case before the object is destroyed.
		if (gameObject.tag.Equals ("Party")) {
			Stage_Manager.SendMessage ("SetPortraitsDie", "Shotgunner");
			Destroy (GameObject.Find("Shotgunner_Pad"));
		}
		Stage_Manager.SendMessage ("SetPartySlider");
		Destroy (gameObject);
	}
}
