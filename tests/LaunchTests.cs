/*
 * Compares a first launch with a later one. A fresh data folder shows the language picker, sets
 * the starting level and enemy-count saves, and prints the ads, store and social start-up lines. A
 * later launch with FirstTimeSave set opens the main menu and loads the saved score, ice and
 * level.
 */
using UnityEngine;
using Xunit;

public class LaunchTests : Play
{
    [Fact]
    public void FreshInstallOpensTheLanguagePickerAndALaterLaunchTheMenuWithTheSavedScore()
    {
        Launch();
        Assert.True(Obj("LanguagePicker").activeInHierarchy);
        Assert.False(Obj("MainMenu").activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelSave"));
        Assert.Equal(3, PlayerPrefs.GetInt("EnemyDestroiedSave"));
        string launch = Printed();
        Assert.Contains("[ads] banner loaded", launch);
        Assert.Contains("[ads] interstitial loaded", launch);
        Assert.Contains("[store] initialised with 6 products", launch);
        Assert.Contains("[social] play games activated", launch);
        Assert.StartsWith("FPS : ", TextOf("FPS"));

        // Values are written straight into PlayerPrefs before the relaunch, so the checks below
        // show the launch reads them back.
        PlayerPrefs.SetInt("TotalScoreSave", 42);
        PlayerPrefs.SetInt("FirstTimeSave", 1);
        PlayerPrefs.SetInt("IceSave", 2);
        Launch();
        Assert.False(Obj("LanguagePicker").activeSelf);
        Assert.True(Obj("MainMenu").activeInHierarchy);
        Assert.Equal("Total Score : 42", TextOf("MenuTotalScore"));
        Assert.Equal(2, ToolsManager.totalIce);
        Assert.Equal(1, GameManager.currentLevel);
        AssertNoErrors();
    }
}
