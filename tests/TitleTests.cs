using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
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

    [Fact]
    public void TextsComeInTheChosenLanguageAndLabelTheScene()
    {
        Game.Fresh();
        Game.Load("Title_1");
        Lang_Manager lang = GameObject.Find("Lang_Manager").GetComponent<Lang_Manager>();

        Assert.Equal("Best played with earphones.", GameObject.Find("Text_Guide_Ear").GetComponent<Text>().text);
        Assert.Equal("This user already exists.", lang.GetText("new_178"));
        Assert.Equal("", lang.GetText("no_such_text"));

        lang.ChangeLanguage("KO");
        Assert.Equal("KO", ObscuredPrefs.GetString("Language"));
        Assert.Equal("기존 유저입니다.", lang.GetText("new_178"));
    }
}
