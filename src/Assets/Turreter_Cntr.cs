/*
 * A slime unit that carries a turret child and drives it every frame. Update counts down a reload
 * only while the unit is in "Bot" status, adds one bullet per BulletPlusDelay seconds while not
 * reloading, and either fires or switches the fire animation off according to Turret_Fire_YN. The
 * Set… overrides change the turret's damage, reload, shot delay and bullet counts, and the slime's
 * HP and speed, from values stored in ObscuredPrefs. Ability() saves the current turret stats and
 * boosts them, IE_Ablity_Check ticks cooldown and duration once a second and writes the saved
 * values back when the duration runs out, and Die plays an animation, informs the stage manager
 * and destroys the unit.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Turreter_Cntr : Slime_Class {
    /// <summary>
    /// Turret_Cntr on the "Turret" child; every stat change in this class goes through this
    /// reference.
    /// </summary>
    private Turret_Cntr TC;                         // TurretController 

    /// <summary>
    /// "Y" or "N"; written by TurretFireAndStop, TurretWideFireAndStop and AllStop and read every
    /// Update to choose between Fire and turning the fire animation off.
    /// </summary>
    public string Turret_Fire_YN = "N";             // 포탑발사여부 

    [HideInInspector]
    public GameObject Turret;    // 로봇 포탑 

    /// <summary>
    /// The Orgin_ values are copied in Ability() before the boost and written back by
    /// IE_Ablity_Check when the ability ends; until Ability runs they hold zero.
    /// </summary>
    float Orgin_Gun_Damage;
    float Orgin_Gun_Shot_Delay;
    float Orgin_Gun_Bullet_Count_Max;
    float Orgin_Move_Speed;
    float Orgin_Jump_Height;

    /// <summary>
    /// Upgrade levels read from ObscuredPrefs in SetSlimeStats.
    /// </summary>
    int Turreter_HP_Level;
    int Turreter_MOVE_SPEED_Level;
    int Turreter_BULLET_COUNT_Level;
    int Turreter_POWER_Level;
    int Turreter_RANGE_Level;
    int Turreter_SHOT_SPEED_Level;

    GameObject ReloadCount;    // 터렛 재장전 카운트 

    /// <summary>
    /// BulletPlusDelay is the number of seconds between single-bullet refills; BulletPlusTime
    /// accumulates deltaTime since the last refill.
    /// </summary>
    float BulletPlusDelay;
    float BulletPlusTime;

    GameObject Button_Ability;
    Text Text_Button_Ability;

    /// <summary>
    /// Common_Awake runs before the lookups that use Slime_Default and Turreter_Pad; if a named
    /// child is missing, Find returns null and the .gameObject or GetComponent call throws.
    /// </summary>
    void Awake() {
        Common_Awake();
        Turret = transform.Find("Turret").gameObject;
        TC = Turret.GetComponent<Turret_Cntr>();

        ReloadCount = Slime_Default.transform.Find("ReloadCount").gameObject;
        Button_Ability = Turreter_Pad.transform.Find("Button_Ability").gameObject;
        Text_Button_Ability = Button_Ability.transform.Find("Text_Button_Ability").GetComponent<Text>();
    }

    void Start() {
        Slime_Common_Start();

        // A zero-duration fade sets the ability button to half alpha at once, marking it as not
        // ready; IE_Ablity_Check raises it to full alpha when the cooldown ends.
        Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);

        // 발당 재장전 시간 설정 
        BulletPlusDelay = TC.ReloadDelay * 2 / TC.Bullet_Count_Max;
        // Example: ReloadDelay 3 and Bullet_Count_Max 30 give 3*2/30 = 0.2 s per bullet, so an
        // empty magazine refills in twice the reload delay. A very large magazine would push the
        // value toward zero, so it is clamped to at most ten refills per second.
        if (BulletPlusDelay < 0.1f) {
            BulletPlusDelay = 0.1f;
        }
    }

    void Update()
    {
        Slime_Common_Update();

        // Accumulates even while the magazine is full, so the first missing bullet comes back on
        // the next frame.
        BulletPlusTime += 1 * Time.deltaTime;

        // 봇만 재장전
        if ( ChangeStatus.Equals("Bot")
            && TC.ReloadTime >= 0
            && TC.Reloading_YN.Equals("Y")) {
            // The countdown runs only while ReloadTime is non-negative and a reload is active.
            // Once the value drops below zero, ResetReload ends the reload; party units never
            // count down here.
            TC.ReloadTime -= 1 * Time.deltaTime;
            if (TC.ReloadTime < 0) {
                //장전종료 
                TC.ResetReload();
            }
        }
        // 파티/ 봇 탄약 충전
        if (TC.Bullet_Count < TC.Bullet_Count_Max
            && TC.Reloading_YN.Equals("N")
            && BulletPlusTime > BulletPlusDelay) {
            // Resetting to zero rather than subtracting the delay allows at most one bullet per
            // frame and drops any leftover time.
            BulletPlusTime = 0;
            TC.Bullet_Count++;
        }
        // 발사여부 
        if (Turret_Fire_YN == "Y") {
            // Fire is sent every frame for as long as the flag is "Y".
            Fire();
        }
        else {
            // When not firing, the fire animation is switched off again every frame.
            TC.FireAnimationOnOff(false);
        }
    }

    /// <summary>
    /// Example: Turreter_Level 10 at percent 1 adds 3 damage and 10 HP_Max; HP is then refilled to
    /// the new maximum.
    /// </summary>
    public override void SetSlimeLevelDamage(float percent) {
        TC.Damage += ObscuredPrefs.GetInt("Turreter_Level") * 0.3f * percent;
        HP_Max += ObscuredPrefs.GetInt("Turreter_Level") * percent;
        HP = HP_Max;
    }

    // 구매 - 버프 
    public override void SetShopBuff(float percent) {
        // Each buff level adds 10 %: Buff_Damage_Turreter 2 at percent 1 multiplies damage by 1.2.
        // The HP buff is flat, 0.1 per level, not a percentage.
        TC.Damage += TC.Damage * (ObscuredPrefs.GetInt("Buff_Damage_Turreter") * 0.1f) * percent;
        AblityDuration += AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_Turreter") * 0.1f) * percent;
        HP_Max += ObscuredPrefs.GetInt("Buff_HP_Turreter") * 0.1f * percent;
        HP = HP_Max;
    }

    /// <summary>
    /// Collect buffs scale damage up and the ability cooldown down by the fractions returned from
    /// Common.
    /// </summary>
    public override void SetCollectGodBuff(float percent) {
        TC.Damage += TC.Damage * Common.getCollectDamageBuff() * percent;
        AblityDelay -= AblityDelay * Common.getCollectCollBuff() * percent;
    }

    // 등급- 버프  
    public override void SetRankBuff(float percent) {
        // Example: Turreter_Rank 3, Rank_Damage_Int 5 and Buff_Slime_Rank 2 give 0.01*(3*5*1.2) =
        // 0.18, so damage grows by 18 % at percent 1.
        TC.Damage += TC.Damage * ((0.01f * (ObscuredPrefs.GetInt("Turreter_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))))) * percent);
    }

    /// <summary>
    /// The switch applies the selected god's buffs. Each listed god whose badges are all "Y"
    /// applies the same buffs too, and the `!Equals` test keeps the selected god from being applied
    /// twice; god numbers outside the list add nothing.
    /// </summary>
    public override void SetGodBuff() {
        switch (ObscuredPrefs.GetInt("Selected_God_No")) {
            case 1: SetGodBuff_Type(1, "Damage", 3); SetGodBuff_Type(1, "Reload", 3); break;
            case 5: SetGodBuff_Type(5, "Damage", 3); SetGodBuff_Type(5, "Reload", 3); break;
            case 7: SetGodBuff_Type(7, "Damage", 3); SetGodBuff_Type(7, "Reload", 3); break;
            case 11: SetGodBuff_Type(11, "HP", 3); SetGodBuff_Type(11, "HP_Regen", 3); break;
            case 19: SetGodBuff_Type(19, "Damage", 1); SetGodBuff_Type(19, "HP", 1); break;
            case 34: SetGodBuff_Type(34, "Damage", 1); break;
            case 35: SetGodBuff_Type(35, "HP_Regen", 1); break;
            case 45: SetGodBuff_Type(45, "Damage", 4); break;
            case 46: SetGodBuff_Type(46, "Damage", 4); break;
            case 54: SetGodBuff_Type(54, "Damage", 4); break;
        }
        // 신 특성 -> 1. 모든 배지 획득   
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(1)
                && ObscuredPrefs.GetString("God_1_Badge_1").Equals("Y")
                && ObscuredPrefs.GetString("God_1_Badge_2").Equals("Y")
                && ObscuredPrefs.GetString("God_1_Badge_3").Equals("Y")
                && ObscuredPrefs.GetString("God_1_Badge_4").Equals("Y")) {
            SetGodBuff_Type(1, "Damage", 3); SetGodBuff_Type(1, "Reload", 3);
        }
        // 신 특성 -> 5. 모든 성유물       
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(5)
                    && ObscuredPrefs.GetString("God_5_Badge_1").Equals("Y")
                    && ObscuredPrefs.GetString("God_5_Badge_2").Equals("Y")
                    && ObscuredPrefs.GetString("God_5_Badge_3").Equals("Y")) {
            SetGodBuff_Type(5, "Damage", 3); SetGodBuff_Type(5, "Reload", 3);
        }
        // 신 특성 -> 7. 모든 상자         
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(7)
                && ObscuredPrefs.GetString("God_7_Badge_1").Equals("Y")
                && ObscuredPrefs.GetString("God_7_Badge_2").Equals("Y")
                && ObscuredPrefs.GetString("God_7_Badge_3").Equals("Y")) {
            SetGodBuff_Type(7, "Damage", 3); SetGodBuff_Type(7, "Reload", 3);
        }
        // 신 특성 -> 11. 모든 신수         
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(11)
                && ObscuredPrefs.GetString("God_11_Badge_1").Equals("Y")
                && ObscuredPrefs.GetString("God_11_Badge_2").Equals("Y")
                && ObscuredPrefs.GetString("God_11_Badge_3").Equals("Y")
                && ObscuredPrefs.GetString("God_11_Badge_4").Equals("Y")) {
            SetGodBuff_Type(11, "HP", 3); SetGodBuff_Type(11, "HP_Regen", 3);
        }
        // 신 특성 -> 19. 몬스터 킬링         
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(19)
                && ObscuredPrefs.GetString("God_19_Badge_1").Equals("Y")) {
            SetGodBuff_Type(19, "Damage", 1); SetGodBuff_Type(19, "HP", 1);
        }
        // 신 특성 -> 34. 기절마스터         
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(34)
                && ObscuredPrefs.GetString("God_34_Badge_1").Equals("Y")) {
            SetGodBuff_Type(34, "Damage", 1);
        }
        // 신 특성 -> 35. 정령소환사         
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(35)
                && ObscuredPrefs.GetString("God_35_Badge_1").Equals("Y")) {
            SetGodBuff_Type(35, "HP_Regen", 1);
        }
        // 신 특성 -> 45. 모든 특성         
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(45)
                    && ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y")
                    && ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y")
                    && ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y")
                    && ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y")) {
            SetGodBuff_Type(45, "Damage", 4);
        }
        // 신 특성 -> 46. 모든 신수         
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(46)
                    && ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y")
                    && ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y")
                    && ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y")
                    && ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y")) {
            SetGodBuff_Type(46, "Damage", 4);
        }
        // 신 특성 -> 54. 몬스터 사냥꾼         
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(54)
                        && ObscuredPrefs.GetString("God_54_Badge_1").Equals("Y")
                        && ObscuredPrefs.GetString("God_54_Badge_2").Equals("Y")
                        && ObscuredPrefs.GetString("God_54_Badge_3").Equals("Y")
                        && ObscuredPrefs.GetString("God_54_Badge_4").Equals("Y")) {
            SetGodBuff_Type(54, "Damage", 4);
        }
    }

    /// <summary>
    /// The stored god level is raised by the item, rank and relic percentages, each rounded on its
    /// own. Example: level 20 with 10 % item, 5 % rank and 0 % relic gives 20+2+1+0 = 23, so
    /// "Damage" at BuffLevel 3 adds 3*0.3*23 = 20.7. Unknown BuffType strings change nothing.
    /// </summary>
    public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel) {
        int GodLevel = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
        GodLevel = GodLevel + Mathf.RoundToInt(GodLevel * Common.getGodItemBuff(God_No) * 0.01f) + Mathf.RoundToInt(GodLevel * Common.getGodRankBuff(God_No) * 0.01f) + Mathf.RoundToInt(GodLevel * Common.getGodRelicBuff(God_No) * 0.01f);

        switch (BuffType) {
            case "HP": HP_Max += BuffLevel * 5 * GodLevel; HP = HP_Max; break;
            // Each level lowers the reload delay by 0.01*BuffLevel, with a floor of 1 second.
            case "Reload": TC.ReloadDelay -= BuffLevel * 0.01f * GodLevel; if (TC.ReloadDelay <= 1f) TC.ReloadDelay = 1f; break;
            case "Damage": TC.Damage += (BuffLevel * 0.3f * (1f) * GodLevel); break;
            case "HP_Regen": HP_RegenPerSecond += BuffLevel * 0.04f * GodLevel; break;
        }
    }
    /// <summary>
    /// Strips the name parts so that, for example, "Slime_Turreter_NPC" becomes "Turreter". It
    /// reads the weapon number from "&lt;name&gt;_Item_1" and its enhance level from
    /// "&lt;name&gt;_Item_1_&lt;n&gt;_Enhance", then assigns TC.Damage outright, which discards any
    /// damage added before this call.
    /// </summary>
    public override void SetSlimeWeaponEnhanceAndGrade(float Number) {
        string SelectedSlimeName = name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);
        int WeaponNumber = ObscuredPrefs.GetInt(SelectedSlimeName + "_Item_1");
        First_Damage = Common.WeaponDamageCheck(SelectedSlimeName, WeaponNumber, ObscuredPrefs.GetInt(SelectedSlimeName + "_Item_1_" + WeaponNumber + "_Enhance")) + 1;   // 공격력 장비수치 더해줌  
        TC.Damage = First_Damage * Number;
    }
    /// <summary>
    /// Multipliers chosen by defence slot; the Top slots also cut the ability cooldown by 10 %, and
    /// unknown positions leave stats unchanged.
    /// </summary>
    public override void SetPositionBonus() {
        switch (DefencePosition) {
            case "First_Top": TC.ShotDelay = TC.ShotDelay * 0.9f; AblityDelay = AblityDelay * 0.9f; break;
            case "First_Bottom": TC.ShotDelay = TC.ShotDelay * 0.9f; break;
            case "Second_Top": SLMC.Move_Speed = SLMC.Move_Speed * 1.1f; AblityDelay = AblityDelay * 0.9f; break;
            case "Second_Bottom": SLMC.Move_Speed = SLMC.Move_Speed * 1.1f; break;
            case "Last_Top": TC.Damage = TC.Damage * 1.1f; AblityDelay = AblityDelay * 0.9f; break;
            case "Last_Bottom": TC.Damage = TC.Damage * 1.1f; break;
        }
    }

    /// <summary>
    /// HP gets +10 per level on both HP and HP_Max without a refill. Magazine size gets +2 per
    /// level and current bullets +1, both rounded, and damage ignores percent. ShotDelay drops by
    /// 0.002 per level (level 10 at percent 1 gives -0.02) with no lower bound here.
    /// </summary>
    public override void SetSlimeStats(float percent) {
        Turreter_HP_Level = ObscuredPrefs.GetInt("Turreter_HP_Level");
        Turreter_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Turreter_MOVE_SPEED_Level");
        Turreter_BULLET_COUNT_Level = ObscuredPrefs.GetInt("Turreter_BULLET_COUNT_Level");
        Turreter_POWER_Level = ObscuredPrefs.GetInt("Turreter_POWER_Level");
        Turreter_RANGE_Level = ObscuredPrefs.GetInt("Turreter_RANGE_Level");
        Turreter_SHOT_SPEED_Level = ObscuredPrefs.GetInt("Turreter_SHOT_SPEED_Level");

        HP_Max += Turreter_HP_Level * 10;
        HP += Turreter_HP_Level * 10;
        SLMC.Move_Speed += Turreter_MOVE_SPEED_Level * (0.3f * percent);
        TC.Bullet_Count_Max += Mathf.RoundToInt(Turreter_BULLET_COUNT_Level * (2f * percent));
        TC.Bullet_Count += Mathf.RoundToInt(Turreter_BULLET_COUNT_Level * (1f * percent));
        TC.Damage += Turreter_POWER_Level * 0.3f * 1;
        TC.Bullet_Speed_x += Turreter_RANGE_Level * (0.05f * percent);
        TC.Bullet_Speed_y += Turreter_RANGE_Level * (0.05f * percent);
        TC.ShotDelay -= Turreter_SHOT_SPEED_Level * (0.002f * percent);
    }

    // Ability - 쿨다운 계산 
    public override IEnumerator IE_Ablity_Check() {
        while (true) {
            yield return new WaitForSeconds(1f);

            AblityTime++;
            AblityDurationTime--;


            // Shows whole seconds left, for example delay 20 and time 7 show "13"; the label is
            // blank once the cooldown has run out.
            if (AblityDelay - AblityTime <= 0) { Text_Button_Ability.text = string.Empty; }
            else { Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString(); }

            // 사용가능
            if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N")) {
                AbilityReadyStatus = "Y";
                Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
                Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(true);
                Button_Ability.GetComponent<Image>().DOFade(1f, 0);
            }
            // 어빌리티 종료시 
            if (AblityDurationTime < 0 && AblityStatus == "Y") {
                TC.ShotDelay = Orgin_Gun_Shot_Delay;
                TC.Damage = Orgin_Gun_Damage;
                TC.Bullet_Count_Max = Orgin_Gun_Bullet_Count_Max;
                TC.Bullet_Count = Orgin_Gun_Bullet_Count_Max;
                SLMC.Move_Speed = Orgin_Move_Speed;
                Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
                Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(false);
                yield return new WaitForSeconds(1.1f);
                AblityStatus = "N";
            }
        }
    }

    // 어빌리티 활성화 
    public void Ability() {
        // Runs only when the cooldown has passed and no ability is active; the shared arr list is
        // cleared before each message.
        if (AblityTime > AblityDelay
            && AblityStatus == "N") {
            arr.Clear();
            arr.Add("Ani_Power");
            arr.Add(Slime_Default.transform.position + new Vector3(0, 1f, 0));
            arr.Add(new Vector3(1, 1, 1));
            Ani_Manager.SendMessage("CallAni", arr);

            arr.Clear();
            arr.Add("Sound_HeartBeat");
            Sound_Manager.SendMessage("CallClip", arr);

            Stage_Manager.SendMessage("SkillEffect");

            // Ends any running reload before the boost.
            TC.ResetReload();

            arr.Clear();
            arr.Add("Sound_Turreter_Ability");
            Sound_Manager.SendMessage("CallClip", arr);
            AblityTime = 0;
            AblityDurationTime = AblityDuration;
            AblityStatus = "Y";
            AbilityReadyStatus = "N";

            // Captured before the boost, so the end of the ability restores the pre-ability
            // values. Any turret stat change made during the ability is overwritten at that point.
            Orgin_Gun_Damage = TC.Damage;
            Orgin_Gun_Shot_Delay = TC.ShotDelay;
            Orgin_Gun_Bullet_Count_Max = TC.Bullet_Count_Max;
            Orgin_Move_Speed = SLMC.Move_Speed;
            Orgin_Jump_Height = SLMC.Jump_Height;

            Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
            Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);

            Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
            Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);

            Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);

            // Example: ShotDelay 0.2 becomes 0.15 and damage 10 becomes 15. The 100000-bullet
            // magazine keeps the turret firing for the whole duration, and move speed rises by 3.
            TC.ShotDelay = TC.ShotDelay * 0.75f;
            TC.Damage = TC.Damage * 1.5f;
            TC.Bullet_Count_Max = 100000;
            TC.Bullet_Count = 100000;
            SLMC.Move_Speed = SLMC.Move_Speed + 3;
        }
    }

    /// <summary>
    /// Clears the fire flag, restores camera zoom when a stage manager exists, and forwards AllStop
    /// to the turret only while it is active.
    /// </summary>
    public void AllStop() {
        Turret_Fire_YN = "N";

        if (Stage_Manager != null) {
            Stage_Manager.SendMessage("Camera_Zoom", SC.CameraZoomSize);
        }

        if (Turret.active) {
            Turret.SendMessage("AllStop");
        }
    }

    /// <summary>
    /// Normal fire resets the spread to its original amount. Starting fire shows the fire animation
    /// only when no reload is active; stopping also restores camera zoom.
    /// </summary>
    public void TurretFireAndStop(string FireAndStop) {
        TC.RandomAmount = TC.Orgin_RandomAmount;
        Turret_Fire_YN = FireAndStop;
        if (FireAndStop == "Y") {
            if (TC.Reloading_YN != "Y") {
                Turret.SendMessage("FireAnimationOnOff", true);
            }
        }
        else {
            Turret.SendMessage("FireAnimationOnOff", false);
            Stage_Manager.SendMessage("Camera_Zoom", SC.CameraZoomSize);
        }
    }

    /// <summary>
    /// Same as TurretFireAndStop but with 2.5 times the original spread.
    /// </summary>
    public void TurretWideFireAndStop(string FireAndStop) {
        TC.RandomAmount = TC.Orgin_RandomAmount * 2.5f;
        Turret_Fire_YN = FireAndStop;
        if (FireAndStop == "Y") {
            if (TC.Reloading_YN != "Y") {
                Turret.SendMessage("FireAnimationOnOff", true);
            }
        }
        else {
            Turret.SendMessage("FireAnimationOnOff", false);
            Stage_Manager.SendMessage("Camera_Zoom", SC.CameraZoomSize);
        }
    }
    public void Fire() {
        Turret.SendMessage("Fire");
    }

    /// <summary>
    /// Plays the death animation one unit below the body. Party units also mark their portrait dead
    /// and destroy the pad found by name, and every unit sends SetPartySlider before destroying
    /// itself.
    /// </summary>
    public override void Die() {
        Arr_Ani.Clear();
        Arr_Ani.Add("Ani_Die_001");
        Arr_Ani.Add(Slime_Default.transform.position + new Vector3(0, -1f, 0));
        Arr_Ani.Add(new Vector3(0.8f, 0.8f, 0.8f));
        Ani_Manager.SendMessage("CallAni", Arr_Ani);

        if (gameObject.tag.Equals("Party")) {
            Stage_Manager.SendMessage("SetPortraitsDie", "Turreter");
            Destroy(GameObject.Find("Turreter_Pad"));
        }
        Stage_Manager.SendMessage("SetPartySlider");
        Destroy(gameObject);
    }
}
