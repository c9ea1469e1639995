/*
 * Drives a sword-wielding slime unit. It stacks stat buffs read from saved preferences onto the
 * attached Sickle_Cntr and the movement controller, and runs a charge-and-throw attack plus a
 * timed ability. ChargeSword tweens the sword toward 225 degrees while IE_Slow_Update samples the
 * angle every 0.1 s into Charge_Power and IE_ChargingSound plays speeding-up clips. SwordAttack
 * then starts IE_SwordAttack, which throws and recalls the sword only if the angle passed 90
 * degrees, and IE_SickleThrow spends a full Rage bar on three fixed-distance throws. Ability saves
 * the current stats into the Orgin fields before boosting them, and IE_Ablity_Check counts down in
 * whole seconds and writes them back; string flags such as Charge_Status, Carge_Ok_YN,
 * RageAttackDoing_YN and the sword's SwordStat keep these coroutines from overlapping.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Sickler_Cntr : Slime_Class {

	GameObject Ani_Charge;
	Sickle_Cntr SICKC;

	GameObject Sword;
	GameObject Sword_Center;
	GameObject Main_Camera;
	/// <summary>
	/// Orgin fields hold the values Ability saves just before its boost, which IE_Ablity_Check
	/// writes back when the duration runs out; until Ability first runs they are all zero.
	/// </summary>
	float Orgin_Sword_Size;
	float Orgin_Damage;
	float Orgin_Damage_Delay;
	float Orgin_PlayRotateSoundDelay;
	float Orgin_Move_Speed;
	float Orgin_Jump_Height;
	float Orgin_Charge_Size;
	float Orgin_Sword_Radius;
	float Orgin_Rage_Plus;

	float orgin_Ani_Smash_Size;

	/// <summary>
	/// Upgrade levels read from preferences in SetSlimeStats; each one scales a different stat.
	/// </summary>
	int Sickler_HP_Level;
	int Sickler_MOVE_SPEED_Level;
	int Sickler_JUMP_HEIGHT_Level;
	int Sickler_POWER_Level;
	int Sickler_SWORD_SIZE_Level;
	int Sickler_RAGE_SPEED_Level;

	
	/// <summary>
	/// Current wait between charging clips; reset to ChargingSoundOrginDelay at each charge start
	/// and shortened by IE_ChargingSound.
	/// </summary>
	private float ChargingSoundDelay = 0;
	private float ChargingSoundOrginDelay = 0.3f;
	/// <summary>
	/// Particle start size captured on the first charge while this is still 0, so every later
	/// charge resets the effect that IE_ChargingSound keeps enlarging.
	/// </summary>
	private float OriginCargeEffectStartSize = 0;

	[HideInInspector]
	public float Charge_Power;
	/// <summary>
	/// "N" when idle, "Y" while charging, "1" from SwordAttack until IE_SwordAttack finishes.
	/// </summary>
	string Charge_Status = "N";
	/// <summary>
	/// Set by IE_Slow_Update once the sword has passed 90 degrees; only then does a release throw
	/// the sword, and the throw clears it again.
	/// </summary>
	string Carge_Ok_YN = "N";

	[HideInInspector]
	public float DamageTime;
    public float DamageDelay;

	/// <summary>
	/// Seconds the charge tween takes to reach 225 degrees; the First_ positions shorten it by 10%.
	/// </summary>
	public float TotalSwordChargeTime = 3;

	[HideInInspector]
	public float Rage_Max = 100;
	[HideInInspector]
	public float Rage_Plus = 0.1f;
	[HideInInspector]
	public float Rage;

	public float Throwing_DIstance;
	[HideInInspector]
	public string RageAttackDoing_YN = "N";

	/// <summary>
	/// Multiplied by body scale in SlimeBossSetting, by sword size level in SetSlimeStats and by
	/// 1.5 during the ability.
	/// </summary>
	float Ani_Smash_Size = 1;

    GameObject Weapon_Portal;
	GameObject Button_Ability;
	Text Text_Button_Ability;
	GameObject Button_Throw;
	GameObject Button_Sword;

	/// <summary>
	/// Resolves children by name; the Sword child must contain Sword_Center and Ani_Charge and
	/// carry a Sickle_Cntr.
	/// </summary>
	void Awake () {

        Common_Awake();
		Main_Camera = GameObject.Find("Main_Camera").gameObject;
		Sword = transform.Find("Sword").gameObject;
		Sword_Center = Sword.transform.Find("Sword_Center").gameObject;
		Ani_Charge = Sword.transform.Find("Ani_Charge").gameObject;
		SICKC = Sword.GetComponent<Sickle_Cntr>();

		Button_Ability = Sickler_Pad.transform.Find("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.Find("Text_Button_Ability").GetComponent<Text>();
		Button_Throw = Sickler_Pad.transform.Find("Button_Throw").gameObject;
		Button_Sword = Sickler_Pad.transform.Find("Button_Sword").gameObject;
	}
	void Start () {
		Slime_Common_Start();
		Ani_Charge.SetActive(false);
		// Only units tagged "Party" touch the pad buttons; a zero-duration DOFade dims the button
		// to half alpha at once.
		if(gameObject.tag.Equals("Party")) {
			Button_Ability.GetComponent<Image>().DOFade(0.5f,0);
		}
		// Runs after Slime_Common_Start, so the radius and effect sizes it scales are the values
		// present at that point.
		SlimeBossSetting();
		if(gameObject.tag.Equals("Party")) {
			Button_Throw.GetComponent<Image>().DOFade(0.5f,0);
		}
		// Runs for the object's whole lifetime, checking the charge angle and throw button every
		// 0.1 s.
		StartCoroutine("IE_Slow_Update");
	}
	void Update () {
		Slime_Common_Update();
		DamageTime += 1 * Time.deltaTime;
	}

	public override void SetSlimeLevelDamage(float percent) {

		// Flat bonus: with Sickler_Level 10 and percent 1, damage and HP_Max each gain 10 and HP
		// is refilled to the new maximum.
		SICKC.Damage += ObscuredPrefs.GetInt("Sickler_Level") * percent;
		HP_Max += ObscuredPrefs.GetInt("Sickler_Level") * percent;
		HP = HP_Max;
	}
	public override void SetShopBuff(float percent) {
		// Each shop buff level adds 10% of the current value, scaled by percent;
		// Buff_Damage_Sickler 3 with percent 1 multiplies damage by 1.3.
		SICKC.Damage += SICKC.Damage*(ObscuredPrefs.GetInt("Buff_Damage_Sickler")*0.1f)*percent;
		AblityDuration += AblityDuration*(ObscuredPrefs.GetInt("Buff_Time_Sickler")*0.1f)*percent;
		HP_Max += HP_Max*(ObscuredPrefs.GetInt("Buff_HP_Sickler")*0.1f)*percent;
		HP = HP_Max;
	}
	public override void SetCollectGodBuff(float percent) {
		SICKC.Damage += SICKC.Damage*Common.getCollectDamageBuff()*percent;
		// Cooldown shrinks by the collect fraction; a buff of 0.2 at percent 1 turns a 30 s
		// AblityDelay into 24 s.
		AblityDelay = AblityDelay - AblityDelay*Common.getCollectCollBuff()*percent;
	}
	public void SlimeBossSetting() {
		// Matches effects to body size: a localScale.x of 2 doubles the hit radius, charge
		// particle size and smash size.
		SICKC.Sword_Radius = SICKC.Sword_Radius*transform.localScale.x;
		Ani_Charge.GetComponent<ParticleSystem>().startSize *= transform.localScale.x;
		Ani_Smash_Size = Ani_Smash_Size*transform.localScale.x;
	}
	IEnumerator IE_Slow_Update() {
		while(true) {
			// localEulerAngles.z lies in 0–360, so a value above 90 means the charge tween has
			// passed a quarter turn; sampling is skipped while the sword is away or a rage throw
			// runs.
			if(Sword.transform.localEulerAngles.z > 90 && SICKC.SwordStat.Equals("Normal") && RageAttackDoing_YN.Equals("N")) {
				Carge_Ok_YN = "Y";
				// Keeps the peak: at 180 degrees Charge_Power becomes 2, and it stays 2 even if
				// the angle is sampled lower afterwards.
				if(Charge_Power < (Sword.transform.localEulerAngles.z/90)) {
					Charge_Power = (Sword.transform.localEulerAngles.z/90);
				}
				Ani_Charge.SetActive(true);
			} else {
				Ani_Charge.SetActive(false);
			}
			if(Button_Throw != null) {
				// The throw button is lit only when Rage is full, the sword is at rest and no
				// charge is in progress, the same conditions IE_SickleThrow checks.
				if(Rage >= 100 && SICKC.SwordStat.Equals("Normal") && Charge_Status.Equals("N")) {
					if(tag.Equals("Party")) Button_Throw.GetComponent<Image>().DOFade(1,0);
				} else {
					if(tag.Equals("Party")) Button_Throw.GetComponent<Image>().DOFade(0.5f,0);
				}
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	//레어리티 버프 버프.
	public override void SetRankBuff(float percent) {
		// Percentage bonus: with rank 2, Rank_Damage_Int 5, Buff_Slime_Rank 0 and percent 1 the
		// factor is 0.01×10 = 0.1, so damage rises 10%.
		SICKC.Damage += SICKC.Damage * (0.01f * (ObscuredPrefs.GetInt("Sickler_Rank") * Data_Manager_Cntr.Rank_Damage_Int*(1+0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank"))))*percent;
	}
	public override void SetGodBuff() {
		// The selected god's buffs apply without any badge check; gods not listed here give
		// nothing.
		switch(ObscuredPrefs.GetInt("Selected_God_No")) {
			case 3:SetGodBuff_Type(3,"Damage",3);
					SetGodBuff_Type(3,"HP_Regen",3);
					break;
			case 9:SetGodBuff_Type(9,"Damage",3);
					break;
			case 13:SetGodBuff_Type(13,"HP",3);
					SetGodBuff_Type(13,"Damage",3);
					break;
			case 14:SetGodBuff_Type(14,"HP",3);
					break;
			case 15:SetGodBuff_Type(15,"Damage",3);
					break;
			case 16:SetGodBuff_Type(16,"Damage",2);
					break;
			case 25:SetGodBuff_Type(25,"HP_Regen",2);
					break;
			case 31:SetGodBuff_Type(31,"Damage",2);
					break;
			case 32:SetGodBuff_Type(32,"Damage",3);
					break;
			case 33:SetGodBuff_Type(33,"HP",1);
					break;
			case 37:SetGodBuff_Type(37,"HP_Regen",3);
					break;
			case 44:SetGodBuff_Type(44,"HP_Regen",1);
					break;
			case 45:SetGodBuff_Type(45,"Damage",4);
					break;
			case 46:SetGodBuff_Type(46,"Damage",4);
					break;
			case 47:SetGodBuff_Type(47,"Damage",4);
					break;
			case 59:SetGodBuff_Type(59,"Damage",5);
					SetGodBuff_Type(59,"HP",5);
					break;
		}
		// Every other god applies the same buffs only when all its listed badges are "Y";
		// excluding the selected god stops its buff being applied twice.
		if(ObscuredPrefs.GetInt("Selected_God_No") != 3 && ObscuredPrefs.GetString("God_3_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_3_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_3_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_3_Badge_4").Equals("Y")) {
			SetGodBuff_Type(3,"Damage",3);
			SetGodBuff_Type(3,"HP_Regen",3);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 9 && ObscuredPrefs.GetString("God_9_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_9_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_9_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_9_Badge_4").Equals("Y")) {
			SetGodBuff_Type(9,"Damage",3);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 13 && ObscuredPrefs.GetString("God_13_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_13_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_13_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_13_Badge_4").Equals("Y")) {
			SetGodBuff_Type(13,"HP",3);
			SetGodBuff_Type(13,"Damage",3);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 14 && ObscuredPrefs.GetString("God_14_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_14_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_14_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_14_Badge_4").Equals("Y")) {
			SetGodBuff_Type(14,"HP",3);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 15 && ObscuredPrefs.GetString("God_15_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_15_Badge_2").Equals("Y")
			&& ObscuredPrefs.GetString("God_15_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_15_Badge_4").Equals("Y")) {
			SetGodBuff_Type(15,"Damage",3);
		}
		// Gods 16, 32, 33, 44 and 59 need just their first badge; 25, 31 and 37 need two.
		if(ObscuredPrefs.GetInt("Selected_God_No") != 16 && ObscuredPrefs.GetString("God_16_Badge_1").Equals("Y")) {
			SetGodBuff_Type(16,"Damage",2);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 25 && ObscuredPrefs.GetString("God_25_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_25_Badge_2").Equals("Y")) {
			SetGodBuff_Type(25,"HP_Regen",2);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 31 && ObscuredPrefs.GetString("God_31_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_31_Badge_2").Equals("Y")) {
			SetGodBuff_Type(31,"Damage",2);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 32 && ObscuredPrefs.GetString("God_32_Badge_1").Equals("Y")) {
			SetGodBuff_Type(32,"Damage",3);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 33 && ObscuredPrefs.GetString("God_33_Badge_1").Equals("Y")) {
			SetGodBuff_Type(33,"HP",1);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 37 && ObscuredPrefs.GetString("God_37_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_37_Badge_2").Equals("Y")) {
			SetGodBuff_Type(37,"HP_Regen",3);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 44 && ObscuredPrefs.GetString("God_44_Badge_1").Equals("Y")) {
			SetGodBuff_Type(44,"HP_Regen",1);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 45 && ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y")) {
			SetGodBuff_Type(45,"Damage",4);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 46 && ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y")) {
			SetGodBuff_Type(46,"Damage",4);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 47 && ObscuredPrefs.GetString("God_47_Badge_1").Equals("Y")
			&& ObscuredPrefs.GetString("God_47_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_47_Badge_3").Equals("Y")
			&& ObscuredPrefs.GetString("God_47_Badge_4").Equals("Y")) {
			SetGodBuff_Type(47,"Damage",4);
		}
		if(ObscuredPrefs.GetInt("Selected_God_No") != 59 && ObscuredPrefs.GetString("God_59_Badge_1").Equals("Y")
			) {
			SetGodBuff_Type(59,"Damage",5);
			SetGodBuff_Type(59,"HP",5);
		}
	}
	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel) {
		int God_Level = ObscuredPrefs.GetInt("God_"+God_No+"_Level");
		// Item, rank and relic buffs are percentages of the saved god level, each rounded
		// separately; level 10 with a 20 item buff and zero others gives 12.
		God_Level = God_Level + Mathf.RoundToInt((God_Level*Common.getGodItemBuff(God_No)*0.01f)) 
				+ Mathf.RoundToInt((God_Level*Common.getGodRankBuff(God_No)*0.01f)) 
				+ Mathf.RoundToInt((God_Level*Common.getGodRelicBuff(God_No)*0.01f));
		// Per effective god level, each buff level adds 5 HP, 0.5 damage or 0.04 HP per second;
		// BuffType 3 "Damage" at level 12 adds 18. An unknown type changes nothing.
		switch(BuffType) {
			case "HP":HP_Max += (BuffLevel*5)*God_Level; 
						HP = HP_Max;
						break;
			case "Damage":SICKC.Damage += (BuffLevel*0.5f)*God_Level;
						break;
			case "HP_Regen":HP_RegenPerSecond += (BuffLevel*0.04f)*God_Level;
						break;
		}
	}
	//무기 강화도, 등급 설정. Common을 통해서 무기 변경.
	public override void SetSlimeWeaponEnhanceAndGrade(float Number) {

		// Strips the prefix and variant suffixes so every variant shares one key;
		// "Slime_Sickler_Boss" becomes "Sickler".
		string Slimex_Name = name.Replace("Slime_","").Replace("_NPC","").Replace("_Baby","").Replace("_Boss","");
		int itemNumber = ObscuredPrefs.GetInt(Slimex_Name + "_Item_1");
		First_Damage = Common.WeaponDamageCheck(Slimex_Name, itemNumber, ObscuredPrefs.GetInt(Slimex_Name + "_Item_1_" + itemNumber + "_Enhance")) + 1;

		// Assigns rather than adds, so any damage bonus already on SICKC.Damage is discarded by
		// this call.
		SICKC.Damage = First_Damage*(Number);
	}

	public override void SetPositionBonus() {
		// First positions charge faster, Second move 10% faster, Last hit 10% harder; Top variants
		// also cut the ability cooldown by 10%. Any other value changes nothing.
		switch(DefencePosition) {
			case "First_Top":	TotalSwordChargeTime = TotalSwordChargeTime*0.9f; 
								ChargingSoundOrginDelay = ChargingSoundOrginDelay*0.9f;
								AblityDelay = AblityDelay*0.9f;
								break;
			case "First_Bottom":TotalSwordChargeTime = TotalSwordChargeTime*0.9f; 
								ChargingSoundOrginDelay = ChargingSoundOrginDelay*0.9f;
								break;
			case "Second_Top":	SLMC.Move_Speed = SLMC.Move_Speed*1.1f;
								AblityDelay = AblityDelay*0.9f;
								break;
			case "Second_Bottom":SLMC.Move_Speed = SLMC.Move_Speed*1.1f;
								break;
			case "Last_Top":	SICKC.Damage = SICKC.Damage*1.1f;
								AblityDelay = AblityDelay*0.9f;
								break;
			case "Last_Bottom":	SICKC.Damage = SICKC.Damage*1.1f;
								break;
		}
	}
	public override void SetSlimeStats(float percent) {
		Sickler_HP_Level = ObscuredPrefs.GetInt("Sickler_HP_Level");
		Sickler_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Sickler_MOVE_SPEED_Level");
		Sickler_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Sickler_JUMP_HEIGHT_Level");
		Sickler_POWER_Level = ObscuredPrefs.GetInt("Sickler_POWER_Level");
		Sickler_SWORD_SIZE_Level = ObscuredPrefs.GetInt("Sickler_SWORD_SIZE_Level");
		Sickler_RAGE_SPEED_Level = ObscuredPrefs.GetInt("Sickler_RAGE_SPEED_Level");

		//파라미터 업글
		HP_Max += Sickler_HP_Level * ( 10.0f * percent);
		// Current HP rises by the same amount as the maximum, so a unit keeps its missing health
		// rather than being refilled.
		HP += Sickler_HP_Level * ( 10.0f * percent);
		SLMC.Move_Speed += Sickler_MOVE_SPEED_Level * ( 0.3f * percent);
		SLMC.Jump_Height += Sickler_JUMP_HEIGHT_Level * (0.2f * percent);
		SICKC.Damage += Sickler_POWER_Level * ( 3.0f * percent);
		Rage_Plus += Sickler_RAGE_SPEED_Level * ( 0.1f * percent);

		// Each size level grows the sword by 2% of its current scale; level 5 at percent 1 gives a
		// factor of 1.1, and the hit radius follows.
		Sword.transform.localScale += Sword.transform.localScale*(0.02f*Sickler_SWORD_SIZE_Level*percent);
		SICKC.Sword_Radius += SICKC.Sword_Radius*(0.02f*Sickler_SWORD_SIZE_Level*percent);
		// The particle size is also divided by Data_Manager_Cntr.MaxLevelUp, so it grows less per
		// level than the sword itself.
		Ani_Charge.GetComponent<ParticleSystem>().startSize += Ani_Charge.GetComponent<ParticleSystem>().startSize*(0.02f*Sickler_SWORD_SIZE_Level/Data_Manager_Cntr.MaxLevelUp*percent);
		Ani_Smash_Size += Ani_Smash_Size*(0.02f*Sickler_SWORD_SIZE_Level*percent);
	}
	public void ChargeSword() {
		// Charging is ignored entirely while a rage throw is running.
		if(RageAttackDoing_YN.Equals("Y")) {
		} else {
			if(OriginCargeEffectStartSize.Equals(0)) {
				OriginCargeEffectStartSize = Ani_Charge.GetComponent<ParticleSystem>().startSize;
			}
			// Ignored while already charging or attacking ("Y" or "1"), so repeated presses do not
			// restart the tween or stack sound coroutines.
			if(Charge_Status.Equals("N")) {
				if(gameObject.tag.Equals("Party")) {
					Button_Throw.GetComponent<Image>().DOFade(0.5f,0);
				}
				Charge_Status = "Y";
				SICKC.SwordStat = "Normal";
				Sword.transform.position = Slime_Default.transform.position+new Vector3(SICKC.Sword_Distance.x, SICKC.Sword_Distance.y, 0)*transform.localScale.x;
				// FastBeyond360 turns the sword the full way to 225 degrees over
				// TotalSwordChargeTime instead of taking the shorter way round.
				Sword.transform.DORotate(new Vector3(0,0,225), TotalSwordChargeTime, RotateMode.FastBeyond360);
				ChargingSoundDelay = ChargingSoundOrginDelay;
				Ani_Charge.GetComponent<ParticleSystem>().startSize = OriginCargeEffectStartSize;
				StartCoroutine("IE_ChargingSound");
			}
		}
	}
	public IEnumerator IE_ChargingSound() {
		while(true) {
			yield return new WaitForSeconds(ChargingSoundDelay);
			// Only the first pass still has the starting delay, so it plays the thunder clip and
			// later passes play the charging clip; if the starting delay is 0.2 or less it never
			// shrinks and every pass plays thunder.
			if(ChargingSoundDelay.Equals(ChargingSoundOrginDelay)) {
				arr.Clear();
				arr.Add("Sound_Thunder");
				Sound_Manager.SendMessage("CallClip",arr);
			} else {
				arr.Clear();
				arr.Add("Sound_Charging1");
				Sound_Manager.SendMessage("CallClip",arr);
			}
			// With a 0.3 s start the wait drops to about 0.2 after the first clip and the effect
			// grows by one localScale.x step; once at or below 0.2 both stop changing.
			if(ChargingSoundDelay > 0.2f) {
				ChargingSoundDelay = ChargingSoundDelay -0.1f;
				Ani_Charge.GetComponent<ParticleSystem>().startSize = Ani_Charge.GetComponent<ParticleSystem>().startSize+(1*transform.localScale.x);
				
			}
		}
	}
	public void SwordAttack() {
		// Only a charge in progress can be released; Charge_Status "1" then blocks a second
		// release and a new charge until IE_SwordAttack sets it back to "N".
		if(Charge_Status.Equals("Y")) {
			StartCoroutine("IE_SwordAttack");
			Charge_Status = "1";
			StopCoroutine("IE_ChargingSound");
		}
	}
	public IEnumerator IE_SwordAttack() {
		if(RageAttackDoing_YN.Equals("N")) {
			//플레이어 검 휘두르는 로직.
			Sword.transform.DOKill(); 
			Sword.transform.DORotate(new Vector3(0,0,0), 0.1f, RotateMode.FastBeyond360).SetEase(Ease.OutExpo);
			yield return new WaitForSeconds(0.1f);
			// A release before the sword passed 90 degrees only swings back, with no throw.
			if(Carge_Ok_YN.Equals("Y")) {
				Carge_Ok_YN = "N";
				Ani_Charge.SetActive(false);
				Sword.transform.DORotate(new Vector3(0,0,7200), 2f, RotateMode.FastBeyond360);
				// Throw distance scales with charge: at full charge 2.5 the sword travels 1.25 ×
				// Throwing_DIstance along x.
				Sword.transform.DOMove(Sword.transform.position+new Vector3(Throwing_DIstance*(Charge_Power*0.5f),0,0), 1f).SetEase(Ease.OutExpo);
				// SwordStat runs Throwing, Backing, then Normal; IE_Slow_Update and the throw
				// button only react while it is Normal.
				SICKC.SwordStat = "Throwing";
				yield return new WaitForSeconds(1f);
				SICKC.SwordStat = "Backing";
				Sword.transform.DOMove(Slime_Default.transform.position+new Vector3(SICKC.Sword_Distance.x, SICKC.Sword_Distance.y, 0)*transform.localScale.x, 1f).SetEase(Ease.OutExpo);
				// The recall tween lasts 1 s but is killed after 0.5 s and the sword is snapped to
				// its rest pose, so each throw cycle takes 1.5 s.
				yield return new WaitForSeconds(0.5f);
				Sword.transform.DOKill(); 
				SICKC.SwordStat = "Normal";
				Sword.transform.position = Slime_Default.transform.position+new Vector3(SICKC.Sword_Distance.x, SICKC.Sword_Distance.y, 0)*transform.localScale.x;
				Sword.transform.eulerAngles = new Vector3(0,0,0);

			}
			Charge_Status = "N";
			Charge_Power = 0;
			// The throw button was dimmed at charge start, so it is re-lit here if Rage filled up
			// meanwhile.
			if(Rage >= 100 && tag.Equals("Party")) {
				Button_Throw.GetComponent<Image>().DOFade(1,0);
			}
		}
		yield return new WaitForSeconds(0);
	}
	public IEnumerator IE_SickleThrow() {
		// Needs a full Rage bar and no charge or rage throw already running; otherwise the
		// coroutine ends at once.
		if(RageAttackDoing_YN.Equals("N") && Rage >= 100 && Charge_Status.Equals("N")) {

			if(tag.Equals("Party")) {
				Button_Sword.GetComponent<Image>().DOFade(0.5f,0);
			}
			RageAttackDoing_YN = "Y";
			Charge_Power = 3;
			// Rage is emptied before the throws begin, so the throw button cannot start a second
			// rage attack during them.
			Rage = 0;
			if(tag.Equals("Party")) {
				Button_Throw.GetComponent<Image>().DOFade(0.5f,0);
			}
			int ThrowCount = 0;
			// Three throw cycles of 1.5 s each, about 4.5 s in all, during which the sword button
			// is dimmed.
			while(ThrowCount < 3) {
				arr.Clear();
				arr.Add("Sound_Sickler_Rage");
				Sound_Manager.SendMessage("CallClip",arr);
				//플레이어 검 휘두르는 로직.
				Ani_Charge.SetActive(false);
				Sword.transform.DORotate(new Vector3(0,0,7200), 2f, RotateMode.FastBeyond360);
				// Uses a fixed 1.8 × Throwing_DIstance, independent of Charge_Power.
				Sword.transform.DOMove(Sword.transform.position+new Vector3(Throwing_DIstance*(1.8f),0,0), 1f).SetEase(Ease.OutExpo);
				SICKC.SwordStat = "Throwing";
				yield return new WaitForSeconds(1f);
				SICKC.SwordStat = "Backing";
				Sword.transform.DOMove(Slime_Default.transform.position+new Vector3(SICKC.Sword_Distance.x, SICKC.Sword_Distance.y, 0)*transform.localScale.x, 1f).SetEase(Ease.OutExpo);
				yield return new WaitForSeconds(0.5f);
				Sword.transform.DOKill(); 
				SICKC.SwordStat = "Normal";
				Sword.transform.position = Slime_Default.transform.position+new Vector3(SICKC.Sword_Distance.x, SICKC.Sword_Distance.y, 0)*transform.localScale.x;
				Sword.transform.eulerAngles = new Vector3(0,0,0);
				ThrowCount += 1;
			}
			RageAttackDoing_YN = "N";
			if(tag.Equals("Party")) {
				Button_Sword.GetComponent<Image>().DOFade(1,0);
			}
			Charge_Power = 0;
		}
		yield return new WaitForSeconds(0);
	}
	public void AllStop() {
	}

	/// <summary>
	/// Ticks once per second; AblityTime counts up since the last use and AblityDurationTime counts
	/// down the active window.
	/// </summary>
	public override IEnumerator IE_Ablity_Check()  {
		while(true) {
			AblityTime += 1;
			AblityDurationTime += -1;
			// With AblityDelay 30 the label reads 29 down to 1, then goes blank at the 30th tick.
			if(AblityDelay-AblityTime <= 0) {
				Text_Button_Ability.text = "";
			} else {
				Text_Button_Ability.text = Mathf.Floor(AblityDelay-AblityTime).ToString();
			}

			// Strictly greater, so with AblityDelay 30 the ready effects appear on the 31st tick,
			// matching the check in Ability.
			if(AblityTime > AblityDelay && AbilityReadyStatus.Equals("N")) {
				AbilityReadyStatus = "Y";
				Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				if(tag.Equals("Party")) {
					Button_Ability.GetComponent<Image>().DOFade(1,0);
				}
			}
			// With AblityDuration 10 this fires on the 11th tick, when the counter reaches -1;
			// every boosted value is overwritten with the saved one, including any change made to
			// it during the window.
			if(AblityDurationTime < 0 && AblityStatus.Equals("Y")) {

				SICKC.Damage = Orgin_Damage;
				Sword.transform.DOScale(Orgin_Sword_Size,0.1f);
				DamageDelay = Orgin_Damage_Delay;
				SICKC.PlayRotateSoundDelay = Orgin_PlayRotateSoundDelay;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				SICKC.Sword_Radius = Orgin_Sword_Radius;
				Rage_Plus = Orgin_Rage_Plus;
				Ani_Charge.GetComponent<ParticleSystem>().startSize = Orgin_Charge_Size;
				Ani_Smash_Size = orgin_Ani_Smash_Size;
				Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
				yield return new WaitForSeconds(0.1f);
				// After the 0.1 s scale tween, the scale is set directly with z 0.
				Sword.transform.localScale = new Vector3(Orgin_Sword_Size,Orgin_Sword_Size, 0);
				AblityStatus = "N";
			}
			yield return new WaitForSeconds(1);
		}
	}
	public void Ability() {

		// Same gate as the ready indicator: cooldown strictly exceeded and no ability already
		// active.
		if(AblityTime > AblityDelay && AblityStatus.Equals("N")) {
			arr.Clear();
			arr.Add("Ani_Power");
			arr.Add(Slime_Default.transform.position+new Vector3(0,1f,0));
			arr.Add(new Vector3(1,1,1));
			Ani_Manager.SendMessage("CallAni", arr);

			arr.Clear();
			arr.Add("Sound_HeartBeat");
			Sound_Manager.SendMessage("CallClip",arr);

			Stage_Manager.SendMessage("SkillEffect");
			
			arr.Clear();
			arr.Add("Sound_Sickler_Ability");
			Sound_Manager.SendMessage("CallClip",arr);

			AblityTime = 0;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";
			// Values are saved before the boost below changes them; IE_Ablity_Check relies on this
			// order to undo the boost exactly.
			Orgin_Damage = SICKC.Damage;
			Orgin_Sword_Size = Sword.transform.localScale.x;
			Orgin_Damage_Delay = DamageDelay;
			Orgin_PlayRotateSoundDelay = SICKC.PlayRotateSoundDelay;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			Orgin_Charge_Size = Ani_Charge.GetComponent<ParticleSystem>().startSize;
			Orgin_Sword_Radius = SICKC.Sword_Radius;
			Orgin_Rage_Plus = Rage_Plus;
			orgin_Ani_Smash_Size = Ani_Smash_Size;
			Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			if(gameObject.tag.Equals("Party")) {
				Button_Ability.GetComponent<Image>().DOFade(0.5f,0);
			}
			// Boost: damage, sword size, radius and effect sizes ×1.5, damage and sound delays
			// halved, rage gain doubled, speed +3 and jump +2.
			SICKC.Damage = SICKC.Damage*1.5f;
			Sword.transform.DOScale(Sword.transform.localScale.x*1.5f,0.1f);
			SICKC.Sword_Radius = SICKC.Sword_Radius*1.5f;
			DamageDelay = DamageDelay*0.5f;
			SICKC.PlayRotateSoundDelay = SICKC.PlayRotateSoundDelay*0.5f;
			Rage_Plus = Rage_Plus*2;
			SLMC.Move_Speed += 3;
			SLMC.Jump_Height += 2;
			Ani_Charge.GetComponent<ParticleSystem>().startSize *= 1.5f;
			Ani_Smash_Size *= 1.5f;
		}
	}
	
	public override void Die() {
		arr.Clear();
		arr.Add("Ani_Die_001");
		arr.Add(Slime_Default.transform.position+new Vector3(0,-0.6f,0));
		arr.Add(new Vector3(0.6f,0.6f,0.6f));
		Ani_Manager.SendMessage("CallAni", arr);

		// Party units also mark their portrait dead and remove their control pad by name.
		if(gameObject.tag.Equals("Party")) {
			Stage_Manager.SendMessage("SetPortraitsDie","Sickler");
			Destroy(GameObject.Find("Sickler_Pad"));
		} 

		Stage_Manager.SendMessage("SetPartySlider");
		Destroy(gameObject);
	}
}
