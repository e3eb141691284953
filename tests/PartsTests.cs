/*
 * Checks several small components one at a time by switching their objects on directly. These are
 * the game-over score counting up and the gift text hiding itself. Next come the gift popup's
 * finishing gift with its colour and motion, gifts spawned while _GM is renamed, and how long the
 * explosion lasts. Last are the ring's turn per frame and the rotary switch drag.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PartsTests : Play
{
    /// <summary>
    /// Unlike Obj, returns null when no object has the name, so it can show that a clone is gone.
    /// </summary>
    static GameObject Clone(string name) { return Host.Objects.FirstOrDefault(g => g.name == name); }

    [Fact]
    public void TheSmallPartsDoTheirWork()
    {
        LaunchPlayed();
        Assert.False(Obj("ShowStars_Win").activeSelf || Obj("ShowStars_GameOver").activeSelf);

        Obj("GameOver").SetActive(true);
        TotalScore.score = 3;
        TotalScore.Showscore = true;
        Host.Frame();
        // The score counts up: it reads 1 one frame after Showscore is set and the full 3 after
        // 0.1 s.
        Assert.Equal("1", TextOf("GameOverScore"));
        Wait(0.1f);
        Assert.Equal("3", TextOf("GameOverScore"));

        Obj("GiftText").SetActive(true);
        Wait(2.1f);
        Assert.False(Obj("GiftText").activeSelf);

        GameManager.giftColor = Game.colors[2];
        Obj("GiftPopup").SetActive(true);
        Find<GiftController>().ScreenTouched();
        Wait(0.2f);
        var gift = Clone("GiftFinish(Clone)");
        Assert.Equal(Game.colors[2], gift.GetComponentInChildren<SpriteRenderer>().color);
        Wait(0.2f);
        Assert.Contains(gift.GetComponentInChildren<ParticleSystem>().startColor, Game.colors);
        Vector2 before = gift.transform.position;
        Wait(0.25f);
        // In 0.25 s the finishing gift is expected to come about 1 closer to the centre, checked
        // to one decimal place.
        Assert.Equal(before.magnitude - 1, ((Vector2)gift.transform.position).magnitude, 1);

        Object.Instantiate(Game.giftPrefab, new Vector3(9, 9, 0), Quaternion.identity);
        Wait(1.6f);
        Assert.Contains(Clone("Gift(Clone)").GetComponentInChildren<ParticleSystem>().startColor, Game.colors);
        // Gifts are spawned while _GM goes by another name, and the name is put back before the
        // next step. The test still requires no logged errors at the end.
        Obj("_GM").name = "GM away";
        Object.Instantiate(Game.giftPrefab, new Vector3(9, 9, 0), Quaternion.identity);
        Object.Instantiate(Obj("GiftPopup").GetComponent<GiftController>().giftPrefab, new Vector3(9, 9, 0), Quaternion.identity);
        Wait(0.1f);
        Obj("GM away").name = "_GM";

        Object.Instantiate(Game.shieldObj.GetComponent<GreenShieldManager>().particalExp, Vector3.zero, Quaternion.identity);
        Wait(0.9f);
        // The explosion clone still exists at 0.9 s and is gone by 1.1 s.
        Assert.NotNull(Clone("Explosion(Clone)"));
        Wait(0.2f);
        Assert.Null(Clone("Explosion(Clone)"));

        var ring = Obj("Switch").transform;
        Obj("GameArea").SetActive(true);
        float angle = ring.eulerAngles.z;
        Host.Frame();
        // With the game area active, each frame turns the ring 1.5 degrees.
        Assert.Equal(angle + 1.5f, ring.eulerAngles.z, 2);

        Obj("RotarySwitch").SetActive(true);
        Input.Touch(new Vector3(1, -4, 0));
        Host.Frame();
        Input.Touch(new Vector3(0, -3, 0));
        Host.Frame();
        Input.Release();
        // With the touch moved from (1, -4) to (0, -3), the rotary switch is expected to end at 90
        // degrees about z.
        Assert.Equal(90f, Obj("RotarySwitch").transform.eulerAngles.z, 1);
        AssertNoErrors();
    }
}
