/*
 * Controls a sword-carrying slime. While Rotate_Sword_YN is "Y", Update spins the sword each frame
 * and shows its fire and shield, and RotateSword checks a circle around the sword to knock out
 * enemy bullets and hit enemies. The Set* overrides read levels and buffs from ObscuredPrefs and
 * stack them onto the slime and onto SWORDC, which holds the sword's damage and HP.
 * IE_Ablity_Check ticks once a second to count down the ability and dash cooldowns, and it
 * restores the values that Ability saved once the ability's duration runs out. SworderDash starts
 * a one-second coroutine that moves the slime forward and deals heavy damage in a box ahead of
 * where it started.
 */
using System.Collections;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using DG.Tweening;

public class Sworder_Cntr : Slime_Class {
  
// variable
  [HideInInspector] public string Rotate_Sword_YN = "N";
  GameObject Main_Camera;
  
  // 스워더에서 사용하는 객체 
  Enemy_Bullet_Cntr EBC;
  Sword_Cntr SWORDC;
  GameObject Sword;
  Sword_Shield_Cntr SSC;
  Vector3 Force;

  // 스워더는 방패가 있으므로 방어력이 존재함. 
  public float Defence_Power;

  // 공격 주기
  public float DamageDelay;
  /// <summary>
  /// Grows by deltaTime in Update and is reset to 0 in RotateSword once it passes DamageDelay, so a
  /// spinning sword deals a round of hits at most once per DamageDelay seconds.
  /// </summary>
  [HideInInspector] public float DamageTime;
  
  // ability 관련
  float Orgin_Sword_Range;
  /// <summary>
  /// Each Orgin_ field holds a value that Ability saves before boosting it; IE_Ablity_Check writes
  /// them back when the ability ends.
  /// </summary>
  float Orgin_Sword_Size;
  float Orgin_Damage;
  float Orgin_Sword_Hp_Max;
  float Orgin_Damage_Delay;
  float Orgin_Move_Speed;
  float Orgin_Jump_Height;
  float Orgin_Rotate_Sound_Delay;
  float Orgin_DashSwordDelay;

  // 업그레이드 변수
  int Sworder_HP_Level;
  int Sworder_MOVE_SPEED_Level;
  int Sworder_JUMP_HEIGHT_Level;
  int Sworder_POWER_Level;
  int Sworder_SWORD_HP_Level;
  int Sworder_SWORD_SIZE_Level;

  /// <summary>
  /// Fraction of SWORDC.HP_Max regained per second: with HP_Max 600 the sword regains 30 HP a
  /// second, going from empty to full in 20 seconds.
  /// </summary>
  float Weapon_Regen = 0.05f;

  // 방패 관련
  GameObject Sword_Shield;
  /// <summary>
  /// Search radius for RotateSword. It starts as the shield collider's local radius and is then
  /// multiplied by the slime's scale, by sword-size upgrades and by 1.5 while the ability runs.
  /// </summary>
  float Sword_Radius;

  // 타격대상 레이어
  int layerMask;

  // 버튼 관련
  GameObject Button_Ability;
  Text Text_Button_Ability;

  // 스워더의 대쉬 
  GameObject Jump_Check;
  Vector3 DashSwordPoint;
  /// <summary>
  /// DashSwordPoint is placed 10 units right of the slime when a dash starts. A 20 by 2 box centred
  /// there covers from the start x to start x + 20.
  /// </summary>
  Vector3 DashSwordArea;
  GameObject Button_DashSword;
  Text Text_Button_DashSword;
  /// <summary>
  /// "Y" while IE_SworderDash is running, so a second run of the coroutine does nothing until the
  /// first finishes.
  /// </summary>
  private string SworderDash_YN = "N";
  public float DashSwordDelay;
  /// <summary>
  /// Counted up once a second by IE_Ablity_Check; SworderDash needs it to be at least
  /// DashSwordDelay.
  /// </summary>
  [HideInInspector] public float DashSwordTime;
  /// <summary>
  /// Floor height; after a dash the slime is lifted back up to it if it ended up below.
  /// </summary>
  private float Land_Position_Y; 

// override function
  void Awake () {
    // 공통 스크립트 실행 
    Common_Awake();
    
    // 카메라
    Main_Camera = GameObject.Find("Main_Camera");

    // 오브젝트 
    Sword = transform.Find("Sword").gameObject;
    SWORDC = Sword.GetComponent<Sword_Cntr>();

    // 레이어 마스크
    layerMask = Common.GetLayerMask("Slime_Sword");

    // 방패
    Sword_Shield = Sword.transform.Find("Sword_Shield").gameObject;
    // This radius is in the shield's local units; SlimeBossSetting converts it with the slime's
    // scale during Start.
    Sword_Radius = Sword_Shield.GetComponent<CircleCollider2D>().radius;
    SSC = Sword_Shield.GetComponent<Sword_Shield_Cntr>();

    // 대쉬 판정. 
    Jump_Check = transform.Find("Slime_Default").Find("Jump_Check").gameObject;

    // 능력 버튼
    Button_Ability = Sworder_Pad.transform.Find("Button_Ability").gameObject;
    Text_Button_Ability = Button_Ability.transform.Find("Text_Button_Ability").GetComponent<Text>(); 
    
    // 스워더 대쉬 관련 
    DashSwordArea = new Vector3(20f, 2f, 0f);
    Button_DashSword = Sworder_Pad.transform.Find("Button_DashSword").gameObject;
    Text_Button_DashSword = Button_DashSword.transform.Find("Text_Button_DashSword").GetComponent<Text>();
    Land_Position_Y = GameObject.Find("Land_Position_Y").transform.position.y;
  }
  
  void Start () {
    // 공통 스크립트 실행 
    Slime_Common_Start ();

    // Runs after Awake has read Sword_Radius. Each call multiplies the radius again, so calling it
    // once per slime keeps the size right.
    SlimeBossSetting();

    // 방패 끄기
    Sword_Shield.SetActive(false);

    // 대쉬 게이지 초기셋팅 
    if (tag.Equals("Party")) Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);
    // Party slimes start with both buttons at half alpha. IE_Ablity_Check sets them to full alpha
    // when they are ready, and Ability and SworderDash dim them again when used.
    if (tag.Equals("Party")) Button_DashSword.GetComponent<Image>().DOFade(0.5f, 0);
  }
  
  // Update is called once per frame
  void Update () {
    // 공통 스크립트 실행 
    Slime_Common_Update();

    // 칼 돌리기 
    if (Rotate_Sword_YN.Equals("Y") && Sword != null) {
      // RotateSword both turns the sword and resolves all of its hits for this frame.
      RotateSword(); // 칼 돌림
      SWORDC.FireAnimationOnOff(true); // 화염 킴
      Sword_Shield.SetActive(true); // 방패 킴
    } else if (Sword != null) {
      Sword.transform.eulerAngles = new Vector3(0,0,0); // 칼 원위치
      SWORDC.FireAnimationOnOff(false); // 화염 끔
      Sword_Shield.SetActive(false); // 방패 끔
    }

    // 칼 체력 지속적 회복 
    if (SWORDC.HP < SWORDC.HP_Max && Sword != null) {
      // Regen is proportional to HP_Max and frame time, and the check below caps it so HP never
      // ends above max.
      SWORDC.HP = SWORDC.HP + (SWORDC.HP_Max * Weapon_Regen * Time.deltaTime);
      if (SWORDC.HP > SWORDC.HP_Max) {
        SWORDC.HP = SWORDC.HP_Max;
      }
    }

    DamageTime += 1 * Time.deltaTime;
  }

// common function
  public override void SetSlimeLevelDamage(float percent) {
    // 슬라임 레벨 
    SWORDC.Damage = SWORDC.Damage + (ObscuredPrefs.GetInt("Sworder_Level") * 1 * percent);
    // Each Sworder_Level adds percent times 1 damage, 3 sword HP and 1 slime HP. For example,
    // level 10 at percent 1 gives +10, +30 and +10, and both HP values are refilled to their new
    // max.
    SWORDC.HP_Max = SWORDC.HP_Max + (ObscuredPrefs.GetInt("Sworder_Level") * 3 * percent);
    SWORDC.HP = SWORDC.HP_Max;
    HP_Max = HP_Max + (ObscuredPrefs.GetInt("Sworder_Level") * 1 * percent);
    HP = HP_Max;
  }

  /// <summary>
  /// Each shop buff level adds 10% of the current value, scaled by percent. Damage 20 with
  /// Buff_Damage_Sworder 3 at percent 1 becomes 20 + 20*0.3 = 26. Because it builds on current
  /// values, the result depends on which Set* calls ran earlier.
  /// </summary>
  public override void SetShopBuff(float percent) {
    // 상점 버프 
    SWORDC.Damage = SWORDC.Damage + (SWORDC.Damage * (ObscuredPrefs.GetInt("Buff_Damage_Sworder") * 0.1f) * percent);
    AblityDuration = AblityDuration + (AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_Sworder") * 0.1f) * percent);
    // Buff_Slime_HP 레벨
    HP_Max = HP_Max + (HP_Max * (ObscuredPrefs.GetInt("Buff_HP_Sworder") * 0.1f) * percent);
    HP = HP_Max;
    SWORDC.HP_Max = SWORDC.HP_Max + (SWORDC.HP_Max * (ObscuredPrefs.GetInt("Buff_HP_Sworder") * 0.1f) * percent);
    SWORDC.HP = SWORDC.HP_Max;
  }

  public override void SetCollectGodBuff(float percent) {
    // 수집형
    SWORDC.Damage = SWORDC.Damage + (SWORDC.Damage * Common.getCollectDamageBuff() * percent);
    // Cooldown is shortened by a fraction rather than a fixed amount; a 0.1 buff at percent 1
    // turns a 30 second AblityDelay into 27.
    AblityDelay = AblityDelay - (AblityDelay * Common.getCollectCollBuff() * percent);
  }

  /// <summary>
  /// Damage is multiplied by 1 + 0.01 * rank * Rank_Damage_Int * (1 + 0.1 * Buff_Slime_Rank) *
  /// percent. With rank 5, Rank_Damage_Int 2 and Buff_Slime_Rank 0, damage 20 becomes 22.
  /// </summary>
  public override void SetRankBuff(float percent) {
    // 랭크 보상
    SWORDC.Damage = SWORDC.Damage + (SWORDC.Damage * (0.01f * (ObscuredPrefs.GetInt("Sworder_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))))) * percent);
  }
  
  /// <summary>
  /// First applies the buffs of the selected god. Then, for every other god whose badges are
  /// complete, it applies that god's buffs too. Gods 0, 3, 9, 14, 15, 46, 54 and 55 need badges 1
  /// to 4; the rest in the list need only badge 1.
  /// </summary>
  public override void SetGodBuff() {
    // 슬라임 본인 신 버프 
    switch (ObscuredPrefs.GetInt("Selected_God_No"))
    {
      case 0: SetGodBuff_Type(0, "HP", 3); SetGodBuff_Type(0, "Weapon_HP", 3); break;
      case 3: SetGodBuff_Type(3, "Damage", 3); SetGodBuff_Type(3, "HP_Regen", 3); break;
      case 9: SetGodBuff_Type(9, "Damage", 3); break;
      case 14: SetGodBuff_Type(14, "HP", 3); break;
      case 15: SetGodBuff_Type(15, "Damage", 3); break;
      case 17: SetGodBuff_Type(17, "Damage", 1); break;
      case 26: SetGodBuff_Type(26, "HP", 1); break;
      case 28: SetGodBuff_Type(28, "HP_Regen", 2); break;
      case 36: SetGodBuff_Type(36, "Damage", 1); break;
      case 41: SetGodBuff_Type(41, "HP_Regen", 1); break;
      case 42: SetGodBuff_Type(42, "HP", 1); SetGodBuff_Type(42, "Weapon_HP", 1); break;
      case 43: SetGodBuff_Type(43, "HP_Regen", 1); break;
      case 46: SetGodBuff_Type(46, "Damage", 4); break;
      case 54: SetGodBuff_Type(54, "Damage", 4); SetGodBuff_Type(54, "Weapon_HP", 4); break;
      case 55: SetGodBuff_Type(55, "Damage", 4); SetGodBuff_Type(55, "Weapon_HP", 4); break;
      case 57: SetGodBuff_Type(57, "Damage", 5); SetGodBuff_Type(57, "HP", 5); SetGodBuff_Type(57, "Weapon_HP", 5); break;
    };
    // The selected-god check keeps a god already handled by the switch from being applied a second
    // time.
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(0) && ObscuredPrefs.GetString("God_0_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_4").Equals("Y")) {
      SetGodBuff_Type(0, "HP", 3); SetGodBuff_Type(0, "Weapon_HP", 3);
    }
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(3) && ObscuredPrefs.GetString("God_3_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_4").Equals("Y")) {
      SetGodBuff_Type(3, "Damage", 3); SetGodBuff_Type(3, "HP_Regen", 3);
    }
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(9) && ObscuredPrefs.GetString("God_9_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_4").Equals("Y")) {
      SetGodBuff_Type(9, "Damage", 3);
    }
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(14) && ObscuredPrefs.GetString("God_14_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_4").Equals("Y")) {
      SetGodBuff_Type(14, "HP", 3);
    }
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(15) && ObscuredPrefs.GetString("God_15_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_4").Equals("Y")) {
      SetGodBuff_Type(15, "Damage", 3);
    }
    // From here, some gods need only their first badge to count.
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(17) && ObscuredPrefs.GetString("God_17_Badge_1").Equals("Y")) {
      SetGodBuff_Type(17, "Damage", 1);
    }
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(26) && ObscuredPrefs.GetString("God_26_Badge_1").Equals("Y")) {
      SetGodBuff_Type(26, "HP", 1);
    }
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(28) && ObscuredPrefs.GetString("God_28_Badge_1").Equals("Y")) {
      SetGodBuff_Type(28, "HP_Regen", 2);
    }
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(36) && ObscuredPrefs.GetString("God_36_Badge_1").Equals("Y")) {
      SetGodBuff_Type(36, "Damage", 1);
    }
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(41) && ObscuredPrefs.GetString("God_41_Badge_1").Equals("Y")) {
      SetGodBuff_Type(41, "HP_Regen", 1);
    }
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(42) && ObscuredPrefs.GetString("God_42_Badge_1").Equals("Y")) {
      SetGodBuff_Type(42, "HP", 1); SetGodBuff_Type(42, "Weapon_HP", 1);
    }
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(43) && ObscuredPrefs.GetString("God_43_Badge_1").Equals("Y")) {
      SetGodBuff_Type(43, "HP_Regen", 1);
    }
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(46) && ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y")) {
      SetGodBuff_Type(46, "Damage", 4);
    }
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(54) && ObscuredPrefs.GetString("God_54_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_4").Equals("Y")) {
      SetGodBuff_Type(54, "Damage", 4); SetGodBuff_Type(54, "Weapon_HP", 4);
    }
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(55) && ObscuredPrefs.GetString("God_55_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_4").Equals("Y")) {
      SetGodBuff_Type(55, "Damage", 4); SetGodBuff_Type(55, "Weapon_HP", 4);
    }
    if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(57) && ObscuredPrefs.GetString("God_57_Badge_1").Equals("Y")) {
      SetGodBuff_Type(57, "Damage", 5); SetGodBuff_Type(57, "HP", 5); SetGodBuff_Type(57, "Weapon_HP", 5);
    }
  }

  public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel) {
    int God_Level = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
    // The stored god level is raised by item, rank and relic percentages, each rounded on its own.
    // Level 10 with a 20% item buff and no rank or relic buff becomes 10 + 2 = 12.
    God_Level = God_Level + Mathf.RoundToInt(God_Level * Common.getGodItemBuff(God_No) * 0.01f) + Mathf.RoundToInt(God_Level * Common.getGodRankBuff(God_No) * 0.01f) + Mathf.RoundToInt(God_Level * Common.getGodRelicBuff(God_No) * 0.01f);
    switch (BuffType)
    {
      // With BuffLevel 3 and God_Level 12: HP +180 and refilled; weapon HP_Max and HP each +1080;
      // damage +36; regen +1.44 per second. An unknown BuffType changes nothing.
      case "HP": HP_Max = HP_Max + BuffLevel * 5 * God_Level; HP = HP_Max; break;
      case "Weapon_HP": SWORDC.HP_Max = SWORDC.HP_Max + BuffLevel * 30 * God_Level; SWORDC.HP = SWORDC.HP + BuffLevel * 30 * God_Level; break;
      case "Damage": SWORDC.Damage = SWORDC.Damage + BuffLevel * God_Level; break;
      case "HP_Regen": HP_RegenPerSecond = HP_RegenPerSecond + BuffLevel * 0.04f * God_Level; break;
    }
  }

  public void SlimeBossSetting() {
    // A shield radius of 1 on a slime with x scale 2 becomes 2.
    Sword_Radius = Sword_Radius * transform.localScale.x;
  }

  public override void SetSlimeWeaponEnhanceAndGrade(float Number) {
    // Strips the prefix and variant suffixes so every variant reads the same prefs;
    // "Slime_Sworder_Boss" becomes "Sworder".
    string objName = name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);
    int Weapon_No = ObscuredPrefs.GetInt(objName + "_Item_1");
    First_Damage = Common.WeaponDamageCheck(objName, Weapon_No, ObscuredPrefs.GetInt(objName + "_Item_1_" + Weapon_No + "_Enhance")) + 1;
    // This assigns damage instead of adding to it, so any damage added by a call made before this
    // one is overwritten.
    SWORDC.Damage = First_Damage * Number;
  }

  public override void SetPositionBonus() {
    // Top positions shorten the ability cooldown by 10%; second-row positions speed movement by
    // 10%; last-row positions raise damage by 10%. First_Bottom and unknown values change nothing.
    switch (DefencePosition) {
      case "First_Top":    AblityDelay = AblityDelay * 0.9f; break;
      case "First_Bottom": break;
      case "Second_Top":   SLMC.Move_Speed = SLMC.Move_Speed * 1.1f; AblityDelay = AblityDelay * 0.9f; break;
      case "Second_Bottom":SLMC.Move_Speed = SLMC.Move_Speed * 1.1f; break;
      case "Last_Top":     SWORDC.Damage = SWORDC.Damage * 1.1f; AblityDelay = AblityDelay * 0.9f; break;
      case "Last_Bottom":  SWORDC.Damage = SWORDC.Damage * 1.1f; break;
    }
  }

  public override void SetSlimeStats(float percent) {
    Sworder_HP_Level = ObscuredPrefs.GetInt("Sworder_HP_Level");
    Sworder_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Sworder_MOVE_SPEED_Level");
    Sworder_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Sworder_JUMP_HEIGHT_Level");
    Sworder_POWER_Level = ObscuredPrefs.GetInt("Sworder_POWER_Level");
    Sworder_SWORD_HP_Level = ObscuredPrefs.GetInt("Sworder_SWORD_HP_Level");
    Sworder_SWORD_SIZE_Level = ObscuredPrefs.GetInt("Sworder_SWORD_SIZE_Level");

    // Max and current values rise by the same amount here instead of being refilled. At level 4
    // and percent 1, both HP_Max and HP gain 40.
    HP_Max = HP_Max + (Sworder_HP_Level * (10 * percent)); HP = HP + (Sworder_HP_Level * (10 * percent));
    SLMC.Move_Speed = SLMC.Move_Speed + (Sworder_MOVE_SPEED_Level * (0.3f * percent));
    SLMC.Jump_Height = SLMC.Jump_Height + (Sworder_JUMP_HEIGHT_Level * (0.2f * percent));
    // Only the damage gain is rounded: level 3 at percent 0.5 gives RoundToInt(3) = 3.
    SWORDC.Damage = SWORDC.Damage + Mathf.RoundToInt(Sworder_POWER_Level * (2 * percent));
    SWORDC.HP_Max = SWORDC.HP_Max + (Sworder_SWORD_HP_Level * (30 * percent)); SWORDC.HP = SWORDC.HP + (Sworder_SWORD_HP_Level * (30 * percent));
    // Sword scale and Sword_Radius grow by the same factor so the hit circle matches the drawn
    // sword. Level 5 at percent 1 multiplies both by 1.1.
    Sword.transform.localScale = Sword.transform.localScale + (Sword.transform.localScale * (0.02f * Sworder_SWORD_SIZE_Level * percent));
    Sword_Radius = Sword_Radius + (Sword_Radius * (0.02f * Sworder_SWORD_SIZE_Level * percent));
  }

  /// <summary>
  /// Each loop waits one second at its end, so the three counters below act as whole-second timers.
  /// </summary>
  public override IEnumerator IE_Ablity_Check () {
    // ability 쿨타임 체크 함수 작동 
    while(true) {
      AblityTime++; AblityDurationTime--; DashSwordTime++;

      // 대쉬창 검 준비 
      if (DashSwordDelay - DashSwordTime <= 0) {
        Text_Button_DashSword.text = string.Empty;
      } else {
        // Shows the whole seconds left, or nothing once the dash is ready.
        Text_Button_DashSword.text = Mathf.Floor(DashSwordDelay - DashSwordTime).ToString();
      }
      if (DashSwordTime > DashSwordDelay) {
        if (tag.Equals("Party")) {
          // Pinning the counter at 100 keeps it at or above the delay, so SworderDash stays
          // allowed while the counter stops growing.
          DashSwordTime = 100; // 대쉬는 최대 100까지만 줌. 
          Button_DashSword.GetComponent<Image>().DOFade(1, 0);
        }
      }

      if (AblityDelay - AblityTime <= 0) {
        Text_Button_Ability.text = string.Empty;
      } else if (Sword != null) {
        Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
      }

      // AbilityReadyStatus makes the ready effects and button change happen once per cooldown
      // instead of every tick.
      if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N")) {
        AbilityReadyStatus = "Y";
        Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
        Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
        if (Sworder_Pad != null) {
          Button_Ability.GetComponent<Image>().DOFade(1, 0);
        }
      }

      // Ability sets the duration counter; with AblityDuration 5 it ticks 4, 3, 2, 1, 0, -1, so
      // the restore happens on the sixth tick.
      if (AblityDurationTime < 0 && AblityStatus.Equals("Y")) {
        // 칼의 크기 변경 
        SWORDC.Damage = Orgin_Damage;
        Sword.transform.DOScale(Orgin_Sword_Size, 0.1f);
        SWORDC.HP_Max = Orgin_Sword_Hp_Max; SWORDC.HP = Orgin_Sword_Hp_Max;
        Sword_Radius = Orgin_Sword_Range;
        DamageDelay = Orgin_Damage_Delay;
        SWORDC.PlayRotateSoundDelay = Orgin_Rotate_Sound_Delay;
        SLMC.Move_Speed = Orgin_Move_Speed;
        SLMC.Jump_Height = Orgin_Jump_Height;
        // Keeps the wait left on the dash the same when the halved delay is undone. With an
        // original delay of 20, a halved delay of 10 and a counter of 4 (6 left), the counter
        // becomes 14 against 20, which still leaves 6.
        DashSwordTime = DashSwordTime + (Orgin_DashSwordDelay - DashSwordDelay);
        DashSwordDelay = Orgin_DashSwordDelay;

        Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
        Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
        // This pause lets the 0.1 second shrink tween finish before the scale is set outright, and
        // it lengthens this loop by 0.1 seconds.
        yield return new WaitForSeconds(0.1f);
        Sword.transform.localScale = new Vector3(Orgin_Sword_Size, Orgin_Sword_Size, 0);

        AblityStatus = "N";
      }
      yield return new WaitForSeconds(1f);
    }
  }

// slime function
  public void Ability() {
    // Needs the cooldown to have passed and no ability already running; otherwise the call does
    // nothing.
    if (AblityTime > AblityDelay && AblityStatus.Equals("N")) {
      arr.Clear(); arr.Add("Ani_Power"); arr.Add(Slime_Default.transform.position + new Vector3(0, 1f, 0)); arr.Add(new Vector3(1, 1, 1)); Ani_Manager.SendMessage("CallAni", arr);
      arr.Clear(); arr.Add("Sound_HeartBeat"); Sound_Manager.SendMessage("CallClip", arr);
      Stage_Manager.SendMessage("SkillEffect");
      arr.Clear(); arr.Add("Sound_Sworder_Ability"); Sound_Manager.SendMessage("CallClip", arr);
      AblityTime = 0; AblityDurationTime = AblityDuration; AblityStatus = "Y"; AbilityReadyStatus = "N";
      // 스워더의 능력은 칼을 광폭화 하는 것. 
      Orgin_Damage = SWORDC.Damage; 
      // All boosted values are saved first so IE_Ablity_Check can restore them. Only the x scale
      // is saved, and the restore applies it to both x and y.
      Orgin_Sword_Size = Sword.transform.localScale.x;
      Orgin_Sword_Range = Sword_Radius;
      Orgin_Sword_Hp_Max = SWORDC.HP_Max; 
      Orgin_Damage_Delay = DamageDelay;
      Orgin_Rotate_Sound_Delay = SWORDC.PlayRotateSoundDelay;
      Orgin_Move_Speed = SLMC.Move_Speed;
      Orgin_Jump_Height = SLMC.Jump_Height;
      Orgin_DashSwordDelay = DashSwordDelay;
      
      Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
      Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
      Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
      Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);

      Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);

      // While active, damage, sword size and hit radius grow by 1.5. DamageDelay is halved, so a
      // 0.4 second gap between hit rounds becomes 0.2. Sword HP is set very high, and movement,
      // jump and dash cooldown are boosted.
      SWORDC.Damage = SWORDC.Damage * 1.5f;
      Sword.transform.DOScale(Sword.transform.localScale.x * 1.5f, 0.1f);
      Sword_Radius = Sword_Radius * 1.5f;
      DamageDelay = DamageDelay * 0.5f;
      SWORDC.PlayRotateSoundDelay = SWORDC.PlayRotateSoundDelay * 0.5f;
      SWORDC.HP_Max = 1000000; SWORDC.HP = 1000000;
      SLMC.Move_Speed = SLMC.Move_Speed+3f;
      SLMC.Jump_Height = SLMC.Jump_Height+2f;
      DashSwordDelay = DashSwordDelay*0.5f;
    }
  }
  
  public void AllStop() {
    // Turns off spinning; the next Update puts the sword back to angle zero.
    Rotate_Sword_YN = "N";
  }

  void RotateSword() {
    // Nothing turns or hits while the sword object is inactive.
    if (Sword.activeSelf) {
      // 칼을 회전 시킴.
      Sword.transform.eulerAngles = Sword.transform.eulerAngles + new Vector3(0,0,-60 * 60) * Time.deltaTime;
      // 회전을 시킨 다음에 소리를 날림.
      Sword.SendMessage("PlayRotateSoundAndAni");

      float FindRange;
      FindRange = Sword_Radius;
      // Finds every collider within Sword_Radius of the sword on the "Slime_Sword" layer mask;
      // this radius is what the ability and size upgrades enlarge.
      Collider2D[] array = Physics2D.OverlapCircleAll(Sword.transform.position, FindRange, layerMask);
      foreach (Collider2D a in array) {
        // Skips the slime's own body.
        if (a.gameObject.tag.Equals("Slime_Default")) { continue; }
        // Each of the three named bullet types plays its own effects and passes its damage to the
        // sword's Hurt. Every Enemy_Bullet hit, named or not, is then deactivated below.
        if (a.gameObject.tag.Equals("Enemy_Bullet")) {
          // 적의 미사일이 오면 튕겨냄.
          if (a.gameObject.name.Equals("EnemyMissle_Bot_Bazooka")) {
            HT.Clear(); 
            HT.Add("time", 0.05f); HT.Add("power", 0.5f); 
            // The shake is only flagged for party slimes.
            if (base.tag.Equals("Party")) HT.Add("CameraShake_YN", "Y");
            Main_Camera.SendMessage("ShakeCameraAmount", HT);
            arr.Clear(); arr.Add("Ani_Bazooka_Explo"); arr.Add(a.gameObject.transform.position); arr.Add(new Vector3(1.25f * a.transform.localScale.x, 1.25f * a.transform.localScale.x, 0)); arr.Add(new Vector3(0, 0, 0)); Ani_Manager.SendMessage("CallAni", arr);
            arr.Clear(); arr.Add("Sound_Missile_Hit"); Sound_Manager.SendMessage("CallClip", arr);
            arr.Clear(); arr.Add("Sound_DefenceBySword"); Sound_Manager.SendMessage("CallClip", arr);
            Sword.SendMessage("Hurt", a.GetComponent<Enemy_Missile_Cntr>().MissileDamage);
          } else if (a.gameObject.name.Equals("EnemyMissle_Bot_Gun")) {
            HT.Clear(); 
            HT.Add("time", 0.05f); HT.Add("power", 0.05f); 
            if (base.tag.Equals("Party")) HT.Add("CameraShake_YN", "Y");
            Main_Camera.SendMessage("ShakeCameraAmount", HT);
            arr.Clear(); arr.Add("Ani_DefenceBySword"); arr.Add(a.gameObject.transform.position); arr.Add(new Vector3(1,1,1)); Ani_Manager.SendMessage("CallAni", arr);
            arr.Clear(); arr.Add("Sound_DefenceBySword"); Sound_Manager.SendMessage("CallClip", arr);
            Sword.SendMessage("Hurt", a.GetComponent<Enemy_Bullet_Cntr>().BulletDamage);
          } else if (a.gameObject.name.Equals("EnemyMissle_Bot_Bow")) {
            arr.Clear(); arr.Add("Ani_DefenceBySword"); arr.Add(a.transform.Find("Ani_Position").position); arr.Add(new Vector3(1,1,1)); Ani_Manager.SendMessage("CallAni", arr);
            arr.Clear(); arr.Add("Sound_ArrowBroken"); Sound_Manager.SendMessage("CallClip", arr);
            Sword.SendMessage("Hurt", a.GetComponent<Enemy_Bow_Bullet_Cntr>().MissileDamage); 
          }
          a.gameObject.SetActive(false);
        }

        if (a.gameObject.tag.Equals("Enemy")) {
          // Every enemy in range is hit in the same frame once DamageTime passes DamageDelay.
          // Party slimes call Hurt and add to StageDamage_Sworder; other slimes call
          // HurtWithoutCombo.
          if (DamageDelay < DamageTime) {
            // The effect's size follows both the sword's and the slime's scale, times 3.3.
            arr.Clear(); arr.Add("Ani_circle_Red"); arr.Add(Sword.transform.position); arr.Add(new Vector3(Sword.transform.localScale.x * transform.localScale.x * 3.3f, Sword.transform.localScale.x * transform.localScale.x * 3.3f,Sword.transform.localScale.x)); Ani_Manager.SendMessage("CallAni", arr);
            arr.Clear(); arr.Add("Sound_SwordHurt"); Sound_Manager.SendMessage("CallClip", arr);
            if (gameObject.tag.Equals("Party")) {
              Data_Manager_Cntr.StageDamage_Sworder += (SWORDC.Damage*Buff_Attack_Amount);
              a.gameObject.SendMessage("Hurt", SWORDC.Damage * Buff_Attack_Amount);
            } else {
              a.gameObject.SendMessage("HurtWithoutCombo", SWORDC.Damage * Buff_Attack_Amount);
            }
          }
        }

        // Shields are sent Defend_Enemy_Sword on the same timer, and only while they are active in
        // the hierarchy.
        if (a.tag.Equals("Enemy_Shield")) {
          if (DamageDelay < DamageTime && a.gameObject.activeInHierarchy) {
            a.SendMessage("Defend_Enemy_Sword");
          }
        }
      }

      // The reset happens after the loop so all colliders found this frame share one timer check;
      // resetting inside the loop would let only the first enemy be hit.
      if (DamageDelay < DamageTime) {
        DamageTime = 0;
      }
    }
  }

  public void RotateAndStop(string Rotate_YN) {
    // "Y" starts spinning in Update; any other string stops it.
    Rotate_Sword_YN = Rotate_YN;
  }
  
  public override void Die() {
    arr.Clear(); arr.Add("Ani_Die_001"); arr.Add(Slime_Default.transform.position + new Vector3(0, -0.6f, 0)); arr.Add(new Vector3(0.6f, 0.6f, 0.6f)); Ani_Manager.SendMessage("CallAni", arr);
    // Only a party slime updates its portrait and removes the Sworder_Pad controls; the party
    // slider update and the destroy happen for every slime.
    if (this.gameObject.tag.Equals("Party")) { Stage_Manager.SendMessage("SetPortraitsDie", "Sworder"); Destroy(GameObject.Find("Sworder_Pad")); }
    Stage_Manager.SendMessage("SetPartySlider");

    // 자신을 파괴 
    Destroy(this.gameObject);
  }

  public void SworderDash() {
    // The cooldown is reset and the button dimmed only when the dash is ready; otherwise the call
    // does nothing.
    if (DashSwordTime >= DashSwordDelay) {
      DashSwordTime = 0;
      StartCoroutine("IE_SworderDash");
      if (tag.Equals("Party")) Button_DashSword.GetComponent<Image>().DOFade(0.5f, 0);
    }
  }
  
  /// <summary>
  /// The timeline runs 0.1 + 0.4 + 0.5 = 1 second, matching the 1 second DOMove. The slime moves 15
  /// units right, its body collider is off for the first 0.1 seconds, and the sword flattens and
  /// regrows on y.
  /// </summary>
  IEnumerator IE_SworderDash() {
    if (SworderDash_YN.Equals("N")) {
      float OrginX = transform.position.x;
      arr.Clear(); arr.Add("Ani_Dash_Smoke"); arr.Add(new Vector3(Jump_Check.transform.position.x, Jump_Check.transform.position.y+1f, 0)); arr.Add(new Vector3(0.5f, 0.5f, 1)); Ani_Manager.SendMessage("CallAni", arr);
      arr.Clear(); arr.Add("Sound_DashSword"); Sound_Manager.SendMessage("CallClip", arr);
      // The hit box is fixed where the dash started, not where the slime ends up.
      DashSwordPoint = new Vector3(Slime_Default.transform.position.x+10f, Slime_Default.transform.position.y, Slime_Default.transform.position.z);
      float OrginSwordYScale = Sword.transform.localScale.y;
      arr.Clear(); arr.Add("Ani_DashSword"); arr.Add(DashSwordPoint); arr.Add(new Vector3(1f, 1f, 1)); Ani_Manager.SendMessage("CallAni", arr);
      SworderDash_YN = "Y";
      // The no-hurt request lasts 3 seconds, which is longer than the dash itself.
      SLMC.SendMessage("IE_NoHurt", 3f);
      Slime_Default.GetComponent<BoxCollider2D>().enabled = false;

      Sword.transform.DOScaleY(0, 0.1f).SetEase(Ease.OutQuad);
      transform.DOMove(new Vector3(transform.position.x + 15f, transform.position.y, 0), 1f).SetEase(Ease.OutQuad);
      yield return new WaitForSeconds(0.1f);

      // Damage lands 0.1 seconds in, while the collider is off and the sword is flattened.
      DamageInArea();
      Slime_Default.GetComponent<BoxCollider2D>().enabled = true;
      // Lifts the body back to the floor height if the dash left it lower.
      if (Slime_Default.transform.position.y < Land_Position_Y) {
        Slime_Default.transform.position = new Vector3(Slime_Default.transform.position.x, Land_Position_Y, Slime_Default.transform.position.z);
      }
      yield return new WaitForSeconds(0.4f);
      Sword.transform.DOScaleY(OrginSwordYScale, 0.5f).SetEase(Ease.OutQuad);
      yield return new WaitForSeconds(0.5f);
      SworderDash_YN = "N";
      // Runs only after the dash is finished and the flag has been cleared.
      SLMC.LineOverCheck();
    }
    yield return new WaitForSeconds(0);
  }

  public void DamageInArea() {
    // The 20 by 2 box is unrotated and uses the "Sword_Dash" layer mask, which is separate from
    // the spin's mask.
    Collider2D[] array = Physics2D.OverlapBoxAll(DashSwordPoint, DashSwordArea, 0, Common.GetLayerMask("Sword_Dash"));
    foreach (Collider2D a in array) {
      if (a.gameObject.tag.Equals("Enemy")) {
        arr.Clear(); arr.Add("Sound_SwordHurt"); Sound_Manager.SendMessage("CallClip", arr);
        // Dash hits deal 30 times the sword damage: damage 20 with Buff_Attack_Amount 1 gives 600.
        // Only party slimes deal this damage; other slimes only play the sound.
        if (gameObject.tag.Equals("Party")) {
          Data_Manager_Cntr.StageDamage_Sworder += (((SWORDC.Damage*Buff_Attack_Amount)*30));
          a.gameObject.SendMessage("Hurt", ((SWORDC.Damage*Buff_Attack_Amount)*30));
        }
      }
    }
  }
}
