using System.Linq;
using CompleteProject;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;
using Xunit;

/// <summary>The gaps that stopped jobs once the game built.</summary>
public class MendTests : Play
{
    [Fact]
    public void AnInAppButtonBuysTheSimplePackAndTheStoreAnswersUnpaid()
    {
        LaunchPlayed();
        Printed();
        Find<InAppManager>().InApp_500Stars();
        string printed = Printed();
        Assert.Contains("stars100: unpaid", printed);
        Assert.Contains("OnPurchaseFailed: FAIL.", printed);
        Assert.Equal(0, GameManager.totalstars);
    }

    static void AssertTheme(int theme)
    {
        var levels = Find<LevelsManager>();
        var expected = (Color[])typeof(LevelsManager).GetField("ShildColor_" + theme).GetValue(levels);
        Assert.Equal(expected, Game.colors);
        Assert.Equal(expected, levels.shieldObject.Select(s => s.GetComponent<SpriteRenderer>().color).ToArray());
        Assert.Same(levels.enemies[theme], Game.enemyPrefab);
    }

    [Fact]
    public void AScoredGameThatDrawsSlot48ShowsTheme48AndAShapesGameAlwaysTheme0()
    {
        LaunchPlayed();
        Game.ScoredButton();
        Wait(0.2f);
        int seed = Enumerable.Range(0, 1000).First(s => { Random.InitState(s); return Random.Range(0, 49) == 48; });
        Random.InitState(seed);
        Wait(0.3f);
        AssertTheme(48);

        PlayerPrefs.SetInt("ColorsSave", 49);
        Launch();
        Game.ShapsButton();
        Wait(0.5f);
        AssertTheme(0);
    }

    /// <summary>A held finger follows the enemy while it is still far out.</summary>
    static void Drag(GameObject enemy)
    {
        while (enemy != null)
        {
            Assert.True(((Vector2)enemy.transform.position).magnitude > 1.5f, "the enemy got near the shield");
            Input.Touch(enemy.transform.position);
            Host.Frame();
        }
        Input.Release();
    }

    [Fact]
    public void InAColouredRoundADraggedFingerDestroysOtherColoursForOneAndTheShieldsColourForMinusFive()
    {
        LaunchPlayed();
        Game.ColeredButton();
        Wait(0.6f);
        Find<ColoredTutorial>().NextImageButton();
        Find<ColoredTutorial>().NextImageButton();
        Assert.False(Obj("ColoredTutorialPanel").activeSelf);
        Wait(7);
        Color shield = LevelsManager.shieldColor;
        Assert.Equal(shield, Obj("Shield").GetComponent<SpriteRenderer>().color);
        Assert.All(Find<LevelsManager>().shieldObject, s => Assert.Equal(shield, s.GetComponent<SpriteRenderer>().color));
        bool other = false, same = false;
        while (!(other && same))
        {
            WaitForEnemies();
            var enemy = Enemies().OrderBy(e => ((Vector2)e.transform.position).magnitude).First();
            WaitUntil(() => ((Vector2)enemy.transform.position).magnitude < 4);
            bool sameColour = enemy.GetComponent<SpriteRenderer>().color == shield;
            int before = GameManager.levelScore;
            Drag(enemy);
            Assert.Equal(before + (sameColour ? -5 : 1), GameManager.levelScore);
            other |= !sameColour;
            same |= sameColour;
        }
        AssertNoErrors();
    }

    [Fact]
    public void AchievementsMakesItsHandlesAtStartAndBirdHitReportsItsOne()
    {
        Launch();
        Assert.Equal("YOUR_ACHIEVEMENT_ID_SCORE_750", Achievements.score750.id);
        Achievements.BirdHit();
        Assert.Equal(100.0, ((Local)Social.Active).progress[Achievements.allBirdsHit.id]);
    }
}
