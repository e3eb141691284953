/*
 * Drives a level round until a gift is caught, then checks the gift popup, its prize and the
 * hand-off to the win popup. While no gift is nearer the centre than every enemy, the loop clears
 * the nearest enemy by tapping its colour. Once one is, it taps the sector whose colour matches
 * the gift.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GiftTests : Play
{
    [Fact]
    public void AGiftCaughtInItsColourOpensThePopupAfterTheWinGrantingAPrize()
    {
        Launch();
        PlayerPrefs.SetInt("LevelSave", 3);
        PlayerPrefs.SetInt("EnemyDestroiedSave", 10);
        LaunchPlayed(1);
        StartLevelRound();
        // GameManager.giftTaken is the loop's exit, and the end of the test expects it back at
        // false once the win popup is shown.
        while (!GameManager.giftTaken)
        {
            var gift = Host.Objects.FirstOrDefault(g => g.name == "Gift(Clone)");
            // Enemies().Min throws on an empty list, so every pass ends by waiting for an enemy to
            // appear.
            if (gift != null && ((Vector2)gift.transform.position).magnitude < Enemies().Min(e => ((Vector2)e.transform.position).magnitude))
            {
                Color colour = gift.GetComponentInChildren<SpriteRenderer>().color;
                Find<LevelsManager>().shieldObject.First(s => s.GetComponent<SpriteRenderer>().color == colour).GetComponent<SwitchScript>().ChangeColor();
                WaitUntil(() => gift == null);
                Assert.True(Obj("GiftText").activeSelf);
            }
            else
            {
                var enemy = TapColourOfNearest();
                WaitUntil(() => enemy == null);
            }
            WaitUntil(() => Enemies().Count > 0);
        }
        DefendRound();
        Assert.True(Obj("GiftPopup").activeSelf);
        Wait(0.2f);
        // The prize shown in GiftPrize is checked against the four saved tool counts and the total
        // stars taken together, less a fixed 10.
        int prizes = new[] { "IceSave", "LeaserSave", "ShieldSave", "ShotSave" }.Sum(PlayerPrefs.GetInt) + PlayerPrefs.GetInt("TotalStarsSave");
        Assert.Equal(10 + int.Parse(TextOf("GiftPrize")), prizes);
        Wait(1);
        // Clears the captured console so the check below sees only what the touch printed.
        Printed();
        Find<GiftController>().ScreenTouched();
        WaitUntil(() => Obj("GiftPrize").activeSelf, 5);
        Assert.Contains("[sound] Congratulations", Printed());
        Assert.Equal("Congratulations !\nYou Won       from that", TextOf("Congratulations"));
        Assert.False(Obj("WinPopup").activeSelf);
        WaitUntil(() => Obj("WinPopup").activeSelf, 6);
        Assert.False(Obj("GiftPopup").activeSelf);
        Assert.False(GameManager.giftTaken);
        AssertNoErrors();
    }
}
