/*
 * Exercises GameManager's static scoring and difficulty rules by setting its fields directly. The
 * game's own flow is only used where a round has to end or a screen has to change. The values
 * checked are what each mode does to the spawn delay and enemy speed, what a winning kill and a
 * loss leave behind, and where the shop returns to.
 */
using UnityEngine;
using Xunit;

/// <summary>GameManager's scoring, speed, round-end and screen rules.</summary>
public class GameRulesTests : Play
{
    /// <summary>
    /// In mode 0 a step of 0.05 applies, so AddScore takes the delay from 2 to 1.95 and adds a
    /// star. AddScoreOnly adds score but no star, giving 2 score and 1 star.
    /// </summary>
    [Fact]
    public void AddScoreGivesAStarAndAddScoreOnlyNoneAndTheSpawnDelayStepsPerModeToItsFloor()
    {
        LaunchPlayed();
        GameManager.gamemode = 0;
        GameManager.staticSpwanTime = 2;
        GameManager.AddScore();
        Assert.Equal(1.95f, GameManager.staticSpwanTime, 3);
        Assert.Equal(1, PlayerPrefs.GetInt("TotalStarsSave"));
        GameManager.AddScoreOnly();
        Assert.Equal(1, GameManager.totalstars);
        Assert.Equal(2, PlayerPrefs.GetInt("TotalScoreSave"));
        Assert.Equal("Total Score : 2", TextOf("MenuTotalScore"));
        // Ten more steps from 1.95 would reach 1.45 without a limit. The delay stops between 1.74
        // and 1.8, which shows the mode's floor.
        for (int i = 0; i < 10; i++) GameManager.AddScore();
        Assert.True(GameManager.staticSpwanTime <= 1.8f && GameManager.staticSpwanTime > 1.74f);

        GameManager.gamemode = 1;
        GameManager.staticSpwanTime = 2;
        GameManager.AddScoreOnly();
        // Mode 1 steps by 0.1, so 2 becomes 1.9 even through AddScoreOnly. Mode 2 then leaves 1.9
        // unchanged.
        Assert.Equal(1.9f, GameManager.staticSpwanTime, 3);
        GameManager.gamemode = 2;
        GameManager.AddScore();
        Assert.Equal(1.9f, GameManager.staticSpwanTime, 3);

        GameManager.levelScore = 2;
        // A loss takes the level score from 2 to -3.
        GameManager.lossScore();
        Assert.Equal(-3, GameManager.levelScore);
    }

    [Fact]
    public void EachKillRaisesTheSpeedByItsModesStepUpToTheCap()
    {
        LaunchPlayed();
        var ring = Obj("Switch").GetComponent<RotateSwitch>();
        // Per-mode speed steps, indexed by game mode. The ring's rotation speed only takes the
        // step in modes 1 and 2.
        float[] steps = { 0.05f, 0.1f, 0.01f, 0 };
        for (int mode = 0; mode < 4; mode++)
        {
            GameManager.gamemode = mode;
            GameManager.staticEnemySpeed = 2;
            ring.speed = 1;
            // A value of 5 keeps the kill from being the level's last, so only the speed rules
            // apply.
            GameManager.currentDestroy = 5;
            GameManager.DestroyedEnemy();
            Assert.Equal(2 + steps[mode], GameManager.staticEnemySpeed, 3);
            Assert.Equal(mode == 1 || mode == 2 ? 1 + steps[mode] : 1, ring.speed, 3);
        }
        GameManager.gamemode = 1;
        // At the cap, a mode 1 kill adds no further speed.
        GameManager.staticEnemySpeed = Game.maxSpeed;
        GameManager.DestroyedEnemy();
        Assert.Equal(Game.maxSpeed, GameManager.staticEnemySpeed);
    }

    [Fact]
    public void TheLastKillOfALevelWinsItAndALossRestoresTheTarget()
    {
        LaunchPlayed();
        StartLevelRound();
        // With nothing left to destroy, this kill wins the level. The saved level becomes 2, the
        // next target becomes 4, and one ended round is counted toward ads.
        GameManager.currentDestroy = 0;
        GameManager.DestroyedEnemy();
        Assert.Equal(2, PlayerPrefs.GetInt("LevelSave"));
        Assert.Equal(4, GameManager.needToDestroyStart);
        Assert.Equal(1, GameManager.showAds);
        Assert.True(GameManager.playerWinGame);
        Assert.False(Obj("LevelParent").activeSelf);

        Game.NextLevel();
        WaitForEnemies();
        // The target is cut to 1 before losing. The loss restores it to the level's start value of
        // 4 and counts a second ended round, while the saved level stays at 2.
        GameManager.needToDestroy = 1;
        TapColourOfNearest(false);
        WaitUntil(() => Obj("GameOver").activeSelf);
        Assert.Equal(4, GameManager.needToDestroy);
        Assert.Equal(2, GameManager.showVideoAd);
        Assert.False(GameManager.playerWinGame);
        Assert.Equal(2, PlayerPrefs.GetInt("LevelSave"));
    }

    [Fact]
    public void TenEndedRoundsPlayAVideoAd()
    {
        LaunchPlayed();
        StartLevelRound();
        // Nine rounds are already counted, so this loss is the tenth. It plays the default Unity
        // video and resets both ad counters to 0.
        GameManager.showVideoAd = 9;
        Printed();
        TapColourOfNearest(false);
        WaitUntil(() => Obj("GameOver").activeSelf);
        Wait(1.5f);
        Assert.Contains("[ads] unity video default: Finished", Printed());
        Assert.Equal(0, GameManager.showVideoAd);
        Assert.Equal(0, GameManager.showAds);
    }

    [Fact]
    public void TheShopReturnsToTheGameOverScreenOrTheWinPopupItCameFrom()
    {
        LaunchPlayed();
        StartLevelRound();
        TapColourOfNearest(false);
        WaitUntil(() => Obj("GameOver").activeSelf);
        // The shop hides the game-over screen. Closing the shop brings that screen back rather
        // than the main menu.
        Game.ShopButton();
        Assert.False(Obj("GameOver").activeSelf);
        Game.CloseShope();
        Assert.True(Obj("GameOver").activeSelf);
        Assert.False(Obj("MainMenu").activeSelf);

        Game.PlayAgian();
        WaitForEnemies();
        // Winning this round leads to the win popup, which the shop must then return to instead of
        // the game-over screen.
        DefendRound();
        Wait(1);
        Game.ShopButton();
        Assert.False(Obj("WinPopup").activeSelf);
        Game.CloseShope();
        Assert.True(Obj("WinPopup").activeSelf);
        Assert.False(Obj("GameOver").activeSelf);
        AssertNoErrors();
    }
}
