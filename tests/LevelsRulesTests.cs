/*
 * Checks how LevelsManager picks a colour theme: a level-up on winning level 5, the slot saved in
 * ColorsSave and loaded by the next level game, and a random slot in scored games. Shapes games
 * use theme 0 with the shield switched off. Expected themes are read by reflection from the
 * ShildColor_ fields and compared with the sprite colours of the shield sectors.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>LevelsManager's themes: level-ups, the saved slot and each mode's setup.</summary>
public class LevelsRulesTests : Play
{
    /// <summary>
    /// Reads the public field named ShildColor_ plus the number from the active LevelsManager. A
    /// number with no such field makes GetField return null and the call throw.
    /// </summary>
    static Color[] Theme(int theme)
    {
        return (Color[])typeof(LevelsManager).GetField("ShildColor_" + theme).GetValue(Find<LevelsManager>());
    }

    static Color[] Sectors()
    {
        return Find<LevelsManager>().shieldObject.Select(s => s.GetComponent<SpriteRenderer>().color).ToArray();
    }

    [Fact]
    public void WinningAFifthLevelChangesTheThemeAndSavesTheSlotAndOtherLevelsDoNot()
    {
        Launch();
        // Starting at level 4, winning level 4 keeps theme 0 and ColorsSave at 0, and winning
        // level 5 next switches to theme 1.
        PlayerPrefs.SetInt("LevelSave", 4);
        LaunchPlayed();
        StartLevelRound();
        DefendRound();
        Wait(1.2f);
        Assert.Equal(Theme(0), Sectors());
        Assert.Equal(0, PlayerPrefs.GetInt("ColorsSave"));

        Game.NextLevel();
        WaitForEnemies();
        DefendRound();
        // The door is shown during the level-up and hidden again within 1.2 s, by which time the
        // new theme is in place.
        Assert.True(Obj("Door").activeSelf);
        Wait(1.2f);
        Assert.False(Obj("Door").activeSelf);
        Assert.Equal(Theme(1), Sectors());
        Assert.Equal(Theme(1), Game.colors);
        Assert.Equal(1, PlayerPrefs.GetInt("ColorsSave"));
        // Theme 1 also sets the ring speed to 1.5.
        Assert.Equal(1.5f, Obj("Switch").GetComponent<RotateSwitch>().speed);
        Assert.Equal("LEVEL UP!", TextOf("LevelUpText"));
    }

    [Fact]
    public void ALaterMilestoneTakesTheBackgroundOfItsOwnSlot()
    {
        Launch();
        PlayerPrefs.SetInt("LevelSave", 30);
        PlayerPrefs.SetInt("EnemyDestroiedSave", 2);
        PlayerPrefs.SetInt("ColorsSave", 5);
        LaunchPlayed();
        StartLevelRound();
        DefendRound();
        Wait(1.2f);
        var levels = Find<LevelsManager>();
        Assert.Equal(Theme(6), Sectors());
        // The background is expected to take the colour of slot 6, the same slot as the sector
        // theme.
        Assert.Equal(levels.BGColor_6, levels.backgrounds[0].GetComponent<SpriteRenderer>().color);
    }

    [Theory]
    [InlineData(3, 3, 1.6f)]
    [InlineData(60, 49, 2.8f)]
    public void ALevelGameLoadsTheSavedSlotsTheme(int saved, int theme, float speed)
    {
        Launch();
        PlayerPrefs.SetInt("ColorsSave", saved);
        LaunchPlayed();
        Game.PlayNow();
        Wait(0.3f);
        Assert.Equal(Theme(theme), Sectors());
        // Assert.Same requires the very prefab object held in LevelsManager.enemies at the theme's
        // index, not an equal copy.
        Assert.Same(Find<LevelsManager>().enemies[theme], Game.enemyPrefab);
        Assert.Equal(speed, Obj("Switch").GetComponent<RotateSwitch>().speed);
    }

    [Fact]
    public void AShapesGameSwitchesTheShieldOffAndTheNextGameSwitchesItBackOn()
    {
        LaunchPlayed();
        Game.ShapsButton();
        Wait(0.6f);
        Assert.False(Obj("Shield").GetComponent<CircleCollider2D>().enabled);
        Assert.False(Obj("Shield").GetComponent<ShieldManager>().enabled);
        // A shapes game has four different enemy prefabs.
        Assert.Equal(4, Game.ShapsEnemyPrefab.Distinct().Count());
        Game.ScoredButton();
        Wait(0.6f);
        Assert.True(Obj("Shield").GetComponent<CircleCollider2D>().enabled);
        Assert.True(Obj("Shield").GetComponent<ShieldManager>().enabled);
        // Back in a scored game, the shield parts are re-enabled and the ring speed is expected at
        // 1.5.
        Assert.Equal(1.5f, Obj("Switch").GetComponent<RotateSwitch>().speed);
    }

    static void AssertTheme(int theme)
    {
        var levels = Find<LevelsManager>();
        var expected = Theme(theme);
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
        // Finds the first seed under 1000 whose first Random.Range(0, 49) gives 48, the top value.
        // Reseeding with it before the wait makes the next draw from that range give slot 48.
        int seed = Enumerable.Range(0, 1000).First(s => { Random.InitState(s); return Random.Range(0, 49) == 48; });
        Random.InitState(seed);
        Wait(0.3f);
        AssertTheme(48);

        // Even with slot 49 saved, a shapes game is expected to use theme 0.
        PlayerPrefs.SetInt("ColorsSave", 49);
        Launch();
        Game.ShapsButton();
        Wait(0.5f);
        AssertTheme(0);
    }
}
