/*
 * Covers level mode from start to finish: the first play's guide leading into level 1, and a won
 * round with its saved progress. It also covers losing by a wrong colour, with restart and home
 * from the game-over screen, and leaving the win popup by its main-menu button.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelModeTests : Play
{
    [Fact]
    public void AFirstPlayGoesThroughTheGuideIntoALevelThatIsWonByTappingTheEnemiesColours()
    {
        Launch();
        Find<localization>().CloseLocalization();
        Wait(0.1f);
        Find<GameManager>().PlayNow();
        Wait(1);
        Assert.True(Obj("GuideImages").activeSelf);
        Assert.Equal(localization.tutrial_1, TextOf("GuideText"));
        // Four presses of the next button get through the guide's pages and close it, which also
        // marks the first play as done.
        for (int i = 0; i < 4; i++) Find<TutorialManager>().NextImageButton();
        Assert.False(Obj("GuideImages").activeSelf);
        Assert.Equal(1, GameManager.firstTimePlay);
        Wait(4);
        Assert.True(Obj("TutorialText").activeSelf);
        WaitUntil(() => Obj("GetReady").activeSelf);
        Assert.Equal("Level 1", TextOf("GetReady"));
        WaitForEnemies();
        // The shield starts in the theme's first colour.
        Assert.Equal(Obj("Shield").GetComponent<SpriteRenderer>().color, Game.colors[0]);

        DefendRound();
        // Winning level 1 moves LevelSave from 1 to 2 and EnemyDestroiedSave from its starting 3
        // to 4. Total score and stars are both expected at 3 after this one round.
        Assert.Equal(2, PlayerPrefs.GetInt("LevelSave"));
        Assert.Equal(4, PlayerPrefs.GetInt("EnemyDestroiedSave"));
        Assert.Equal(3, PlayerPrefs.GetInt("TotalScoreSave"));
        Assert.Equal(3, PlayerPrefs.GetInt("TotalStarsSave"));
        Assert.Equal(new[] { "4", "2", "1", "0" }, Find<GameManager>().destroyNeededTexts.Select(t => t.text).ToArray());
        Wait(0.5f);
        Assert.Contains(TextOf("WinText"), Game.winWords);
        Assert.Equal("Next Level : 2", TextOf("NextLevelText"));

        Game.NextLevel();
        WaitUntil(() => Obj("GetReady").activeSelf);
        Assert.Equal("Level 2", TextOf("GetReady"));
        Wait(1);
        Assert.False(Obj("WinPopup").activeSelf);
        AssertNoErrors();
    }

    [Fact]
    public void TheWrongColourEndsTheRoundAndTheGameOverScreenRestartsOrGoesHome()
    {
        LaunchPlayed();
        StartLevelRound();
        TapColourOfNearest(false);
        WaitUntil(() => Obj("GameOver").activeSelf);
        // Losing clears every enemy but leaves LevelSave at 1.
        Assert.Empty(Enemies());
        Assert.Equal(1, PlayerPrefs.GetInt("LevelSave"));

        // PlayAgian must hide the game-over screen at once and start a new round with enemies.
        Game.PlayAgian();
        Assert.False(Obj("GameOver").activeSelf);
        WaitForEnemies();
        TapColourOfNearest(false);
        WaitUntil(() => Obj("GameOver").activeSelf);

        Game.HomeButton();
        Assert.True(Obj("MainMenu").activeSelf);
        Wait(2);
        Assert.False(Obj("GameOver").activeSelf);
        AssertNoErrors();
    }

    [Fact]
    public void FromTheWinPopupTheMainMenuButtonGoesHome()
    {
        LaunchPlayed();
        StartLevelRound();
        DefendRound();
        Wait(2);
        Game.WinPopupMainMenuButton();
        Assert.True(Obj("MainMenu").activeSelf);
        Assert.False(Obj("LevelParent").activeSelf);
        // The win popup is only checked after 1.1 s, giving its closing time to pass.
        Wait(1.1f);
        Assert.False(Obj("WinPopup").activeSelf);
        AssertNoErrors();
    }
}
