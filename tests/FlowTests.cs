using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

public class FlowTests
{
    [Fact]
    public void LoadingShowsATipAndTheProgressThenLoadsTheStage()
    {
        Game.Fresh();
        ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
        ObscuredPrefs.SetInt("Selected_Stage", 4);
        ObscuredPrefs.SetInt("Clear_Max_Stage", 3);
        Game.Load("Loading_1");
        Assert.NotEqual("", GameObject.Find("Text_Tip").GetComponent<Text>().text);
        Game.Run(0.2f);
        Assert.Equal("Loading_1", Engine.SceneName);
        Assert.InRange(GameObject.Find("LodingBar").GetComponent<Slider>().value, 0.1f, 0.9f);
        Assert.EndsWith(" %", GameObject.Find("Text_Title").GetComponent<Text>().text);
        Game.Run(0.5f);
        Assert.Equal("Stage_1", Engine.SceneName);
    }

    [Fact]
    public void FromTheTitleThroughPositionABattleStartsItsWaves()
    {
        Game.Lobby();
        GameObject.Find("Defence_Position_Manager").SendMessage("Battle");
        Game.Run(1);
        Assert.Equal("Stage_1", Engine.SceneName);
        Stage_Cntr stage = GameObject.Find("Stage_Manager").GetComponent<Stage_Cntr>();
        Game.Run(15);
        Assert.Equal("Doing", stage.StageStatus);
        Assert.True(GameObject.Find("Wave_Manager").GetComponent<Wave_Manager_Cntr>().Current_Wave_No > 0);
        Assert.NotEmpty(Object.FindObjectsOfType<Enemy_Class>());
        Assert.Equal("Y", stage.Guide_Doing_YN);   // the first slime selected shows its class guide
        Assert.Empty(Engine.ScriptErrors);
    }
}
