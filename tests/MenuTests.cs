/*
 * Checks menu flow around a running game. Pause freezes enemies and shows the score and total, and
 * resume starts them moving again. Going home from pause hides the banner, restores time and
 * removes the enemies. The second test works through the settings, modes, help, music, like and
 * sound buttons, the escape-key exit popup, the remove-ads popup and quitting.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void PauseStopsTimeShowsTheScoresAndResumesOrGoesHome()
    {
        LaunchPlayed();
        StartLevelRound();
        // One enemy is killed before pausing, so the pause labels show a score of 1 and a total of
        // 1.
        var enemy = TapColourOfNearest();
        WaitUntil(() => enemy == null);
        WaitForEnemies();
        Game.PauseGameButton();
        Assert.True(Obj("Pause").activeSelf);
        Assert.Equal("1", TextOf("PauseScore"));
        Assert.Equal("Total Score : 1", TextOf("PauseHighScore"));
        // The enemy's position is recorded and must not change during 2 s of pause, but must
        // change within 0.1 s of resuming.
        Vector3 stopped = Enemies()[0].transform.position;
        Wait(2);
        Assert.Equal(stopped, Enemies()[0].transform.position);
        Game.ResumeGame();
        Wait(0.1f);
        Assert.NotEqual(stopped, Enemies()[0].transform.position);

        Game.PauseGameButton();
        // Clears the captured console so only the output of PauseBackToHome is checked.
        Printed();
        Game.PauseBackToHome();
        Assert.Contains("[ads] banner hidden", Printed());
        Assert.Equal(1, Time.timeScale);
        Assert.False(Obj("Pause").activeSelf);
        Assert.True(Obj("MainMenu").activeSelf);
        // The enemies are expected to be gone one frame after going home.
        Host.Frame();
        Assert.Empty(Enemies());
        AssertNoErrors();
    }

    [Fact]
    public void TheMenusOpenAndCloseAndTheirButtonsWork()
    {
        LaunchPlayed();
        Game.SettingsButton();
        Wait(0.6f);
        Assert.True(Obj("Settings").activeSelf);
        // While settings are open, neither the main menu nor the door is active.
        Assert.False(Obj("MainMenu").activeSelf || Obj("Door").activeSelf);
        Game.okSettingsButton();
        Wait(0.6f);
        Assert.True(Obj("MainMenu").activeSelf);
        Assert.False(Obj("Settings").activeSelf);

        Game.ModesButton();
        Wait(0.6f);
        // Each colour line in the modes menu must show one of the current theme's colours.
        Assert.All(Game.coloresLine, l => Assert.Contains(l.GetComponent<UnityEngine.UI.Image>().color, Game.colors));
        Game.CloseModes();
        Assert.True(Obj("MainMenu").activeSelf);
        Assert.False(Obj("ModesMenu").activeSelf);

        Game.HelpButton();
        for (int i = 0; i < 4; i++) Find<TutorialManager>().NextImageButton();
        Assert.False(Obj("GuideImages").activeSelf);
        Assert.False(Obj("GameArea").activeSelf);

        // Output is cleared before the three buttons, so the printed checks see only their lines.
        Printed();
        Game.AudioSound();
        Game.LikeButton();
        Game.SoundButton();
        string printed = Printed();
        Assert.Contains("[music] Music 2", printed);
        Assert.Contains("[app] open fb://page/", printed);
        // The first SoundButton turns sound off and disables the camera's AudioSource, and the
        // second turns sound back on.
        Assert.False(GameManager.enabeldSound);
        Assert.False(Camera.main.GetComponent<AudioSource>().enabled);
        Game.SoundButton();
        Assert.True(GameManager.enabeldSound);

        Input.HoldKeyForAFrame("escape");
        Host.Frame();
        Assert.True(Obj("ExitPopup").activeSelf);
        // The exit popup stops time at 0, and closing it brings timeScale back to 1.
        Assert.Equal(0, Time.timeScale);
        Game.closeExitPopup();
        Assert.False(Obj("ExitPopup").activeSelf);
        Assert.Equal(1, Time.timeScale);
        Obj("RemoveAdsPopup").SetActive(true);
        Game.ExitRemodeAds();
        Assert.False(Obj("RemoveAdsPopup").activeSelf);
        Game.ExitButton();
        Assert.True(Host.QuitRequested);
        AssertNoErrors();
    }
}
