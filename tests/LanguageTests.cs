using System.Linq;
using UnityEngine;
using Xunit;

public class LanguageTests : Play
{
    [Fact]
    public void ThePickerWrapsBothWaysAndTheChosenLanguageIsAppliedSavedAndKept()
    {
        Launch();
        var picker = Find<localization>();
        picker.LeftClick();
        Assert.Equal("עברית", TextOf("LanguageName"));
        picker.RightClick();
        Assert.Equal("English", TextOf("LanguageName"));
        picker.RightClick();
        picker.RightClick();
        picker.RightClick();
        picker.ChnageLanguge();
        Assert.Equal(3, PlayerPrefs.GetInt("LangugeSave"));
        Assert.Equal("Score total : 0", TextOf("MenuTotalScore"));
        Assert.Equal("Soit prêt", localization.getReady);
        picker.CloseLocalization();
        Wait(0.1f);
        Assert.False(Obj("LanguagePicker").activeSelf);
        Assert.True(Obj("MainMenu").activeSelf && Obj("SettingsParent").activeSelf);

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
        picker.LeftClick();
        picker.ChnageLanguge();
        Assert.Equal(7, PlayerPrefs.GetInt("LangugeSave"));
        Assert.Equal("0 : תיפוס האצות", TextOf("MenuTotalScore"));
        Assert.Equal("תיפוס האצות", TextOf("TotalScoreTitle"));

        picker.LeftClick();
        picker.ChnageLanguge();
        Assert.Equal(6, PlayerPrefs.GetInt("LangugeSave"));
        string arabic = TextOf("MenuTotalScore");
        Assert.StartsWith("0 : ", arabic);
        Assert.DoesNotContain('\u0645', arabic);
        Assert.Contains('\uFEE3', arabic);
        Assert.Equal("مراحل", Obj("Trans 4").GetComponent<FixArabic>().text);
        AssertNoErrors();
    }
}
