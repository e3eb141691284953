/*
 * Checks what removes an enemy or a gift once it reaches the shield area, and how the destroy
 * counter and total score move in each game mode. Enemies are placed directly from a prefab, with
 * the colour set on their sprite. The lasers, the green shield and a refilling tool are also
 * triggered by calling their button methods. Each fact relaunches the game and starts a level
 * round first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>What destroys an enemy in each mode: the shield, the lasers, the green shield, the gift.</summary>
public class CombatRulesTests : Play
{
    /// <summary>
    /// Places one enemy from spawn prefab 7 at the given point and recolours its sprite. The
    /// colour, not the prefab, decides whether the shield accepts it.
    /// </summary>
    static GameObject Enemy(Color colour, float x, float y)
    {
        var enemy = (GameObject)Object.Instantiate(Game.spawnEnemyPrefab[7], new Vector3(x, y, 0), Quaternion.identity);
        enemy.GetComponent<SpriteRenderer>().color = colour;
        return enemy;
    }

    /// <summary>
    /// A matching enemy changes currentDestroy by the mode's amount. For example, mode 0 goes from
    /// 10 to 9 and modes 1 and 2 go from 10 to 11. The total score rises by one either way.
    /// </summary>
    [Theory]
    [InlineData(0, -1)]
    [InlineData(1, 1)]
    [InlineData(2, 1)]
    public void TheShieldDestroysItsColourCountingByModeAndAnyOtherColourEndsTheRound(int mode, int counted)
    {
        LaunchPlayed();
        StartLevelRound();
        GameManager.gamemode = mode;
        Color shield = Obj("Shield").GetComponent<SpriteRenderer>().color;
        int destroy = GameManager.currentDestroy = 10, score = GameManager.totalScore;
        // A height of 1.05 puts the enemy against the shield, so the 0.1 second wait is enough for
        // contact.
        var enemy = Enemy(shield, 0, 1.05f);
        Wait(0.1f);
        Assert.True(enemy == null);
        Assert.Equal(destroy + counted, GameManager.currentDestroy);
        Assert.Equal(score + 1, GameManager.totalScore);

        // Any colour other than the shield's ends the round. The level parent is hidden and every
        // enemy is cleared.
        Enemy(Game.colors.First(c => c != shield), 0, 1.05f);
        Wait(0.1f);
        Assert.False(Obj("LevelParent").activeSelf);
        Assert.Empty(Enemies());
    }

    [Fact]
    public void AGiftOfAnotherColourIsLostWithoutAPrize()
    {
        LaunchPlayed();
        StartLevelRound();
        Color shield = Obj("Shield").GetComponent<SpriteRenderer>().color;
        var gift = (GameObject)Object.Instantiate(Game.giftPrefab, new Vector3(0, 1.05f, 0), Quaternion.identity);
        // The colour is set on the child sprite, because the gift's renderer sits below its root.
        gift.GetComponentInChildren<SpriteRenderer>().color = Game.colors.First(c => c != shield);
        Printed();
        Wait(0.1f);
        Assert.True(gift == null);
        Assert.False(GameManager.giftTaken);
        Assert.Contains("[sound] Explosion", Printed());
        // A wrong-coloured gift explodes and is lost, but unlike an enemy it leaves the round
        // running.
        Assert.True(Obj("LevelParent").activeSelf);
    }

    [Fact]
    public void TheLasersAndTheGreenShieldDestroyAnyEnemyTheyTouch()
    {
        Launch();
        // The saved kill count is raised before relaunching, presumably so that these weapons are
        // available.
        PlayerPrefs.SetInt("EnemyDestroiedSave", 20);
        LaunchPlayed();
        StartLevelRound();
        // Spawning is stopped and existing enemies are removed, so the placed enemy is the only
        // one the weapon can hit.
        Game.StopCoroutine("SpawnColor");
        Enemies().ForEach(Object.Destroy);
        Color other = Game.colors[3];
        foreach (var weapon in new System.Action[] { GameManager.LeaserEffect, Game.ShieldButton, Game.leaserCircleButton })
        {
            weapon();
            int destroy = GameManager.currentDestroy, score = GameManager.totalScore;
            var enemy = Enemy(other, 1.2f, 0.9f);
            Wait(0.1f);
            Assert.True(enemy == null);
            // Whatever the weapon, a kill lowers currentDestroy by one and raises the score by
            // one.
            Assert.Equal(destroy - 1, GameManager.currentDestroy);
            Assert.Equal(score + 1, GameManager.totalScore);
            Assert.Contains(Host.Objects, g => g.name.Contains("Explosion(Clone)"));
            // Both effects are switched off and the loop waits, so the next weapon starts from a
            // clear state.
            Obj("Leaser").SetActive(false);
            Obj("GreenShield").SetActive(false);
            Wait(1.1f);
        }
        AssertNoErrors();
    }

    [Fact]
    public void AToolIsRefusedWhileItsIconRefills()
    {
        Launch();
        // Starts with two ice charges. The first press uses one, and the second press during the
        // refill is refused without spending any.
        PlayerPrefs.SetInt("IceSave", 2);
        PlayerPrefs.SetInt("EnemyDestroiedSave", 20);
        LaunchPlayed();
        StartLevelRound();
        var tools = Find<ToolsManager>();
        tools.FreezButton();
        Printed();
        tools.FreezButton();
        Assert.Contains("[sound] Not Enough", Printed());
        Assert.Equal(1, ToolsManager.totalIce);
        // After the 20 second refill the third press goes through and uses the last charge.
        Wait(20.1f);
        tools.FreezButton();
        Assert.Equal(0, ToolsManager.totalIce);
    }
}
