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
        Game.Fresh();
        Game.Load("Title_1");
        ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
        ObscuredPrefs.SetString("PlayType", playType);
        ObscuredPrefs.SetInt("Selected_Stage", stage);
        ObscuredPrefs.SetString("Slot_First_Top", "Gunner");
        ObscuredPrefs.SetString("Slot_First_Bottom", "Sniper");
        ObscuredPrefs.SetString("Gunner_First_YN", "Y");
        ObscuredPrefs.SetString("Sniper_First_YN", "Y");
        Game.Load("Stage_1");
        return GameObject.Find("Stage_Manager").GetComponent<Stage_Cntr>();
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
    public void S1_RelayAndDuoTakeTheirFeeAndAnEnemyGodComesWhenItsTimeIsDue()
    {
        Battle(30, "Relay");
        Assert.Equal(-30 * Data_Manager_Cntr.Relay_Price_Int, ObscuredPrefs.GetInt("Medal_Count"));
        Assert.Equal(-Data_Manager_Cntr.Relay_Price_Diamond_Count, ObscuredPrefs.GetInt("Gem_Count"));

        Game.Fresh();
        Game.Load("Title_1");
        ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
        ObscuredPrefs.SetInt("Selected_Stage", 25);
        ObscuredPrefs.SetInt("Enemy_Diamond_God_Time", 10);
        ObscuredPrefs.SetInt("Enemy_God_Time", -1);
        Game.Load("Stage_1");
        Stage_Cntr stage = Get<Stage_Cntr>("Stage_Manager");
        Assert.InRange(stage.Enemy_God_No, 1, 44);
        Assert.Equal(Data_Manager_Cntr.Enemy_God_Time, ObscuredPrefs.GetInt("Enemy_God_Time"));
        Assert.True(GameObject.Find("God_Right").transform.Find("God_" + stage.Enemy_God_No).gameObject.activeSelf);
        Assert.Equal(5, Get<Wave_Manager_Cntr>("Wave_Manager").arr_Current_Stage.Count);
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
}
