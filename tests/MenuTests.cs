using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    static (Text lives, Text gems) BuildMenu()
    {
        Text lives = Scene.Label("player_ui");
        var gemsText = new GameObject("gemstext");
        var gems = gemsText.AddComponent<Text>();
        var menu = Scene.Inactive("Menu");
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
        ZPlayerPrefs.Initialize("PASSWORD_PLACEHOLDER", "SALT_PLACEHOLDER");
        ZPlayerPrefs.SetInt("Gems", 7);
        PlayerPrefs.SetInt("Lives", 2);
        PlayerPrefs.SetString("charName", "Ada");
        PlayerData.Gems = 0;

        var (lives, gems) = BuildMenu();

        Assert.Equal("x2", lives.text);
        Assert.Equal("x7", gems.text);
        Assert.Equal("Ada", ChangeName.charName);
        Assert.False(PlayerPrefs.HasKey("Gems"));
    }

    [Fact]
    public void J1_FreshSaveShowsOneLife()
    {
        Scene.Open("KnightsOfPlatform");
        ChangeName.charName = null;

        var (lives, gems) = BuildMenu();

        Assert.Equal("x1", lives.text);
        Assert.Equal("x0", gems.text);
        Assert.Null(ChangeName.charName);
    }

    [Theory]
    [InlineData(4, "level_2")]
    [InlineData(1, "KnightsOfPlatform")]
    public void J2_ContinueLoadsTheSceneOfTheSavedLevel(int levelReached, string scene)
    {
        Scene.Open("KnightsOfPlatform");
        PlayerPrefs.SetInt("levelReached", levelReached);
        var menu = Scene.Inactive("Menu");
        var continueButton = menu.AddComponent<ContinueFunction>();
        menu.SetActive(true);
        Scene.Frames(0.1f);

        continueButton.Continue();
        Assert.Equal("KnightsOfPlatform", Scene.Active);
        Scene.Frames(0.1f);

        Assert.Equal(scene, Scene.Active);
    }
}
