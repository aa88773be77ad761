/*
 * Checks the main menu scene. It covers the first panel and the settings restored from saved
 * preferences, the panel swaps and their banner sizes, the level buttons and the loading screen,
 * and the settings, quit, link and share buttons. Tests read saved keys such as levelN, volume,
 * quality, player_vehicle and opponent_vehicle, along with the static MainMenu_Script.levelNo and
 * levelToLoad, and compare printed ad and platform lines. A second menu start through Host.Start
 * shows how saved values are read back.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void MenuOpensOnTheMainPanelAndRestoresSavedSettings()
    {
        Assert.True(Shown("MainPanel"));
        Assert.False(Obj("LevelsPanel").activeSelf);
        Assert.True(Obj("lock2").activeSelf);
        // With nothing saved, volume defaults to 1 and quality to 0, which marks the first quality
        // tick.
        Assert.Equal(1, PlayerPrefs.GetFloat("volume"));
        Assert.Equal(0, PlayerPrefs.GetInt("quality"));
        Assert.True(Obj("ticks[0]").activeSelf);
        Printed();
        // The small banner is expected between 0.9 and 1.1 seconds after the menu opens, and only
        // once.
        Run("wait 0.9");
        Assert.Equal(0, Count("show small banner"));
        Run("wait 0.2");
        Assert.Equal(1, Count("show small banner"));

        // Unlocking level 3 alone must not unlock level 2, so each level reads its own key.
        PlayerPrefs.SetInt("level3", 1);
        PlayerPrefs.SetFloat("volume", 0.4f);
        PlayerPrefs.SetInt("quality", 5);
        Host.Start();
        Assert.False(Obj("lock3").activeSelf);
        Assert.True(Obj("lock2").activeSelf);
        Assert.Equal(0.4f, Obj("volume").GetComponent<Slider>().value);
        Assert.Equal(0.4f, AudioListener.volume);
        // Quality 5 marks the third tick and is applied to QualitySettings on start.
        Assert.True(Obj("ticks[2]").activeSelf);
        Assert.False(Obj("ticks[0]").activeSelf);
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        // Opening settings and going back must save the restored quality rather than reset it.
        Run("click SettingsFunction", "click SettingsBackFunction");
        Assert.Equal(5, PlayerPrefs.GetInt("quality"));
    }

    [Fact]
    public void PanelsSwapWithTheBannerSize()
    {
        Printed();
        Run("click MainStartFunction");
        Assert.True(Shown("ModePanel"));
        Assert.False(Shown("MainPanel"));
        // The mode, levels and settings panels use the large banner and the main panel uses the
        // small one. Each swap to or from the main panel must hide one size before showing the
        // other, in that order.
        Assert.Equal(1, Count("show large banner"));
        Run("click LevelsFunction");
        Assert.True(Shown("LevelsPanel"));
        Assert.False(Shown("ModePanel"));
        Run("click LevelsBackFunction");
        Assert.True(Shown("ModePanel"));
        Assert.False(Shown("LevelsPanel"));
        Printed();
        Run("click ModeBackFunction");
        Assert.True(Shown("MainPanel"));
        Assert.Contains("hide large banner\nAds: show small banner", Printed());
        Run("click SettingsFunction");
        Assert.True(Shown("SettingsPanel"));
        Assert.Contains("hide small banner\nAds: show large banner", Printed());
        Run("click SettingsBackFunction");
        Assert.True(Shown("MainPanel"));
        Assert.False(Shown("SettingsPanel"));
        Assert.Contains("show small banner", Printed());
    }

    [Fact]
    public void AnUnlockedLevelSavesItsVehiclesAndOpensLoading()
    {
        PlayerPrefs.SetInt("level7", 1);
        // Level 8 stays locked while only level 7 is saved, so the click must leave the menu as it
        // is.
        Run("click Level08Function");
        Assert.Equal("MainMenu", Scene());
        Run("click Level07Function");
        Assert.Equal("Loading", Scene());
        // Level 7 is expected to save its own vehicle pair, player 2 against opponent 3, and to
        // target scene index 2 after loading.
        Assert.Equal(7, MainMenu_Script.levelNo);
        Assert.Equal(2, MainMenu_Script.levelToLoad);
        Assert.Equal(2, PlayerPrefs.GetInt("player_vehicle"));
        Assert.Equal(3, PlayerPrefs.GetInt("opponent_vehicle"));
    }

    [Fact]
    public void CustomMatchAndShopOpenVehicleSelectionWithLevelZero()
    {
        // levelNo is set to a non-zero value first, so the test can see that both buttons reset it
        // to 0.
        MainMenu_Script.levelNo = 4;
        Run("click CustomLevelFunction");
        Assert.Equal("VehicleSelection", Scene());
        Assert.Equal(0, MainMenu_Script.levelNo);
        Assert.Equal(2, MainMenu_Script.levelToLoad);
        Host.Start();
        MainMenu_Script.levelNo = 4;
        Run("click Shopbutton");
        Assert.Equal("VehicleSelection", Scene());
        Assert.Equal(0, MainMenu_Script.levelNo);
    }

    [Fact]
    public void SettingsSetVolumeAndQualityAndBackSavesThem()
    {
        // The slider changes the listener volume at once, but the saved volume and quality stay at
        // their defaults until Back is pressed.
        Run("click SettingsFunction", "slide 0.3");
        Assert.Equal(0.3f, AudioListener.volume);
        // The quality buttons map Low, Medium and High to levels 0, 2 and 5, and each marks only
        // its own tick.
        Run("click MediumQualityButton");
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.True(Shown("ticks[1]"));
        Assert.False(Shown("ticks[0]"));
        Assert.False(Shown("ticks[2]"));
        Run("click HighQualityButton");
        Assert.True(Shown("ticks[2]"));
        Assert.Equal(1, PlayerPrefs.GetFloat("volume"));
        Assert.Equal(0, PlayerPrefs.GetInt("quality"));
        Run("click SettingsBackFunction");
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("volume"));
        Assert.Equal(5, PlayerPrefs.GetInt("quality"));
        Run("click SettingsFunction", "click LowQualityButton");
        Assert.True(Shown("ticks[0]"));
        Assert.False(Shown("ticks[2]"));
    }

    [Fact]
    public void QuitDialogShowsAnAdAndAnswersNoOrYes()
    {
        Printed();
        Run("click QuitFunction");
        Assert.True(Shown("QuitPanel"));
        Assert.False(Shown("MainPanel"));
        // Opening the quit dialog is expected to show one Unity ad.
        Assert.Equal(1, Count("show Unity ad"));
        Run("click QuitNoFunction");
        Assert.True(Shown("MainPanel"));
        Assert.False(Shown("QuitPanel"));
        Run("click QuitFunction", "click QuitYesfunction");
        Assert.Contains("Application.Quit", Printed());
    }

    [Fact]
    public void LinksOpenTheirPages()
    {
        Printed();
        // Each of the three buttons is expected to print an OpenURL line for its own page.
        Run("click MoreByUsefunction", "click RateUsFunction", "click PrivacyPolicyFunction");
        string printed = Printed();
        Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=", printed);
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.tractorpull", printed);
        Assert.Contains("OpenURL https://privacy.example/privacy-policy/", printed);
    }

    [Fact]
    public void ShareSendsTheLinkAndTheTextIntent()
    {
        Printed();
        // share sends the game title with the store link. shareText builds an Android send intent
        // of type text/plain that carries the same title as its subject.
        Run("click share");
        Assert.Contains("ShareURL Pull Match: Tractor Games https://play.google.com/store/apps/details?id=com.example.tractorpull", Printed());
        Run("click shareText");
        string printed = Printed();
        Assert.Contains("currentActivity.startActivity(android.content.Intent { setAction(android.content.Intent.ACTION_SEND); setType(text/plain); ", printed);
        Assert.Contains("putExtra(android.content.Intent.EXTRA_SUBJECT, Pull Match: Tractor Games)", printed);
    }

    [Fact]
    public void LoadingShowsTheInterstitialOnceAndOpensTheSceneAfterThreeSeconds()
    {
        Printed();
        Run("click Level01Function");
        string printed = Printed();
        Assert.Contains("hide large banner", printed);
        // Counting the split pieces checks that the interstitial appears exactly once while the
        // large banner is hidden.
        Assert.Equal(1, printed.Split("show interstitial").Length - 1);
        // The next scene must open between 2.9 and 3.1 seconds after the click.
        Run("wait 2.9");
        Assert.Equal("Loading", Scene());
        Run("wait 0.2");
        Assert.Equal("Gameplay", Scene());
        // Opening the loading scene directly by index 3 must not show another interstitial.
        UnityEngine.SceneManagement.SceneManager.LoadScene(3);
        Run("wait 0.02");
        Assert.Equal("Loading", Scene());
        Assert.Equal(0, Count("show interstitial"));
    }
}
