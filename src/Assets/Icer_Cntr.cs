/*
 * Runs an ice-casting slime. Awake caches scene objects, Start fills mana, and Update advances the
 * no-mana timer and regenerates MP, capped at MP_Max. The Set* overrides stack saved bonuses from
 * ObscuredPrefs onto SCROLLC.Damage, HP_Max, movement and ability timing. IceWall spends mana and
 * starts IE_IceWall, which raises walls one at a time and starts an IE_IceWallAttack per wall to
 * slow and damage enemies nearby. Ability saves the current stats into the Orgin_ fields and
 * boosts them; IE_Ablity_Check ticks about once a second, updates the button countdown and
 * restores the saved stats when the duration runs out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using DG.Tweening;

using CodeStage.AntiCheat.ObscuredTypes;

using UnityEngine.UI;

/// <summary>
/// Members such as arr, HT, SLMC, Icer_Pad, Ani_Manager, Sound_Manager and the Ablity counters are
/// used here but inherited from Slime_Class.
/// </summary>
public class Icer_Cntr : Slime_Class {

	Scroll_Cntr SCROLLC;
	GameObject Scroll;
	GameObject Scroll_Center;
	GameObject Main_Camera;
	[HideInInspector]
	public float NoMana_Delay = 1;
	/// <summary>
	/// Seconds between successive walls in IE_IceWall; the ability multiplies it by 0.75.
	/// </summary>
	private float IceWall_Speed = 0.1f; //얼음 소환 속도
	/// <summary>
	/// Multiplier on every wall's scale, and through the scale on each wall's hit radius.
	/// </summary>
	private float IceWall_Scale = 1f; //얼음 크기

	//능력치
	float Orgin_Scroll_Range;
	/// <summary>
	/// These Orgin_ values are filled by Ability just before it boosts the stats, and are written
	/// back by IE_Ablity_Check when the ability ends.
	/// </summary>
	float Orgin_Damage;
	float Orgin_Move_Speed;
	float Orgin_Jump_Height;
	float Orgin_MP_Max;
	float Orgin_IceWall_Speed;
	float Orgin_IceWall_Scale;
	/// <summary>
	/// Upgrade levels that only SetSlimeStats reads.
	/// </summary>
	int Icer_HP_Level;
	int Icer_MOVE_SPEED_Level;
	int Icer_JUMP_HEIGHT_Level;
	int Icer_POWER_Level;
	int Icer_MANA_REGEN_SPEED_Level;
	int Icer_MP_Level;
	[HideInInspector]
	public float NoMana_Time;//민 부족 딜레이
	/// <summary>
	/// Cost of one IceWall cast; MP must be strictly greater than this.
	/// </summary>
	public float IceWallMana;
	public float MP_Max; //최대 마나
	[HideInInspector]
	public float MP; //마나
	/// <summary>
	/// MP gained per second; Update scales it by the frame time.
	/// </summary>
	public float MP_RegenPerSecond;
	public Vector3 Damage_Point;

	int layerMask;

	float Land_Position_Y;
	GameObject Button_Ability;
	Text Text_Button_Ability;

	//시작시 설정
	void Awake()
	{
		//공통 Awake
		Common_Awake();

		Main_Camera = GameObject.Find("Main_Camera").gameObject;
		Scroll = transform.Find("Scroll").gameObject;
		Scroll_Center = Scroll.transform.Find("Scroll_Center").gameObject;
		SCROLLC = Scroll.GetComponent<Scroll_Cntr>();

		// Restricts the wall hit check in IE_IceWallAttack to this layer.
		layerMask = Common.GetLayerMask("Slime_IceWall");
		// Ground height; every wall is placed 0.5 below it.
		Land_Position_Y = GameObject.Find("Land_Position_Y").transform.position.y;

		Button_Ability = Icer_Pad.transform.Find("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.Find("Text_Button_Ability").GetComponent<Text>();
	}
	// Use this for initialization
	void Start () {

		Slime_Common_Start();

		// A zero duration sets the alpha at once, so the button looks dimmed until the ability
		// becomes ready.
		Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);

		// Fills mana to whatever MP_Max holds once Slime_Common_Start has run.
		MP = MP_Max;

	}
	
	// Update is called once per frame
	void Update () {

		Slime_Common_Update();

		// Counts seconds since the last no-mana sound; NoMana resets it to 0.
		NoMana_Time = NoMana_Time + 1 * Time.deltaTime;

		//MP 자연회복
		if(MP<MP_Max)
		{

			// With 2 MP per second at 60 frames a second, about 0.033 is added each frame; the
			// clamp below stops the last step from overshooting MP_Max.
			MP = MP + (MP_RegenPerSecond * Time.deltaTime);
			if(MP > MP_Max)
			{
				MP = MP_Max;
			}

		}

	}

	/// <summary>
	/// Adds Icer_Level times percent as a flat amount to both damage and max HP, then refills HP;
	/// level 5 with percent 2 adds 10 to each.
	/// </summary>
	public override void SetSlimeLevelDamage(float percent)
	{
		SCROLLC.Damage = SCROLLC.Damage + (float)CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Icer_Level") *percent;
		HP_Max = HP_Max + (float)CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Icer_Level") *percent;
		HP = HP_Max;
	}

	public override void SetShopBuff(float percent)
	{
		// Each shop buff level is worth 10%: damage 100 with Buff_Damage_Icer 3 and percent 1
		// becomes 130. The HP buff is flat, level × 0.1 × percent, and does not scale with HP_Max.
		SCROLLC.Damage = SCROLLC.Damage + (SCROLLC.Damage * ((float)CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Buff_Damage_Icer") * 0.1f) * percent);
		AblityDuration = AblityDuration + (AblityDuration * ((float)CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Buff_Time_Icer") * 0.1f) * percent);
		HP_Max = HP_Max + ((float)CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Buff_HP_Icer") * 0.1f *percent);
		HP = HP_Max;
	}

	public override void SetCollectGodBuff(float percent)
	{
		// Raises damage and shortens AblityDelay by fractions of their current values.
		SCROLLC.Damage = SCROLLC.Damage + (SCROLLC.Damage * Common.getCollectDamageBuff()*percent);
		AblityDelay = AblityDelay - (AblityDelay * Common.getCollectCollBuff()*percent);
	}

	public override void SetRankBuff(float percent)
	{
		// Damage grows by 0.01 × rank × Rank_Damage_Int × (1 + 0.1 × Buff_Slime_Rank) × percent of
		// itself; rank 2, Rank_Damage_Int 5, no rank buff and percent 1 give +10%.
		SCROLLC.Damage = SCROLLC.Damage + SCROLLC.Damage * ((float)0.01f*((float)CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Icer_Rank")*Data_Manager_Cntr.Rank_Damage_Int*(1+(float)0.1f*(float)CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Buff_Slime_Rank"))))*percent;
	}


	//보물 버프 함수
	public override void SetGodBuff()
	{
		// The selected god applies its buffs here. After the switch, each listed god that is not
		// selected but whose badges all read "Y" applies the same buffs, so one call applies a
		// god's buffs at most once.
		switch(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No"))
		{ 
		case 8: //아메드 사냥윙 80
			SetGodBuff_Type(8, "HP", 3);
			SetGodBuff_Type(8, "HP_Regen", 3);
			break;
		case 10: //셰도우나 50
			SetGodBuff_Type(10, "Damage", 3);
			break;
		case 22: //발키 전기 볼 20
			SetGodBuff_Type(22, "Damage", 2);
			break;
		case 23: //사룸 양털 10
			SetGodBuff_Type(23, "HP", 1);
			break;
		case 24: //레비아 해일 20
			SetGodBuff_Type(24, "Damage", 2);
			break;
		case 33: //브룩쌍둥이
			SetGodBuff_Type(33, "HP", 1);
			break;
		case 38: //수문장 타이탄
			SetGodBuff_Type(38, "HP", 2);
			SetGodBuff_Type(38, "Damage", 2);
			break;
		case 45: //레이밍
			SetGodBuff_Type(45, "Damage", 4);
			break;
		case 56: //하비
			SetGodBuff_Type(56, "Damage", 4);
			SetGodBuff_Type(56, "HP", 4);
			break;
		}

		//음스키 조각 효과
		if(!CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No").Equals(8)
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_8_Badge_1").Equals("Y")
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_8_Badge_2").Equals("Y")
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_8_Badge_3").Equals("Y")
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_8_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(8, "HP", 3);
			SetGodBuff_Type(8, "HP_Regen", 3);
		}

		//슈네카 조각 효과
		if(!CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No").Equals(10)
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_10_Badge_1").Equals("Y")
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_10_Badge_2").Equals("Y")
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_10_Badge_3").Equals("Y")
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_10_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(10, "Damage", 3);
		}
			
		//가브리엘라 조각 효과
		if(!CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No").Equals(22)
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_22_Badge_1").Equals("Y")
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_22_Badge_2").Equals("Y"))
		{
			SetGodBuff_Type(22, "Damage", 2);
		}

		//삼라헬라 조각 효과
		if(!CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No").Equals(23)
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_23_Badge_1").Equals("Y"))
		{
			SetGodBuff_Type(23, "HP", 1);
		}

		//젬마 조각 효과
		if(!CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No").Equals(24)
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_24_Badge_1").Equals("Y"))
		{
			SetGodBuff_Type(24, "Damage", 2);
		}

		//일기스 조각 효과
		if(!CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No").Equals(33)
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_33_Badge_1").Equals("Y"))
		{
			SetGodBuff_Type(33, "HP", 1);
		}

		//체스터 조각 효과
		if(!CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No").Equals(38)
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_38_Badge_1").Equals("Y"))
		{
			SetGodBuff_Type(38, "HP", 2);
			SetGodBuff_Type(38, "Damage", 2);
		}

		//네오신 조각 효과
		if(!CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No").Equals(45)
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y")
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y")
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y")
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(45, "Damage", 4);
		}

		//몽이 조각 효과
		if(!CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No").Equals(56)
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_56_Badge_1").Equals("Y")
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_56_Badge_2").Equals("Y")
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_56_Badge_3").Equals("Y")
			&& CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("God_56_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(56, "Damage", 4);
			SetGodBuff_Type(56, "HP", 4);
		}
	}

	/// <summary>
	/// An unknown BuffType changes nothing. HP raises HP_Max by BuffLevel × 5 × God_Num and refills
	/// HP; Damage adds BuffLevel × 2 × God_Num; HP_Regen adds BuffLevel × 0.04 × God_Num.
	/// </summary>
	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
	{
		int God_Num = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("God_" + God_No + "_Level");

		// Each percentage bonus is rounded on its own. Level 10 with item 20, rank 15 and relic 0
		// gives 10 + 2 + 2 + 0 = 14, so an "HP" buff at BuffLevel 3 adds 210.
		God_Num = God_Num + Mathf.RoundToInt((float)God_Num * Common.getGodItemBuff(God_No) * 0.01f)
			+ Mathf.RoundToInt((float)God_Num * Common.getGodRankBuff(God_No) * 0.01f)
			+ Mathf.RoundToInt((float)God_Num * Common.getGodRelicBuff(God_No) * 0.01f);

		switch(BuffType)
		{
		case "HP":
			HP_Max = HP_Max + (BuffLevel*5f * (float)God_Num);
			HP = HP_Max;
			break;
		case "Damage":
			SCROLLC.Damage = SCROLLC.Damage + (BuffLevel*2f * (float)God_Num);
			break;
		case "HP_Regen":
			HP_RegenPerSecond = HP_RegenPerSecond + (BuffLevel * 0.04f * (float)God_Num);
			break;
		}
	}

	//무기 공격력 강화 반영
	public override void SetSlimeWeaponEnhanceAndGrade(float Number)
	{

		//무기 효과
		string Name = name.Replace("Slime_","").Replace("_NPC","").Replace("_Baby","").Replace("_Boss","");
		// Name is the object name with the Slime_ prefix and the _NPC, _Baby and _Boss tags
		// removed, so "Slime_Icer_Boss" gives "Icer". The equipped weapon number then picks which
		// enhance key is read.
		int Num = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Name + "_Item_1");
		First_Damage = Common.WeaponDamageCheck(Name, Num, CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Name + "_Item_1_" + Num + "_Enhance"))+ 1;
		// This overwrites damage instead of adding to it, so any bonus added to SCROLLC.Damage
		// before this call is lost.
		SCROLLC.Damage = (First_Damage)*Number;

	}

	//위치 버프 적용
	public override void SetPositionBonus()
	{
		// First_Bottom and any unlisted position change nothing; a top slot cuts AblityDelay by
		// 10%, so 20 becomes 18.
		switch(DefencePosition)
		{
		case "First_Top":
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "First_Bottom":
			break;
		case "Second_Top":
			SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "Second_Bottom":
			SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
			break;
		case "Last_Top":
			SCROLLC.Damage = SCROLLC.Damage * 1.1f;
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "Last_Bottom":
			SCROLLC.Damage = SCROLLC.Damage * 1.1f;
			break;
		}	

	}

	/// <summary>
	/// Each level adds a flat amount scaled by percent, for example POWER level 4 with percent 1
	/// adds 8 damage. HP_Max and HP rise by the same amount, so the gap between them stays the
	/// same.
	/// </summary>
	public override void SetSlimeStats(float percent)
	{
		//능력치 상승 적용
		Icer_HP_Level = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Icer_HP_Level");
		Icer_MOVE_SPEED_Level = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Icer_MOVE_SPEED_Level");
		Icer_JUMP_HEIGHT_Level = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Icer_JUMP_HEIGHT_Level");
		Icer_POWER_Level = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Icer_POWER_Level");
		Icer_MANA_REGEN_SPEED_Level = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Icer_MANA_REGEN_SPEED_Level");
		Icer_MP_Level = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Icer_MP_Level");
		HP_Max = HP_Max + (Icer_HP_Level*(10*percent));
		HP = HP + (Icer_HP_Level*(10*percent));
		SLMC.Move_Speed = SLMC.Move_Speed + (Icer_MOVE_SPEED_Level*(0.3f*percent));
		SLMC.Jump_Height = SLMC.Jump_Height + (Icer_JUMP_HEIGHT_Level*(0.2f*percent));
		SCROLLC.Damage = SCROLLC.Damage + (Icer_POWER_Level*(2*percent));
		MP_RegenPerSecond = MP_RegenPerSecond + (0.1f)*Icer_MANA_REGEN_SPEED_Level*percent;
		MP_Max = MP_Max + ((float)10*(float)Icer_MP_Level*percent);

	}
	/// <summary>
	/// arr_IceWall holds the wall position at index 0 and its scale x at index 1. The hit radius is
	/// scale × 2.5, so a wall scaled 1.3 hits within 3.25.
	/// </summary>
	IEnumerator IE_IceWallAttack(ArrayList arr_IceWall)
	{
		foreach (Collider2D coll in Physics2D.OverlapCircleAll((Vector2)(Vector3)arr_IceWall[0], (float)arr_IceWall[1]*2.5f, layerMask))
		{
			if (coll.gameObject.tag.Equals("Enemy"))
			{
				// arr is one shared list, so it is cleared before every message that reuses it.
				arr.Clear();
				arr.Add("Sound_SwordHurt");
				Sound_Manager.SendMessage("CallClip",arr);

				//데미지 넣기
				if (tag.Equals("Party"))
				{
					// On a Party-tagged slime, hits also add to the stage damage tally and go
					// through Hurt; on other tags they go through HurtWithoutCombo and are not
					// tallied.
					if (coll.gameObject.activeInHierarchy)
					{
						arr.Clear();
						arr.Add("Slow");
						arr.Add(3f);
						coll.gameObject.SendMessage("ChangeStatus", arr);
						Data_Manager_Cntr.StageDamage_Icer = Data_Manager_Cntr.StageDamage_Icer + (SCROLLC.Damage * Buff_Attack_Amount);
						coll.gameObject.SendMessage("Hurt", SCROLLC.Damage * Buff_Attack_Amount);

					}
				}
				else
				{
					if (coll.gameObject.activeInHierarchy)
					{
						arr.Clear();
						arr.Add("Slow");
						arr.Add(3f);
						coll.gameObject.SendMessage("ChangeStatus", arr);
						if (coll != null)
						{
							coll.gameObject.SendMessage("HurtWithoutCombo", SCROLLC.Damage * Buff_Attack_Amount);
						}
					}

				}

			}
			// Waits one frame after every collider found, enemy or not, so the hits are spread
			// over several frames.
			yield return new WaitForSeconds(0);
		}
	}

	//아이스월(얼음벽)
	public void IceWall()
	{
		//마나가 일정 이상 있을때만 스킬 사용가능
		if (MP > IceWallMana)
		{
			// Mana is paid before the walls start. MP equal to the cost is not enough.
			MP = MP - IceWallMana;

			arr.Clear();
			arr.Add("Ani_ice_frost");
			arr.Add(Scroll_Center.transform.position);

			// The frost animation follows the slime's horizontal scale.
			Vector3 Ani_Scale = new Vector3(0.5f, 0.5f, 0f) * (transform.localScale.x);

			arr.Add(Ani_Scale);
			Ani_Manager.SendMessage("CallAni", arr);

			// Asks for ten walls.
			StartCoroutine("IE_IceWall", 10);
		}
		else
		{
			NoMana();
		}
	}

	IEnumerator IE_IceWall(int Number)
	{
		// The slime's position is read once, so the whole row of walls lines up from where the
		// cast began even if the slime moves.
		int wallCount = 0;

		//슬라임 위치
		Vector3 Slime_Position = Slime_Default.transform.position;

		//호출할 아이스월 위치 및 크기
		ArrayList arr_IceWall = new ArrayList();

		while (wallCount < Number)
		{
			// Wall i sits at 3 + 2i to the right of the slime, with up to 0.5 of random shift, and
			// grows by 0.15 per wall. Wall 4 lands near offset 11 at scale 1.6 × IceWall_Scale.
			Vector3 Ice_Wall_Position = new Vector3(Slime_Position.x + 3f + (wallCount * 2f), Land_Position_Y - 0.5f, 0f) + new Vector3(Random.RandomRange(-0.5f, 0.5f), 0f, 0f);
			Vector3 Ice_Wall_Scale = new Vector3((1f + wallCount * 0.15f), (1f + wallCount * 0.15f), 0f) * IceWall_Scale;

			arr.Clear();
			arr.Add("Sound_IceWall");
			Sound_Manager.SendMessage("CallClip", arr);

			//흔들기 설정
			HT.Clear();
			// HT is rebuilt for every wall; only a Party slime adds the CameraShake_YN flag.
			HT.Add("time", 0.05f);
			HT.Add("power", 0.5f);
			if(tag.Equals("Party"))
			{
				HT.Add("CameraShake_YN","Y");
			}
			Main_Camera.SendMessage("ShakeCameraAmount", HT);

			arr.Clear();
			arr.Add("Ani_ice_Wall");
			arr.Add(Ice_Wall_Position);
			arr.Add(Ice_Wall_Scale);
			Ani_Manager.SendMessage("CallAni", arr);

			wallCount = wallCount + 1;

			// Each wall gets its own list, in the position-then-scale order that IE_IceWallAttack
			// reads by index.
			arr_IceWall = new ArrayList();

			arr_IceWall.Add(Ice_Wall_Position);
			arr_IceWall.Add(Ice_Wall_Scale.x);
			StartCoroutine("IE_IceWallAttack", arr_IceWall);

			yield return new WaitForSeconds(IceWall_Speed);
		}
	}

	public void NoMana()
	{
		// Limits the sound to once per NoMana_Delay seconds, however often a cast fails.
		if (NoMana_Time > NoMana_Delay)
		{
			NoMana_Time = 0;

			//No마나 사운드
			arr.Clear();
			arr.Add("Sound_NoMana");
			Sound_Manager.SendMessage("CallClip", arr);
		}
	}

	public void AllStop()
	{

	}

	//어빌리티 대기시간 체크
	public override IEnumerator IE_Ablity_Check()
	{
		// Each pass adds one to AblityTime and takes one from AblityDurationTime. The button shows
		// the floored seconds left, so delay 20 at time 7 shows "13", and it shows blank once the
		// wait is over.
		while(true)
		{
			AblityTime = AblityTime + 1;
			AblityDurationTime = AblityDurationTime - 1;

			if (AblityDelay-AblityTime <= 0)
			{
				Text_Button_Ability.text = "";
			}
			else
			{
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
			}

			//어빌리티 사용 가능할때
			if(AblityTime > AblityDelay&&AbilityReadyStatus.Equals("N"))
			{
				AbilityReadyStatus = "Y";
				Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);

				Button_Ability.GetComponent<Image>().DOFade(1f, 0);
			}

			//사라졌을 때
			if(AblityDurationTime < 0&&AblityStatus.Equals("Y"))
			{

				// Restores the values saved in Ability, so changes made to these stats while the
				// ability ran are dropped. MP refills to the restored max, which replaces the
				// 100000 mana.
				SCROLLC.Damage = Orgin_Damage;
				transform.Find("Scroll").transform.DOScale(1, 1);
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				IceWall_Speed = Orgin_IceWall_Speed;
				IceWall_Scale = Orgin_IceWall_Scale;
				MP_Max = Orgin_MP_Max;
				MP = Orgin_MP_Max;

				Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);

				// AblityStatus becomes "N" only after this extra wait, so Ability stays blocked
				// until then.
				yield return new WaitForSeconds(1.1f);
				AblityStatus = "N";
			}

			yield return new WaitForSeconds(1f);

		}
	}

	/// <summary>
	/// Fires only when the wait is over and no ability is running. It resets AblityTime to 0 and
	/// starts the duration countdown.
	/// </summary>
	public void Ability()
	{
		//발동 대기시간 다 차고 발동 대기 상태일때만 어빌리티 발동
		if(AblityTime > AblityDelay && AblityStatus.Equals("N"))
		{
			arr.Clear();
			arr.Add("Ani_Power");
			arr.Add(Slime_Default.transform.position+ new Vector3(0,1,0));
			arr.Add(new Vector3(1,1,1));
			Ani_Manager.SendMessage("CallAni",arr);

			arr.Clear();
			arr.Add("Sound_HeartBeat");
			Sound_Manager.SendMessage("CallClip",arr);

			Stage_Manager.SendMessage("SkillEffect");

			arr.Clear();
			arr.Add("Sound_Icer_Ability");
			Sound_Manager.SendMessage("CallClip",arr);

			AblityTime = 0;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";

			// The snapshot must come before the boosts below; otherwise the restore would keep the
			// boosted values.
			Orgin_Damage = SCROLLC.Damage;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			Orgin_MP_Max = MP_Max;
			Orgin_IceWall_Speed = IceWall_Speed;
			Orgin_IceWall_Scale = IceWall_Scale;

			Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);

			Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);

			// Damage rises 50% (40 becomes 60), speed gains 3, jump gains 2, walls come 25% faster
			// and 50% larger, and the mana cap becomes 100000.
			SCROLLC.Damage = SCROLLC.Damage * (1 + (float)0.5);
			SLMC.Move_Speed = SLMC.Move_Speed + 3;
			SLMC.Jump_Height = SLMC.Jump_Height + 2;
			IceWall_Speed = IceWall_Speed * 0.75f;
			IceWall_Scale = IceWall_Scale * (1 + (float)0.5);
			MP_Max = 100000;
			MP = MP_Max;

		}

	} 

	//슬라임 죽기
	public override void Die()
	{

		arr.Clear();
		arr.Add("Ani_Die_001");
		arr.Add(Slime_Default.transform.position+new Vector3(0,-0.6f,0));
		arr.Add(new Vector3(0.6f, 0.6f, 0.6f));

		Ani_Manager.SendMessage("CallAni", arr);

		// A party slime also marks its portrait dead and removes the Icer_Pad controls.
		if(gameObject.tag.Equals("Party"))
		{
			Stage_Manager.SendMessage("SetPortraitsDie","Icer");
			Destroy(GameObject.Find("Icer_Pad"));
		}

		// The party slider refresh is sent whatever the tag.
		Stage_Manager.SendMessage("SetPartySlider");

		Destroy(gameObject);
	}
}
