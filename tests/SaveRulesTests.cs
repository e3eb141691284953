/*
 * Checks what a launch writes to PlayerPrefs. A fresh install seeds every key, a relaunch keeps
 * saved values, finishing the first play is remembered, and the language picker saves its index.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The saved keys and the language index.</summary>
public class SaveRulesTests : Play
{
    [Fact]
    public void AFreshInstallSeedsEveryKeyAndALaterLaunchKeepsTheSavedValues()
    {
        string[] keys = { "TotalScoreSave", "LevelSave", "EnemyDestroiedSave", "TotalStarsSave", "IceSave", "LeaserSave", "ShieldSave", "ShotSave", "FirstTimeSave", "ColorsSave", "RemoveAdsSave", "LangugeSave" };
        Launch();
        Assert.All(keys, k => Assert.True(PlayerPrefs.HasKey(k)));
        // On a fresh install LevelSave starts at 1 and EnemyDestroiedSave at 3, while every other
        // key starts at 0.
        Assert.Equal(new[] { 0, 1, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, keys.Select(PlayerPrefs.GetInt));
        foreach (string key in keys) PlayerPrefs.SetInt(key, 5);
        Launch();
        // Relaunching must not reset keys set to 5, and the level and star statics must load from
        // them.
        Assert.All(keys, k => Assert.Equal(5, PlayerPrefs.GetInt(k)));
        Assert.Equal(5, GameManager.currentLevel);
        Assert.Equal(5, GameManager.totalstars);
    }

    [Fact]
    public void AFirstPlayWithTheSoundOffIsSavedInTheLevelAndTheScoredPath()
    {
        Launch();
        Game.SoundButton();
        Game.PlayNow();
        Wait(0.3f);
        Launch();
        // After a first play, the next launch opens the main menu instead of the language picker.
        Assert.True(Obj("MainMenu").activeSelf);
        Assert.False(Obj("LanguagePicker").activeSelf);

        // Clearing the flag repeats the same check through the scored path.
        PlayerPrefs.SetInt("FirstTimeSave", 0);
        Launch();
        Game.SoundButton();
        Game.ScoredButton();
        Wait(0.3f);
        Assert.Equal(1, PlayerPrefs.GetInt("FirstTimeSave"));
    }

    [Fact]
    public void EachLanguageSavesItsOwnIndex()
    {
        Launch();
        var picker = Find<localization>();
        for (int language = 0; language < 8; language++)
        {
            // Saves the shown language, then RightClick moves to the next one. Eight steps wrap
            // back to English.
            picker.ChnageLanguge();
            Assert.Equal(language, PlayerPrefs.GetInt("LangugeSave"));
            Assert.Equal(picker.languge[language], TextOf("LanguageName"));
            picker.RightClick();
        }
        Assert.Equal("English", TextOf("LanguageName"));
        AssertNoErrors();
    }
}
