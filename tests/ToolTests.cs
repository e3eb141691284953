/*
 * Checks the in-round tools. Each use spends one from its save, applies its effect for a limited
 * time and refills its icon over a cooldown. A freeze still running when a round ends must not
 * speed up the next round.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ToolTests : Play
{
    /// <summary>
    /// Reads an icon's Image fill, from 0 for empty to 1 for full.
    /// </summary>
    static float Fill(string icon) { return Obj(icon).GetComponent<Image>().fillAmount; }

    [Fact]
    public void EachToolSpendsOneWorksForItsTimeAndItsIconRefills()
    {
        Launch();
        foreach (string key in new[] { "IceSave", "LeaserSave", "ShieldSave" }) PlayerPrefs.SetInt(key, 1);
        PlayerPrefs.SetInt("ShotSave", 2);
        PlayerPrefs.SetInt("EnemyDestroiedSave", 30);
        LaunchPlayed();
        StartLevelRound();
        var tools = Find<ToolsManager>();
        Assert.Equal("x1", TextOf("IceCount"));
        float speed = GameManager.staticEnemySpeed;

        tools.FreezButton();
        // Freezing halves the enemy speed and spends the only Ice.
        Assert.Equal(speed / 2, GameManager.staticEnemySpeed, 3);
        Assert.Equal(0, PlayerPrefs.GetInt("IceSave"));
        Assert.True(Obj("SlowEffect").activeSelf);
        Wait(0.1f);
        Assert.All(Enemies(), e => Assert.True(e.transform.Cast<Transform>().First(c => c.name == "Frozeen").gameObject.activeSelf));
        Printed();
        tools.FreezButton();
        // A second freeze with no Ice left is refused with the Not Enough sound.
        Assert.Contains("[sound] Not Enough", Printed());

        tools.LeasrButton();
        tools.ShieldButton();
        tools.LeasrShotButton();
        Assert.True(Obj("Leaser").activeSelf);
        Assert.True(Obj("GreenShield").activeSelf);
        Assert.Contains(Host.Objects, g => g.name == "LeaserCircle(Clone)");
        Assert.Equal(new[] { 0, 0, 1 }, new[] { "LeaserSave", "ShieldSave", "ShotSave" }.Select(PlayerPrefs.GetInt));
        // ShotSave started at 2, so one shot remains. Its icon stays full, unlike the icons of the
        // timed tools.
        Assert.Equal(1f, Fill("ShotIcon"));

        Wait(10);
        // After 10 s the icons are 10/20, 10/30 and 10/40 full, so freeze, laser and shield refill
        // over 20, 30 and 40 seconds.
        Assert.Equal(10f / 20, Fill("FreezeIcon"), 0.01f);
        Assert.Equal(10f / 30, Fill("LaserIcon"), 0.01f);
        Assert.Equal(10f / 40, Fill("ShieldIcon"), 0.01f);
        Wait(0.2f);
        // The laser is gone shortly after 10 s. The shield and the LeaserCircle clone are gone
        // within 2 s more.
        Assert.False(Obj("Leaser").activeSelf);
        Wait(2);
        Assert.False(Obj("GreenShield").activeSelf);
        Assert.DoesNotContain(Host.Objects, g => g.name == "LeaserCircle(Clone)");
        Assert.True(GameManager.currentDestroy < 30);
        AssertNoErrors();
    }

    [Fact]
    public void AFreezeFromAnEndedRoundDoesNotDoubleTheNextRoundsSpeed()
    {
        Launch();
        PlayerPrefs.SetInt("IceSave", 1);
        LaunchPlayed();
        StartLevelRound();
        Find<ToolsManager>().FreezButton();
        Game.PauseGameButton();
        // Leaving through pause ends the round while the freeze is still timing.
        Game.PauseBackToHome();
        Game.PlayNow();
        WaitUntil(() => Obj("LevelParent").activeSelf);
        float speed = GameManager.staticEnemySpeed;
        Wait(15);
        // Waiting 15 s lets the old freeze's timer run out during the new round, and the speed
        // must stay under 1.5 times its value at the start of that round.
        Assert.True(GameManager.staticEnemySpeed < speed * 1.5f);
    }
}
