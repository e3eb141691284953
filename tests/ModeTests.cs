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
        Assert.Equal(1.5f, Obj("Switch").GetComponent<RotateSwitch>().speed, 3);
        for (int kill = 1; kill <= 4; kill++)
        {
            WaitForEnemies();
            var enemy = TapColourOfNearest();
            WaitUntil(() => enemy == null);
            Assert.Equal(kill.ToString(), Game.destroyNeededTexts[kill % 4].text);
        }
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
        var icons = Find<LevelsManager>().shapsIcon.Select(i => i.GetComponent<SpriteRenderer>().sprite).ToArray();
        Assert.Equal(4, icons.Distinct().Count());
        Assert.Equal(icons, Game.ShapsEnemyPrefab.Select(p => p.GetComponent<SpriteRenderer>().sprite));
        Assert.Equal(0f, Obj("Switch").GetComponent<RotateSwitch>().speed);
        Assert.Equal(1.2f, GameManager.staticEnemySpeed, 3);
        Assert.False(Obj("Shield").GetComponent<CircleCollider2D>().enabled);
        Assert.True(Obj("RotarySwitch").activeSelf);

        var rotate = Find<RotateShield>();
        Input.Touch(new Vector3(1, -4, 0));
        rotate.OnClicked();
        Input.Touch(new Vector3(0, -3, 0));
        rotate.OnDrag();
        Host.Frame();
        Assert.Equal(90f, Obj("GameArea").transform.eulerAngles.z, 1);
        AssertNoErrors();
    }
}
