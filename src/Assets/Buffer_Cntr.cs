/*
 * A slime unit that repeatedly pulses an attack or heal buff onto nearby slimes, paying one MP for
 * each slime it reaches. Update advances the timers, fires a pulse whenever Buff_Time passes
 * Buff_Delay while buffing is on, and regenerates MP up to MP_Max. Fire plays an effect, removes
 * the buffs it gave last time, then lets SetSlimeBuff find targets by circle overlap and send them
 * SetBuffAttack or SetBuffHeal. Ability saves the buff stats into the Orgin_ fields and then
 * boosts them. IE_Ablity_Check ticks once a second, updates the cooldown labels and copies the
 * saved values back when the duration runs out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using CodeStage.AntiCheat.ObscuredTypes;

public class Buffer_Cntr : Slime_Class  {
	/// <summary>
	/// Snapshot taken by Ability just before it boosts the stats; IE_Ablity_Check copies these back
	/// when the ability ends, so they only hold meaningful values after Ability has run once.
	/// </summary>
	float Orgin_Buff_Power_Attack;
	float Orgin_Buff_Power_Heal;
	float Orgin_Buff_Radius;
	float Orgin_Buff_Scale;
	float Orgin_Buff_Delay;
	float Orgin_Move_Speed;
	float Orgin_Jump_Height;
	float Orgin_MP_Max;
	float Orgin_SpecialDelay;

	/// <summary>
	/// Minimum seconds between two "no mana" sounds in NoMana.
	/// </summary>
	[HideInInspector] public float NoMana_Delay = 1f;

	/// <summary>
	/// "Y" lets Update fire pulses; OnOffBuff toggles it, and SetSlimeBuff forces it off when MP
	/// runs out.
	/// </summary>
	[HideInInspector] public string Buff_On_YN = "Y";
	/// <summary>
	/// "Attack" or "Heal"; Fire and SetSlimeBuff choose the effect and the message from it, and
	/// ChangeBuff swaps it.
	/// </summary>
	[HideInInspector] public string Buff_Type = "Attack";

	/// <summary>
	/// SlimeBossSetting multiplies whatever value this holds when it runs, SetSlimeStats adds to
	/// it, and Ability doubles it for its duration.
	/// </summary>
	float Buff_Radius = 5f;
	float Buff_Scale = 1f;

	[HideInInspector] public string Gun_Fire_YN = "N";

	int Buffer_HP_Level;
	int Buffer_MOVE_SPEED_Level;
	int Buffer_JUMP_HEIGHT_Level;
	int Buffer_POWER_Level;
	int Buffer_SWORD_SIZE_Level;
	int Buffer_MANA_REGEN_SPEED_Level;
	int Buffer_MP_Level;

	GameObject Button_Ability;
	Text Text_Button_Ability;

	GameObject Button_Normal;
	Text Text_Button_Normal;

	GameObject Button_Special;
	Text Text_Button_Special;

	ArrayList Arr_Ani = new ArrayList();
	/// <summary>
	/// Colliders that passed the filter in the last SetSlimeBuff; RemoveAllSlimeBuff sends
	/// BuffReset to each one's parent, including ones skipped when MP ran out.
	/// </summary>
	ArrayList BuffedSlimes = new ArrayList();

	/// <summary>
	/// Cooldown in seconds, compared with SpecialTime, which IE_Ablity_Check raises by one each
	/// second.
	/// </summary>
	public float SpecialDelay;
	[HideInInspector] public float SpecialTime;

	public float MP_Max;
	public float MP;
	public float MP_RegenPerSecond;
	/// <summary>
	/// Grows every frame in Update and is reset by NoMana, so the sound throttle measures real time
	/// since the last sound.
	/// </summary>
	[HideInInspector] public float NoMana_Time;

	public float Buff_Power_Attack;
	public float Buff_Power_Heal;

	/// <summary>
	/// Accumulates frame time; when it exceeds Buff_Delay a pulse fires and it resets to 0, so with
	/// Buff_Delay 2 a pulse comes on the first frame after each 2 s.
	/// </summary>
	[HideInInspector] public float Buff_Time;
	public float Buff_Delay;


	/// <summary>
	/// Limits the overlap query in SetSlimeBuff to the "Slime_Buffer" layers.
	/// </summary>
	int layerMask;
	Collider2D[] ExploObjects;
	/// <summary>
	/// Caches the pad's buttons and labels by child name after Common_Awake; if a named child is
	/// missing, Find returns null and reading .gameObject throws.
	/// </summary>
	void Awake () 
	{
		Common_Awake ();

		layerMask = Common.GetLayerMask ("Slime_Buffer");

		Button_Ability = Buffer_Pad.transform.Find ("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.Find ("Text_Button_Ability").GetComponent<Text> ();

		Button_Normal = Buffer_Pad.transform.Find ("Button_Normal").gameObject;

		Button_Special = Buffer_Pad.transform.Find ("Button_Special").gameObject;
		Text_Button_Special = Button_Special.transform.Find ("Text_Button_Special").GetComponent<Text> ();
	}

	/// <summary>
	/// Fading with duration 0 sets both buttons to half alpha at once to show they are not ready,
	/// and MP starts full.
	/// </summary>
	void Start () 
	{
		Slime_Common_Start ();
		SlimeBossSetting();

		Button_Ability.GetComponent<Image>().DOFade (0.5f, 0f);
		Button_Special.GetComponent<Image>().DOFade (0.5f, 0f);
		MP  = MP_Max;
	}

	/// <summary>
	/// Scales the radius by the unit's x scale, e.g. localScale.x 2 turns 5 into 10; each call
	/// multiplies again.
	/// </summary>
	public void SlimeBossSetting()
	{
		Buff_Radius = Buff_Radius * transform.localScale.x;
	}

	/// <summary>
	/// Timers advance before the pulse check, so a pulse reads the updated Buff_Time in the same
	/// frame.
	/// </summary>
	void Update () 
	{
		Slime_Common_Update();

		NoMana_Time += 1*Time.deltaTime;
		Buff_Time += 1*Time.deltaTime;

		if (Buff_On_YN.Equals ("Y")) 
		{
			if (Buff_Time > Buff_Delay) 
			{
				Buff_Time = 0;
				Fire ();
			}
		}

		// Regeneration is clamped: MP 99.5 with MP_Max 100 and 1 MP/s over a 1 s frame becomes
		// 100.5, then 100.
		if (MP < MP_Max) 
		{
			MP = MP + (MP_RegenPerSecond * Time.deltaTime);
			if (MP > MP_Max) 
			{
				MP = MP_Max;
			}
		}
	}

	/// <summary>
	/// Raises max HP by the saved level times percent and refills HP to the new maximum.
	/// </summary>
	public override void SetSlimeLevelDamage(float percent)
	{
		HP_Max = HP_Max + (ObscuredPrefs.GetInt("Buffer_Level") * percent);
		HP = HP_Max;
	}

	public override void SetShopBuff(float percent)
	{
		// Attack grows only by its part above 1: 1.2 with Buff_Damage_Buffer 3 and percent 1 gives
		// 1.2 + 0.2 × 0.3 = 1.26, while heal grows in proportion, e.g. 10 becomes 13.
		Buff_Power_Attack = Buff_Power_Attack + (Buff_Power_Attack - 1f) * ((ObscuredPrefs.GetInt("Buff_Damage_Buffer") * 0.1f) * percent);
		Buff_Power_Heal = Buff_Power_Heal + (Buff_Power_Heal * ((ObscuredPrefs.GetInt("Buff_Damage_Buffer") * 0.1f) * percent));
		AblityDuration = AblityDuration + (AblityDuration * ((ObscuredPrefs.GetInt("Buff_Time_Buffer") * 0.1f) * percent));
		HP_Max = HP_Max + (HP_Max * ((ObscuredPrefs.GetInt("Buff_HP_Buffer") * 0.1f) * percent));
		HP = HP_Max;
	}

	public override void SetCollectGodBuff (float percent)
	{
		// Shortens the cooldown by a fraction; if getCollectCollBuff gives 0.1 and percent is 1,
		// an AblityDelay of 60 becomes 54.
		AblityDelay = AblityDelay - (AblityDelay * Common.getCollectCollBuff() * percent);
	}

    public override void SetRankBuff(float percent)
    {
    }

    public override void SetGodBuff()
	{
	}

	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
	{
		// The god level is raised by rounded item, rank and relic percentages: level 10 with item
		// 20 and relic 30 gives 10 + 2 + 0 + 3 = 15, so "HP" with BuffLevel 2 adds 2 × 5 × 15 =
		// 150.
		int reinforceLv = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
		reinforceLv = reinforceLv + Mathf.RoundToInt(reinforceLv * (Common.getGodItemBuff (God_No) * 0.01f))
		+ Mathf.RoundToInt(reinforceLv * (Common.getGodRankBuff (God_No) * 0.01f))
			+ Mathf.RoundToInt(reinforceLv * (Common.getGodRelicBuff (God_No) * 0.01f));

		switch(BuffType)
		{
		case "HP":
			HP_Max = HP_Max + (BuffLevel * 5 * reinforceLv);
			HP = HP_Max;
			break;
		// "Reload" and "Damage" leave this unit's stats unchanged, as does any other type not
		// listed.
		case"Reload":
			break;
		case"Damage":
			break;
		case"HP_Regen":
			HP_RegenPerSecond = HP_RegenPerSecond + (BuffLevel * 0.04f * reinforceLv);
			break;
		}
	}

	public override void SetSlimeWeaponEnhanceAndGrade(float Number)
	{
	}

	public override void SetPositionBonus()
	{

	}


	/// <summary>
	/// Adds fixed steps per saved level; HP gets the same step as HP_Max instead of a refill, and
	/// POWER level 10 at percent 1 adds 0.05 to attack and 10 to heal.
	/// </summary>
	public override void SetSlimeStats(float percent)
	{
		Buffer_HP_Level = ObscuredPrefs.GetInt ("Buffer_HP_Level");
		Buffer_MOVE_SPEED_Level = ObscuredPrefs.GetInt ("Buffer_MOVE_SPEED_Level");
		Buffer_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt ("Buffer_JUMP_HEIGHT_Level");
		Buffer_POWER_Level = ObscuredPrefs.GetInt ("Buffer_POWER_Level");
		Buffer_SWORD_SIZE_Level = ObscuredPrefs.GetInt ("Buffer_SWORD_SIZE_Level");
		Buffer_MANA_REGEN_SPEED_Level = ObscuredPrefs.GetInt ("Buffer_MANA_REGEN_SPEED_Level");
		Buffer_MP_Level = ObscuredPrefs.GetInt ("Buffer_MP_Level");

		HP_Max = HP_Max + (Buffer_HP_Level * (10 * percent));
		HP = HP + (Buffer_HP_Level * (10 * percent));

		SLMC.Move_Speed = SLMC.Move_Speed + (Buffer_MOVE_SPEED_Level * (0.3f * percent));
		SLMC.Jump_Height = SLMC.Jump_Height + (Buffer_JUMP_HEIGHT_Level * (0.2f * percent));

		Buff_Power_Attack = Buff_Power_Attack + (0.005f * Buffer_POWER_Level * percent);
		Buff_Radius = Buff_Radius + (0.1f * Buffer_SWORD_SIZE_Level * percent);
		Buff_Scale = Buff_Scale + (0.02f * Buffer_SWORD_SIZE_Level * percent);
		Buff_Power_Heal = Buff_Power_Heal + (Buffer_POWER_Level * percent);
		MP_RegenPerSecond = MP_RegenPerSecond + (0.1f * Buffer_MANA_REGEN_SPEED_Level * percent);
		MP_Max = MP_Max + (10 * Buffer_MP_Level * percent);
	}

	/// <summary>
	/// Loops for the unit's lifetime, one tick per second; labels show the floor of the remaining
	/// seconds and go blank at 0 or below.
	/// </summary>
	public override IEnumerator IE_Ablity_Check()
	{
		while (true)
		{
			yield return new WaitForSeconds(1);
			AblityTime++;
			SpecialTime++;
			AblityDurationTime--;

			if (SpecialDelay - SpecialTime <= 0) 
			{
				Text_Button_Special.text = string.Empty;
			}
			else 
			{
				Text_Button_Special.text = Mathf.Floor(SpecialDelay - SpecialTime).ToString ();
			}
			// Only units tagged "Party" brighten the special button.
			if (SpecialTime > SpecialDelay && this.tag.Equals("Party"))
			{
				Button_Special.GetComponent<Image>().DOFade (1f, 0f);
			}

			if (AblityDelay - AblityTime <= 0) 
			{
				Text_Button_Ability.text = string.Empty;
			}
			else 
			{
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString ();
			}
			// AbilityReadyStatus makes the ready effects and button fade happen once per cooldown,
			// not on every tick.
			if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N")) 
			{
				AbilityReadyStatus = "Y";
				Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Button_Ability.GetComponent<Image>().DOFade (1f, 0f);
			}
			// AblityDurationTime starts at AblityDuration and drops by 1 per tick, so a duration
			// of 10 ends on the 11th tick, when it reaches -1; MP is refilled to the restored
			// maximum.
			if(	AblityDurationTime < 0 && AblityStatus == "Y" )
			{
				Buff_Power_Attack = Orgin_Buff_Power_Attack;
				Buff_Power_Heal = Orgin_Buff_Power_Heal;
				Buff_Radius = Orgin_Buff_Radius;
				Buff_Scale = Orgin_Buff_Scale;
				Buff_Delay = Orgin_Buff_Delay;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				MP_Max = Orgin_MP_Max;
				MP = Orgin_MP_Max;
				SpecialDelay = Orgin_SpecialDelay;
				Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
				AblityStatus = "N";
			}
		}
	}

	/// <summary>
	/// Works only after the cooldown and while no ability is active; the snapshot must be taken
	/// before the boost below, or the restore would keep the boosted values.
	/// </summary>
	public void Ability()
	{
		if (AblityTime > AblityDelay && AblityStatus == "N") 
		{
			arr.Clear ();
			arr.Add ("Ani_Power");
			arr.Add (Slime_Default.transform.position + new Vector3(0f, 1f, 0f));
			arr.Add (new Vector3(1f, 1f, 1f));
			this.Ani_Manager.SendMessage ("CallAni", arr);

			arr.Clear ();
			arr.Add ("Sound_HeartBeat");
			this.Sound_Manager.SendMessage ("CallClip", arr);

			this.Stage_Manager.SendMessage ("SkillEffect");

			arr.Clear ();
			arr.Add ("Sound_Buffer_Ability");
			this.Sound_Manager.SendMessage ("CallClip", arr);

			AblityTime = 0;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";
			Orgin_Buff_Power_Attack = Buff_Power_Attack;
			Orgin_Buff_Power_Heal = Buff_Power_Heal;
			Orgin_Buff_Delay = Buff_Delay;
			Orgin_Buff_Radius = Buff_Radius;
			Orgin_Buff_Scale = Buff_Scale;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			Orgin_MP_Max = MP_Max;
			Orgin_SpecialDelay = SpecialDelay;
			Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			Button_Ability.GetComponent<Image>().DOFade (0.5f, 0f);

			// E.g. radius 5 becomes 10, delay 2 becomes 1 and attack 1.2 becomes 1.56; MP 100000
			// lets pulses go on without running dry for the duration.
			Buff_Radius = Buff_Radius * 2f;
			Buff_Scale = Buff_Scale * 2f;
			Buff_Power_Attack = Buff_Power_Attack * 1.3f;
			Buff_Power_Heal = Buff_Power_Heal * 1.5f;
			Buff_Delay = Buff_Delay * 0.5f;
			SLMC.Move_Speed = SLMC.Move_Speed + 3f;
			SLMC.Jump_Height = SLMC.Jump_Height + 1f;
			SpecialDelay = SpecialDelay * 0.5f;
			MP_Max = 100000f;
			MP = 100000f;
		}
	}

	public void AllStop()
	{

	}

	public void FireAndStop(string FireAndStop)
	{

	}

	/// <summary>
	/// The effect sits below the visible body, lower for Slime_Bot; old buffs are removed before
	/// new ones are set, so slimes that left the radius lose theirs and those still inside get it
	/// again.
	/// </summary>
	public void Fire()
	{
		if (Buff_Type.Equals ("Attack")) {
			Arr_Ani.Clear ();
			Arr_Ani.Add ("Ani_Buff_Attack");

			if (Slime_Default.activeSelf) {
				Arr_Ani.Add (Slime_Default.transform.position + new Vector3 (0, -0.4f, 0f));
			} else {
				Arr_Ani.Add (Slime_Bot.transform.position + new Vector3 (0, -1.2f, 0f));
			}
			Arr_Ani.Add (new Vector3 (Buff_Scale, 0.5f, 1f));
			Arr_Ani.Add (new Vector3 (0, 0, 0));

			if (Slime_Default.activeSelf) {
				Arr_Ani.Add (Slime_Default);
			} else if (Slime_Bot.activeSelf) {
				Arr_Ani.Add (Slime_Bot);
			}
			this.Ani_Manager.SendMessage ("CallAni", Arr_Ani);
		} 

		else if (Buff_Type.Equals ("Heal")) {
			Arr_Ani.Clear ();
			Arr_Ani.Add ("Ani_Buff_Heal");

			if (Slime_Default.activeSelf) {
				Arr_Ani.Add (Slime_Default.transform.position + new Vector3 (0, -0.4f, 0f));
			} else {
				Arr_Ani.Add (Slime_Bot.transform.position + new Vector3 (0, -1.2f, 0f));
			}
			Arr_Ani.Add (new Vector3 (Buff_Scale, 0.5f, 1f));
			Arr_Ani.Add (new Vector3 (0, 0, 0));

			if (Slime_Default.activeSelf) {
				Arr_Ani.Add (Slime_Default);
			} else if (Slime_Bot.activeSelf) {
				Arr_Ani.Add (Slime_Bot);
			}
			this.Ani_Manager.SendMessage ("CallAni", Arr_Ani);
		}
		RemoveAllSlimeBuff ();
		SetSlimeBuff ();
	}

	/// <summary>
	/// Throttles the sound to at most one per NoMana_Delay seconds.
	/// </summary>
	public void NoMana()
	{
		if(NoMana_Time>NoMana_Delay)
		{
			NoMana_Time = 0;

			arr.Clear();
			arr.Add("Sound_NoMana");
			this.Sound_Manager.SendMessage("CallClip", arr);
		}
	}

	public override void Die()
	{
		// Buffs are removed first so allies don't keep them once this unit is destroyed.
		RemoveAllSlimeBuff ();

		Arr_Ani.Clear ();
		Arr_Ani.Add ("Ani_Die_001");
		Arr_Ani.Add (Slime_Default.transform.position + new Vector3(0, -0.6f, 0f));
		Arr_Ani.Add (new Vector3 (0.6f, 0.6f, 0.6f));
		this.Ani_Manager.SendMessage ("CallAni", Arr_Ani);

		if(this.gameObject.tag.Equals("Party"))
		{	
			this.Stage_Manager.SendMessage ("SetPortraitsDie", "Buffer");
			Destroy(GameObject.Find ("Buffer_Pad"));
		}
		this.Stage_Manager.SendMessage ("SetPartySlider");
		Destroy(this.gameObject);
	}


	/// <summary>
	/// The null check skips colliders whose objects were destroyed since the last pulse.
	/// </summary>
	public void RemoveAllSlimeBuff()
	{
		foreach (Collider2D coll in BuffedSlimes) 
		{
			if(coll != null)
			{
				coll.transform.parent.SendMessage ("BuffReset");
			}
		}
	}

	public void SetSlimeBuff()
	{
		if (Slime_Default.activeSelf) {
			// The query centres on whichever body is active.
			ExploObjects = Physics2D.OverlapCircleAll (Slime_Default.transform.position, Buff_Radius, layerMask);
		} else {
			ExploObjects = Physics2D.OverlapCircleAll (Slime_Bot.transform.position, Buff_Radius, layerMask);
		}

		BuffedSlimes.Clear ();
		for (int i = 0; i < ExploObjects.Length; i++) 
		{
			// Keeps only slimes whose amounts are still at 1 attack and 0 heal; a collider whose
			// parent lacks Slime_Class throws here.
			if(	ExploObjects[i].transform.parent.GetComponent<Slime_Class> ().Buff_Attack_Amount.Equals(1f) && 
				ExploObjects[i].transform.parent.GetComponent<Slime_Class> ().Buff_Heal_Amount.Equals(0f))
			{
					BuffedSlimes.Add (ExploObjects [i]);
			}
		}

		foreach (Collider2D coll in BuffedSlimes) 
		{
			// Each target costs 1 MP; when MP drops below 1, buffing is switched off, which also
			// resets buffs given earlier in this loop. With MP 2.5 and four targets, two are
			// charged and the third triggers the stop.
			if (MP < 1) {
				if (Buff_On_YN.Equals ("Y")) {
					OnOffBuff ();
				}
				return;
			}
			MP = MP - 1;

			// MP is charged before this name check, so colliders with other names cost MP but get
			// no message.
			if (coll.gameObject.name.Equals ("Slime_Default"))
			{
				if (Buff_Type.Equals ("Attack")) {
					coll.transform.parent.SendMessage ("SetBuffAttack", Buff_Power_Attack);
		
					Arr_Ani.Clear ();
					Arr_Ani.Add ("Ani_PowerUp");
					// The offset above Jump_Check is scaled by the parent's x scale, so larger
					// slimes show the effect higher.
					Arr_Ani.Add (coll.transform.Find ("Jump_Check").transform.position + new Vector3(0f, 1.6f, 0f) * coll.transform.parent.localScale.x);
					Arr_Ani.Add (new Vector3 (0.4f, 0.4f, 0.4f));
					Arr_Ani.Add (new Vector3 (0, 0, 0));
					Arr_Ani.Add (coll.gameObject);
					this.Ani_Manager.SendMessage ("CallAni", Arr_Ani);
				} 
				else if (Buff_Type.Equals ("Heal")) {
					coll.transform.parent.SendMessage ("SetBuffHeal", Buff_Power_Heal);

					Arr_Ani.Clear ();
					Arr_Ani.Add ("Ani_Heal");
					Arr_Ani.Add (coll.transform.Find ("Jump_Check").transform.position + new Vector3(0f, 0.8f, 0f) * coll.transform.parent.localScale.x);
					Arr_Ani.Add (new Vector3 (0.4f, 0.4f, 0.4f));
					Arr_Ani.Add (new Vector3 (0, 0, 0));
					Arr_Ani.Add (coll.gameObject);
					this.Ani_Manager.SendMessage ("CallAni", Arr_Ani);
				}
			}
		}

	}

	/// <summary>
	/// Clears current buffs in both directions, then flips the flag and plays the matching sound.
	/// </summary>
	public void OnOffBuff()
	{
		RemoveAllSlimeBuff ();

		if(Buff_On_YN.Equals("N"))
		{
			arr.Clear ();
			arr.Add ("Sound_Buff_On");
			this.Sound_Manager.SendMessage ("CallClip", arr);

			Buff_On_YN = "Y";
		}

		else if (Buff_On_YN.Equals("Y")) 
		{
			arr.Clear ();
			arr.Add ("Sound_Buff_Off");
			this.Sound_Manager.SendMessage ("CallClip", arr);

			Buff_On_YN = "N";
		}
	}

	/// <summary>
	/// Has effect only while buffing is on; the new type applies from the next Fire.
	/// </summary>
	public void ChangeBuff()
	{
		if (Buff_On_YN.Equals ("Y")) {
			if (Buff_Type.Equals ("Attack")) 
			{
				arr.Clear ();
				arr.Add ("Sound_ChangeBuff_Heal");
				this.Sound_Manager.SendMessage ("CallClip", arr);

				Buff_Type = "Heal";
			} 
			else if (Buff_Type.Equals ("Heal")) 
			{
				arr.Clear ();
				arr.Add ("Sound_ChangeBuff_Attack");
				this.Sound_Manager.SendMessage ("CallClip", arr);

				Buff_Type = "Attack";
			}
		}
	}

}
