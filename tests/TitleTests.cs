using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

public class TitleTests
{
    [Fact]
    public void FirstRunSetsDefaultsAndALaterRunKeepsThem()
    {
        Game.Fresh();
        Game.Load("Title_1");

        Assert.Equal(1, ObscuredPrefs.GetInt("Level"));
        foreach (string c in new[] { "Defender", "Gunner", "Sniper", "Turreter", "Bomber", "Sworder", "Shotgunner", "AirStriker", "Archer", "RedArcher", "BigSworder", "GunSworder", "Sickler", "Axer", "Wizard", "Icer", "Ninja", "Hunter", "Buffer" })
            Assert.Equal(1, ObscuredPrefs.GetInt(c + "_Level"));
        Assert.Equal(1, ObscuredPrefs.GetInt("God_60_Level"));
        Assert.Equal("EN", ObscuredPrefs.GetString("Language"));
        Assert.Equal(-1, ObscuredPrefs.GetInt("Cheat_Time"));
        Assert.Equal("Control", ObscuredPrefs.GetString("PlayType"));
        Assert.Equal(Data_Manager_Cntr.MaxLevelUp, ObscuredPrefs.GetInt("Gunner_SHOT_SPEED_Level"));

        ObscuredPrefs.SetInt("Level", 7);
        ObscuredPrefs.SetString("Language", "KO");
        ObscuredPrefs.SetInt("Cheat_Time", 120);
        Game.Load("Title_1");

        Assert.Equal(7, ObscuredPrefs.GetInt("Level"));
        Assert.Equal("KO", ObscuredPrefs.GetString("Language"));
        Assert.Equal(120, ObscuredPrefs.GetInt("Cheat_Time"));
    }
}
