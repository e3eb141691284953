/*
 * Plays the three other modes. A scored round must count kills in its labels and raise enemy speed
 * with each kill. A shapes round shows four shapes, stops the ring and turns the game area by a
 * drag. In a coloured round, a finger dragged along an enemy destroys it, scoring 1 for other
 * colours and minus 5 for the shield's own colour.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ModeTests : Play
{
    [Fact]
    public void AScoredRoundCountsTheKillsSoFarAndSpeedsUp()
    {
        LaunchPlayed();
        Game.ModesButton();
        Wait(0.6f);
        Assert.True(Obj("ModesMenu").activeSelf);
        Assert.False(Obj("MainMenu").activeSelf);
        Game.ScoredButton();
        WaitForEnemies();
        Assert.Equal(1, GameManager.gamemode);
        // For floats, the third argument of Assert.Equal is the precision in decimal places, here
        // 3.
        Assert.Equal(1.5f, Obj("Switch").GetComponent<RotateSwitch>().speed, 3);
        for (int kill = 1; kill <= 4; kill++)
        {
            WaitForEnemies();
            var enemy = TapColourOfNearest();
            WaitUntil(() => enemy == null);
            // The kill count so far is written at index kill % 4, so kills 1 to 4 land on indexes
            // 1, 2, 3 and then 0.
            Assert.Equal(kill.ToString(), Game.destroyNeededTexts[kill % 4].text);
        }
        // Four kills at 0.1 each raise the enemy speed from 1.5 to 1.9.
        Assert.Equal(1.5f + 4 * 0.1f, GameManager.staticEnemySpeed, 3);
        Assert.False(Obj("WinPopup").activeSelf);
        AssertNoErrors();
    }

    [Fact]
    public void AShapesRoundShowsFourShapesStopsTheRingAndTurnsTheGameAreaByDrag()
    {
        LaunchPlayed();
        Game.ShapsButton();
        Wait(0.6f);
        Assert.True(Obj("ShapesTutorialPanel").activeSelf);
        Assert.Equal(localization.shaps_1, TextOf("ShapesGuideText"));
        Find<ShapeTutorial>().NextImageButton();
        Assert.Equal(localization.shaps_2, TextOf("ShapesGuideText"));
        Find<ShapeTutorial>().NextImageButton();
        Assert.False(Obj("ShapesTutorialPanel").activeSelf);
        WaitForEnemies();
        Assert.Equal(3, GameManager.gamemode);
        // The four shape icons must be distinct and must match the enemy prefabs' sprites in the
        // same order.
        var icons = Find<LevelsManager>().shapsIcon.Select(i => i.GetComponent<SpriteRenderer>().sprite).ToArray();
        Assert.Equal(4, icons.Distinct().Count());
        Assert.Equal(icons, Game.ShapsEnemyPrefab.Select(p => p.GetComponent<SpriteRenderer>().sprite));
        Assert.Equal(0f, Obj("Switch").GetComponent<RotateSwitch>().speed);
        Assert.Equal(1.2f, GameManager.staticEnemySpeed, 3);
        Assert.False(Obj("Shield").GetComponent<CircleCollider2D>().enabled);
        Assert.True(Obj("RotarySwitch").activeSelf);

        var rotate = Find<RotateShield>();
        Input.Touch(new Vector3(1, -4, 0));
        // OnClicked and OnDrag are called directly after each touch is placed. A press at (1, -4)
        // followed by a drag to (0, -3) is expected to leave the game area at 90 degrees about z.
        rotate.OnClicked();
        Input.Touch(new Vector3(0, -3, 0));
        rotate.OnDrag();
        Host.Frame();
        Assert.Equal(90f, Obj("GameArea").transform.eulerAngles.z, 1);
        AssertNoErrors();
    }

    /// <summary>A held finger follows the enemy while it is still far out.</summary>
    static void Drag(GameObject enemy)
    {
        // Moves the touch onto the enemy every frame until it is destroyed. Failing if it comes
        // within 1.5 of the centre shows the kill came from the finger and not from reaching the
        // shield.
        while (enemy != null)
        {
            Assert.True(((Vector2)enemy.transform.position).magnitude > 1.5f, "the enemy got near the shield");
            Input.Touch(enemy.transform.position);
            Host.Frame();
        }
        // The touch is released once the enemy is gone, so no held finger carries into the next
        // wait.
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
        // After 7 s, the shield and every sector are expected to share the single colour in
        // LevelsManager.shieldColor.
        Wait(7);
        Color shield = LevelsManager.shieldColor;
        Assert.Equal(shield, Obj("Shield").GetComponent<SpriteRenderer>().color);
        Assert.All(Find<LevelsManager>().shieldObject, s => Assert.Equal(shield, s.GetComponent<SpriteRenderer>().color));
        bool other = false, same = false;
        // Keeps dragging until both an other-coloured and a same-coloured enemy have been
        // destroyed, so both scoring rules get checked.
        while (!(other && same))
        {
            WaitForEnemies();
            var enemy = Enemies().OrderBy(e => ((Vector2)e.transform.position).magnitude).First();
            // The drag starts only once the enemy is within 4 of the centre.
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
}
