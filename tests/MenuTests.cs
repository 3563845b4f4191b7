/*
 * Covers the main menu and level select: saved lives, gems and name on start, Continue and the
 * level buttons driven by levelReached, scene loading, quitting and rating. BuildMenu puts the
 * menu's startup scripts on one inactive object, activates it and runs a frame, so the labels are
 * filled before the caller reads them. Scene changes are asserted only after a frame following the
 * call that asks for them.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    internal static (Text lives, Text gems) BuildMenu()
    {
        Text lives = Scene.Label("player_ui");
        var gemsText = new GameObject("gemstext");
        var gems = gemsText.AddComponent<Text>();
        var menu = Scene.Inactive("Menu");
        // InitializePasswSalt is added ahead of the scripts that read saved values.
        menu.AddComponent<InitializePasswSalt>();
        menu.AddComponent<InitializeLives>();
        menu.AddComponent<InitializeName>();
        menu.AddComponent<ShopLives>();
        menu.AddComponent<Gems>().gemstext = gemsText;
        menu.SetActive(true);
        Scene.Frames(0.1f);
        return (lives, gems);
    }

    [Fact]
    public void J1_MenuShowsSavedLivesGemsAndName()
    {
        Scene.Open("KnightsOfPlatform");
        // Gems are written through ZPlayerPrefs; lives and name use plain PlayerPrefs.
        ZPlayerPrefs.SetInt("Gems", 7);
        PlayerPrefs.SetInt("Lives", 2);
        PlayerPrefs.SetString("charName", "Ada");
        PlayerData.Gems = 0;

        var (lives, gems) = BuildMenu();

        Assert.Equal("x2", lives.text);
        Assert.Equal("x7", gems.text);
        Assert.Equal("Ada", ChangeName.charName);
        // ZPlayerPrefs stores values under an encrypted Base64 name, so no plain "Gems" key may
        // exist after the menu starts.
        Assert.False(PlayerPrefs.HasKey("Gems"));
    }

    [Fact]
    public void J1_FreshSaveShowsOneLife()
    {
        Scene.Open("KnightsOfPlatform");
        // charName is static, so it is cleared to show that a fresh save leaves it unset.
        ChangeName.charName = null;

        var (lives, gems) = BuildMenu();

        Assert.Equal("x1", lives.text);
        Assert.Equal("x0", gems.text);
        Assert.Null(ChangeName.charName);
    }

    [Theory]
    [InlineData(4, "level_2")]
    [InlineData(13, "level_11")]
    [InlineData(14, "level_12")]
    [InlineData(1, "KnightsOfPlatform")]
    public void J2_ContinueLoadsTheSceneOfTheSavedLevel(int levelReached, string scene)
    {
        Scene.Open("KnightsOfPlatform");
        PlayerPrefs.SetInt("levelReached", levelReached);
        var menu = Scene.Inactive("Menu");
        var continueButton = menu.AddComponent<ContinueFunction>();
        menu.SetActive(true);
        Scene.Frames(0.1f);

        // Continue does not switch at once; the new scene appears after the next frame. Saved
        // levels 4, 13 and 14 lead to level_2, level_11 and level_12, and 1 leads back to the
        // menu.
        continueButton.Continue();
        Assert.Equal("KnightsOfPlatform", Scene.Active);
        Scene.Frames(0.1f);

        Assert.Equal(scene, Scene.Active);
    }

    [Theory]
    [InlineData(3, 3)]
    [InlineData(null, 1)]
    public void J3_LevelButtonsPastLevelReachedAreLocked(int? levelReached, int unlocked)
    {
        Scene.Open("levels");
        if (levelReached.HasValue) PlayerPrefs.SetInt("levelReached", levelReached.Value);
        var buttons = new Button[5];
        for (int i = 0; i < buttons.Length; i++) buttons[i] = new GameObject("level" + i).AddComponent<Button>();
        var selector = Scene.Inactive("LevelSelector");
        selector.AddComponent<LevelSelector>().levelButtons = buttons;
        selector.SetActive(true);
        Scene.Frames(0.1f);

        // Only buttons below the unlocked count stay interactable: 3 unlocks the first three of
        // five, and no saved value unlocks only the first.
        for (int i = 0; i < buttons.Length; i++) Assert.Equal(i < unlocked, buttons[i].interactable);
    }

    [Fact]
    public void SceneLoaderLoadsTheNamedSceneAndTheMenu()
    {
        Scene.Open("levels");
        var loader = new GameObject("loader").AddComponent<SceneLoader>();
        loader.LoadScene("level_3");
        Scene.Frames(0.1f);
        Assert.Equal("level_3", Scene.Active);

        loader = new GameObject("loader").AddComponent<SceneLoader>();
        loader.StartMenuLevels();
        Scene.Frames(0.1f);
        Assert.Equal("KnightsOfPlatform", Scene.Active);
    }

    [Fact]
    public void J19_QuitSavesAndAddsTheSessionToTimePlayed()
    {
        Scene.Open("KnightsOfPlatform");
        ZPlayerPrefs.SetFloat("timePlaying", 100f);
        PlayerPrefs.SetInt("Lives", 4);
        // antiFail is reset and the saved-prefs file deleted, so the file read below holds only
        // what this quit writes.
        AchievementGems.antiFail = 0f;
        System.IO.File.Delete("PlayerPrefs.json");
        var menu = Scene.Inactive("Menu");
        menu.AddComponent<TimePlaying>();
        menu.AddComponent<TimeOnQuit>();
        var quit = menu.AddComponent<Quit>();
        menu.SetActive(true);
        Scene.Frames(5f);

        // The quit is deferred by a frame. The session counted is 5 + 0.1 s, so the 100 saved
        // seconds become 105.1, and the plain Lives value must appear in the saved file.
        quit.QuitGame();
        Assert.False(Application.hasQuit);
        Scene.Frames(0.1f);

        Assert.True(Application.hasQuit);
        Assert.Equal(105.1f, ZPlayerPrefs.GetFloat("timePlaying"), 3);
        Assert.Contains("\"Lives\":[\"int\",\"4\"]", System.IO.File.ReadAllText("PlayerPrefs.json"));
    }

    [Fact]
    public void J20_RateOpensTheStorePage()
    {
        Scene.Open("KnightsOfPlatform");
        // Pressing the rate button must open a Google Play store page.
        new GameObject("rate").AddComponent<RateButton>().PressedRateButton();

        Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedURL);
    }
}
