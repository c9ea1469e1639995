/*
 * Runs a wizard slime on top of Slime_Class. It stacks stat bonuses read from stored prefs onto
 * the SCROLLC damage, its own attack delays, HP and mana, then spends the regenerating MP on two
 * attacks. MakeElecBall damages enemies in a circle around a fixed point for three seconds. While
 * MakeThunder_YN is "Y", Update tries MakeThunder every frame, and each strike hits a tall box
 * near the slime. DamageTime, Thunder_Time and NoMana_Time grow each frame and are reset by the
 * actions they gate. Ability copies current stats into the Orgin_ fields before boosting them, and
 * IE_Ablity_Check writes those copies back when the duration ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class Wizard_Cntr : Slime_Class
{
    /// <summary>
    /// Holds the Damage and Scroll_Range that every hit here reads and that every buff method below
    /// writes.
    /// </summary>
    Scroll_Cntr SCROLLC;

    GameObject Scroll, Scroll_Center, Main_Camera;

    /// <summary>
    /// Stat copies taken by Ability just before its boost and written back by IE_Ablity_Check when
    /// the boost ends.
    /// </summary>
    float Orgin_Scroll_Range, Orgin_Damage, Orgin_Damage_Delay, Orgin_Move_Speed,
    Orgin_Jump_Height, Orgin_Thunder_Delay, Orgin_MP_Max;

    int Wizard_HP_Level, Wizard_MOVE_SPEED_Level, Wizard_JUMP_HEIGHT_Level, Wizard_POWER_Level,
       Wizard_MAGIC_SPEED_Level, Wizard_MANA_REGEN_SPEED_Level, Wizard_MP_Level;

    [HideInInspector]
    public float DamageTime;
    /// <summary>
    /// A ball tick happens only when DamageTime exceeds this, so a smaller value means more ticks.
    /// All running balls share one DamageTime, so casting more balls at once does not raise the
    /// total tick rate.
    /// </summary>
    public float DamageDelay;
    [HideInInspector]
    public float Thunder_Time;
    /// <summary>
    /// Minimum seconds between thunder strikes, compared against Thunder_Time in MakeThunder.
    /// </summary>
    public float Thunder_Delay;
    [HideInInspector]
    public float NoMana_Time;
    [HideInInspector]
    public float NoMana_Delay = 1f;
    /// <summary>
    /// A cast needs MP strictly greater than its cost, so MP equal to the cost still fails and
    /// plays the no-mana sound.
    /// </summary>
    public float ElecBallMana;
    public float ThunderMana;
    [HideInInspector]
    public float Rage;
    [HideInInspector]
    public float Rage_Max = 100;
    /// <summary>
    /// MP starts full in Start and regenerates in Update. Ability raises both MP_Max and MP to
    /// 100000 for its duration.
    /// </summary>
    public float MP_Max;
    [HideInInspector]
    public float MP;
    public float MP_RegenPerSecond;
    /// <summary>
    /// Offset from Slime_Default's position. It sets the ball centre and the base x of each thunder
    /// strike.
    /// </summary>
    public Vector3 Damage_Point;
    [HideInInspector]
    public string RageAttackDoing_YN = "N";
    string ElecBallMake_YN = "N";
    string MakeThunder_YN = "N";

    /// <summary>
    /// Physics queries see only this layer. Hits are then further filtered to the "Enemy" tag.
    /// </summary>
    int layerMask;
    /// <summary>
    /// World height of the ground marker. Thunder effects are placed 9 and 2 units above it.
    /// </summary>
    float Land_Position_Y;

    GameObject Button_Ability;
    Text Text_Button_Ability;
    private void Awake()
    {
        Common_Awake();
        // GameObject.Find and transform.Find return null when nothing matches. These chained
        // accesses would then throw, so Awake needs every named object to exist.
        Main_Camera = GameObject.Find("Main_Camera").gameObject;
        Scroll = transform.Find("Scroll").gameObject;
        Scroll_Center = Scroll.transform.Find("Scroll_Center").gameObject;
        SCROLLC = Scroll.GetComponent<Scroll_Cntr>();
        layerMask = Common.GetLayerMask("Slime_ElecBall");
        Land_Position_Y = GameObject.Find("Land_Position_Y").transform.position.y;

        // The ability countdown text under Wizard_Pad is written once per second by
        // IE_Ablity_Check.
        Button_Ability = Wizard_Pad.transform.Find("Button_Ability").gameObject;
        Text_Button_Ability = Button_Ability.transform.Find("Text_Button_Ability").GetComponent<Text>();
    }
    // Use this for initialization
    void Start()
    {
        Slime_Common_Start();
        // A zero-length DOFade sets alpha immediately. Half alpha marks the ability as not ready,
        // and IE_Ablity_Check raises it to 1 when ready.
        Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);
        MP = MP_Max;
    }

    // Update is called once per frame
    void Update()
    {
        Slime_Common_Update();
        // These timers count scaled seconds and are never capped, so after a long idle the next
        // attack passes its delay check at once.
        DamageTime += 1f * Time.deltaTime;
        Thunder_Time += 1f * Time.deltaTime;
        NoMana_Time += 1f * Time.deltaTime;
        // Regenerates mana and clamps it. Example: MP 95, MP_Max 100, regen 10 per second,
        // deltaTime 0.6 gives 101, which is clamped to 100.
        if (MP < MP_Max)
        {
            MP += MP_RegenPerSecond * Time.deltaTime;
            if (MP > MP_Max)
            {
                MP = MP_Max;
            }
        }
        // MakeThunder's own Thunder_Time and mana checks decide whether a strike actually happens
        // on this frame.
        if (MakeThunder_YN.Equals("Y"))
        {
            MakeThunder();
        }
    }

    /// <summary>
    /// Adds the stored wizard level times percent to both damage and HP_Max, then refills HP.
    /// Example: level 5 and percent 2 add 10 to each.
    /// </summary>
    public override void SetSlimeLevelDamage(float percent)
    {
        SCROLLC.Damage += ObscuredPrefs.GetInt("Wizard_Level") * percent;
        HP_Max += ObscuredPrefs.GetInt("Wizard_Level") * percent;
        HP = HP_Max;
    }
    /// <summary>
    /// Each shop buff level counts as 10%. Damage 100 with Buff_Damage_Wizard 3 and percent 1
    /// becomes 130. HP gets a flat 0.1 per level times percent, not a percentage.
    /// </summary>
    public override void SetShopBuff(float percent)
    {
        SCROLLC.Damage += SCROLLC.Damage * (ObscuredPrefs.GetInt("Buff_Damage_Wizard") * 0.1f) * percent;
        AblityDuration += AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_Wizard") * 0.1f) * percent;
        HP_Max += ObscuredPrefs.GetInt("Buff_HP_Wizard") * 0.1f * percent;
        HP = HP_Max;
    }
    /// <summary>
    /// Collect buffs raise damage and shorten the ability cooldown by fractions returned from
    /// Common.
    /// </summary>
    public override void SetCollectGodBuff(float percent)
    {
        SCROLLC.Damage += SCROLLC.Damage * Common.getCollectDamageBuff() * percent;
        AblityDelay = AblityDelay - AblityDelay * Common.getCollectCollBuff() * percent;
    }
    /// <summary>
    /// Damage gains Wizard_Rank × Rank_Damage_Int percent, scaled by 1 + 0.1 per Buff_Slime_Rank
    /// level. Example: rank 2, Rank_Damage_Int 5, Buff_Slime_Rank 0 and percent 1 turn 100 into
    /// 110.
    /// </summary>
    public override void SetRankBuff(float percent)
    {
        SCROLLC.Damage = SCROLLC.Damage + (SCROLLC.Damage
        * (0.01f * ((ObscuredPrefs.GetInt("Wizard_Rank") * Data_Manager_Cntr.Rank_Damage_Int) * (1f + 0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))))) * percent;
    }
    public override void SetGodBuff()
    {
        // The switch applies the selected god's buffs. Gods with no case here give nothing.
        switch (ObscuredPrefs.GetInt("Selected_God_No"))
        {
            case 8:
                SetGodBuff_Type(8, "HP", 3);
                SetGodBuff_Type(8, "HP_Regen", 3);
                break;
            case 10:
                SetGodBuff_Type(10, "Damage", 3);
                break;
            case 22:
                SetGodBuff_Type(22, "Damage", 2);
                break;
            case 23:
                SetGodBuff_Type(23, "HP", 1);
                break;
            case 24:
                SetGodBuff_Type(24, "Damage", 2);
                break;
            case 33:
                SetGodBuff_Type(33, "HP", 1);
                break;
            case 38:
                SetGodBuff_Type(38, "HP", 2);
                SetGodBuff_Type(38, "Damage", 2);
                break;
            case 45:
                SetGodBuff_Type(45, "Damage", 4);
                break;
            case 56:
                SetGodBuff_Type(56, "Damage", 4);
                SetGodBuff_Type(56, "HP", 4);
                break;
        }

        // Every other god whose badges are all "Y" adds the same buffs as when selected. The
        // Selected_God_No check stops the selected god from counting twice.
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(8)
                && ObscuredPrefs.GetString("God_8_Badge_1").Equals("Y")
                && ObscuredPrefs.GetString("God_8_Badge_2").Equals("Y")
                && ObscuredPrefs.GetString("God_8_Badge_3").Equals("Y")
                && ObscuredPrefs.GetString("God_8_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(8, "HP", 3);
            SetGodBuff_Type(8, "HP_Regen", 3);
        }

        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(10)
        && ObscuredPrefs.GetString("God_10_Badge_1").Equals("Y")
        && ObscuredPrefs.GetString("God_10_Badge_2").Equals("Y")
        && ObscuredPrefs.GetString("God_10_Badge_3").Equals("Y")
        && ObscuredPrefs.GetString("God_10_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(10, "Damage", 3);
        }

        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(22)
        && ObscuredPrefs.GetString("God_22_Badge_1").Equals("Y")
        && ObscuredPrefs.GetString("God_22_Badge_2").Equals("Y"))
        {
            SetGodBuff_Type(22, "Damage", 2);
        }

        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(23)
        && ObscuredPrefs.GetString("God_23_Badge_1").Equals("Y"))
        {
            SetGodBuff_Type(23, "HP", 1);
        }

        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(24)
        && ObscuredPrefs.GetString("God_24_Badge_1").Equals("Y"))
        {
            SetGodBuff_Type(24, "Damage", 2);
        }

        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(33)
        && ObscuredPrefs.GetString("God_33_Badge_1").Equals("Y"))
        {
            SetGodBuff_Type(33, "HP", 1);
        }

        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(38)
        && ObscuredPrefs.GetString("God_38_Badge_1").Equals("Y"))
        {
            SetGodBuff_Type(38, "HP", 2);
            SetGodBuff_Type(38, "Damage", 2);
        }

        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(45)
        && ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y")
        && ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y")
        && ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y")
        && ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(45, "Damage", 4);
        }

        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(56)
        && ObscuredPrefs.GetString("God_56_Badge_1").Equals("Y")
        && ObscuredPrefs.GetString("God_56_Badge_2").Equals("Y")
        && ObscuredPrefs.GetString("God_56_Badge_3").Equals("Y")
        && ObscuredPrefs.GetString("God_56_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(56, "Damage", 4);
            SetGodBuff_Type(56, "HP", 4);
        }
    }

    /// <summary>
    /// Only HP, Damage and HP_Regen have an effect, and any other BuffType string changes nothing.
    /// </summary>
    public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
    {
        int God_Level = ObscuredPrefs.GetInt("God_" + God_No.ToString() + "_Level");
        // The stored god level is raised by item, rank and relic percentages, each rounded
        // separately. Mathf.RoundToInt rounds .5 to the even integer. Example: level 10 with item
        // 15, rank 0 and relic 5 gives 10 + 2 + 0 + 0 = 12.
        God_Level = God_Level + (Mathf.RoundToInt(God_Level * Common.getGodItemBuff(God_No) * 0.01f))
        + (Mathf.RoundToInt(God_Level * Common.getGodRankBuff(God_No) * 0.01f))
        + (Mathf.RoundToInt(God_Level * Common.getGodRelicBuff(God_No) * 0.01f));
        // Per buff level and god level this adds 5 HP, 2 damage or 0.04 HP regen per second.
        // Example: "Damage" at buff level 2 and god level 12 adds 48.
        switch (BuffType)
        {
            case "HP":
                HP_Max += BuffLevel * 5 * God_Level;
                HP = HP_Max;
                break;
            case "Damage":
                SCROLLC.Damage += BuffLevel * 2 * God_Level;
                break;
            case "HP_Regen":
                HP_RegenPerSecond += BuffLevel * 0.04f * God_Level;
                break;
        }
    }

    public override void SetSlimeWeaponEnhanceAndGrade(float Number)
    {
        // Strips the prefix and suffixes from the object name to build the prefs keys. For
        // example, "Slime_Wizard_NPC" reads "Wizard_Item_1".
        string Slime_Name = name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);
        int Grade = ObscuredPrefs.GetInt(Slime_Name + "_Item_1");

        First_Damage =
        Common.WeaponDamageCheck(Slime_Name, Grade, ObscuredPrefs.GetInt(Slime_Name + "_Item_1_" + Grade.ToString() + "_Enhance")) + 1;
        // SCROLLC.Damage is overwritten here, not added to, so any damage bonus applied before
        // this call is discarded.
        SCROLLC.Damage = First_Damage * Number;
    }

    public override void SetPositionBonus()
    {
        // Front positions shorten both attack delays by 10%, middle positions move 10% faster and
        // last positions hit 10% harder. The Top variants also cut the ability cooldown by 10%. An
        // unknown position gets nothing.
        switch (DefencePosition)
        {
            case "First_Top":
                DamageDelay = DamageDelay * 0.9f;
                Thunder_Delay = Thunder_Delay * 0.9f;
                AblityDelay = AblityDelay * 0.9f;
                break;
            case "First_Bottom":
                DamageDelay = DamageDelay * 0.9f;
                Thunder_Delay = Thunder_Delay * 0.9f;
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

    public override void SetSlimeStats(float percent)
    {
        Wizard_HP_Level = ObscuredPrefs.GetInt("Wizard_HP_Level");
        Wizard_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Wizard_MOVE_SPEED_Level");
        Wizard_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Wizard_JUMP_HEIGHT_Level");
        Wizard_POWER_Level = ObscuredPrefs.GetInt("Wizard_POWER_Level");
        Wizard_MAGIC_SPEED_Level = ObscuredPrefs.GetInt("Wizard_MAGIC_SPEED_Level");
        Wizard_MANA_REGEN_SPEED_Level = ObscuredPrefs.GetInt("Wizard_MANA_REGEN_SPEED_Level");
        Wizard_MP_Level = ObscuredPrefs.GetInt("Wizard_MP_Level");

        // HP_Max and HP rise by the same amount, so the gap between current and maximum HP is
        // kept.
        HP_Max += Wizard_HP_Level * (10f * percent);
        HP += Wizard_HP_Level * (10f * percent);
        SLMC.Move_Speed += Wizard_MOVE_SPEED_Level * (0.3f * percent);
        SLMC.Jump_Height += Wizard_JUMP_HEIGHT_Level * (0.2f * percent);
        SCROLLC.Damage += Wizard_POWER_Level * (2f * percent);
        // Both attack delays shrink by up to 0.15 s times percent, in proportion to the magic
        // speed level over Data_Manager_Cntr.MaxLevelUp.
        DamageDelay -= 0.15f * (Wizard_MAGIC_SPEED_Level / Data_Manager_Cntr.MaxLevelUp) * percent;
        Thunder_Delay -= 0.15f * (Wizard_MAGIC_SPEED_Level / Data_Manager_Cntr.MaxLevelUp) * percent;
        MP_RegenPerSecond += 0.1f * Wizard_MANA_REGEN_SPEED_Level * percent;
        MP_Max += 10 * Wizard_MP_Level * percent;
    }

    public void MakeElecBall()
    {
        if (MP > ElecBallMana)
        {
            // arr is one shared list reused for every message, so it is cleared before each use to
            // avoid sending leftover entries.
            arr.Clear();
            arr.Add("Sound_Wizard_Electricity");
            Sound_Manager.SendMessage("CallClip", arr);
            MP -= ElecBallMana;
            arr.Clear();
            arr.Add("Ani_electricity");
            arr.Add(Slime_Default.transform.position + Damage_Point);
            arr.Add(new Vector3(5f, 5f, 5f));
            Ani_Manager.SendMessage("CallAni", arr);
            // The centre is captured at cast time, so the ball stays where it was cast even if the
            // slime moves.
            StartCoroutine("IE_ElecBallAttack", Slime_Default.transform.position + Damage_Point);
        }
        else
        {
            NoMana();
        }
    }

    /// <summary>
    /// The ball lives for about 3 s and checks every 0.1 s. It hits only when the shared DamageTime
    /// passes DamageDelay, so with a 0.5 s delay it ticks about five or six times.
    /// </summary>
    IEnumerator IE_ElecBallAttack(Vector3 Point)
    {
        float BallTime = 0;
        float BallDelay = 3f;
        while (BallTime < BallDelay)
        {
            if (DamageTime > DamageDelay)
            {
                DamageTime = 0f;

                // The hit radius is the scroll's Scroll_Range around the captured point.
                Collider2D[] cols = Physics2D.OverlapCircleAll(Point, SCROLLC.Scroll_Range, layerMask);
                foreach (Collider2D col in cols)
                {
                    if (col.gameObject.tag.Equals("Enemy"))
                    {
						arr.Clear();
						arr.Add("Sound_SwordHurt");
						Sound_Manager.SendMessage("CallClip", arr);
                        // Party wizards deal damage through Hurt and add it to StageDamage_Wizard.
                        // Others use HurtWithoutCombo and record nothing. Both apply a 0.5 Slow.
                        if (tag.Equals("Party"))
                        {
                            arr.Clear();
                            arr.Add("Slow");
                            arr.Add(0.5f);
                            col.gameObject.SendMessage("ChangeStatus", arr);
                            Data_Manager_Cntr.StageDamage_Wizard += SCROLLC.Damage * Buff_Attack_Amount;
                            col.gameObject.SendMessage("Hurt", SCROLLC.Damage * Buff_Attack_Amount);
                        }
                        else
                        {
                            arr.Clear();
                            arr.Add("Slow");
                            arr.Add(0.5f);
                            col.gameObject.SendMessage("ChangeStatus", arr);
                            col.gameObject.SendMessage("HurtWithoutCombo", SCROLLC.Damage * Buff_Attack_Amount);
                        }
                    }
                }
            }
            yield return new WaitForSeconds(0.1f);
            // BallTime advances by a fixed 0.1 per step rather than by elapsed time. Each wait
            // lasts at least 0.1 s, so the ball can outlast 3 s.
            BallTime += 0.1f;
        }
    }

    public void MakeThunder()
    {
        // The mana check runs only after the cooldown is up. With the flag on and low mana, NoMana
        // is called every frame from then on, but it makes sound only once per NoMana_Delay.
        if (Thunder_Time > Thunder_Delay)
        {
            if (MP > ThunderMana)
            {
                MP -= ThunderMana;
                // Thunder_Time is reset before the strike coroutine starts, so its 0.15 s delay
                // does not extend the cooldown.
                Thunder_Time = 0f;
                StartCoroutine("IE_MakeThunder");
            }
            else
            {
                NoMana();
            }
        }
    }

    public void ChangeMakeThunder_YN(string YN)
    {
        // The opening sound plays only when thunder is switched on with enough mana, but the flag
        // is set in every case.
        if (YN.Equals("Y") && MP > ThunderMana)
        {
            arr.Clear();
            arr.Add("Sound_Wizard_FirstThunder");
            Sound_Manager.SendMessage("CallClip", arr);
        }
        MakeThunder_YN = YN;
    }

    IEnumerator IE_MakeThunder()
    {
        // One random x offset from -5 to 5 is shared by the laser, the impact effect and the hit
        // box, so the visuals line up with the damage.
        float Radom_X_Plus = Random.Range(-5f, 5f);

        arr.Clear();
        arr.Add("Ani_Blue_Laser");
        arr.Add(new Vector3(Slime_Default.transform.position.x + Damage_Point.x + Radom_X_Plus, Land_Position_Y + 9f, 0f));
        arr.Add(new Vector3(2f, 2f, 2f));
        Ani_Manager.SendMessage("CallAni", arr);
        // Damage lands with the impact effect, 0.15 s after the laser appears.
        yield return new WaitForSeconds(0.15f);

        arr.Clear();
        arr.Add("Ani_Blue_Mine");
        arr.Add(new Vector3(Slime_Default.transform.position.x + Damage_Point.x + Radom_X_Plus, Land_Position_Y + 2f, 0f));
        arr.Add(new Vector3(2f, 2f, 2f));
        Ani_Manager.SendMessage("CallAni", arr);

        arr.Clear();
        arr.Add("Sound_Missile_Hit");
        Sound_Manager.SendMessage("CallClip", arr);
        HT.Clear();
        HT.Add("time", 0.05f);
        HT.Add("power", 0.5f);
        HT.Add("CameraShake_YN", "Y");
        Main_Camera.SendMessage("ShakeCameraAmount", HT);
        ThuderAttack(new Vector3(Slime_Default.transform.position.x + Damage_Point.x + Radom_X_Plus, Land_Position_Y + 2f, 0f));
    }

    public void ThuderAttack(Vector3 Point)
    {
        // The box is 3 wide and 40 tall, centred 2 units above the ground, so it hits anything in
        // that column regardless of height.
        Collider2D[] cols2 = Physics2D.OverlapBoxAll(Point, new Vector2(3f, 40f), 0f, layerMask);
        foreach (Collider2D col2 in cols2)
        {
            if (col2.gameObject.tag.Equals("Enemy"))
            {
				arr.Clear();
				arr.Add("Sound_SwordHurt");
				Sound_Manager.SendMessage("CallClip", arr);
                if (tag.Equals("Party"))
                {
                    // Party wizards deal 4× scroll damage and record it. Others deal 2× without
                    // recording.
                    Data_Manager_Cntr.StageDamage_Wizard += SCROLLC.Damage * Buff_Attack_Amount * 4f;
                    col2.gameObject.SendMessage("Hurt", SCROLLC.Damage * Buff_Attack_Amount * 4f);
                }
                else
                {
                    col2.gameObject.SendMessage("HurtWithoutCombo", SCROLLC.Damage * Buff_Attack_Amount * 2f);
                }
            }
        }
    }

    public void NoMana()
    {
        // Plays the no-mana sound at most once per NoMana_Delay. Calls in between are silently
        // ignored.
        if (NoMana_Time > NoMana_Delay)
        {
            NoMana_Time = 0f;
            arr.Clear();
            arr.Add("Sound_NoMana");
            Sound_Manager.SendMessage("CallClip", arr);
        }
    }

    /// <summary>
    /// Clearing MakeThunder_YN stops Update's per-frame thunder attempts. Ball coroutines that are
    /// already running keep going.
    /// </summary>
    public void AllStop()
    {
        ElecBallMake_YN = "N";
        MakeThunder_YN = "N";
    }

    /// <summary>
    /// Ticks once per second. AblityTime counts seconds since the last use, and AblityDurationTime
    /// counts down the boost.
    /// </summary>
    public override IEnumerator IE_Ablity_Check()
    {
        while (true)
        {
            AblityTime++;
            AblityDurationTime--;
            if (AblityDelay - AblityTime <= 0f)
            {
                Text_Button_Ability.text = string.Empty;
            }
            else
            {
                // The button shows the whole seconds left. Example: delay 30 and time 12.4 show
                // "17", and the text is blank once the result is 0 or less.
                Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
            }

            if (AblityTime > AblityDelay)
            {
                // AbilityReadyStatus makes the ready effects switch on only once per cooldown.
                if (AbilityReadyStatus.Equals("N"))
                {
                    AbilityReadyStatus = "Y";
                    Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
                    Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
                    Button_Ability.GetComponent<Image>().DOFade(1f, 0f);
                }
            }

            if (AblityDurationTime < 0f)
            {
                if (AblityStatus.Equals("Y"))
                {
                    // Writes back the copies taken in Ability, so any stat change made while the
                    // boost was active is lost. This also refills MP to the restored maximum.
                    SCROLLC.Damage = Orgin_Damage;
                    Scroll.transform.DOScale(1f, 1f);
                    DamageDelay = Orgin_Damage_Delay;
                    SLMC.Move_Speed = Orgin_Move_Speed;
                    SLMC.Jump_Height = Orgin_Jump_Height;

                    DamageDelay = Orgin_Damage_Delay;
                    Thunder_Delay = Orgin_Thunder_Delay;

                    MP_Max = Orgin_MP_Max;
                    MP = Orgin_MP_Max;
                    Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
                    Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);

                    // AblityStatus stays "Y" for this 1.1 s wait plus the loop's 1 s, so Ability
                    // cannot restart during that window.
                    yield return new WaitForSeconds(1.1f);
                    AblityStatus = "N";
                }
            }
            yield return new WaitForSeconds(1f);
        }
    }

    public void Ability()
    {
        // Needs the cooldown to be over and no boost already active.
        if (AblityTime > AblityDelay)
        {
            if (AblityStatus.Equals("N"))
            {
                arr.Clear();
                arr.Add("Ani_Power");
                arr.Add(Slime_Default.transform.position + new Vector3(0f, 1f, 0f));
                arr.Add(new Vector3(1f, 1f, 1f));
                Ani_Manager.SendMessage("CallAni", arr);
                arr.Clear();
                arr.Add("Sound_HeartBeat");
                Sound_Manager.SendMessage("CallClip", arr);

                Stage_Manager.SendMessage("SkillEffect");

                arr.Clear();
                arr.Add("Sound_Wizard_Ability");
                Sound_Manager.SendMessage("CallClip", arr);
                AblityTime = 0f;
                AblityDurationTime = AblityDuration;
                AblityStatus = "Y";
                AbilityReadyStatus = "N";

                // Copies must be taken before the multipliers below. Otherwise the end-of-ability
                // restore would keep the boost.
                Orgin_Damage = SCROLLC.Damage;
                Orgin_Damage_Delay = DamageDelay;
                Orgin_Move_Speed = SLMC.Move_Speed;
                Orgin_Jump_Height = SLMC.Jump_Height;
                Orgin_Damage_Delay = DamageDelay;
                Orgin_Thunder_Delay = Thunder_Delay;
                Orgin_MP_Max = MP_Max;

                Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
                Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
                Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
                Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
                Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);

                // DamageDelay is multiplied by 0.5 and then by 0.75, a net 0.375, so 1.0 s becomes
                // 0.375 s. A 100000 MP pool makes mana effectively unlimited while the boost
                // lasts.
                SCROLLC.Damage = SCROLLC.Damage * 1.5f;
                DamageDelay = DamageDelay * 0.5f;
                SLMC.Move_Speed += 3f;
                SLMC.Jump_Height += 2f;
                DamageDelay = DamageDelay * 0.75f;
                Thunder_Delay = Thunder_Delay * 0.75f;
                MP_Max = 100000;
                MP = 100000;
            }
        }
    }


    public override void Die()
    {
        arr.Clear();
        arr.Add("Ani_Die_001");
        arr.Add(Slime_Default.transform.position + new Vector3(0f, -0.6f, 0f));
        arr.Add(new Vector3(0.6f, 0.6f, 0.6f));
        Ani_Manager.SendMessage("CallAni", arr);

        // Only a Party wizard updates portraits and removes its Wizard_Pad. The party slider
        // update and self-destroy happen in every case.
        if (gameObject.tag.Equals("Party"))
        {
            Stage_Manager.SendMessage("SetPortraitsDie", "Wizard");
            Destroy(GameObject.Find("Wizard_Pad"));
        }
        Stage_Manager.SendMessage("SetPartySlider");
        Destroy(gameObject);
    }
}
