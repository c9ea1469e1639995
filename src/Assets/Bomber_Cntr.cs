/*
 * Runs a bomb-throwing slime character. Holding fire charges throw power each frame while a gauge
 * fills, and releasing throws one bomb through the bullet manager, with a velocity built from that
 * power and the aim angle. Ammo comes back one bomb at a time while no reload is running; an empty
 * magazine starts the Reload coroutine, whose countdown plays a sound and ends in ResetReload,
 * which refills the magazine. The overridden Slime_Class setters stack saved levels and shop,
 * collection, rank, god and position buffs onto damage, HP and throw power. Ability saves the
 * current stats into the Orgin fields and boosts them, and IE_Ablity_Check writes the saved values
 * back when the duration runs out; "Y"/"N" string flags link Update, the coroutines and the input
 * handlers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

public class Bomber_Cntr : Slime_Class 
{

    private Bomb_Cntr BC;
    [HideInInspector]
    private GameObject Slime_Default;
    [HideInInspector]
    private AudioSource Audio;

    /// <summary>
    /// "Y" while fire is held. Update charges power while this is "Y" and throws on the first frame
    /// it is anything else with power above zero.
    /// </summary>
    [HideInInspector]
    public string Bomber_Fire_YN = "N";
    [HideInInspector]
    public string Bomb_Up_YN = "N";
    [HideInInspector]
    public string Bomb_Down_YN = "N";
    /// <summary>
    /// "Y" from the moment the magazine reaches zero until ResetReload runs. While "Y", bombs stop
    /// coming back and throw power does not charge.
    /// </summary>
    [HideInInspector]
    public string Reloading_YN = "N";
    /// <summary>
    /// Reload sets this to "N" and sets it back to "Y" when it starts the completion sound, so
    /// IE_ReloadComplete starts only once per reload.
    /// </summary>
    [HideInInspector]
    public string ReloadComplete_YN = "Y";
    /// <summary>
    /// Stops AllFire from starting a second IE_AllFire while one is already firing.
    /// </summary>
    [HideInInspector]
    public string AllFire_Doing_YN = "N";
    public float Bullet_Count_Max;
    public float Bullet_Count;
    public float Bomber_Throw_Power_Max;
    public float Bomber_Throw_Power;
    public float Bomb_Damage;
    [HideInInspector]
    public float BomberLimitAngleUp;
    [HideInInspector]
    public Slider Power_Gage;
    [HideInInspector]
    public Vector3 Power_Gage_Scale;
    public float Bomb_Range;
    public float Bomb_Size;


    /// <summary>
    /// Stats saved by Ability just before it boosts them; IE_Ablity_Check writes them back when the
    /// ability ends.
    /// </summary>
    private float Orgin_Bomb_Range;
    private float Orgin_Bomb_Size;
    private float Orgin_Damage;
    private float Orgin_Bomber_Throw_Power_Max;
    private float Orgin_Bullet_Count_Max;
    private float Orgin_Move_Speed;
    private float Orgin_Jump_Height;

    private int Bomber_HP_Level;
    private int Bomber_MOVE_SPEED_Level;
    private int Bomber_JUMP_HEIGHT_Level;
    private int Bomber_BOMB_COUNT_Level;
    private int Bomber_POWER_Level;
    private int Bomber_RANGE_Level;
    private int Bomber_BOMB_SIZE_Level;


    private GameObject ReloadCount;

    /// <summary>
    /// Seconds a full reload takes. The god "Reload" buff lowers it, but never below 1.
    /// </summary>
    public float ReloadDelay;

    [HideInInspector]
    public float ReloadTime;
    private Text Text_Reload;
    /// <summary>
    /// Seconds between single bombs coming back, worked out in Start from ReloadDelay and magazine
    /// size.
    /// </summary>
    private float BulletPlusDelay;
    private float BulletPlusTime;

    private GameObject Button_Ability;
    private Text Text_Button_Ability;



    private void Awake()
    {
        Common_Awake();

        Slime_Default = transform.Find("Slime_Default").gameObject;
        Audio = Slime_Default.GetComponent<AudioSource>();

        // The guide line and power gauge are looked up together. The guide line starts at zero
        // scale, so it stays hidden until BombAngleUpDownChange enlarges it.
        if (transform.Find("Slime_Default").transform.Find("Guide_Line") != null)
        {
            Guide_Line = transform.Find("Slime_Default").transform.Find("Guide_Line").gameObject;
            Guide_Line.transform.localScale = new Vector3(0, 0, 0);
            Power_Gage = Slime_Default.transform.Find("Power_Gage").GetComponent<Slider>();
        }

        ReloadCount = Slime_Default.transform.Find("ReloadCount").gameObject;
        Text_Reload = ReloadCount.GetComponent<Text>();
        // The reload counter stays hidden until Reload shows it.
        ReloadCount.SetActive(false);

        Button_Ability = Bomber_Pad.transform.Find("Button_Ability").gameObject;
        Text_Button_Ability = Button_Ability.transform.Find("Text_Button_Ability").GetComponent<Text>();

    }
    private void Start()
    {
        Slime_Common_Start();

        // The gauge maximum equals the maximum throw power, so a full charge fills the gauge
        // exactly.
        Power_Gage.maxValue = Bomber_Throw_Power_Max;

        // Keeps the gauge's authored scale so Update can show the gauge by restoring it; zero
        // scale hides it.
        Power_Gage_Scale = Power_Gage.transform.localScale;
        Power_Gage.transform.localScale = new Vector3(0, 0, 0);


        // A DOFade with zero duration sets alpha to 0.5 at once, dimming the button until the
        // ability is ready.
        Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);


        // Example: ReloadDelay 3 and Bullet_Count_Max 6 give 3*2/6 = 1 second per bomb, so
        // refilling an empty magazine this way takes twice as long as a reload. The 0.1 floor
        // keeps large magazines from gaining a bomb almost every frame.
        BulletPlusDelay = ReloadDelay * 2 / Bullet_Count_Max;
        if(BulletPlusDelay < 0.1f)
        {
            BulletPlusDelay = 0.1f;
        }

        // Starting aim angle in degrees, clamped later between -90 and BomberLimitAngleUp.
        GunAngle = 45;

    }
    private void Update()
    {
        Slime_Common_Update();

        // This timer is reset only when a bomb is added, so it keeps growing while the magazine is
        // full, and the first missing bomb returns on the next frame.
        BulletPlusTime += 1 * Time.deltaTime;

        // For a "Bot" the reload also counts down here in real time. Dropping below zero ends the
        // reload through ResetReload.
        if (ChangeStatus.Equals("Bot") && ReloadTime >= 0 && Reloading_YN.Equals("Y"))
        {
            ReloadTime -= 1 * Time.deltaTime;
            if (ReloadTime < 0)
            {
                ResetReload();
            }
        }
        // Bombs stop coming back during a reload; ResetReload refills the magazine instead.
        if(Bullet_Count < Bullet_Count_Max && Reloading_YN.Equals("N") && BulletPlusTime > BulletPlusDelay)
        {
            BulletPlusTime = 0;
            Bullet_Count += 1;
        }

        // While fire is held outside a reload, power grows by Bomber_Throw_Power_Max per second,
        // so a full charge takes about one second. Example: max 10 at deltaTime 0.02 adds 0.2 per
        // frame. The check comes before the add, so power can pass the max by one frame's step.
        if (Bomber_Fire_YN.Equals("Y"))
        {
            if (Reloading_YN.Equals("N"))
            {
                Power_Gage.transform.localScale = Power_Gage_Scale;

                if (Bomber_Throw_Power < Bomber_Throw_Power_Max)
                {
                    Bomber_Throw_Power += Bomber_Throw_Power_Max * Time.deltaTime;
                    Power_Gage.value = Bomber_Throw_Power;
                }
            }
        }
        else
        {
            // On release the gauge is hidden and any charged power is thrown. Power is then reset,
            // so each release throws only once, even when Fire had no ammo to spend.
            Power_Gage.transform.localScale = new Vector3(0, 0, 0);

            if (Bomber_Throw_Power > 0)
            {
                Fire();
                Bomber_Throw_Power = 0;
            }
        }


        // BombAngleUpDownChange keeps at most one of these flags at "Y", so the angle never moves
        // both ways in one frame.
        if (Bomb_Up_YN.Equals("Y"))
        {
            BombAngleUpAndDown("up");
        }
        if (Bomb_Down_YN.Equals("Y"))
        {
            BombAngleUpAndDown("down");
        }
    }

    public override void SetSlimeLevelDamage(float percent)
    {
        // Adds level times percent to both damage and maximum HP, then refills HP. Example: level
        // 5 at percent 2 adds 10 to each.
        Bomb_Damage = Bomb_Damage + (ObscuredPrefs.GetInt("Bomber_Level") * percent);
        HP_Max = HP_Max + (ObscuredPrefs.GetInt("Bomber_Level") * percent);
        HP = HP_Max;
    }
    public override void SetShopBuff(float percent)
    {
        // Each shop buff level adds 10% of the current value, scaled by percent. Example: level 3
        // at percent 1 multiplies damage by 1.3. The increase compounds with earlier buffs because
        // it is based on the current value.
        Bomb_Damage = Bomb_Damage + (Bomb_Damage * (0.1f * ObscuredPrefs.GetInt("Buff_Damage_Bomber")) * percent);
        AblityDuration = AblityDuration + (AblityDuration * (0.1f * ObscuredPrefs.GetInt("Buff_Time_Bomber")) * percent);
        HP_Max = HP_Max + (HP_Max * (0.1f * ObscuredPrefs.GetInt("Buff_HP_Bomber")) * percent);
        HP = HP_Max;
    }
    public override void SetCollectGodBuff(float percent)
    {
        // Damage rises and ability cooldown falls by fractions that Common returns.
        Bomb_Damage = Bomb_Damage + (Bomb_Damage * Common.getCollectDamageBuff() * percent);
        AblityDelay = AblityDelay - (AblityDelay * Common.getCollectCollBuff() * percent);
    }
    public override void SetRankBuff(float percent)
    {
        // Adds rank × Rank_Damage_Int percent, raised 10% per Buff_Slime_Rank level. Example: rank
        // 2, Rank_Damage_Int 5 and Buff_Slime_Rank 0 give 0.01*10 = +10%.
        Bomb_Damage = Bomb_Damage + (Bomb_Damage * (0.01f * (ObscuredPrefs.GetInt("Bomber_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))))) * percent);
    }
    public override void SetGodBuff()
    {
        // The selected god always applies its buffs here.
        switch (ObscuredPrefs.GetInt("Selected_God_No"))
        {
            case 5:
                SetGodBuff_Type(5, "Damage", 3);
                SetGodBuff_Type(5, "Reload", 3);
                break;
            case 9:
                SetGodBuff_Type(9, "Reload", 3);
                break;
            case 10:
                SetGodBuff_Type(10, "Damage", 3);
                break;
            case 11:
                SetGodBuff_Type(11, "HP", 3);
                SetGodBuff_Type(11, "HP_Regen", 3);
                break;
            case 23:
                SetGodBuff_Type(23, "HP", 1);
                break;
            case 24:
                SetGodBuff_Type(24, "Damage", 1);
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
        // A god that is not selected gives the same buffs only when all its badges are "Y". Gods
        // 23 and 24 need one badge and god 11 needs three. The not-selected check keeps the
        // selected god's buff from applying twice.
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(5) && ObscuredPrefs.GetString("God_5_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_5_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_5_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_5_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(5, "Damage", 3);
            SetGodBuff_Type(5, "Reload", 3);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(9) && ObscuredPrefs.GetString("God_9_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(9, "Reload", 3);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(10) && ObscuredPrefs.GetString("God_10_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_10_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_10_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_10_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(10, "Damage", 3);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(11) && ObscuredPrefs.GetString("God_11_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_11_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_11_Badge_3").Equals("Y"))
        {
            SetGodBuff_Type(11, "HP", 3);
            SetGodBuff_Type(11, "HP_Regen", 3);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(23) && ObscuredPrefs.GetString("God_23_Badge_1").Equals("Y"))
        {
            SetGodBuff_Type(23, "HP", 1);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(24) && ObscuredPrefs.GetString("God_24_Badge_1").Equals("Y"))
        {
            SetGodBuff_Type(24, "Damage", 1);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(46) && ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(46, "Damage", 4);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(54) && ObscuredPrefs.GetString("God_54_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(54, "Damage", 4);
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(56) && ObscuredPrefs.GetString("God_56_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_56_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_56_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_56_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(56, "Damage", 4);
            SetGodBuff_Type(56, "HP", 4);
        }

    }
    public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
    {
        // The effective god level adds rounded percentage bonuses from items and rank. Example:
        // level 20, item buff 10 and rank buff 5 give 20 + 2 + 1 = 23.
        int PrefValue = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
        PrefValue = PrefValue + Mathf.RoundToInt(PrefValue * Common.getGodItemBuff(God_No) * 0.01f) + Mathf.RoundToInt(PrefValue * Common.getGodRankBuff(God_No) * 0.01f);
        switch (BuffType)
        {
            case "HP":
                HP_Max = HP_Max + BuffLevel * 5 * PrefValue;
                HP = HP_Max;
                break;
            case "Reload":
                // Example: BuffLevel 3 and PrefValue 23 take 0.69 s off the reload, with a floor
                // of 1 second. A BuffType that matches no case changes nothing.
                ReloadDelay = ReloadDelay - BuffLevel * 0.01f * PrefValue;
                if (ReloadDelay <= 1)
                {
                    ReloadDelay = 1;
                }
                break;
            case "Damage":
                Bomb_Damage = Bomb_Damage + BuffLevel * PrefValue;
                break;
            case "HP_Regen":
                HP_RegenPerSecond = HP_RegenPerSecond + BuffLevel * 0.04f * PrefValue;
                break;
        }
    }

    public override void SetSlimeWeaponEnhanceAndGrade(float Number)
    {
        // Takes the slime type from the GameObject name, so "Slime_Bomber_NPC" becomes "Bomber".
        // That type keys the weapon item prefs.
        string SlimeType = name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);
       
        int WeaponLevel = ObscuredPrefs.GetInt(SlimeType + "_Item_1");

        First_Damage = Common.WeaponDamageCheck(SlimeType, WeaponLevel, ObscuredPrefs.GetInt(SlimeType + "_Item_1_" + WeaponLevel.ToString() + "_Enhance")) + 1;

        // Overwrites Bomb_Damage instead of adding to it, so any damage buff applied before this
        // call is lost.
        Bomb_Damage = First_Damage * Number;
    }
    public override void SetPositionBonus()
    {
        // Each position multiplies some stats by 1.1 or 0.9. "First_Bottom" and any unknown
        // position give nothing.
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
                Bomb_Damage = Bomb_Damage * 1.1f;
                AblityDelay = AblityDelay * 0.9f;
                break;
            case "Last_Bottom":
                Bomb_Damage = Bomb_Damage * 1.1f;
                break;
        }
    }
    public override void SetSlimeStats(float percent)
    {
        Bomber_HP_Level = ObscuredPrefs.GetInt("Bomber_HP_Level");
        Bomber_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Bomber_MOVE_SPEED_Level");
        Bomber_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Bomber_JUMP_HEIGHT_Level");
        Bomber_BOMB_COUNT_Level = ObscuredPrefs.GetInt("Bomber_BOMB_COUNT_Level");
        Bomber_POWER_Level = ObscuredPrefs.GetInt("Bomber_POWER_Level");
        Bomber_RANGE_Level = ObscuredPrefs.GetInt("Bomber_RANGE_Level");
        Bomber_BOMB_SIZE_Level = ObscuredPrefs.GetInt("Bomber_BOMB_SIZE_Level");

        // HP and HP_Max rise by the same amount, so the gap between current and maximum HP stays
        // the same.
        HP_Max = HP_Max + (Bomber_HP_Level * (10 * percent));
        HP = HP + (Bomber_HP_Level * (10 * percent));

        SLMC.Move_Speed = SLMC.Move_Speed + (Bomber_MOVE_SPEED_Level * (0.3f * percent));
        SLMC.Jump_Height = SLMC.Jump_Height + (Bomber_JUMP_HEIGHT_Level * (0.2f * percent));

        // Bomb counts are rounded to whole numbers. Example: level 3 at percent 1 adds
        // RoundToInt(1.5) = 2 to the max and RoundToInt(0.9) = 1 to the current count.
        Bullet_Count_Max = Bullet_Count_Max + Mathf.RoundToInt((Bomber_BOMB_COUNT_Level * (0.5f * percent)));
        Bullet_Count = Bullet_Count + Mathf.RoundToInt((Bomber_BOMB_COUNT_Level * (0.3f * percent)));
        Bomb_Damage = Bomb_Damage + (Bomber_POWER_Level * (3 * percent));
        Bomber_Throw_Power_Max = Bomber_Throw_Power_Max + (Bomber_RANGE_Level * (0.5f * percent));
        // The bomb size level raises both the bomb's size and its range.
        Bomb_Size = Bomb_Size + (Bomber_BOMB_SIZE_Level * (0.01f * percent));
        Bomb_Range = Bomb_Range + (Bomber_BOMB_SIZE_Level * (0.02f * percent));

        // Syncs the gauge again because the maximum throw power may have changed.
        Power_Gage.maxValue = Bomber_Throw_Power_Max;
    }
    public override IEnumerator IE_Ablity_Check()
    {
        // Each pass takes about one second. AblityTime counts seconds since the last use, and
        // AblityDurationTime counts down the rest of the effect.
        while (true)
        {
            AblityTime++;
            AblityDurationTime--;
            if ((AblityDelay - AblityTime) <= 0)
            {
                Text_Button_Ability.text = string.Empty;
            }
            else
            {
                // Shows whole seconds left on the cooldown, or blank once it is ready.
                Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
            }

            // Switches to the ready state once per cooldown: ready effects appear and the button
            // goes to full alpha.
            if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N"))
            {
                AbilityReadyStatus = "Y";
                Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
                Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
                Button_Ability.GetComponent<Image>().DOFade(1f, 0);
            }


            // When the effect runs out, the saved stats come back. The magazine is refilled to the
            // saved max, replacing the boosted count. AblityStatus stays "Y" for 1.1 s more, so
            // Ability cannot fire again during that wait.
            if (AblityDurationTime < 0 && AblityStatus.Equals("Y"))
            {
                Bomb_Damage = Orgin_Damage;
                Bomb_Range = Orgin_Bomb_Range;
                Bomb_Size = Orgin_Bomb_Size;
                Bomber_Throw_Power_Max = Orgin_Bomber_Throw_Power_Max;
                Power_Gage.maxValue = Orgin_Bomber_Throw_Power_Max;
                Bullet_Count_Max = Orgin_Bullet_Count_Max;
                Bullet_Count = Orgin_Bullet_Count_Max;
                SLMC.Move_Speed = Orgin_Move_Speed;
                SLMC.Jump_Height = Orgin_Jump_Height;

                Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
                Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
                yield return new WaitForSeconds(1.1f);

                AblityStatus = "N";
            }


            yield return new WaitForSeconds(1f);
        }

    }
    public void Ability()
    {
        // Works only when the cooldown has passed and no ability is active.
        if (AblityTime > AblityDelay && AblityStatus.Equals("N"))
        {

            // arr is one shared list for every SendMessage payload, so it is cleared before each
            // use.
            arr.Clear();
            arr.Add("Ani_Power");
            arr.Add(Slime_Default.transform.position + new Vector3(0, 1f, 0));
            arr.Add(new Vector3(1f, 1f, 1f));
            Ani_Manager.SendMessage("CallAni", arr);

            arr.Clear();
            arr.Add("Sound_HeartBeat");
            Sound_Manager.SendMessage("CallClip", arr);

            Stage_Manager.SendMessage("SkillEffect");

            // Cancels any reload and fills the magazine before the boost starts.
            ResetReload();

            arr.Clear();
            arr.Add("Sound_Bomber_Ability");
            Sound_Manager.SendMessage("CallClip", arr);




            AblityTime = 0;
            AblityDurationTime = AblityDuration;
            AblityStatus = "Y";
            AbilityReadyStatus = "N";

            // The save must come before the boost below. Otherwise IE_Ablity_Check would write
            // back boosted values and the bonus would become permanent.
            Orgin_Damage = Bomb_Damage;
            Orgin_Bomb_Range = Bomb_Range;
            Orgin_Bomb_Size = Bomb_Size;
            Orgin_Bomber_Throw_Power_Max = Bomber_Throw_Power_Max;
            Orgin_Bullet_Count_Max = Bullet_Count_Max;
            Orgin_Move_Speed = SLMC.Move_Speed;
            Orgin_Jump_Height = SLMC.Jump_Height;

            Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
            Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
            Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
            Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
            Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);


            Bomb_Damage = Bomb_Damage * 1.5f;
            Bomb_Range = Bomb_Range * 1.5f;
            Bomb_Size = Bomb_Size * 1.3f;
            Bomber_Throw_Power_Max = Bomber_Throw_Power_Max * 1.5f;
            // A huge magazine means no reload starts while the ability lasts.
            Bullet_Count_Max = 1000000;
            Bullet_Count = 1000000;
            SLMC.Move_Speed = SLMC.Move_Speed + 3;
            SLMC.Jump_Height = SLMC.Jump_Height + 2;


        }
    }

    /// <summary>
    /// Clears the input flags. If a charge was under way, Update throws the charged bomb on the
    /// next frame, because power is above zero and fire is no longer "Y".
    /// </summary>
    public void AllStop()
    {
        Bomber_Fire_YN = "N";
        Bomb_Up_YN = "N";
        Bomb_Down_YN = "N";
    }


    /// <summary>
    /// The guide line is shown at scale 2 while aiming and hidden by "none".
    /// </summary>
    public void BombAngleUpDownChange(string Direction)
    {
        switch (Direction)
        {
            case "up":
                Guide_Line.transform.localScale = new Vector3(2, 2, 2);
                Bomb_Up_YN = "Y";
                Bomb_Down_YN = "N";
                break;
            case "down":
                Guide_Line.transform.localScale = new Vector3(2, 2, 2);
                Bomb_Up_YN = "N";
                Bomb_Down_YN = "Y";
                break;
            case "none":
                Guide_Line.transform.localScale = new Vector3(0, 0, 0);
                Bomb_Up_YN = "N";
                Bomb_Down_YN = "N";
                break;
        }

    }

    /// <summary>
    /// Turns the aim 100 degrees per second between -90 and BomberLimitAngleUp. The clamp applies
    /// on the frame after the limit is crossed, so the angle can pass it for one frame.
    /// </summary>
    public void BombAngleUpAndDown(string UpOrDown)
    {
        switch (UpOrDown)
        {
            case "up":
                if (GunAngle < BomberLimitAngleUp)
                {
                    GunAngle += 100f * Time.deltaTime;
                }
                else
                {
                    GunAngle = BomberLimitAngleUp;

                }

                Guide_Line.transform.eulerAngles = new Vector3(0f, 0f, GunAngle);

                break;
            case "down":

                if (GunAngle > -90)
                {
                    GunAngle -= 100f * Time.deltaTime;
                }
                else
                {
                    GunAngle = -90;
                }

                Guide_Line.transform.eulerAngles = new Vector3(0f, 0f, GunAngle);

                break;
        }
    }


    /// <summary>
    /// Any value other than "Y" counts as release in Update.
    /// </summary>
    public void BombFireAndStop(string FireAndStop)
    {
        Bomber_Fire_YN = FireAndStop;
    }
    public void Fire()
    {
        if(Bullet_Count > 0)
        {
            arr.Clear();
            // The prefab name uses the equipped item level from Bomber_Item_1.
            arr.Add("SlimeBullet_Bomb_" + ObscuredPrefs.GetInt("Bomber_Item_1"));
            arr.Add(new Vector3(Slime_Default.transform.position.x, Slime_Default.transform.position.y, Slime_Default.transform.position.z));
            arr.Add(Bomb_Damage * Buff_Attack_Amount);
            // The ratio GunAngle / BomberLimitAngleUp maps onto a quarter turn. Ratio 0 gives
            // sin(π/2) = 1 and cos(3π/2) = 0, so all power goes into the first component. Ratio 1
            // gives sin(π) = 0 and cos(2π) = 1, so all power goes into the second.
            arr.Add(Bomber_Throw_Power * Mathf.Sin(Mathf.PI / 2 + (Mathf.PI / 2) * (GunAngle / BomberLimitAngleUp)));
            arr.Add(Bomber_Throw_Power * Mathf.Cos(3 * Mathf.PI / 2 + (Mathf.PI / 2) * (GunAngle / BomberLimitAngleUp)));
            arr.Add(new Vector3(Bomb_Size, Bomb_Size, 0));
            arr.Add(Bomb_Range);

            Bullet_Manager.SendMessage("CallBullet", arr);

            Bullet_Count -= 1;

            // Reload starts only when the count hits exactly zero. The coroutine is started before
            // Reloading_YN is set so that Reload still sees "N".
            if (Bullet_Count.Equals(0))
            {
                StartCoroutine("Reload");
                Reloading_YN = "Y";

            }
        }
    }
    public void AllFire()
    {
        if (AllFire_Doing_YN.Equals("N"))
        {

            StartCoroutine("IE_AllFire");
        }
    }
    /// <summary>
    /// Fires bombs every 0.1 s at a fixed power of 10, with half damage, size and range, until the
    /// magazine is empty. If no bombs are left at the start, it ends at once.
    /// </summary>
    public IEnumerator IE_AllFire()
    {
        while (true)
        {
            if (Bullet_Count > 0)
            {
                AllFire_Doing_YN = "Y";
                arr.Clear();
                arr.Add("SlimeBullet_Bomb_" + ObscuredPrefs.GetInt("Bomber_Item_1"));
                arr.Add(new Vector3(Slime_Default.transform.position.x, Slime_Default.transform.position.y, Slime_Default.transform.position.z));
                arr.Add(Bomb_Damage * Buff_Attack_Amount * 0.5f);
                arr.Add(10f * Mathf.Sin(Mathf.PI / 2 + (Mathf.PI / 2) * (GunAngle / BomberLimitAngleUp)));
                arr.Add(10f * Mathf.Cos(3 * Mathf.PI / 2 + (Mathf.PI / 2) * (GunAngle / BomberLimitAngleUp)));
                arr.Add(new Vector3(Bomb_Size * 0.5f, Bomb_Size * 0.5f, 0));
                arr.Add(Bomb_Range * 0.5f);

                Bullet_Manager.SendMessage("CallBullet", arr);
                Bullet_Count -= 1;


                if (Bullet_Count.Equals(0))
                {
                    // Emptying the magazine hands over to Reload and frees AllFire so it can start
                    // again.
                    StartCoroutine("Reload");
                    AllFire_Doing_YN = "N";
                    Reloading_YN = "Y";
                    break;
                }

            }
            else
            {
                AllFire_Doing_YN = "N";
                break;
            }
            yield return new WaitForSeconds(0.1f);
        }

    }
    public IEnumerator Reload()
    {
        // Acts only on an empty magazine; otherwise it yields once and ends.
        if (Bullet_Count.Equals(0))
        {

            // StartCoroutine runs the body at once up to its first yield, and callers set
            // Reloading_YN only after starting this. So a fresh reload sees "N" here and loads the
            // full ReloadDelay.
            if (ReloadTime <= 0 && Reloading_YN.Equals("N"))
            {
                ReloadTime = ReloadDelay;
            }


            ReloadComplete_YN = "N";
            ReloadCount.SetActive(true);
            
            // The loop never exits on its own; ResetReload stops it by name.
            while (true)
            {
                if (ReloadTime >= 0)
                {
                    ReloadTime -= 0.1f;
                    if (ReloadTime <= 0)
                    {
                        ReloadTime = 0;
                    }
                    Text_Reload.text = ReloadTime.ToString();
                    // Rounds the display to one decimal, so 2.2999 shows as 2.3.
                    Text_Reload.text = (Mathf.Round(float.Parse(Text_Reload.text) * 10f) / 10f).ToString();

                    // The completion sound starts early enough to finish at the end of the
                    // countdown. Example: a 1.5 s clip starts at ReloadTime 1.0, and
                    // IE_ReloadComplete waits 1.0 s before calling ResetReload.
                    if (ReloadTime <= Audio.clip.length - 0.5f && ReloadComplete_YN.Equals("N"))
                    {
                        ReloadComplete_YN = "Y";
                        StartCoroutine("IE_ReloadComplete");


                    }
                }

                yield return new WaitForSeconds(0.1f);
            }

        }
        else
        {
            yield return new WaitForSeconds(0f);
        }

    }

    IEnumerator IE_ReloadComplete()
    {
        Audio.Play();
        yield return new WaitForSeconds(Audio.clip.length - 0.5f);
        ResetReload();

    }
    /// <summary>
    /// Every path that ends a reload comes here: the Bot countdown, Ability and IE_ReloadComplete.
    /// The magazine is refilled, and the label is reset to the full delay.
    /// </summary>
    public void ResetReload()
    {
        ReloadTime = 0;
        StopCoroutine("Reload");
        ReloadCount.SetActive(false);
        Bullet_Count = Bullet_Count_Max;
        Reloading_YN = "N";
        Text_Reload.text = ReloadDelay.ToString();
    }

    public override void Die()
    {
        Arr_Ani.Clear();
        Arr_Ani.Add("Ani_Die_001");
        Arr_Ani.Add(Slime_Default.transform.position + new Vector3(0, -1f, 0));
        Arr_Ani.Add(new Vector3(1f, 1f, 0));
        Ani_Manager.SendMessage("CallAni", Arr_Ani);



        Stage_Manager.SendMessage("SetPartySlider");

        // A party member also clears its portrait and destroys the shared Bomber_Pad controls.
        // Destroying the GameObject also stops its running coroutines.
        if (gameObject.tag.Equals("Party"))
        {
            Stage_Manager.SendMessage("SetPortraitsDie", "Bomber");
            Destroy( GameObject.Find("Bomber_Pad"));
        }

        Stage_Manager.SendMessage("SetPartySlider");
        Destroy(gameObject);
    }
}
