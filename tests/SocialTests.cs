/*
 * Checks the social features through lines printed with a "[social]" tag. Scores and achievement
 * progress reach the service only while signed in. Sharing writes a screenshot and builds an
 * Android send intent, and the achievement handles exist after launch.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SocialPlatforms.Impl;
using Xunit;

public class SocialTests : Play
{
    /// <summary>
    /// Waits for enemies, taps the colour of the nearest one and blocks until that enemy is
    /// destroyed, so the kill is scored before the method returns.
    /// </summary>
    static void KillOne()
    {
        WaitForEnemies();
        var enemy = TapColourOfNearest();
        WaitUntil(() => enemy == null);
    }

    [Fact]
    public void WhileSignedInScoresGoToTheBoardAndMilestonesToTheAchievements()
    {
        Launch();
        PlayerPrefs.SetInt("TotalScoreSave", 23);
        LaunchPlayed();
        var playGames = Find<AchievementManager>();
        StartLevelRound();
        KillOne();
        playGames.OnShowLeaderBoard();
        // Before LogIn, neither the kill nor the board call sends a score.
        Assert.DoesNotContain("[social] score", Printed());
        playGames.LogIn();
        Assert.True(GPGDemo.enabelLeaderboard);
        KillOne();
        string printed = Printed();
        // The saved 23 plus two kills gives 25, which is sent to the board and also moves the
        // 25-score achievement.
        Assert.Contains("[social] score 25 to YOUR_LEADERBOARD_ID", printed);
        Assert.Contains("[social] progress 5 on YOUR_ACHIEVEMENT_ID_SCORE_25", printed);
        playGames.OnShowLeaderBoard();
        Assert.Contains("[social] leaderboard: YOUR_LEADERBOARD_ID 25", Printed());
        playGames.OnLogOut();
        // After logging out the flag clears, and later kills send no score.
        Assert.False(GPGDemo.enabelLeaderboard);
        KillOne();
        Assert.DoesNotContain("[social] score", Printed());
        AssertNoErrors();
    }

    [Fact]
    public void ShareTakesAScreenshotAndSendsAnIntentWithTheTotalScore()
    {
        Launch();
        PlayerPrefs.SetInt("TotalScoreSave", 42);
        LaunchPlayed();
        Printed();
        Find<ShareManager>().ShareScreenshotWithText("hi");
        // The screenshot file appears only after a delay, so the test waits 0.6 s before checking
        // it.
        Wait(0.6f);
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "screenshot.png")));
        string intent = Printed();
        Assert.Contains("setAction(\"android.content.Intent.ACTION_SEND\")", intent);
        Assert.Contains("setType(\"image/png\")", intent);
        // The shared text carries the saved total of 42.
        Assert.Contains("EXTRA_TEXT\", \"I've Scored 42 ,Can you beat me!!", intent);
        Assert.Contains("startActivity(android.content.Intent.createChooser())", intent);
        AssertNoErrors();
    }

    [Fact]
    public void AchievementsMakesItsHandlesAtStartAndBirdHitReportsItsOne()
    {
        Launch();
        Assert.Equal("YOUR_ACHIEVEMENT_ID_SCORE_750", Achievements.score750.id);
        Achievements.BirdHit();
        // On the local platform, BirdHit records 100 percent progress on the allBirdsHit
        // achievement.
        Assert.Equal(100.0, ((Local)Social.Active).progress[Achievements.allBirdsHit.id]);
    }
}
