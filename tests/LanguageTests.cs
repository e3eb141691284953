/*
 * Exercises the language picker: stepping left and right through its list, applying a choice, and
 * how the choice is saved and used again on the next launch. It also checks that right-to-left
 * languages reach their labels only after ArabicFixer shaping. Each language must give the four
 * mode buttons distinct names of its own. Shaped labels in popups, the pause menu and the main
 * menu must show the current scores.
 */
using System.Linq;
using ArabicSupport;
using UnityEngine;
using Xunit;

public class LanguageTests : Play
{
    [Fact]
    public void ThePickerWrapsBothWaysAndTheChosenLanguageIsAppliedSavedAndKept()
    {
        Launch();
        var picker = Find<localization>();
        // From the first entry, a left click wraps to the last entry, which shows the Hebrew name,
        // and a right click comes back to English.
        picker.LeftClick();
        Assert.Equal("עברית", TextOf("LanguageName"));
        picker.RightClick();
        Assert.Equal("English", TextOf("LanguageName"));
        // Three right clicks from English at index 0 land on index 3, which the next checks expect
        // to be French.
        picker.RightClick();
        picker.RightClick();
        picker.RightClick();
        // Applying the choice saves its index under LangugeSave and retranslates both labels and
        // static strings such as localization.getReady.
        picker.ChnageLanguge();
        Assert.Equal(3, PlayerPrefs.GetInt("LangugeSave"));
        Assert.Equal("Score total : 0", TextOf("MenuTotalScore"));
        Assert.Equal("Soit prêt", localization.getReady);
        picker.CloseLocalization();
        Wait(0.1f);
        Assert.False(Obj("LanguagePicker").activeSelf);
        Assert.True(Obj("MainMenu").activeSelf && Obj("SettingsParent").activeSelf);

        // With FirstTimeSave set, the next launch skips the picker, yet the picker is expected to
        // start on the saved language.
        PlayerPrefs.SetInt("FirstTimeSave", 1);
        Launch();
        Assert.Equal("Français", TextOf("LanguageName"));
        Assert.Equal("Score total : 0", TextOf("MenuTotalScore"));
        AssertNoErrors();
    }

    [Fact]
    public void ArabicAndHebrewGoThroughFixArabicAndAreShownRightToLeft()
    {
        Launch();
        var picker = Find<localization>();
        // One left click from index 0 wraps to 7, and a second left click below reaches 6.
        picker.LeftClick();
        picker.ChnageLanguge();
        Assert.Equal(7, PlayerPrefs.GetInt("LangugeSave"));
        // The expected text puts the number before the title, the order this label is given in for
        // right-to-left display.
        Assert.Equal("0 : תיפוס האצות", TextOf("MenuTotalScore"));
        Assert.Equal("תיפוס האצות", TextOf("TotalScoreTitle"));

        picker.LeftClick();
        picker.ChnageLanguge();
        Assert.Equal(6, PlayerPrefs.GetInt("LangugeSave"));
        string arabic = TextOf("MenuTotalScore");
        Assert.StartsWith("0 : ", arabic);
        // The Arabic label is checked by characters rather than a fixed string: one code point
        // must be missing and another present, which shows the text went through shaping.
        Assert.DoesNotContain('\u0645', arabic);
        Assert.Contains('\uFEE3', arabic);
        AssertNoErrors();
    }

    [Fact]
    public void EachLanguageNamesTheFourModesWithFourWordsOfItsOwnAndChineseCongratulates()
    {
        Launch();
        var picker = Find<localization>();
        string[] modes = { "LevelsMode", "ScoredMode", "ColoredMode", "ShapesMode" };
        string[] english = modes.Select(TextOf).ToArray();
        // Starts from English and steps right seven times, so every other language is visited
        // once, and indexes 2, 4 and 5 each pin one known label.
        for (int language = 1; language < 8; language++)
        {
            picker.RightClick();
            picker.ChnageLanguge();
            string[] labels = modes.Select(TextOf).ToArray();
            // Four distinct labels, none of them shared with English, fail if a language falls
            // back to English or uses one word for two modes.
            Assert.Equal(4, labels.Distinct().Count());
            Assert.Empty(labels.Intersect(english));
            if (language == 2) Assert.Equal("NIVELES", labels[0]);
            if (language == 4) Assert.Equal("FORMEN", labels[3]);
            if (language == 5) Assert.Equal("祝賀 ! 你贏了", TextOf("Congratulations"));
        }
    }

    /// <summary>What a right-to-left label shows: its copy, shaped, and never empty.</summary>
    static void AssertShaped(string name)
    {
        // The label must show exactly what ArabicFixer makes of its FixArabic component's text, so
        // a label left with older or unshaped text fails.
        Assert.NotEmpty(TextOf(name));
        Assert.Equal(ArabicFixer.Fix(Obj(name).GetComponent<FixArabic>().text, true, false), TextOf(name));
    }

    [Fact]
    public void InHebrewAndArabicThePopupsPauseMenuTotalAndModeLabelsShowTheirCurrentShapedTexts()
    {
        LaunchPlayed();
        var picker = Find<localization>();
        // The first pass is Hebrew, and one more left click gives Arabic. Each pass carries that
        // language's word for levels, which is compared after shaping.
        foreach (string levels in new[] { "רמות", "مراحل" })
        {
            picker.LeftClick();
            picker.ChnageLanguge();
            // Escape is held for one frame, then one more frame runs so the exit popup is open
            // before its texts are read.
            Input.HoldKeyForAFrame("escape");
            Host.Frame();
            foreach (string name in new[] { "ExitText", "Yes", "No" }) AssertShaped(name);
            Game.closeExitPopup();

            Game.ModesButton();
            Wait(0.6f);
            Assert.Equal(ArabicFixer.Fix(levels, true, false), TextOf("LevelsMode"));
            Game.CloseModes();
            // Closing the modes menu must leave no active object whose name starts with Trans.
            Assert.DoesNotContain(Host.Objects, g => g.activeInHierarchy && g.name.StartsWith("Trans"));

            StartLevelRound();
            var enemy = TapColourOfNearest();
            WaitUntil(() => enemy == null);
            Game.PauseGameButton();
            AssertShaped("PauseText");
            AssertShaped("PauseHighScore");
            // The label must begin with the live GameManager.totalScore, so it is rebuilt when the
            // pause menu opens rather than kept from launch.
            Assert.StartsWith(GameManager.totalScore + " : ", TextOf("PauseHighScore"));
            Game.ResumeGame();
            WaitForEnemies();
            // A wrong colour ends the round, and the game-over screen then leads home to the
            // main-menu total.
            TapColourOfNearest(false);
            WaitUntil(() => Obj("GameOver").activeSelf);
            Game.HomeButton();
            AssertShaped("MenuTotalScore");
            Assert.StartsWith(GameManager.totalScore + " : ", TextOf("MenuTotalScore"));
            string total = TextOf("MenuTotalScore");
            // Opening and closing the shop must leave the shaped main-menu total unchanged.
            Game.ShopButton();
            Game.CloseShope();
            Assert.Equal(total, TextOf("MenuTotalScore"));
            Wait(2);
        }
        AssertNoErrors();
    }
}
