/*
 * Runs a shield-carrying slime whose shield (Shield_Cntr) holds its damage, HP, size and
 * knockback. The Set* overrides add stored levels and shop, god, rank and position bonuses onto
 * those values and onto the slime's own stats. Each frame, Update turns the shield and regenerates
 * its HP. IE_Ablity_Check ticks about once a second: it updates cooldown text on the pad buttons
 * and ends the timed ability by restoring the Orgin_ snapshot that Ability saved before boosting.
 * SpecialSkill pushes nearby enemies back on its own cooldown, and DefenderDash lunges forward
 * with a brief damage and knockback boost.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// HP, AblityDelay, SLMC, Defender_Pad, the manager objects and the shared arr/HT buffers are not
/// declared here and come from Slime_Class.
/// </summary>
public class Defender_Cntr : Slime_Class
{
    GameObject Main_Camera;
    [HideInInspector]
    public GameObject Shield;
    [HideInInspector]
    public Shield_Cntr SHC;
    /// <summary>
    /// Once ShieldAngle reaches this value while rotating up, ShieldUpAndDown snaps the angle to
    /// 90.
    /// </summary>
    [HideInInspector]
    public float ShieldLimitAngleUp;
    /// <summary>
    /// Z euler angle of the shield in degrees, kept within -90 to 90 by ShieldUpAndDown; Start sets
    /// it to 30.
    /// </summary>
    [HideInInspector]
    public float ShieldAngle;
    
    /// <summary>
    /// Snapshot that Ability takes just before applying its boosts; IE_Ablity_Check copies these
    /// back when the ability's duration runs out.
    /// </summary>
    float Orgin_Move_Speed;
    float Orgin_Jump_Height;
    float Orgin_Shield_Size;
    float Orgin_WideKnockBackEffectScale;
    float Orgin_Shield_Hp_Max;
    float Orgin_Knockback_Power;
    float Orgin_SpecialSkillDelay;

    /// <summary>
    /// Upgrade levels read from stored prefs in SetSlimeStats.
    /// </summary>
    int Defender_HP_Level;
    int Defender_MOVE_SPEED_Level;
    int Defender_JUMP_HEIGHT_Level;
    int Defender_SHIELD_HP_Level;
    int Defender_SHIELD_SIZE_Level;
    int Defender_KNOCKBACK_Level;

    GameObject Jump_Check;
    GameObject Button_Ability;
    Text Text_Button_Ability;
    GameObject Button_Special;
    Text Text_Button_Special;

    /// <summary>
    /// Seconds between special skills; Ability halves it while the ability is active.
    /// </summary>
    public float SpecialSkillDelay;
    [HideInInspector]
    public float SpecialSkillTime;

    /// <summary>
    /// "Y"/"N" flags set by ShieldUpDownChange and AllStop; Update keeps rotating the shield while
    /// one of them is "Y".
    /// </summary>
    [HideInInspector]
    public string Shield_Up_YN = "N";
    [HideInInspector]
    public string Shield_Down_YN = "N";
    /// <summary>
    /// Set to "Y" for the length of a dash so a second DefenderDash call does nothing meanwhile.
    /// </summary>
    string DefenderDash_YN = "N";

    /// <summary>
    /// Fraction of the shield's HP_Max restored per second, e.g. with HP_Max 500 the shield regains
    /// 10 HP per second.
    /// </summary>
    float Weapon_Regen = 0.02f;
    /// <summary>
    /// Size multiplier for the wide-knockback effect and its offset; changed by SlimeBossSetting,
    /// SetSlimeStats and the ability.
    /// </summary>
    float WideKnockBackEffectScale = 1;
    /// <summary>
    /// Defender_Pad must be non-null by the time the button lookups run, since both buttons and
    /// their texts are found beneath it.
    /// </summary>
    void Awake()
    {
        Common_Awake();
        Main_Camera = GameObject.Find("Main_Camera");
        Shield = transform.Find("Shield").gameObject;
        SHC = Shield.GetComponent<Shield_Cntr>();
        Jump_Check = transform.Find("Slime_Default").Find("Jump_Check").gameObject;
        Button_Ability = Defender_Pad.transform.Find("Button_Ability").gameObject;
        Text_Button_Ability = Button_Ability.transform.Find("Text_Button_Ability").GetComponent<Text>();
        Button_Special = Defender_Pad.transform.Find("Button_Special").gameObject;
        Text_Button_Special = Button_Special.transform.Find("Text_Button_Special").GetComponent<Text>();
    }

    void Start()
    {
        Slime_Common_Start();

        // For the player's party slime, both buttons start half transparent; a DOFade with
        // duration 0 applies the new alpha at once.
        if (tag.Equals("Party"))
        {
            Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);
            Button_Special.GetComponent<Image>().DOFade(0.5f, 0);
        }
        SlimeBossSetting();

        ShieldAngle = 30;
    }
    public void SlimeBossSetting()
    {
        // Scales the effect with the slime's size, e.g. a localScale.x of 2 turns 1 into 2; each
        // extra call multiplies again.
        WideKnockBackEffectScale = WideKnockBackEffectScale * transform.localScale.x;
    }
    void Update()
    {
        Slime_Common_Update();
        if (Shield_Up_YN.Equals("Y"))
        {
            ShieldUpAndDown("up");
        }
        if (Shield_Down_YN.Equals("Y"))
        {
            ShieldUpAndDown("down");
        }
        // Regeneration runs only while the shield is below full. Example: HP_Max 300 with
        // deltaTime 0.02 adds 0.12 per frame, and the clamp stops overshoot on the last frame.
        if (SHC.HP< SHC.HP_Max)
        {
            if(Shield != null)
            {
                SHC.HP += SHC.HP_Max * Weapon_Regen * Time.deltaTime;
                if (SHC.HP > SHC.HP_Max)
                {
                    SHC.HP = SHC.HP_Max;
                }
            }
        }
    }
    /// <summary>
    /// Adds Defender_Level × percent to shield damage, three times that amount to shield HP_Max,
    /// and the same amount to slime HP_Max, then refills both. Example: level 10 with percent 1
    /// gives +10 damage, +30 shield HP and +10 HP.
    /// </summary>
    public override void SetSlimeLevelDamage(float percent)
    {
        SHC.Damage = SHC.Damage + (ObscuredPrefs.GetInt("Defender_Level") * percent);
        SHC.HP_Max = SHC.HP_Max + (ObscuredPrefs.GetInt("Defender_Level") * 3 * percent); ;
        SHC.HP = SHC.HP_Max;
        HP_Max = HP_Max + (ObscuredPrefs.GetInt("Defender_Level") * percent);
        HP = HP_Max;
    }
    /// <summary>
    /// Each buff level adds 10% of the current value, scaled by percent. Example: Buff_HP_Defender
    /// 3 with percent 1 multiplies HP_Max by 1.3. The shield HP also uses the HP buff key, and both
    /// HP pools are refilled.
    /// </summary>
    public override void SetShopBuff(float percent)
    {
        SHC.Damage = SHC.Damage + (SHC.Damage * ((ObscuredPrefs.GetInt("Buff_Damage_Defender") * 0.1f) * percent));
        AblityDuration = AblityDuration + (AblityDuration * ((ObscuredPrefs.GetInt("Buff_Time_Defender") * 0.1f) * percent));
        HP_Max = HP_Max + (HP_Max * ((ObscuredPrefs.GetInt("Buff_HP_Defender") * 0.1f) * percent));
        HP = HP_Max;
        SHC.HP_Max = SHC.HP_Max + (SHC.HP_Max * ((ObscuredPrefs.GetInt("Buff_HP_Defender") * 0.1f) * percent));
        SHC.HP = SHC.HP_Max;
    }
    /// <summary>
    /// The collect buffs are fractions: damage grows by that share and the ability delay shrinks by
    /// it.
    /// </summary>
    public override void SetCollectGodBuff(float percent)
    {
        SHC.Damage = SHC.Damage + (SHC.Damage * (Common.getCollectDamageBuff() * percent));
        AblityDelay = AblityDelay - (AblityDelay * (Common.getCollectCollBuff() * percent));
    }
    public override void SetRankBuff(float percent)
    {
        // Damage gains 0.01 × rank × Rank_Damage_Int × (1 + 0.1 × Buff_Slime_Rank), times percent.
        // Example: rank 2, Rank_Damage_Int 5, Buff_Slime_Rank 0 and percent 1 add 10%.
        SHC.Damage = SHC.Damage + (SHC.Damage * ((0.01f * (ObscuredPrefs.GetInt("Defender_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))))))) * percent;
    }
    /// <summary>
    /// First applies the buffs of the selected god, then for each god listed here that is not
    /// selected, applies the same buffs if all its checked badges are "Y". Skipping the selected
    /// god keeps its buff from being applied twice. Gods not listed here get nothing.
    /// </summary>
    public override void SetGodBuff()
    {
        switch (ObscuredPrefs.GetInt("Selected_God_No"))
        {
            case 0:
                SetGodBuff_Type(0, "HP", 3);
                SetGodBuff_Type(0, "Weapon_HP", 3);
                break;
            case 3:
                SetGodBuff_Type(3, "Damage", 3);
                SetGodBuff_Type(3, "HP_Regen", 3);
                break;

            case 26:
                SetGodBuff_Type(26, "HP", 1);
                break;
            case 42:
                SetGodBuff_Type(42, "HP", 1);
                SetGodBuff_Type(42, "Weapon_HP", 1);
                break;

            case 54:
                SetGodBuff_Type(54, "Damage", 4);
                SetGodBuff_Type(54, "Weapon_HP", 4);
                break;
            case 55:
                SetGodBuff_Type(55, "Damage", 4);
                SetGodBuff_Type(55, "Weapon_HP", 4);
                break;

        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(0))
        {
            if (ObscuredPrefs.GetString("God_0_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_4").Equals("Y"))
            {
                SetGodBuff_Type(0, "HP", 3);
                SetGodBuff_Type(0, "Weapon_HP", 3);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(3))
        {
            if (ObscuredPrefs.GetString("God_3_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_4").Equals("Y"))
            {
                SetGodBuff_Type(3, "Damage", 3);
                SetGodBuff_Type(3, "HP_Regen", 3);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(26))
        {
            if (ObscuredPrefs.GetString("God_26_Badge_1").Equals("Y"))
            {
                SetGodBuff_Type(26, "HP", 1);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(42))
        {
            if (ObscuredPrefs.GetString("God_42_Badge_1").Equals("Y"))
            {
                SetGodBuff_Type(42, "HP",  1);
                SetGodBuff_Type(42, "Weapon_HP", 1);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(54))
        {
            if (ObscuredPrefs.GetString("God_54_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_4").Equals("Y"))
            {
                SetGodBuff_Type(54, "Damage", 4);
                SetGodBuff_Type(54, "Weapon_HP", 4);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(55))
        {
            if (ObscuredPrefs.GetString("God_55_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_4").Equals("Y"))
            {
                SetGodBuff_Type(55, "Damage", 4);
                SetGodBuff_Type(55, "Weapon_HP", 4);
            }
        }
    }
    /// <summary>
    /// The stored god level is raised by item, rank and relic percentages, each part rounded on its
    /// own. Example: level 10 with a 20% item and 10% relic buff becomes 10 + 2 + 0 + 1 = 13, so
    /// "HP" at BuffLevel 3 adds 3 × 5 × 13 = 195. An unknown BuffType changes nothing.
    /// </summary>
    public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
    {
        int Level = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
        Level = Level + Mathf.RoundToInt(Level * Common.getGodItemBuff(God_No) * 0.01f) + Mathf.RoundToInt(Level * Common.getGodRankBuff(God_No) * 0.01f) + Mathf.RoundToInt(Level * Common.getGodRelicBuff(God_No) * 0.01f);
        switch (BuffType)
        {
            case "HP":
                HP_Max = HP_Max + (BuffLevel * 5 * Level); HP = HP_Max;

                break;
            case "Weapon_HP":
                // Unlike "HP", this adds the same amount to current shield HP rather than
                // refilling it.
                SHC.HP_Max = SHC.HP_Max + (BuffLevel * 30 * Level); SHC.HP = SHC.HP + (BuffLevel * 30 * Level);
                break;
            case "Damage":
                SHC.Damage = SHC.Damage + (BuffLevel * Level);
                break;
            case "HP_Regen":
                HP_RegenPerSecond = HP_RegenPerSecond + (BuffLevel * 0.04f * Level);
                break;
        }
    }
    public override void SetSlimeWeaponEnhanceAndGrade(float Number)
    {
        // Strips the prefix and variant suffixes to get the base key, e.g. "Slime_Defender_Boss"
        // becomes "Defender".
        string slimeName = name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);
        int SlimeWeapon = ObscuredPrefs.GetInt(slimeName + "_Item_1");
        First_Damage = Common.WeaponDamageCheck(slimeName, SlimeWeapon, ObscuredPrefs.GetInt(slimeName + "_Item_1_" + SlimeWeapon + "_Enhance")) + 1;
        // The weapon damage is offset by 1 and then scaled by Number to become the shield's
        // damage.
        SHC.Damage = First_Damage * Number;
    }
    public override void SetPositionBonus()
    {
        // A position not listed here, or "First_Bottom", gives no bonus.
        switch (DefencePosition)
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
                SHC.Damage = SHC.Damage * 1.1f;
                AblityDelay = AblityDelay * 0.9f;
                break;
            case "Last_Bottom":
                SHC.Damage = SHC.Damage * 1.1f;
                break;
        }
    }
    /// <summary>
    /// Per level, times percent: HP +10, move speed +0.3, jump height +0.2, shield HP +30, shield
    /// size +0.01 and knockback +0.3. Current HP and shield HP rise by the same amounts as their
    /// maximums rather than being refilled.
    /// </summary>
    public override void SetSlimeStats(float percent)
    {
        Defender_HP_Level = ObscuredPrefs.GetInt("Defender_HP_Level");
        Defender_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Defender_MOVE_SPEED_Level");
        Defender_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Defender_JUMP_HEIGHT_Level");
        Defender_SHIELD_HP_Level = ObscuredPrefs.GetInt("Defender_SHIELD_HP_Level");
        Defender_SHIELD_SIZE_Level = ObscuredPrefs.GetInt("Defender_SHIELD_SIZE_Level");
        Defender_KNOCKBACK_Level = ObscuredPrefs.GetInt("Defender_KNOCKBACK_Level");

        HP_Max = HP_Max + (Defender_HP_Level * (10 * percent));
        HP = HP + (Defender_HP_Level * (10 * percent));
        SLMC.Move_Speed = SLMC.Move_Speed + (Defender_MOVE_SPEED_Level * (0.3f * percent));
        SLMC.Jump_Height = SLMC.Jump_Height + (Defender_JUMP_HEIGHT_Level * (0.2f * percent));
        SHC.HP_Max = SHC.HP_Max + (Defender_SHIELD_HP_Level * (30 * percent));
        SHC.HP = SHC.HP + (Defender_SHIELD_HP_Level * (30 * percent));
        SHC.Shield_Size = SHC.Shield_Size + (Defender_SHIELD_SIZE_Level * (0.01f * percent));
        SHC.Knockback_Power = SHC.Knockback_Power + (Defender_KNOCKBACK_Level * (0.3f * percent));
        // The shield's scale is set uniformly from Shield_Size, so size levels show at once.
        Shield.transform.localScale = new Vector3(SHC.Shield_Size, SHC.Shield_Size, SHC.Shield_Size);
        WideKnockBackEffectScale = WideKnockBackEffectScale + (Defender_SHIELD_SIZE_Level * (0.01f * percent));
    }
    /// <summary>
    /// Each pass advances the counters by one and then waits a second, so AblityTime,
    /// AblityDurationTime and SpecialSkillTime count roughly in seconds.
    /// </summary>
    public override IEnumerator IE_Ablity_Check()
    {
        while (true)
        {
            AblityTime++;
            AblityDurationTime--;
            SpecialSkillTime++;

            if (tag.Equals("Party"))
            {
                // Shows the remaining special cooldown rounded down, and clears the text once it
                // is ready.
                if (SpecialSkillDelay - SpecialSkillTime <= 0)
                {
                    Text_Button_Special.text = string.Empty;
                }
                else
                {
                    Text_Button_Special.text = Mathf.Floor(SpecialSkillDelay - SpecialSkillTime).ToString();
                }

                if (SpecialSkillTime > SpecialSkillDelay)
                {
                    if (tag.Equals("Party"))
                    {
                        // Once past the delay, the counter is pinned at 100, which keeps it at or
                        // above SpecialSkillDelay for any delay up to 100.
                        SpecialSkillTime = 100;
                        Button_Special.GetComponent<Image>().DOFade(1, 0);
                    }
                }
            }

            if (tag.Equals("Party"))
            {
                if (AblityDelay - AblityTime <= 0)
                {
                    Text_Button_Ability.text = string.Empty;
                }
                else
                {
                    if (Shield != null)
                    {
                        Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
                    }
                }

                if (AblityTime > AblityDelay)
                {
                    // The ready state and its animations switch on only once per cooldown; Ability
                    // sets the flag back to "N".
                    if (AbilityReadyStatus.Equals("N"))
                    {
                        AbilityReadyStatus = "Y";
                        Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
                        Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
                        if (Defender_Pad != null)
                        {
                            Button_Ability.GetComponent<Image>().DOFade(1, 0);
                        }
                    }
                }
            }
            // When the duration expires during an active ability, every boosted value is put back
            // from the snapshot.
            if (AblityDurationTime < 0)
            {
                if (AblityStatus.Equals("Y"))
                {
                    SHC.HP_Max = Orgin_Shield_Hp_Max;
                    SHC.HP = Orgin_Shield_Hp_Max;
                    SHC.Shield_Size = Orgin_Shield_Size;
                    WideKnockBackEffectScale = Orgin_WideKnockBackEffectScale;
                    // Shifts the counter so the remaining special cooldown carries over. Example:
                    // original delay 20, halved 10, counter 4 leaves 6 to go; the counter becomes
                    // 14, again 6 short of 20.
                    SpecialSkillTime = SpecialSkillTime + (Orgin_SpecialSkillDelay - SpecialSkillDelay);
                    SpecialSkillDelay = Orgin_SpecialSkillDelay;

                    SHC.Knockback_Power = Orgin_Knockback_Power;
                    SLMC.Move_Speed = Orgin_Move_Speed;
                    SLMC.Jump_Height = Orgin_Jump_Height;
                    if (Shield != null)
                    {
                        SHC.ChangeShieldSize();
                    }
                    Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
                    Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
                    // The extra 1.1-second wait pauses this loop before AblityStatus returns to
                    // "N", so Ability cannot restart until then.
                    yield return new WaitForSeconds(1.1f);
                    AblityStatus = "N";
                }
            }
            yield return new WaitForSeconds(1f);
        }
    }
    /// <summary>
    /// Runs only once the cooldown has passed and no ability is active. The Orgin_ snapshot must be
    /// taken before the boosts below, or the restore in IE_Ablity_Check would bring back boosted
    /// values.
    /// </summary>
    public void Ability()
    {
        if (AblityTime > AblityDelay)
        {
            if (AblityStatus.Equals("N"))
            {
                arr.Clear();
                arr.Add("Ani_Power");
                arr.Add(Slime_Default.transform.position + new Vector3(0, 1, 0));
                arr.Add(new Vector3(1, 1, 1));
                Ani_Manager.SendMessage("CallAni", arr);

                arr.Clear();
                arr.Add("Sound_HeartBeat");
                Sound_Manager.SendMessage("CallClip", arr);

                Stage_Manager.SendMessage("SkillEffect");

                arr.Clear();
                arr.Add("Sound_Defender_Ability");
                Sound_Manager.SendMessage("CallClip", arr);

                AblityTime = 0;
                AblityDurationTime = AblityDuration;
                AblityStatus = "Y";
                AbilityReadyStatus = "N";
                Orgin_Shield_Hp_Max = SHC.HP_Max;
                Orgin_Shield_Size = SHC.Shield_Size;
                Orgin_WideKnockBackEffectScale = WideKnockBackEffectScale;
                Orgin_SpecialSkillDelay = SpecialSkillDelay;

                Orgin_Knockback_Power = SHC.Knockback_Power;
                Orgin_Move_Speed = SLMC.Move_Speed;
                Orgin_Jump_Height = SLMC.Jump_Height;

                Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
                Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
                Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
                Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
                Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);

                // The shield's HP is raised to one million for the duration and restored from
                // Orgin_Shield_Hp_Max afterwards.
                SHC.HP_Max = 1000000;
                SHC.HP = 1000000;
                SHC.Shield_Size = SHC.Shield_Size + 1;
                WideKnockBackEffectScale = WideKnockBackEffectScale + 1;
                // Halving the delay makes the special skill come back twice as fast while the
                // ability lasts.
                SpecialSkillDelay = SpecialSkillDelay * 0.5f;

                SHC.Knockback_Power = SHC.Knockback_Power+3;
                SLMC.Move_Speed = SLMC.Move_Speed + 3;
                SLMC.Jump_Height = SLMC.Jump_Height + 1;
                if (Shield != null)
                {
                    SHC.ChangeShieldSize();
                }
            }
        }
    }
    /// <summary>
    /// Stops shield rotation by clearing both direction flags.
    /// </summary>
    public void AllStop()
    {
        Shield_Up_YN = "N";
        Shield_Down_YN = "N";
    }
    /// <summary>
    /// Any direction other than "up", "down" or "none" leaves the flags unchanged.
    /// </summary>
    public void ShieldUpDownChange(string Direction)
    {
        switch (Direction) 
        {
            case "up":
                Shield_Up_YN = "Y";
                Shield_Down_YN = "N";
                break;
            case "down":
                Shield_Up_YN = "N";
                Shield_Down_YN = "Y";
                break;
            case "none":
                Shield_Up_YN = "N";
                Shield_Down_YN = "N";
                break;
        }
    }
    /// <summary>
    /// Turns the shield at 100 degrees per second, e.g. about 1.67 degrees per frame at 60 frames
    /// per second. Going up it snaps to 90 once ShieldLimitAngleUp is reached; going down it stops
    /// at -90.
    /// </summary>
    public void ShieldUpAndDown(string UpOrDown)
    {
        switch (UpOrDown)
        {
            case "up":
                if (ShieldAngle < ShieldLimitAngleUp)
                {
                    ShieldAngle = ShieldAngle + (100 * Time.deltaTime);
                }
                else
                {
                    ShieldAngle = 90;
                }
                break;
            case "down":
                if (ShieldAngle > -90)
                {
                    ShieldAngle = ShieldAngle - (100 * Time.deltaTime);
                }
                else
                {
                    ShieldAngle = -90;
                }
                break;
        }
        if (Shield != null)
        {
            Shield.transform.eulerAngles = new Vector3(0, 0, ShieldAngle);
        }
    }
    /// <summary>
    /// Starting the coroutine by its string name also lets it be stopped by name.
    /// </summary>
    public void DefenderDash()
    {
        StartCoroutine("IE_DefenderDash");
    }
    /// <summary>
    /// While a dash runs, shield damage is multiplied by 1.5 and knockback raised by 10. The slime
    /// tweens 10 units forward and 2 up over one second with an OutExpo ease and is sent IE_NoHurt
    /// for 1 second. The saved values and the dash flag are restored afterwards only if the shield
    /// still exists, and LineOverCheck runs after the move.
    /// </summary>
    IEnumerator IE_DefenderDash()
    {
        if (DefenderDash_YN.Equals("N"))
        {
            DefenderDash_YN = "Y";

            float OrginX = transform.position.x;
            float OrginKnockbackPower = SHC.Knockback_Power;
            float OrginDamage = SHC.Damage;

            SHC.Damage = SHC.Damage * 1.5f;
            SHC.Knockback_Power = SHC.Knockback_Power + 10;
            arr.Clear();
            arr.Add("Ani_Dash_Smoke");
            arr.Add(new Vector3(Jump_Check.transform.position.x, Jump_Check.transform.position.y + 1, 0));
            arr.Add(new Vector3(0.5f, 0.5f, 1));
            Ani_Manager.SendMessage("CallAni", arr);
            SLMC.SendMessage("IE_NoHurt", 1f);
            transform.DOMove(new Vector3(transform.position.x + 10, transform.position.y + 2, 0), 1).SetEase(Ease.OutExpo);
            yield return new WaitForSeconds(1);
            if (Shield != null)
            {
                SHC.Knockback_Power = OrginKnockbackPower;
                SHC.Damage = OrginDamage;
                DefenderDash_YN = "N";

            }
            SLMC.LineOverCheck();
        }
        yield return new WaitForSeconds(0);
    }
    /// <summary>
    /// The death animation is sized from the slime's x scale. For the party slime, the portrait is
    /// marked dead and the control pad removed; the party slider updates in every case.
    /// </summary>
    public override void Die()
    {
        Arr_Ani.Clear();
        Arr_Ani.Add("Ani_Die_001");
        Arr_Ani.Add(Slime_Default.transform.position + new Vector3(0, -0.6f, 0));
        Arr_Ani.Add(new Vector3(transform.localScale.x * 0.6f, transform.localScale.x * 0.6f, 0));
        Ani_Manager.SendMessage("CallAni", Arr_Ani);
        
        if (gameObject.tag.Equals("Party"))
        {
            Stage_Manager.SendMessage("SetPortraitsDie", "Defender");
            Destroy(GameObject.Find("Defender_Pad"));
        }
        Stage_Manager.SendMessage("SetPartySlider");
        Destroy(gameObject);
    }
    /// <summary>
    /// Runs only while the shield exists and the cooldown has passed. The wide-knockback effect is
    /// placed 4 × WideKnockBackEffectScale ahead of the shield. Each active enemy more than 0 and
    /// less than 15 units ahead of the shield on x has its tweens killed and is pushed 10 units
    /// further in 0.3 seconds.
    /// </summary>
    public void SpecialSkill()
    {
        if(Shield != null)
        {
            if(SpecialSkillTime >= SpecialSkillDelay)
            {
                SpecialSkillTime = 0;
                HT.Clear();
                HT.Add("time", 1f);
                HT.Add("power", 0.5f);
                if (tag.Equals("Party"))
                {
                    HT.Add("CameraShake_YN", "Y");
                }
                Main_Camera.SendMessage("ShakeCameraAmount", HT);

                arr.Clear();
                arr.Add("Sound_WideKnockback");
                Sound_Manager.SendMessage("CallClip", arr);
                arr.Clear();
                arr.Add("Ani_Wide_Knockback");
                arr.Add(Shield.transform.position + (new Vector3(4, 0, 0) * WideKnockBackEffectScale));
                arr.Add(new Vector3(WideKnockBackEffectScale, WideKnockBackEffectScale, WideKnockBackEffectScale));
                arr.Add(new Vector3(0, 0, -90));
                arr.Add(Shield);
                Ani_Manager.SendMessage("CallAni", arr);
                GameObject[] Enemy = GameObject.FindGameObjectsWithTag("Enemy");
                for (int i = 0; i < Enemy.Length; i++)
                {
                    if (Enemy[i].active)
                    {
                        if (Enemy[i].transform.position.x > Shield.transform.position.x)
                        {
                            if (Enemy[i].transform.position.x < Shield.transform.position.x + 15)
                            {
                                // DOKill(false) stops the enemy's running tweens without
                                // completing them, so the push is not fought by another move.
                                Enemy[i].transform.DOKill(false);
                                Enemy[i].transform.DOMoveX(Enemy[i].transform.position.x + 10, 0.3f);
                            }
                        }
                    }
                }
                if (tag.Equals("Party"))
                {
                    Button_Special.GetComponent<Image>().DOFade(0.5f, 0);
                }
            }
        }
    }

    
}
