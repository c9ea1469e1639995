using System.Linq;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

/// <summary>S6-S8: the slimes, their weapons, bot form, helpers and air support, driven as the pads drive Party_Manager.</summary>
public class UnitTests
{
    static readonly string[] Slots = { "Slot_First_Top", "Slot_First_Bottom", "Slot_Second_Top", "Slot_Second_Bottom", "Slot_Last_Top", "Slot_Last_Bottom" };

    // A Control stage with this party, run until the waves go. As setup, the party's slimes get the
    // tag "Party" their missing prefab held, and the lines are placed apart (the scene held them).
    static Party_Cntr Stage(params string[] party)
    {
        Game.Load("Title_1");
        ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
        ObscuredPrefs.SetString("PlayType", "Control");
        for (int i = 0; i < Slots.Length; i++) ObscuredPrefs.SetString(Slots[i], i < party.Length ? party[i] : "");
        foreach (string c in party) ObscuredPrefs.SetString(c + "_First_YN", "Y");
        Engine.Start("Stage_1");
        Transform walls = GameObject.Find("Wall_Game").transform;
        walls.Find("Wall_Enemy_Line").position = new Vector3(60, 0, 0);
        walls.Find("Wall_First_Line").position = new Vector3(-60, 0, 0);
        Engine.Frame(Program.FrameStep);
        foreach (Slime_Class s in Object.FindObjectsOfType<Slime_Class>()) if (s.name.StartsWith("Slime_")) s.tag = "Party";
        Game.Run(12);
        Assert.Equal("Doing", GameObject.Find("Stage_Manager").GetComponent<Stage_Cntr>().StageStatus);
        return GameObject.Find("Party_Manager").GetComponent<Party_Cntr>();
    }

    static void Tap(string message, string arg = null)
    {
        GameObject pad = GameObject.Find("Party_Manager");
        if (arg == null) pad.SendMessage(message); else pad.SendMessage(message, arg);
    }

    // An enemy of the wave made a target, as setup: the tag, layer and collider its prefab held, kept alive.
    static Enemy_Class Target(Vector3 at)
    {
        Enemy_Class enemy = Object.FindObjectsOfType<Enemy_Class>().First();
        enemy.tag = "Enemy";
        enemy.gameObject.layer = LayerMask.NameToLayer("Enemy");
        BoxCollider2D box = enemy.gameObject.AddComponent<BoxCollider2D>();
        box.size = new Vector2(400, 4000);
        box.isTrigger = true;
        enemy.gameObject.AddComponent<Rigidbody2D>().isKinematic = true;
        enemy.HP = enemy.HP_Max = 1e6f;
        enemy.MoveSpeed = 0;
        enemy.transform.position = at;
        return enemy;
    }

    // The inspector numbers the missing prefabs held (ammo, damage, ranges, sizes, speeds), as setup.
    static void Arm(Slime_Class slime)
    {
        foreach (MonoBehaviour mb in slime.GetComponentsInChildren<MonoBehaviour>(true))
            for (System.Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    if (Regex.IsMatch(f.Name, "Delay|Time|Mana|Angle")) continue;
                    if (f.FieldType == typeof(float) && (float)f.GetValue(mb) <= 0f && Regex.IsMatch(f.Name, "Max|^HP$|^MP$|Bullet_Count$|Dam|Range|Speed|Height|Size|Power|Scale|Radius|Count$"))
                        f.SetValue(mb, 10f);
                    else if (f.FieldType == typeof(Vector3) && (Vector3)f.GetValue(mb) == Vector3.zero && f.Name.Contains("Scale"))
                        f.SetValue(mb, Vector3.one);
                }
        foreach (string p in new[] { "Missile", "Bow_Bullet", "RedBow_Bullet", "WindBow_Bullet", "Dot_Bullet", "Dot2_Bullet" })
        {
            GameObject prefab = (GameObject)Resources.Load("Prefab/Slimes/" + p);
            if (prefab.GetComponent<CircleCollider2D>() == null) prefab.AddComponent<CircleCollider2D>().isTrigger = true;
        }
    }

    [Fact]
    public void S6_AGunnerIsSelectedMovesDashesJumpsAimsFiresReloadsAndIsBoostedByItsAbility()
    {
        Game.Fresh();
        Party_Cntr party = Stage("Gunner", "Defender");
        Gunner_Cntr gunner = GameObject.Find("Slime_Gunner").GetComponent<Gunner_Cntr>();
        Slime_Cntr body = gunner.SLMC;
        body.Move_Speed = 4; body.Jump_Height = 8;                       // setup: the prefab's numbers
        gunner.GC.Bullet_Count_Max = gunner.GC.Bullet_Count = 3; gunner.GC.Damge = 5;
        gunner.AblityDelay = 8; gunner.AblityDuration = 2;
        GameObject.Find("Stamina").transform.Find("Staminabar").GetComponent<Slider>().maxValue = 100;
        Game.Run(1);

        Tap("Now_Selected_Slime_Change", "Slime_Gunner");
        Assert.Same(body.gameObject, party.Now_Selected_Slime);
        Assert.Equal("Slime", gunner.ChangeStatus);
        Assert.Equal("Bot", GameObject.Find("Slime_Defender").GetComponent<Defender_Cntr>().ChangeStatus);

        float x = body.transform.position.x;
        Tap("MoveChange", "right");
        Game.Run(0.5f);
        Assert.InRange(body.transform.position.x - x, 1.5f, 2.5f);
        Tap("MoveChange", "none");
        x = body.transform.position.x;
        Tap("MoveChange", "right"); Tap("MoveChange", "right");         // a double tap dashes
        Tap("MoveChange", "none");
        Game.Run(0.4f);
        Assert.InRange(body.transform.position.x - x, 4.9f, 5.1f);
        Tap("Jump");
        Assert.Equal(8f, body.GetComponent<Rigidbody2D>().velocity.y);
        Assert.Equal(1f, body.Jump_Count);

        Tap("GunUpAndDown", "up");
        Game.Run(0.3f);
        Tap("GunUpAndDown", "none");
        Assert.InRange(gunner.GunAngle, 20f, 40f);
        Assert.Equal(gunner.GunAngle, gunner.Gun.transform.eulerAngles.z, 3);

        Enemy_Class enemy = Target(body.transform.position);
        double damage = Data_Manager_Cntr.StageDamage_Gunner;
        Tap("FireAndStop", "Y");
        Game.Run(0.2f);
        Tap("FireAndStop", "N");
        Assert.Equal(15, Data_Manager_Cntr.StageDamage_Gunner - damage, 3);  // three shots of 5
        Assert.True(enemy.HP <= 1e6f - 15f);
        Assert.Equal(0f, gunner.GC.Bullet_Count);
        Assert.Equal("Y", gunner.GC.Reloading_YN);
        Game.Run(1);                                                      // the reload sound ends the reload
        Assert.Equal("N", gunner.GC.Reloading_YN);
        Assert.Equal(3f, gunner.GC.Bullet_Count);

        Tap("Ability", "Gunner");
        Assert.Equal("Y", gunner.AblityStatus);
        Assert.Equal(7.5f, gunner.GC.Damge);
        Assert.Equal(1000000f, gunner.GC.Bullet_Count);
        Game.Run(5);                                                      // its duration is over
        Assert.Equal(5f, gunner.GC.Damge);
        Assert.Equal(3f, gunner.GC.Bullet_Count_Max);
        Assert.Equal("N", gunner.AblityStatus);
        Tap("Ability", "Gunner");                                         // not ready yet: nothing
        Assert.Equal("N", gunner.AblityStatus);
        Assert.Equal("N", gunner.AbilityReadyStatus);
        Game.Run(6);
        Assert.Equal("1", gunner.AbilityReadyStatus);                     // ready again after its delay
        Assert.Empty(Engine.ScriptErrors);
    }

    // Each class fires its weapon kind from the pad: the shot reaches an enemy (Defender's shield pushes it back;
    // Buffer's staff changes and turns its buff), and the class takes bot form and back.
    [Theory]
    [InlineData("Defender", "DefenderWideNockback Y")]
    [InlineData("Sniper", "Aiming Start;Aiming End")]
    [InlineData("Turreter", "TurretFireAndStop Y")]
    [InlineData("Bomber", "BombAllFire")]
    [InlineData("Sworder", "SworderDash")]
    [InlineData("Shotgunner", "ShotGunFireAndStop Y")]
    [InlineData("AirStriker", "BazookaFireAndStop Y")]
    [InlineData("Archer", "BowFireAndStop Y")]
    [InlineData("RedArcher", "BowRedFireAndStop Y")]
    [InlineData("BigSworder", "ChargeSword;SwordAttack")]
    [InlineData("GunSworder", "ChargeGunSword;GunSwordAttack")]
    [InlineData("Sickler", "ChargeSickle;SickleAttack")]
    [InlineData("Axer", "AxeAttack")]
    [InlineData("Wizard", "ElecBallMake Y")]
    [InlineData("Icer", "IceWall")]
    [InlineData("Ninja", "DotFireAndStop Y")]
    [InlineData("Hunter", "Dot2FireAndStop Y")]
    [InlineData("Buffer", "ChangeBuff;OnOffBuff")]
    public void S6_EachClassFiresItsWeaponKindAtAnEnemy(string cls, string commands)
    {
        Game.Fresh();
        Party_Cntr party = Stage(cls);
        Slime_Class slime = GameObject.Find("Slime_" + cls).GetComponent<Slime_Class>();
        Arm(slime);
        Tap("Now_Selected_Slime_Change", "Slime_" + cls);
        Game.Run(0.5f);
        Vector3 at = party.Now_Selected_Slime.transform.position + (cls == "Defender" ? new Vector3(5, 0, 0) : Vector3.zero);
        if (cls == "Icer") at = new Vector3(at.x + 3, GameObject.Find("Land_Position_Y").transform.position.y);   // its walls rise from the land
        Enemy_Class enemy = Target(at);
        string buff = cls == "Buffer" ? ((Buffer_Cntr)slime).Buff_Type + ((Buffer_Cntr)slime).Buff_On_YN : null;
        foreach (string command in commands.Split(';'))
        {
            string[] w = command.Split(' ');
            Tap(w[0], w.Length > 1 ? w[1] : null);
            Game.Run(1);
        }
        Game.Run(2);
        if (cls == "Defender") Assert.True(enemy.transform.position.x > at.x + 5);
        else if (cls == "Buffer") Assert.NotEqual(buff, ((Buffer_Cntr)slime).Buff_Type + ((Buffer_Cntr)slime).Buff_On_YN);
        else Assert.True(enemy.HP < 1e6f, cls + " did not reach the enemy");

        slime.SendMessage("Change", "Bot");
        Assert.True(slime.Slime_Bot.activeSelf);
        Assert.False(slime.Slime_Default.activeSelf);
        slime.SendMessage("Change", "Slime");
        Assert.True(slime.Slime_Default.activeSelf);
        Assert.False(slime.Slime_Bot.activeSelf);
        Assert.Empty(Engine.ScriptErrors);
    }

    // A broken shield takes the Defender's pad with it; its button's tween has no target left, and the stage goes on.
    [Fact]
    public void S9_ABrokenShieldOfAPartyDefenderLeavesTheStageRunning()
    {
        Game.Fresh();
        Stage("Defender");
        GameObject.Find("Slime_Defender").transform.Find("Shield").SendMessage("Hurt", 1e9f);
        Game.Run(1);
        Stage_Cntr stage = GameObject.Find("Stage_Manager").GetComponent<Stage_Cntr>();
        float time = stage.Wave_Time;
        Game.Run(1);
        Assert.True(stage.Wave_Time < time);
    }

    // A sensor of the missing prefabs, added as setup: a trigger that stands for an enemy's "Enemy_Trigger".
    static void EnemyTrigger(Transform near, Vector3 offset)
    {
        var trigger = new GameObject("Enemy_Trigger");
        trigger.tag = "Enemy_Trigger";
        trigger.AddComponent<BoxCollider2D>().isTrigger = true;
        trigger.AddComponent<Rigidbody2D>().isKinematic = true;
        trigger.transform.SetParent(near, false);
        trigger.transform.localPosition = offset;
    }

    [Fact]
    public void S7_BotFormShootsByItselfAndTheChosenBabiesAndBossAttackWhenAnEnemyIsNear()
    {
        Game.Fresh();
        ObscuredPrefs.SetString("Baby_Gunner_Selected_YN", "Y");
        ObscuredPrefs.SetString("Selected_Boss", "Sworder");
        Party_Cntr party = Stage("Gunner", "Defender");
        NPC_Manager_Cntr npcs = GameObject.Find("NPC_Manager").GetComponent<NPC_Manager_Cntr>();
        string[] made = npcs.arr_Npc.Cast<GameObject>().Select(n => n.name + ":" + n.tag).ToArray();
        Assert.Contains("Gunner_Baby_NPC:First_Line_NPC", made);
        Assert.Contains("Gunner_Baby_NPC:Last_Line_NPC", made);
        Assert.Contains("Sworder_Boss_NPC:Second_Line_NPC", made);
        GameObject boss = npcs.arr_Npc.Cast<GameObject>().First(n => n.name == "Sworder_Boss_NPC");
        Assert.Equal(new Vector3(2, 2, 0), boss.transform.localScale);
        Assert.Equal("Boss", boss.GetComponent<NPC_Class>().Slime_Type);

        // the first line's helpers were set going with the waves; the sensor tells them an enemy is near
        NPC_Gunner baby = npcs.arr_Npc.Cast<GameObject>().First(n => n.tag == "First_Line_NPC").GetComponent<NPC_Gunner>();
        Assert.Equal("Y", baby.Move_YN);
        Assert.Equal("N", baby.GNC.Gun_Fire_YN);
        GameObject sensor = new GameObject("Enemy_Check_Trigger");                  // setup: the prefab's sensor
        sensor.transform.SetParent(baby.Slime_Default.transform, false);
        sensor.AddComponent<BoxCollider2D>().isTrigger = true;
        sensor.AddComponent<EnemyCheckTrigger_Cntr>();
        EnemyTrigger(sensor.transform, Vector3.zero);
        Game.Run(0.5f);
        Assert.Equal("Y", baby.EnemyNear);
        Assert.Equal("Y", baby.GNC.Gun_Fire_YN);

        // a slime not selected is a bot; its gun (setup: the prefab's, with its range) shoots an enemy in range
        Tap("Now_Selected_Slime_Change", "Slime_Gunner");
        Defender_Cntr defender = GameObject.Find("Slime_Defender").GetComponent<Defender_Cntr>();
        Assert.Equal("Bot", defender.ChangeStatus);
        Assert.True(defender.Slime_Bot.activeSelf);
        Assert.False(defender.Shield.activeSelf);
        GameObject botGun = new GameObject("Bot_Gun");
        botGun.transform.SetParent(defender.Slime_Bot.transform, false);
        new GameObject("Bullet_Point").transform.SetParent(botGun.transform, false);
        new GameObject("Animation_Fire_Start_Point").transform.SetParent(botGun.transform, false);
        botGun.AddComponent<CircleCollider2D>().radius = 8;
        botGun.GetComponent<CircleCollider2D>().isTrigger = true;
        Bot_Gun_Cntr gun = botGun.AddComponent<Bot_Gun_Cntr>();
        EnemyTrigger(botGun.transform, new Vector3(3, 0, 0));
        Game.Run(0.5f);
        Assert.NotNull(gun.TargetEnemy);
        Assert.Contains(Object.FindObjectsOfType<Bullet_Ctrl>(), b => b.name == "SlimeMissile_Bot_Gun");

        Tap("Now_Selected_Slime_Change", "Slime_Defender");
        Assert.Equal("Slime", defender.ChangeStatus);
        Assert.True(defender.Shield.activeSelf);
        Assert.False(defender.Slime_Bot.activeSelf);
        Assert.Equal("Bot", GameObject.Find("Slime_Gunner").GetComponent<Gunner_Cntr>().ChangeStatus);
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void S8_KillsChargeTheGaugesAndEachAirSupportGoesOnlyWhenReady()
    {
        Game.Fresh();
        Stage("Gunner");
        AirStrike_Manager_Cntr air = GameObject.Find("AirStrike_Manager").GetComponent<AirStrike_Manager_Cntr>();
        GameObject manager = air.gameObject;
        manager.SendMessage("AirStrikeGo", "Missile");                   // not charged: nothing
        Assert.Equal("N", air.AirStrike_Ready_YN);

        Enemy_Class enemy = Target(Vector3.zero);
        int kills = ObscuredPrefs.GetInt("Kill_Slime_Count");
        while (air.AirStrike_Ready_YN != "Y" || air.AirStrike_Arrow_Ready_YN != "Y" || air.AirStrike_Bullet_Ready_YN != "Y" || air.AirStrike_Dragon_Ready_YN != "Y")
        {
            enemy.gameObject.transform.parent.gameObject.SetActive(true);
            enemy.HP = 1;
            enemy.SendMessage("Hurt", 5f);                               // a kill, as a shot gives it
        }
        Assert.True(ObscuredPrefs.GetInt("Kill_Slime_Count") - kills >= 10);
        Assert.Equal(air.Current_Charge, ObscuredPrefs.GetInt("Current_Charge"));
        Game.Run(0.5f);
        Assert.Equal(air.Current_Charge + " / 100", GameObject.Find("AirStrike").transform.Find("Text_Charge").GetComponent<Text>().text);

        foreach (string type in new[] { "Missile", "Arrow", "Bullet", "Dragon" }) manager.SendMessage("AirStrikeGo", type);
        Assert.Equal("1", air.AirStrike_Ready_YN);
        Assert.Equal("1", air.AirStrike_Arrow_Ready_YN);
        Assert.Equal("1", air.AirStrike_Bullet_Ready_YN);
        Assert.Equal("Y", air.Dragon_Doing_YN);
        Assert.Equal(0, air.Current_Charge_Dragon);
        Game.Run(12);
        Assert.Equal("N", air.AirStrike_Ready_YN);                       // spent: charged again from 0
        Assert.Equal(0, air.Current_Charge);
        Assert.Equal("N", air.Dragon_Doing_YN);

        GameObject.Find("Stage_Manager").SendMessage("EnemyAirStrike");  // the enemy's air strike
        Assert.Equal("Y", air.Enemy_Strike_Doing_YN);
        Game.Run(15);
        Assert.Equal("N", air.Enemy_Strike_Doing_YN);
        Assert.Empty(Engine.ScriptErrors);
    }
}
