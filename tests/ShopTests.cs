/*
 * Checks the shop: buying one or three lives with gems, unlocking skins, and free gems on a
 * cooldown. Shop opens the menu with given lives and gems and creates the tagged lives, gems and
 * message labels. It activates Lifegems and Livesgems together, sharing the message and gems
 * labels. Gems are read back from ZPlayerPrefs with the extra true argument, and lives from
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J8: the shop.</summary>
public class ShopTests
{
    /// <summary>
    /// Replaced on each Shop call with that call's labels.
    /// </summary>
    static Text gemsLabel, message, livesLabel;

    static GameObject Shop(int lives, int gems)
    {
        Scene.Open("KnightsOfPlatform");
        PlayerData.Lives = lives;
        PlayerData.Gems = gems;
        livesLabel = Scene.Label("player_ui");
        gemsLabel = Scene.Label("gemstext");
        message = Scene.Label("CanBeUsedOnly");
        var shop = Scene.Inactive("Shop");
        var life = shop.AddComponent<Lifegems>();
        life.CanBeUsedOnly = message.gameObject;
        life.gemstext = gemsLabel.gameObject;
        var threeLives = shop.AddComponent<Livesgems>();
        threeLives.CanBeUsedOnly = message.gameObject;
        threeLives.gemstext = gemsLabel.gameObject;
        shop.SetActive(true);
        return shop;
    }

    [Fact]
    public void J8_FiveGemsBuyALife()
    {
        // 6 − 5 = 1 gem and 4 + 1 = 5 lives, both saved and shown as "x1" and "x5".
        Shop(4, 6).GetComponent<Lifegems>().freeLife();

        Assert.Equal(5, PlayerData.Lives);
        Assert.Equal(1, ZPlayerPrefs.GetInt("Gems", -1, true));
        Assert.Equal(5, PlayerPrefs.GetInt("Lives"));
        Assert.Equal("x1", gemsLabel.text);
        Assert.Equal("x5", livesLabel.text);
        Assert.Equal("Successfully bought!", message.text);
    }

    [Theory]
    [InlineData(5, 20, "Can be used only if your lives are 4 or less.")]
    [InlineData(1, 4, "Not enough gems.")]
    public void LifeIsRefused(int lives, int gems, string said)
    {
        Shop(lives, gems).GetComponent<Lifegems>().freeLife();

        Assert.Equal(said, message.text);
        Assert.Equal(lives, PlayerData.Lives);
        Assert.Equal(gems, PlayerData.Gems);
    }

    [Theory]
    [InlineData(2, 12, 5, 0, "Successfully bought!")]
    [InlineData(3, 20, 3, 20, "Can be used only if your lives are 2 or less.")]
    [InlineData(0, 11, 0, 11, "Not enough gems.")]
    public void TwelveGemsBuyThreeLives(int lives, int gems, int livesAfter, int gemsAfter, string said)
    {
        Shop(lives, gems).GetComponent<Livesgems>().freeLives();

        Assert.Equal(said, message.text);
        Assert.Equal(livesAfter, PlayerData.Lives);
        Assert.Equal(gemsAfter, PlayerData.Gems);
    }

    static Skins SkinShop()
    {
        var labels = new Text[4];
        var buttons = new Button[4];
        var shop = Scene.Inactive("Skins");
        for (int i = 0; i < 4; i++)
        {
            labels[i] = new GameObject("bought" + i).AddComponent<Text>();
            buttons[i] = new GameObject("skin" + i).AddComponent<Button>();
        }
        var skins = shop.AddComponent<Skins>();
        skins.boughtSkin = labels;
        skins.skinButton = buttons;
        skins.gemstext = Scene.Label("gemstext");
        shop.SetActive(true);
        return skins;
    }

    [Fact]
    public void BoughtSkinIsSavedAndShownUnlockedNextVisit()
    {
        // 60 gems end at 10 after both unlock calls, and gray stays 0.
        Shop(1, 60);
        PlayerData.lightBlue = PlayerData.gray = 0;
        Skins skins = SkinShop();

        skins.UnlockGraySkin();
        Assert.Equal(0, PlayerData.gray);
        skins.UnlockLightBlueSkin();
        Assert.Equal(10, PlayerData.Gems);
        Assert.False(skins.skinButton[0].interactable);

        // Engine.Reset keeps prefs; lightBlue is zeroed in memory so that reading 1 later proves
        // SkinShop reloaded it on activation.
        Engine.Reset("KnightsOfPlatform");
        PlayerData.lightBlue = 0;
        skins = SkinShop();
        Assert.Equal(1, PlayerData.lightBlue);
        Assert.False(skins.skinButton[0].interactable);
        Assert.Equal("unlocked!\ncheck char's options.", skins.boughtSkin[0].text);
        // Only the bought skin's button is disabled; button 3 stays interactable.
        Assert.True(skins.skinButton[3].interactable);
        Assert.Equal(10, ZPlayerPrefs.GetInt("Gems", 0, true));
    }

    [Fact]
    public void FreeGemsComeAfterTwoSecondsAndTheButtonAfterTenMinutes()
    {
        Shop(1, 3);
        var menu = Scene.Inactive("FreeGems");
        var gems = menu.AddComponent<Gems>();
        gems.gemstext = gemsLabel.gameObject;
        gems.congratztext = Scene.Label("congratz").gameObject;
        gems.congratztext.AddComponent<Animation>();
        gems.gembutton = new GameObject("gembutton").AddComponent<Button>();
        menu.SetActive(true);

        // Starting at 3 gems, 19 frames still show 3 with the button off, and 21 frames show 8.
        // The button is still off near 599 s and back on near 601 s, so the cooldown ends around
        // ten minutes.
        gems.FreeGems();
        Scene.Frames(1.9f);
        Assert.Equal(3, PlayerData.Gems);
        Assert.False(gems.gembutton.interactable);
        Scene.Frames(0.2f);
        Assert.Equal(8, ZPlayerPrefs.GetInt("Gems", 0, true));
        Assert.Equal("x8", gemsLabel.text);
        Assert.True(gems.congratztext.GetComponent<Animation>().isPlaying);

        Scene.Frames(597f, 1f);
        Assert.False(gems.gembutton.interactable);
        Scene.Frames(2f, 1f);
        Assert.True(gems.gembutton.interactable);
    }
}
