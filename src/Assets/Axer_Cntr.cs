/*
 * Runs an axe-swinging unit. Awake caches the sword and its damage point, the camera and the pad
 * buttons. Start applies boss scaling, and Update advances the swing and rage timers and sets the
 * button fades from Rage. The stat overrides add level, shop, rank, god, weapon and position
 * bonuses to the Damage and Sword_Range held on the sword's Axe_Cntr, to HP, and to movement on
 * SLMC. Both attack coroutines deal damage through DamageInArea, which also fills Rage. Ability
 * saves the current stats into the Orgin_ fields and boosts them, and IE_Ablity_Check writes them
 * back when the duration runs out.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Axer_Cntr : Slime_Class
{
    /// <summary>
    /// Every hit reads Damage and Sword_Range from this component, so every stat method changes
    /// those values on it rather than keeping its own copy.
    /// </summary>
    private Axe_Cntr AXC;
    private GameObject Sword;
    private GameObject Sword_Center;
    private GameObject Main_Camera;
    private GameObject Damage_Point;

    /// <summary>
    /// Ability takes these snapshots and IE_Ablity_Check writes them back when the boost ends; they
    /// hold real values only after Ability has run once.
    /// </summary>
    private float Orgin_Sword_Size;
    private Vector3 Orgin_Sword_Range;
    private float Orgin_Damage;
    private float Orgin_Damage_Delay;
    private float Orgin_Move_Speed;
    private float Orgin_Jump_Height;
    private float Orgin_Rage_Plus;
    private float Orgin_Ani_Smash_Size;
    /// <summary>
    /// Upgrade levels read from prefs; only SetSlimeStats uses them.
    /// </summary>
    private int Axer_HP_Level;
    private int Axer_MOVE_SPEED_Level;
    private int Axer_JUMP_HEIGHT_Level;
    private int Axer_POWER_Level;
    private int Axer_SWORD_SIZE_Level;
    private int Axer_RAGE_SPEED_Level;
    [HideInInspector] public float Rage_Max = 100f;
    /// <summary>
    /// Amount added to Rage for each enemy hit outside a rage attack; SetSlimeStats raises it and
    /// Ability doubles it.
    /// </summary>
    [HideInInspector] public float Rage_Plus = 0.5f;
    /// <summary>
    /// Seconds since the last normal swing; IE_AxeAttack compares it with DamageDelay to allow the
    /// next swing.
    /// </summary>
    [HideInInspector] public float DamageTime;
    public float DamageDelay;
    /// <summary>
    /// Reset when a rage attack starts; the rage loop repeats while it is below RageDelay, so
    /// RageDelay is the whole rage attack time, including the wind-up.
    /// </summary>
    [HideInInspector] public float RageTime;
    public float RageDelay;
    [HideInInspector] public float Rage;
    private int layerMask;
    /// <summary>
    /// String flag holding "Y" or "N"; while it is "Y", normal swings are blocked and hits give no
    /// Rage.
    /// </summary>
    [HideInInspector] public string RageAttackDoing_YN = "N";
    private GameObject Button_Ability;
    private Text Text_Button_Ability;
    private GameObject Button_Throw;
    private GameObject Button_Sword;
    /// <summary>
    /// Stops a second swing from starting during the 0.1 s animation of the current one.
    /// </summary>
    private string AxeAttack_Doing = "N";

    /// <summary>
    /// Scale of the smash effect; boss size, sword-size level and the ability all multiply it.
    /// </summary>
    private float Ani_Smash_Size = 1f;
    private void Awake()
    {
        Common_Awake();

        // Each lookup goes by object name, so a renamed child makes Find return null, and the
        // chained .gameObject or GetComponent call then throws.
        Main_Camera = GameObject.Find("Main_Camera").gameObject;
        Sword = transform.Find("Sword").gameObject;
        Sword_Center = Sword.transform.Find("Sword_Center").gameObject;
        Damage_Point = Sword.transform.Find("Damage_Point").gameObject;
        AXC = Sword.GetComponent<Axe_Cntr>();
        layerMask = Common.GetLayerMask("Slime_Axe");

        // Axer_Pad is read here after Common_Awake and must be set by this point.
        Button_Ability = Axer_Pad.transform.Find("Button_Ability").gameObject;
        Text_Button_Ability = Button_Ability.transform.Find("Text_Button_Ability").GetComponent<Text>();
        Button_Throw = Axer_Pad.transform.Find("Button_Throw").gameObject;
        Button_Sword = Axer_Pad.transform.Find("Button_Sword").gameObject;
    }
    private void Start()
    {
        Slime_Common_Start();
        // Multiplies by localScale.x once; a second call would compound it. With scale 2,
        // Sword_Range and Ani_Smash_Size both double.
        SlimeBossSetting();
        // A zero-duration DOFade sets alpha at once, so party units start with the ability and
        // throw buttons half transparent.
        if (tag.Equals("Party")) Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);
        if (tag.Equals("Party")) Button_Throw.GetComponent<Image>().DOFade(0.5f, 0f);
    }
    private void Update()
    {
        Slime_Common_Update();
        // These timers grow without bound; they are only compared against delays.
        DamageTime += 1 * Time.deltaTime;
        RageTime += 1 * Time.deltaTime;

        // Every frame for party units: full Rage with no rage attack makes throw opaque; full Rage
        // during a rage attack dims sword; Rage below 100 dims throw and dims sword only while a
        // rage attack runs.
        if (Button_Throw != null)
        {
            if (Rage >= 100f)
            {
                if (RageAttackDoing_YN.Equals("N"))
                {
                    if (tag.Equals("Party"))
                        Button_Throw.GetComponent<Image>().DOFade(1f, 0);
                }
                else
                {
                    if (tag.Equals("Party"))
                        Button_Sword.GetComponent<Image>().DOFade(0.5f, 0);
                }
            }
            else
            {
                if (tag.Equals("Party"))
                    Button_Throw.GetComponent<Image>().DOFade(0.5f, 0);
                if (RageAttackDoing_YN.Equals("Y"))
                {
                    if (tag.Equals("Party"))
                        Button_Sword.GetComponent<Image>().DOFade(0.5f, 0);
                }
                else
                {
                    if (tag.Equals("Party"))
                        Button_Sword.GetComponent<Image>().DOFade(1f, 0);
                }
            }
        }
    }
    /// <summary>
    /// Adds Axer_Level × percent to damage and to max HP, then refills HP; level 10 with percent
    /// 1.5 gives +15 to each.
    /// </summary>
    public override void SetSlimeLevelDamage(float percent)
    {
        AXC.Damage += (ObscuredPrefs.GetInt("Axer_Level") * percent);
        HP_Max += (ObscuredPrefs.GetInt("Axer_Level") * percent);
        HP = HP_Max;
    }
    /// <summary>
    /// Each shop buff level adds 10 % of the current value, scaled by percent; Buff_Damage_Axer 3
    /// with percent 1 makes damage ×1.3.
    /// </summary>
    public override void SetShopBuff(float percent)
    {
        AXC.Damage += (AXC.Damage * (ObscuredPrefs.GetInt("Buff_Damage_Axer") * 0.1f) * percent);
        AblityDuration += (AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_Axer") * 0.1f) * percent);
        HP_Max += (HP_Max * (ObscuredPrefs.GetInt("Buff_HP_Axer") * 0.1f) * percent);
        HP = HP_Max;
    }

    /// <summary>
    /// Both collect buffs are applied as fractions of the current value: damage grows and
    /// AblityDelay shrinks.
    /// </summary>
    public override void SetCollectGodBuff(float percent)
    {
        AXC.Damage += (AXC.Damage * Common.getCollectDamageBuff() * percent);
        AblityDelay -= (AblityDelay * Common.getCollectCollBuff() * percent);
    }
    
    public void SlimeBossSetting()
    {
        AXC.Sword_Range *= transform.localScale.x;
        Ani_Smash_Size *= transform.localScale.x;
    }
    public override void SetRankBuff(float percent)
    {
        // Damage rises by 0.01 × rank × Rank_Damage_Int × (1 + 0.1 × Buff_Slime_Rank) × percent of
        // itself; rank 2, Rank_Damage_Int 5, no rank buff and percent 1 give +10 %.
        AXC.Damage += (AXC.Damage * ((0.01f * ((ObscuredPrefs.GetInt("Axer_Rank") * Data_Manager_Cntr.Rank_Damage_Int) * (1 + (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank")))))) * percent);
    }
    public override void SetGodBuff()
    {
        // Applies the selected god's buffs; an id with no case gets nothing here.
        switch (ObscuredPrefs.GetInt("Selected_God_No"))
        {
            case 3:
                SetGodBuff_Type(3, "Damage", 3);
                SetGodBuff_Type(3, "HP_Regen", 3);
                break;
            case 9:
                SetGodBuff_Type(9, "Damage", 3);
                break;
            case 13:
                SetGodBuff_Type(13, "HP", 3);
                SetGodBuff_Type(13, "Damage", 3);
                break;
            case 15:
                SetGodBuff_Type(15, "Damage", 3);
                break;
            case 25:
                SetGodBuff_Type(25, "HP_Regen", 2);
                break;
            case 31:
                SetGodBuff_Type(31, "Damage", 2);
                break;
            case 37:
                SetGodBuff_Type(37, "HP_Regen", 3);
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
            case 56:
                SetGodBuff_Type(56, "Damage", 4);
                SetGodBuff_Type(56, "HP", 4);
                break;
            case 60:
                SetGodBuff_Type(60, "Damage", 5);
                SetGodBuff_Type(60, "HP", 5);
                break;
        }
        // Each block below gives a god's buff without selecting it once its badges are all "Y".
        // The Selected_God_No check keeps the selected god from counting twice. Gods 25 and 31
        // need two badges, gods 41, 43 and 60 need one, the rest need four, and god 37 has no
        // badge block.
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(3) && ObscuredPrefs.GetString("God_3_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(3, "Damage", 3);
            SetGodBuff_Type(3, "HP_Regen", 3);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(9) && ObscuredPrefs.GetString("God_9_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(9, "Damage", 3);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(13) && ObscuredPrefs.GetString("God_13_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_13_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_13_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_13_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(13, "HP", 3);
            SetGodBuff_Type(13, "Damage", 3);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(15) && ObscuredPrefs.GetString("God_15_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(15, "Damage", 3);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(25) && ObscuredPrefs.GetString("God_25_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_25_Badge_2").Equals("Y"))
        {
            SetGodBuff_Type(25, "HP_Regen", 2);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(31) && ObscuredPrefs.GetString("God_31_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_31_Badge_2").Equals("Y"))
        {
            SetGodBuff_Type(31, "Damage", 2);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(41) && ObscuredPrefs.GetString("God_41_Badge_1").Equals("Y"))
        {
            SetGodBuff_Type(41, "HP_Regen", 1);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(43) && ObscuredPrefs.GetString("God_43_Badge_1").Equals("Y"))
        {
            SetGodBuff_Type(43, "HP_Regen", 1);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(45) && ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(45, "Damage", 4);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(46) && ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(46, "Damage", 4);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(56) && ObscuredPrefs.GetString("God_56_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_56_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_56_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_56_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(56, "Damage", 4);
            SetGodBuff_Type(56, "HP", 4);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(60) && ObscuredPrefs.GetString("God_60_Badge_1").Equals("Y"))
        {
            SetGodBuff_Type(60, "Damage", 5);
            SetGodBuff_Type(60, "HP", 5);
        }
    }
    public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
    {
        // The stored god level is raised by item and rank percentages, each rounded on its own;
        // level 10 with item buff 20 and rank buff 0 becomes 10 + 2 = 12.
        int Level = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
        Level = Level + Mathf.RoundToInt(Level * Common.getGodItemBuff(God_No) * 0.01f) + Mathf.RoundToInt(Level * Common.getGodRankBuff(God_No) * 0.01f);
        // HP adds BuffLevel × 5 × Level, Damage adds BuffLevel × 2 × Level and regen adds
        // BuffLevel × 0.04 × Level; BuffLevel 3 at Level 12 adds 72 damage. An unknown BuffType
        // changes nothing.
        switch (BuffType)
        {
            case "HP":
                HP_Max += BuffLevel * 5 * Level;
                HP = HP_Max;
                break;
            case "Damage":
                AXC.Damage += BuffLevel * 2 * Level;
                break;
            case "HP_Regen":
                HP_RegenPerSecond += BuffLevel * 0.04f * Level;
                break;
        }
    }
    public override void SetSlimeWeaponEnhanceAndGrade(float Number)
    {
        // Strips the prefix and suffixes so NPC, baby and boss variants use the base unit's pref
        // keys; "Slime_Axer_Boss" becomes "Axer".
        string Name = name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);
        int Item = ObscuredPrefs.GetInt(Name + "_Item_1");
        // The weapon damage plus 1, times Number, replaces AXC.Damage, so any damage bonus applied
        // before this call is overwritten.
        First_Damage = Common.WeaponDamageCheck(Name, Item, ObscuredPrefs.GetInt(Name + "_Item_1_" + Item.ToString() + "_Enhance")) + 1;
        AXC.Damage = First_Damage * Number;
    }
    public override void SetPositionBonus()
    {
        // A DefencePosition with no case leaves stats unchanged.
        switch (DefencePosition)
        {
            //First_1
            case "First_Top":
                AblityDelay = AblityDelay * 0.9f;                                               //-10%
                break;
            //First_2
            case "First_Bottom":
                break;
            //Second_1
            case "Second_Top":
                SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;                                       //+10%
                AblityDelay = AblityDelay * 0.9f;                                               //-10%
                break;
            //Second_2
            case "Second_Bottom":
                SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;                                       //+10%
                break;
            //Last_1
            case "Last_Top":
                AXC.Damage = AXC.Damage * 1.1f;                                                 //+10%
                AblityDelay = AblityDelay * 0.9f;                                               //-10%
                break;
            //Last_2
            case "Last_Bottom":
                AXC.Damage = AXC.Damage * 1.1f;                                                 // +10%
                break;
        }
    }
    public override void SetSlimeStats(float percent)
    {
        Axer_HP_Level = ObscuredPrefs.GetInt("Axer_HP_Level");
        Axer_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Axer_MOVE_SPEED_Level");
        Axer_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Axer_JUMP_HEIGHT_Level");
        Axer_POWER_Level = ObscuredPrefs.GetInt("Axer_POWER_Level");
        Axer_SWORD_SIZE_Level = ObscuredPrefs.GetInt("Axer_SWORD_SIZE_Level");
        Axer_RAGE_SPEED_Level = ObscuredPrefs.GetInt("Axer_RAGE_SPEED_Level");
        // HP_Max and HP both rise by the same amount, so the gap between them stays the same.
        HP_Max += Axer_HP_Level * (10 * percent);
        HP += Axer_HP_Level * (10 * percent);
        SLMC.Move_Speed += Axer_MOVE_SPEED_Level * (0.3f * percent);
        SLMC.Jump_Height += Axer_JUMP_HEIGHT_Level * (0.2f * percent);
        AXC.Damage += Axer_POWER_Level * (2 * percent);
        Rage_Plus = Rage_Plus + Axer_RAGE_SPEED_Level * (0.1f * percent);
        // Hit box, sword scale and smash effect all grow by 2 % per sword-size level times
        // percent, keeping visuals and reach matched; level 5 with percent 1 gives ×1.1.
        AXC.Sword_Range += AXC.Sword_Range * ((0.02f * Axer_SWORD_SIZE_Level) * percent);
        Sword.transform.localScale += Sword.transform.localScale * ((0.02f * Axer_SWORD_SIZE_Level) * percent);

        Ani_Smash_Size += Ani_Smash_Size * ((0.02f * Axer_SWORD_SIZE_Level) * percent);
    }
    public IEnumerator IE_AxeAttack()
    {
        // If the swing is not allowed, the coroutine does nothing and ends after a zero wait.
        if (DamageTime > DamageDelay && RageAttackDoing_YN.Equals("N") && AxeAttack_Doing.Equals("N"))
        {
            AxeAttack_Doing = "Y";
            DamageTime = 0f;

            // The sword turns 180° and back, 0.05 s each; the waits match the tweens, so damage
            // lands after the swing returns.
            Sword.transform.eulerAngles = new Vector3(0, 0, 0);
            Sword.transform.DORotate(new Vector3(0, 0, 180), 0.05f, RotateMode.FastBeyond360).SetEase(Ease.OutExpo);
            yield return new WaitForSeconds(0.05f);
            Sword.transform.DORotate(new Vector3(0, 0, 0), 0.05f, RotateMode.FastBeyond360).SetEase(Ease.InExpo);
            yield return new WaitForSeconds(0.05f);

            // The shared arr list is cleared before each message because the same instance carries
            // every effect and sound request.
            arr.Clear();
            arr.Add("Ani_Mine");
            arr.Add(new Vector3(Damage_Point.transform.position.x, Slime_Default.transform.position.y + (1.5f * Sword.transform.localScale.x), 0f));
            arr.Add(new Vector3(Sword.transform.localScale.x, Sword.transform.localScale.x, 0f) * 1.5f);
            Ani_Manager.SendMessage("CallAni", arr);

            arr.Clear();
            arr.Add("Ani_Smash_Red");
            // The smash offset is scaled by both the sword scale and the unit scale, so it follows
            // boss size and sword upgrades.
            arr.Add(new Vector3(Damage_Point.transform.position.x + (1f * Sword.transform.localScale.x * transform.localScale.x), Slime_Default.transform.position.y + (-0.7f * Sword.transform.localScale.x * transform.localScale.x), 0f));
            arr.Add(new Vector3(Ani_Smash_Size, Ani_Smash_Size, Ani_Smash_Size));
            Ani_Manager.SendMessage("CallAni", arr);

            arr.Clear();
            arr.Add("Sound_Missile_Hit");
            Sound_Manager.SendMessage("CallClip", arr);

            // Camera shake settings; the shake flag is added only for party units.
            HT.Clear();
            HT.Add("time", 0.05f);
            HT.Add("power", 0.5f);
            if (tag.Equals("Party"))
                HT.Add("CameraShake_YN", "Y");
            Main_Camera.SendMessage("ShakeCameraAmount", HT);

            // A normal swing uses damage multiplier 1.
            DamageInArea(1);
            AxeAttack_Doing = "N";
        }
        yield return new WaitForSeconds(0f);
    }
    public IEnumerator IE_AxeAttackRage()
    {
        // Needs full Rage; Rage is spent in full when the attack starts.
        if (RageAttackDoing_YN.Equals("N") && Rage >= 100f)
        {
            RageAttackDoing_YN = "Y";
            Rage = 0f;
            if (tag.Equals("Party"))
                Button_Throw.GetComponent<Image>().DOFade(0.5f, 0);

            RageTime = 0;

            arr.Clear();
            arr.Add("Sound_Axer_Rage_First");
            Sound_Manager.SendMessage("CallClip", arr);

            // RageTime was reset before this wait, so the 0.8 s wind-up counts against RageDelay.
            yield return new WaitForSeconds(0.8f);

            // Each pass takes about 0.1 s; with RageDelay 2 that is about 12 swings after the
            // wind-up.
            while (RageTime < RageDelay)
            {
                arr.Clear();
                arr.Add("Sound_Axer_Rage");
                Sound_Manager.SendMessage("CallClip", arr);

                Sword.transform.eulerAngles = new Vector3(0, 0, 0);
                Sword.transform.DORotate(new Vector3(0, 0, 180), 0.05f, RotateMode.FastBeyond360).SetEase(Ease.OutExpo);

                arr.Clear();
                arr.Add("Ani_Mine");
                arr.Add(new Vector3(Damage_Point.transform.position.x, Slime_Default.transform.position.y + (1.5f * Sword.transform.localScale.x), 0f));
                arr.Add(new Vector3(Sword.transform.localScale.x, Sword.transform.localScale.x, 0f) * 1.5f);
                Ani_Manager.SendMessage("CallAni", arr);

                arr.Clear();
                arr.Add("Ani_Smash_Red");
                arr.Add(new Vector3(Damage_Point.transform.position.x + (1f * Sword.transform.localScale.x * transform.localScale.x), Slime_Default.transform.position.y + (-0.7f * Sword.transform.localScale.x * transform.localScale.x), 0f));
                arr.Add(new Vector3(Ani_Smash_Size, Ani_Smash_Size, Ani_Smash_Size));
                Ani_Manager.SendMessage("CallAni", arr);

                arr.Clear();
                arr.Add("Sound_Missile_Hit");
                Sound_Manager.SendMessage("CallClip", arr);

                HT.Clear();
                HT.Add("time", 0.05f);
                HT.Add("power", 0.5f);
                if (tag.Equals("Party"))
                    HT.Add("CameraShake_YN", "Y");
                Main_Camera.SendMessage("ShakeCameraAmount", HT);

                // Rage swings deal double damage and give no Rage because the flag is "Y".
                DamageInArea(2);

                yield return new WaitForSeconds(0.05f);
                Sword.transform.DORotate(new Vector3(0, 0, 0), 0.05f, RotateMode.FastBeyond360).SetEase(Ease.OutExpo);
                yield return new WaitForSeconds(0.05f);
            }
            RageAttackDoing_YN = "N";
            if (Axer_Pad != null)
                Axer_Pad.transform.Find("Button_Sword").gameObject.SetActive(true);
        }
        yield return new WaitForSeconds(0f);
    }
    public void DamageInArea(int Number)
    {
        // Box centred on Damage_Point, sized by Sword_Range, unrotated and filtered to the
        // Slime_Axe layer mask; each collider found is handled once per call.
        Collider2D[] hitCollider = Physics2D.OverlapBoxAll(Damage_Point.transform.position, AXC.Sword_Range, layerMask);

        foreach (var col in hitCollider)
        {
            if (col.gameObject.tag.Equals("Enemy"))
            {
                arr.Clear();
                arr.Add("Sound_SwordHurt");
                Sound_Manager.SendMessage("CallClip", arr);
                // Damage is Damage × Buff_Attack_Amount × Number, for example 20 × 1 × 2 = 40.
                // Party units add it to StageDamage_Axer and send "Hurt"; other units send
                // "HurtWithoutCombo". Rage is gained per enemy, so three enemies give 3 ×
                // Rage_Plus.
                if (tag.Equals("Party"))
                {
                    if (RageAttackDoing_YN.Equals("N"))
                    {
                        Rage = Rage + Rage_Plus;
                    }
                    Data_Manager_Cntr.StageDamage_Axer += AXC.Damage * Buff_Attack_Amount * Number;
                    col.gameObject.SendMessage("Hurt", (AXC.Damage * Buff_Attack_Amount * Number));
                }
                else
                {
                    if (RageAttackDoing_YN.Equals("N"))
                    {
                        Rage = Rage + Rage_Plus;
                    }
                    col.gameObject.SendMessage("HurtWithoutCombo", (AXC.Damage * Buff_Attack_Amount * Number));
                }
            }
            if (col.gameObject.tag.Equals("Enemy_Shield"))
            {
                // A normal swing always reaches shields; a rage swing does so only when DamageTime
                // exceeds DamageDelay.
                if (Number.Equals(1) || DamageDelay < DamageTime)
                {
                    if (col.gameObject.activeInHierarchy)
                    {
                        col.SendMessage("Defend_Enemy_Sword");
                    }
                }
            }
        }
    }
    public void AllStop()
    {
    }

    /// <summary>
    /// Ticks once per second: AblityTime counts up since the last use and AblityDurationTime counts
    /// down. The button shows the whole seconds left, for example delay 30 at time 12 shows "18",
    /// and it is blank once ready.
    /// </summary>
    public override IEnumerator IE_Ablity_Check()
    {
        while (true)
        {
            AblityTime++;
            AblityDurationTime -= 1;
            if (AblityDelay - AblityTime <= 0)
            {
                Text_Button_Ability.text = string.Empty;
            }
            else
            {
                Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
            }
            // AbilityReadyStatus makes the ready effects switch on only once per cooldown.
            if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N"))
            {
                AbilityReadyStatus = "Y";
                Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
                Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);

                if (tag.Equals("Party"))
                    Button_Ability.GetComponent<Image>().DOFade(1f, 0);
            }
            // Writes the snapshot back, so any stat changed elsewhere during the boost is
            // overwritten here.
            if (AblityDurationTime < 0 && AblityStatus.Equals("Y"))
            {
                AXC.Damage = Orgin_Damage;
                AXC.Sword_Range = Orgin_Sword_Range;
                Sword.transform.DOScale(Orgin_Sword_Size, 0.1f);
                DamageDelay = Orgin_Damage_Delay;
                SLMC.Move_Speed = Orgin_Move_Speed;
                SLMC.Jump_Height = Orgin_Jump_Height;
                Rage_Plus = Orgin_Rage_Plus;
                Ani_Smash_Size = Orgin_Ani_Smash_Size;

                Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
                Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);

                // After the 0.1 s scale tween, the scale is set directly so it ends exactly at the
                // saved size; this also delays the next tick by 0.1 s.
                yield return new WaitForSeconds(0.1f);
                Sword.transform.localScale = new Vector3(Orgin_Sword_Size, Orgin_Sword_Size, 0f);
                AblityStatus = "N";
            }
            yield return new WaitForSeconds(1f);
        }
    }
    public void Ability()
    {
        // Same cooldown test as the ready check; calls made before it is met do nothing.
        if (AblityTime > AblityDelay && AblityStatus.Equals("N"))
        {
            arr.Clear();
            arr.Add("Ani_Power");
            arr.Add(Slime_Default.transform.position + new Vector3(0, 1f, 0));
            arr.Add(new Vector3(1, 1, 1));
            Ani_Manager.SendMessage("CallAni", arr);

            arr.Clear();
            arr.Add("Sound_HeartBeat");
            Sound_Manager.SendMessage("CallClip", arr);

            Stage_Manager.SendMessage("SkillEffect");

            arr.Clear();
            arr.Add("Sound_BigSworder_Ability");
            Sound_Manager.SendMessage("CallClip", arr);

            AblityTime = 0f;
            AblityDurationTime = AblityDuration;
            AblityStatus = "Y";
            AbilityReadyStatus = "N";

            // Snapshots are taken before the boosts below so the restore goes back to the values
            // from before the ability.
            Orgin_Damage = AXC.Damage;
            Orgin_Sword_Range = AXC.Sword_Range;
            Orgin_Sword_Size = Sword.transform.localScale.x;
            Orgin_Damage_Delay = DamageDelay;
            Orgin_Move_Speed = SLMC.Move_Speed;
            Orgin_Jump_Height = SLMC.Jump_Height;
            Orgin_Rage_Plus = Rage_Plus;
            Orgin_Ani_Smash_Size = Ani_Smash_Size;

            Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
            Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
            Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
            Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);

            if (tag.Equals("Party"))
                Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);
            // Boost: damage, reach, sword scale and smash size ×1.5, rage gain ×2, move speed +3
            // and jump height +2.
            AXC.Damage *= 1.5f;
            AXC.Sword_Range *= 1.5f;
            Sword.transform.DOScale(Sword.transform.localScale.x * 1.5f, 0.1f);
            Rage_Plus = Rage_Plus * 2f;
            SLMC.Move_Speed = SLMC.Move_Speed + 3f;
            SLMC.Jump_Height = SLMC.Jump_Height + 2f;

            Ani_Smash_Size *= 1.5f;
        }
    }

    public override void Die()
    {
        arr.Clear();
        arr.Add("Ani_Die_001");
        arr.Add(Slime_Default.transform.position + new Vector3(0f, -0.6f, 0f));
        arr.Add(new Vector3(0.6f, 0.6f, 0.6f));
        Ani_Manager.SendMessage("CallAni", arr);

        // Party units also update their portrait and destroy the pad object found by name; the
        // party slider updates in every case before the unit is destroyed.
        if (gameObject.tag.Equals("Party"))
        {
            Stage_Manager.SendMessage("SetPortraitsDie", "Axer");
            Destroy(GameObject.Find("Axer_Pad"));
        }
        Stage_Manager.SendMessage("SetPartySlider");
        Destroy(gameObject);
    }
}
