using System.Collections;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

/// <summary>Stage_1: the battle, through the game's own classes as the Player's scene table joins them.</summary>
public class StageTests
{
    // a player who has left the tutorial and taps Battle with Gunner and Sniper on the first line
    static Stage_Cntr Battle(int stage = 1, string playType = "Control")
    {
        Setup(stage, playType);
        Game.Load("Stage_1");
        return GameObject.Find("Stage_Manager").GetComponent<Stage_Cntr>();
    }

    static void Setup(int stage, string playType = "Control")
    {
        Game.Fresh();
        Game.Load("Title_1");
        ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
        ObscuredPrefs.SetString("PlayType", playType);
        ObscuredPrefs.SetInt("Selected_Stage", stage);
        ObscuredPrefs.SetString("Slot_First_Top", "Gunner");
        ObscuredPrefs.SetString("Slot_First_Bottom", "Sniper");
        ObscuredPrefs.SetString("Gunner_First_YN", "Y");
        ObscuredPrefs.SetString("Sniper_First_YN", "Y");
    }

    static void RunUntil(System.Func<bool> done, float seconds)
    {
        for (float t = 0; t < seconds && !done(); t += 0.5f) Game.Run(0.5f);
    }

    static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    [Fact]
    public void S1_StageStartsWithThePartyFromTheSlotsThenTheGodIntroThenTheFirstWave()
    {
        Stage_Cntr stage = Battle();
        Assert.Equal(new object[] { "Slime_Gunner", "Slime_Sniper" }, stage.Selected_Slimes.ToArray());
        Assert.NotNull(GameObject.Find("Party_Manager/Slime_Gunner"));
        Assert.Equal("First_Bottom", GameObject.Find("Slime_Sniper").GetComponent<Slime_Class>().DefencePosition);
        Assert.Equal("Portrait_FirstLine", GameObject.Find("Gunner_Level_1").transform.parent.name);
        Assert.Equal("1", GameObject.Find("Stage_Text").GetComponent<Text>().text);

        // the god intro holds the battle
        Assert.True(GameObject.Find("God_Left/God_0").activeSelf);
        Assert.Equal("", stage.StageStatus);
        RunUntil(() => stage.StageStatus == "Doing", 20);
        Assert.Equal("Doing", stage.StageStatus);
        Assert.False(GameObject.Find("Front_Canvas").transform.Find("God").gameObject.activeSelf);
        Wave_Manager_Cntr waves = Get<Wave_Manager_Cntr>("Wave_Manager");
        RunUntil(() => waves.Current_Wave_No > 0, 10);
        Assert.Equal(1, waves.Current_Wave_No);
        Assert.NotEmpty(Object.FindObjectsOfType<Enemy_Class>());
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void S1_RelayAndDuoTakeTheirFee()
    {
        Battle(30, "Relay");
        Assert.Equal(-30 * Data_Manager_Cntr.Relay_Price_Int, ObscuredPrefs.GetInt("Medal_Count"));
        Assert.Equal(-Data_Manager_Cntr.Relay_Price_Diamond_Count, ObscuredPrefs.GetInt("Gem_Count"));
        Assert.Empty(Engine.ScriptErrors);
    }

    // the enemies of the wave being called (the pool's objects under World_Canvas)
    static Enemy_Class[] Enemies() { return Object.FindObjectsOfType<Enemy_Class>().Where(e => e.gameObject.activeInHierarchy).ToArray(); }

    static Stage_Cntr Fighting(int stage = 1, string playType = "Control")
    {
        Stage_Cntr stc = Battle(stage, playType);
        RunUntil(() => Get<Wave_Manager_Cntr>("Wave_Manager").Current_Wave_No > 0 && Enemies().Length > 0, 30);
        return stc;
    }

    [Fact]
    public void S2_WavesAreCalledFromThePoolsWithTheStatsTheStageGives()
    {
        Stage_Cntr stage = Battle(1, "Relay");
        Wave_Manager_Cntr waves = Get<Wave_Manager_Cntr>("Wave_Manager");
        Assert.Equal(10, waves.arr_Current_Stage.Count);
        for (int i = 1; i <= 10; i++)
        {
            ArrayList wave = (ArrayList)waves.arr_Current_Stage[i - 1];
            Hashtable semi = (Hashtable)wave[wave.Count - 1];
            Assert.Equal(1000 + i, (int)semi["Type"]);          // each wave's half-boss is its own enemy's
            Assert.Equal(1 * 5 + 10, (int)semi["Level"]);
        }

        stage = Fighting();
        waves = Get<Wave_Manager_Cntr>("Wave_Manager");
        Assert.Equal(3, waves.arr_Current_Stage.Count);
        Enemy_Class first = Enemies()[0];
        Assert.Equal("Enemy_2001", first.transform.parent.name);     // wave 1 opens with its shield enemy
        Assert.Equal(4, first.Level);
        Assert.Equal(70f + 70f * (0.02f + 0.0001f) * 4, first.HP_Max, 3);
        Assert.Equal(1.5f, first.MoveSpeed);
        Assert.Equal(1.001f, first.transform.localScale.x, 3);
        Assert.Equal("World_Canvas", first.transform.parent.parent.name);

        // a dead enemy goes back to its pool and the next call of that type takes it again
        GameObject body = first.transform.parent.gameObject;
        first.Die();
        Assert.False(body.activeSelf);
        var call = new Hashtable { { "Type", 2001 }, { "StartPoint", 3 }, { "Level", 9 }, { "Scale", 1f } };
        GameObject.Find("Enemy_Manager").SendMessage("CallEnemy", call);
        Assert.True(body.activeSelf);
        Assert.Equal(9, first.Level);
        Assert.Equal(first.HP_Max, first.HP);

        // the wave timer counts down from the wave's start
        Game.Run(1);
        Assert.InRange(stage.Wave_Time, 1f, stage.Wave_Time_Max - 0.1f);
        Assert.Equal(stage.Wave_Time.ToString("F2"), Engine.Lookup("Timer_Text").GetComponent<Text>().text);
        Assert.Empty(Engine.ScriptErrors);
    }

    // the last damage number of that kind shown on the world canvas
    static string Shown(string kind)
    {
        return GameObject.Find("World_Canvas").transform.Cast<Transform>().Last(t => t.name.StartsWith(kind) && t.gameObject.activeSelf).GetComponent<Text>().text;
    }

    static int Charges(AirStrike_Manager_Cntr a) { return a.Current_Charge + a.Current_Charge_Arrow + a.Current_Charge_Bullet + a.Current_Charge_Dragon; }

    [Fact]
    public void S3_AHitCountsTheComboAndAKillPaysMedalsExpAndCharge()
    {
        Stage_Cntr stage = Fighting();
        AirStrike_Manager_Cntr air = Get<AirStrike_Manager_Cntr>("AirStrike_Manager");
        Enemy_Class enemy = Enemies()[0];
        enemy.MedalAmount = 10;     // the enemy prefab's numbers (blank on the placeholder)
        enemy.exp = 600;
        float hp = enemy.HP;
        int charge = Charges(air);

        enemy.Hurt(10);
        Assert.Equal(hp - 10, enemy.HP);
        Assert.Equal("1 连击!", Engine.Lookup("Combo_Count").GetComponent<Text>().text);
        Assert.True(Engine.Lookup("Combo_Count").GetComponent<Text>().enabled);
        int shown = int.Parse(Shown("Normal_Damage_Value"));
        Assert.True(shown >= 5 && shown <= 10 || shown >= 15 && shown <= 20);

        Game.Run(3);                                                    // no hit for more than ComboDelay: the combo ends
        Assert.False(Engine.Lookup("Combo_Count").GetComponent<Text>().enabled);
        enemy.Hurt(100000);
        Assert.False(enemy.gameObject.activeInHierarchy);
        Assert.Equal(1, ObscuredPrefs.GetInt("Kill_Slime_Count"));
        Assert.Equal(10, ObscuredPrefs.GetInt("Medal_Count"));
        Assert.Equal(10, Data_Manager_Cntr.StageMedalAmount);
        Assert.Equal(2, ObscuredPrefs.GetInt("Level"));              // 600 exp of 500: team level up
        Assert.Equal(100, ObscuredPrefs.GetInt("Current_Exp"));
        Assert.Equal(1000, ObscuredPrefs.GetInt("Target_Exp"));
        Assert.Equal("2", Engine.Lookup("Exp/Text_Level").GetComponent<Text>().text);
        Assert.InRange(Charges(air) - charge, 1, 3);

        // medal buffs: the shop's Buff_Medal adds a tenth a level, the ad buff its power times the amount
        ObscuredPrefs.SetInt("Buff_Medal", 5);
        ObscuredPrefs.SetInt("Ad_Medal_Buff_Time", 100);
        ObscuredPrefs.SetInt("Ad_Medal_Buff_Power", 2);
        RunUntil(() => Enemies().Length > 0, 5);
        Enemy_Class next = Enemies()[0];
        next.MedalAmount = 10;
        next.Die();
        Assert.Equal(10 + 35, ObscuredPrefs.GetInt("Medal_Count"));
        Game.Run(1.1f);
        Assert.Equal(Common.ChangeToMoney(45), GameObject.Find("Medal/Text_Count").GetComponent<Text>().text);
        Assert.Empty(Engine.ScriptErrors);
    }

    static Stage_Cntr Result(Stage_Cntr stage, float seconds)
    {
        RunUntil(() => GameObject.Find("Mission_Completed").transform.localScale == Vector3.one, seconds);
        Game.Run(0.5f);
        return stage;
    }

    [Fact]
    public void S4_AfterTheLastWaveTheBossComesAndItsDeathWinsTheStage()
    {
        Setup(25);
        ObscuredPrefs.SetInt("Enemy_Diamond_God_Time", 10);
        ObscuredPrefs.SetInt("Enemy_God_Time", -1);
        Game.Load("Stage_1");
        Stage_Cntr stage = Get<Stage_Cntr>("Stage_Manager");
        int god = stage.Enemy_God_No;
        Wave_Manager_Cntr waves = Get<Wave_Manager_Cntr>("Wave_Manager");
        // an enemy god comes when its time is due
        Assert.InRange(god, 1, 44);
        Assert.Equal(Data_Manager_Cntr.Enemy_God_Time, ObscuredPrefs.GetInt("Enemy_God_Time"));
        Assert.True(GameObject.Find("God_Right").transform.Find("God_" + god).gameObject.activeSelf);
        Assert.Equal(5, waves.arr_Current_Stage.Count);

        RunUntil(() => stage.StageStatus == "Boss" && GameObject.Find("Enemy_Boss") != null, 120);
        Assert.Equal(5, waves.Current_Wave_No);
        Enemy_Class boss = GameObject.Find("Enemy_Boss/Enemy").GetComponent<Enemy_Class>();
        Assert.Equal(10, boss.Level);              // an enemy god's boss: the team level x 10
        Assert.True(GameObject.Find("BossLife").activeSelf);
        boss.MedalAmount = 1000;

        boss.Hurt(boss.HP / 2);
        Assert.Equal(boss.HP_Max / 2, boss.HP, 1);
        boss.Hurt(boss.HP_Max);
        Assert.Equal("Die", stage.EnemyBossStatus);
        Result(stage, 20);

        Assert.Equal("Completed", stage.StageStatus);
        Assert.Equal(25, ObscuredPrefs.GetInt("Clear_Max_Stage"));
        Assert.Equal("Y", ObscuredPrefs.GetString("God_" + god + "_YN"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count"));
        GameObject result = GameObject.Find("Mission_Completed");
        Assert.True(result.transform.Find("Win_Mark").gameObject.activeSelf);
        Assert.True(result.transform.Find("Result_MedalAndExp/Icon_God").gameObject.activeSelf);
        Game.Run(2);
        Assert.Equal(25, ObscuredPrefs.GetInt("God_0_Exp"));         // stage 25: 8 steps of 3 and 1
        Assert.Equal(50, ObscuredPrefs.GetInt("Gunner_Exp"));        // 2 x 25 in steps of 3, no ace without damage
        Assert.Equal(Common.ChangeToMoney(Data_Manager_Cntr.StageMedalAmount), result.transform.Find("Result_MedalAndExp/Text_Medal").GetComponent<Text>().text);
        Assert.True(Data_Manager_Cntr.StageMedalAmount >= 1000);
        Assert.True(result.transform.Find("Next").gameObject.activeSelf);
        // the boss's drop (a weapon, a relic or a diamond by chance at stage 25) is shown with the result
        Assert.Equal(Data_Manager_Cntr.StageGetItem != "", result.transform.Find("Result_MedalAndExp/Icon_Item").gameObject.activeSelf);
        Assert.Equal(Data_Manager_Cntr.StageGetRelics != 0, result.transform.Find("Result_MedalAndExp/Icon_Relics").gameObject.activeSelf);
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void S5_TheWaveTimeBreaksTheLinesOneByOneThenTheStageIsLost()
    {
        Setup(1);
        ObscuredPrefs.SetString("Slot_Second_Top", "Defender");
        ObscuredPrefs.SetString("Slot_Last_Top", "Archer");
        foreach (string c in new[] { "Defender", "Archer" }) ObscuredPrefs.SetString(c + "_First_YN", "Y");
        Game.Load("Stage_1");
        Stage_Cntr stage = Get<Stage_Cntr>("Stage_Manager");

        RunUntil(() => stage.CurrentLine == "Second", 120);
        Assert.Equal("Second", stage.CurrentLine);
        Assert.Null(GameObject.Find("Slime_Gunner"));
        Assert.NotNull(GameObject.Find("Slime_Defender"));
        Assert.Equal("Doing", stage.StageStatus == "Boss" ? "Doing" : stage.StageStatus);
        RunUntil(() => stage.CurrentLine == "Last", 60);
        Assert.Null(GameObject.Find("Slime_Defender"));
        Assert.NotNull(GameObject.Find("Slime_Archer"));
        RunUntil(() => stage.StageStatus == "Failed", 60);
        Result(stage, 20);
        Assert.True(GameObject.Find("Mission_Completed").transform.Find("Lose_Mark").gameObject.activeSelf);
        Assert.Equal(0, ObscuredPrefs.GetInt("Clear_Max_Stage"));
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void S9_SlimesTakeHurtAndDieAndAWipedPartyLosesTheStage()
    {
        Stage_Cntr stage = Fighting();
        Slime_Class gunner = GameObject.Find("Slime_Gunner").GetComponent<Slime_Class>();
        gunner.HP_Max = gunner.HP = 100;     // the prefab's base HP (blank on the placeholder)
        gunner.Hurt(30);
        Assert.Equal(70f, gunner.HP, 0);
        Assert.Equal("30", Shown("Slime_Damage_Value"));
        gunner.Hurt(100);
        Game.Run(0.1f);
        Assert.Null(GameObject.Find("Slime_Gunner"));
        Assert.Equal("Doing", stage.StageStatus);

        GameObject.Find("Slime_Sniper").SendMessage("Hurt", 1000f);
        Game.Run(0.5f);
        Assert.Equal("Failed", stage.StageStatus);
        Result(stage, 20);
        Assert.True(GameObject.Find("Mission_Completed").transform.Find("Lose_Mark").gameObject.activeSelf);
        Assert.Empty(Engine.ScriptErrors);
    }


    static void Key(KeyCode key) { Input.Tap(key); Game.Run(Program.FrameStep); }

    [Fact]
    public void S10_EscapePausesAndResumesAndThePauseMenuKeepsTheSettings()
    {
        Stage_Cntr stage = Fighting();
        Key(KeyCode.Escape);
        Game.Run(1);
        Assert.True(Time.timeScale < 0.1f);
        Assert.True(GameObject.Find("Screen_Puase_Menu").activeSelf);
        Assert.False(Engine.Lookup("Main_Canvas").activeSelf);
        float wave = stage.Wave_Time;
        Game.Run(1);
        Assert.Equal(wave, stage.Wave_Time, 2);

        Game.Tap("Stage_Manager", "VibrateOnOff");
        Assert.Equal("N", ObscuredPrefs.GetString("Vibrate_YN"));
        Assert.Equal("Vibrate_Off", GameObject.Find("Button_Vibrate").GetComponent<Image>().sprite.name);
        Slider volume = GameObject.Find("Slider_Audio_Volume").GetComponent<Slider>();
        volume.value = 0.4f;
        Game.Tap("Stage_Manager", "AudioVolumeSetting");
        Assert.Equal(0.4f, ObscuredPrefs.GetFloat("Audio_Volume"));
        Assert.Equal(0.4f, AudioListener.volume);
        Game.Tap("Stage_Manager", "MasterAudioOnOff");
        Assert.Equal("OFF", ObscuredPrefs.GetString("Master_Audio_OnOff"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("Master_Audio_Off", GameObject.Find("Button_Master_Audio").GetComponent<Image>().sprite.name);
        Game.Tap("Stage_Manager", "MasterAudioOnOff");
        Assert.Equal(0.4f, volume.value);
        Assert.Equal(0.4f, AudioListener.volume);
        Game.Tap("Stage_Manager", "NextMusic");
        Game.Tap("Stage_Manager", "PrevMusic");
        Assert.Equal(0, ObscuredPrefs.GetInt("Selected_Music_Track_No"));     // the one placeholder track
        Assert.StartsWith(Get<Lang_Manager>("Lang_Manager").GetText("system_text_6") + " - ", GameObject.Find("Text_Music_Name").GetComponent<Text>().text);
        GameObject.Find("Toggle_Effect").GetComponent<Toggle>().isOn = true;
        Game.Tap("Stage_Manager", "EffectLevelChange", true);
        GameObject.Find("Toggle_Vibe").GetComponent<Toggle>().isOn = true;
        Game.Tap("Stage_Manager", "VibeLevelChange", true);
        Assert.Equal(1, ObscuredPrefs.GetInt("EffectDown"));
        Assert.Equal(1, ObscuredPrefs.GetInt("BiveDown"));

        Key(KeyCode.Escape);
        Game.Run(3);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Engine.Lookup("Screen_Puase_Menu").activeSelf);
        Assert.Equal("N", stage.Guide_Doing_YN);

        // the button guide and a class's first guide hold the game until Escape, hiding the system text till then
        Game.Tap("Stage_Manager", "SystemText", new Hashtable { { "Text", "Boss" }, { "Color", "Red" }, { "LastView", "Y" } });
        Game.Tap("Stage_Manager", "ButtonGuidePause");
        Assert.True(GameObject.Find("Button_Guide_Window").activeSelf);
        Assert.False(Engine.Lookup("System_Text").activeSelf);
        Assert.True(Time.timeScale < 0.1f);
        Key(KeyCode.Escape);
        Assert.True(Engine.Lookup("System_Text").activeSelf);
        Game.Run(3);
        Assert.False(Engine.Lookup("Button_Guide_Window").activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Game.Tap("Stage_Manager", "ClassGuidePause", "Sniper");
        Assert.True(GameObject.Find("Class_Guide").activeSelf);
        Lang_Manager lang = Get<Lang_Manager>("Lang_Manager");
        Assert.Equal(lang.GetText("slime_info_51"), GameObject.Find("Text_Class_Guide").GetComponent<Text>().text);
        Assert.True(Time.timeScale < 0.1f);
        Key(KeyCode.Escape);
        Assert.True(Engine.Lookup("System_Text").activeSelf);
        Game.Run(3);
        Assert.False(Engine.Lookup("Class_Guide").activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void S11_FromTheResultTheNextStageRestartPositionAndMenuAndTheAdDiamondWindow()
    {
        Stage_Cntr stage = Fighting();
        Game.Tap("Stage_Manager", "ShowADRewardWindow");
        Assert.True(GameObject.Find("Reward_Info").activeSelf);
        Game.Tap("Stage_Manager", "ShowADForDiamond");                      // ads off: the diamond is given at once
        Assert.Equal(1, ObscuredPrefs.GetInt("Gem_Count"));
        Assert.False(Engine.Lookup("Reward_Info").activeSelf);
        Assert.Equal(Get<Lang_Manager>("Lang_Manager").GetText("new_195"), Engine.Lookup("Chat_Princess/Text").GetComponent<Text>().text);

        Game.Tap("Stage_Manager", "NextStage");
        Game.Run(0.2f);
        Assert.Equal("Stage_1", Engine.SceneName);
        Assert.Equal(2, ObscuredPrefs.GetInt("Selected_Stage"));
        Game.Run(1);
        Assert.Equal("2", GameObject.Find("Stage_Text").GetComponent<Text>().text);
        Game.Tap("Stage_Manager", "Restart");
        Game.Run(1);
        Assert.Equal(2, ObscuredPrefs.GetInt("Selected_Stage"));
        Assert.Equal("Y", ObscuredPrefs.GetString("ReStarted_YN"));
        Game.Tap("Stage_Manager", "PositionScreenLoad");
        Game.Run(1);
        Assert.Equal("Position_1", Engine.SceneName);
        Assert.Equal(3, ObscuredPrefs.GetInt("Selected_Stage"));
        Assert.Equal("N", ObscuredPrefs.GetString("GotoPosition_YN"));

        Battle(3);
        Game.Tap("Stage_Manager", "gotoPosition");
        Game.Run(0.2f);
        Assert.Equal("Position_1", Engine.SceneName);
        Battle(3);
        Game.Tap("Stage_Manager", "gotoMenu");
        Game.Run(0.2f);
        Assert.Equal("Title_1", Engine.SceneName);

        // a relay restart costs medals and a gem: without them the princess refuses
        Battle(3, "Relay");
        Game.Tap("Stage_Manager", "Restart");
        Game.Run(0.2f);
        Assert.Equal(Get<Lang_Manager>("Lang_Manager").GetText("princess_chat_12"), Engine.Lookup("Chat_Princess/Text").GetComponent<Text>().text);
        Game.Tap("Stage_Manager", "NextStage");
        Game.Run(0.2f);
        Assert.Equal(3, ObscuredPrefs.GetInt("Selected_Stage"));
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void S12_TheTutorialStepsItsChaptersWithItsEnemyAndEndsInPosition()
    {
        Game.Fresh();
        Game.Load("Title_1");
        Game.Tap("Device_Manager", "GameStart");
        Game.Run(0.1f);
        Assert.Equal("Loading_1", Engine.SceneName);
        Game.Run(1);
        Assert.Equal("Stage_1", Engine.SceneName);
        Text tuto = GameObject.Find("Text_Tuto").GetComponent<Text>();
        Lang_Manager lang = Get<Lang_Manager>("Lang_Manager");
        Assert.Equal(lang.GetText("tuto_chat_1"), tuto.text);
        Assert.False(Engine.Lookup("Button_Tuto_Left").activeSelf);

        for (int i = 0; i < 5; i++) Game.Tap("Tuto_Manager", "NextChapter");
        GameObject enemy = GameObject.Find("Tuto_Enemy");
        Assert.NotNull(enemy);
        Enemy_Class body = enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
        Assert.Equal(1000000000f, body.HP);
        Assert.Equal(0f, body.damage);
        Assert.Equal(1f, GameObject.Find("Slime_Gunner").transform.Find("Gun").GetComponent<Gun_Cntr>().Damge);
        Game.Tap("Tuto_Manager", "PrevChapter");
        Assert.Equal(lang.GetText("tuto_chat_9"), tuto.text);
        Game.Tap("Tuto_Manager", "NextChapter");
        Assert.Same(enemy, GameObject.Find("Tuto_Enemy"));          // called once

        for (int i = 5; i < 12; i++) Game.Tap("Tuto_Manager", "NextChapter");
        Assert.Equal(lang.GetText("tuto_chat_25"), tuto.text);
        Assert.Equal(6f, body.MoveSpeed);
        Assert.False(Engine.Lookup("Button_Tuto_Right").activeSelf);
        // the tutorial enemy breaks the first line (its trigger; the placeholder enemy does not walk)
        GameObject.Find("Wall_First_Line").GetComponent<Enemy_Wall_Cntr>().LineBreak("First");
        Game.Run(0.5f);
        Assert.Equal(lang.GetText("tuto_chat_27"), tuto.text);
        Assert.Equal(0f, body.MoveSpeed);

        for (int i = 13; i < 20; i++) Game.Tap("Tuto_Manager", "NextChapter");
        Game.Run(1);
        Assert.Equal("Position_1", Engine.SceneName);
        Assert.Equal("N", ObscuredPrefs.GetString("Tuto_Doing_YN"));
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void S13_TheCameraFollowsTheChosenSlimeZoomsAndShakes()
    {
        Stage_Cntr stage = Fighting();
        Camera_Cntr camera = Get<Camera_Cntr>("Main_Camera");
        Camera cam = Get<Camera>("Main_Camera");
        Game.Run(1);
        GameObject gunner = GameObject.Find("Slime_Gunner");
        Assert.Same(gunner, camera.Camera_Slime);
        Assert.Equal(gunner.transform.Find("Slime_Default").position.x + 5, camera.transform.position.x, 1);

        Game.Tap("Party_Manager", "TagSlime");                              // the other slime of the line
        Game.Run(2);
        GameObject sniper = GameObject.Find("Slime_Sniper");
        Assert.Same(sniper, camera.Camera_Slime);
        Assert.Equal(sniper.transform.Find("Slime_Default").position.x + 5, camera.transform.position.x, 1);

        Game.Tap("Stage_Manager", "Camera_Zoom", 9f);
        Game.Run(0.5f);
        Assert.Equal(9f, cam.orthographicSize, 2);
        Assert.Equal(9f, camera.CameraZoomSize);

        Vector3 before = GameObject.Find("Back_Building_2").transform.position;
        var shake = new Hashtable { { "time", 0.5f }, { "power", 1f }, { "CameraShake_YN", "Y" } };
        Game.Tap("Main_Camera", "ShakeCameraAmount", shake);
        Assert.Equal("N", camera.PositionToParty_YN);
        Game.Run(0.2f);
        Assert.NotEqual(before, GameObject.Find("Back_Building_2").transform.position);
        Game.Run(1);
        Assert.Equal("Y", camera.PositionToParty_YN);
        Assert.Equal(before.y, GameObject.Find("Back_Building_2").transform.position.y, 3);

        ObscuredPrefs.SetInt("BiveDown", 1);                            // "vibration down" also stills the shake
        Game.Tap("Main_Camera", "ShakeCameraAmount", shake);
        Assert.Equal("Y", camera.PositionToParty_YN);
        Assert.Empty(Engine.ScriptErrors);
    }

    [Fact]
    public void S2_EnemiesWalkJumpRushShootAndCarryShields()
    {
        Stage_Cntr stage = Fighting();
        // the prefab's walking script and numbers (blank on the placeholder), set on its asset as setup
        GameObject prefab = (GameObject)Resources.Load("Prefab/Enemys/Enemy_23");
        Enemy_Ground walker = prefab.transform.Find("Enemy").gameObject.AddComponent<Enemy_Ground>();
        walker.Enemy_Type = "Ground";
        walker.JumpDelayStart = walker.JumpDelayEnd = 1;
        walker.JumpHeight = 5;

        Game.Tap("Enemy_Manager", "CallEnemy", new Hashtable { { "Type", 23 }, { "StartPoint", 1 }, { "Level", 4 }, { "Scale", 1f } });
        GameObject enemy = GameObject.Find("Enemy_23");
        Enemy_Ground body = enemy.transform.Find("Enemy").GetComponent<Enemy_Ground>();
        Assert.Equal(21, body.gameObject.layer);
        Assert.Equal(1.5f, body.MoveSpeed);                      // stages below 21 walk at 1.5
        float x = body.transform.position.x;
        RunUntil(() => body.Enemy_Status == "Jump", 5);
        Assert.Equal("Jump", body.Enemy_Status);
        Assert.True(body.GetComponent<Rigidbody2D>().velocity.y > 0);
        Game.Run(1);
        Assert.InRange(x - body.transform.position.x, 1.5f, 6f);

        // its shield has the enemy's HP and breaks under more
        Enemy_Shield_Cntr shield = enemy.transform.Find("Enemy_Shield").GetComponent<Enemy_Shield_Cntr>();
        Assert.Equal(body.HP, shield.HP);
        shield.Hurt(body.HP + 1);
        Assert.False(shield.gameObject.activeSelf);

        // a slime in reach: the rush throws the enemy at it, the gun shoots it
        GameObject slime = GameObject.Find("Slime_Gunner");
        slime.GetComponent<Slime_Class>().HP_Max = slime.GetComponent<Slime_Class>().HP = 100;
        GameObject skin = slime.transform.Find("Slime_Default").gameObject;
        skin.tag = "Slime_Default";                                  // the prefab's tag and layer
        skin.layer = 8;
        Collider2D touch = skin.GetComponent<Collider2D>();
        Enemy_Rush_Cntr rush = enemy.transform.Find("Rush").gameObject.AddComponent<Enemy_Rush_Cntr>();
        rush.RushForce = new Vector3(-3, 0, 0);
        Game.Run(1.1f);
        body.Enemy_Status = "Idle";
        x = body.transform.position.x;
        rush.OnTriggerEnter2D(touch);
        Assert.Equal("Action", body.Enemy_Status);
        Game.Run(0.6f);
        Assert.InRange(x - body.transform.position.x, 3f, 5f);

        Enemy_Gun_Cntr gun = enemy.transform.Find("Gun").gameObject.AddComponent<Enemy_Gun_Cntr>();
        gun.Bullet_Type = "Line";
        gun.GetComponent<CircleCollider2D>().radius = 1000;
        body.damage = 20;
        body.ShotDelay = 0.05f;
        Rigidbody2D fall = skin.GetComponent<Rigidbody2D>();         // no ground here: hold the slime beside the enemy
        fall.isKinematic = true;
        fall.velocity = Vector2.zero;
        skin.transform.position = body.transform.position + new Vector3(-3, 0, 0);
        gun.OnTriggerStay2D(touch);
        Game.Run(0.1f);
        Assert.Equal("10", Shown("Slime_Damage_Value"));
        Assert.InRange(slime.GetComponent<Slime_Class>().HP, 89f, 91f);
        Assert.Empty(Engine.ScriptErrors);
    }
}
