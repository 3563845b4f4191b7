/*
 * Drives the out-of-lives rescue and hint components in a simulated engine and checks the labels,
 * lives, prefs and scene they produce. Each test starts from Level, which opens a fresh scene and
 * creates the "Ad" label that these components write their messages to. Ad readiness is switched
 * with Advertisement.SetReady. Scene.Frames advances time in 0.1-second frames, so the two-second
 * delays after an ad are checked just before and just after they end. The static ad field is
 * replaced on every Level call, so a test that calls Level twice reads only the newest label.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>J6 rescue when out of lives, J7 hints.</summary>
public class RescueTests
{
    /// <summary>
    /// Text of the "Ad"-tagged label from the latest Level call; ad and hint outcomes are read from
    /// here.
    /// </summary>
    static Text ad;

    /// <summary>
    /// Lives is set after Scene.Open, because Open deletes all PlayerPrefs.
    /// </summary>
    static void Level(string scene, int lives)
    {
        Scene.Open(scene);
        PlayerData.Lives = lives;
        ad = Scene.Label("Ad");
        // A "player_ui"-tagged label is put in the scene, but its reference is not kept.
        Scene.Label("player_ui");
    }

    [Fact]
    public void J6_LifeButtonRefillsLivesTwoSecondsAfterAnAd()
    {
        Level("limbo", 0);
        // Built inactive so the Button and the lifeButton field are in place before SetActive runs
        // Awake.
        var button = Scene.Inactive("LifeButton");
        button.AddComponent<Button>();
        button.AddComponent<EnableLifeButton>().lifeButton = button.GetComponent<Button>();
        var life = button.AddComponent<LifeButtonScript>();
        button.SetActive(true);
        // One default frame is enough for the button to be interactable with zero lives.
        Scene.Frames(0.1f);
        Assert.True(button.GetComponent<Button>().interactable);

        // No ad is ready yet, so after 3 seconds only the internet message shows and lives stay 0.
        life.LifeButton();
        Scene.Frames(3f);
        Assert.Equal("You need internet connection to show the hint", ad.text);
        Assert.Equal(0, PlayerData.Lives);

        Advertisement.SetReady(true);
        life.LifeButton();
        // 1.9 s is 19 frames and lives are still 0; 0.2 s more makes 21 frames and lives are 3.
        // The refill therefore lands between 1.9 and 2.1 seconds, after one ad shown.
        Scene.Frames(1.9f);
        Assert.Equal(0, PlayerData.Lives);
        Scene.Frames(0.2f);
        Assert.Equal(3, PlayerData.Lives);
        Assert.Equal(1, Advertisement.shownCount);
        Assert.False(button.GetComponent<Button>().interactable);

        // The refill is saved: the next menu visit shows it.
        Engine.Reset("KnightsOfPlatform");
        Assert.Equal("x3", MenuTests.BuildMenu().lives.text);
    }

    [Fact]
    public void EscapeGivesALifeThreeTimesThenOnlyAfterAnAd()
    {
        // The static count carries across loop passes. Passes 0–2 read 3, 2, 1 and load the menu
        // with Lives 1. Pass 3 reads 0, has no ad and stays in limbo with Lives 0. Pass 4 has an
        // ad ready and gets a life again.
        Escape.escape = 3;
        for (int i = 0; i < 5; i++)
        {
            Level("limbo", 0);
            var escape = Scene.Inactive("Escape");
            Text left = Scene.Label("escapeText");
            escape.AddComponent<Escape>().escapeText = left.gameObject;
            escape.SetActive(true);
            Assert.Equal("escape - " + System.Math.Max(3 - i, 0), left.text);
            if (i == 4) Advertisement.SetReady(true);
            escape.GetComponent<Escape>().Escaping();
            Scene.Frames(0.1f);
            Assert.Equal(i == 3 ? "limbo" : "KnightsOfPlatform", Scene.Active);
            Assert.Equal(i == 3 ? 0 : 1, PlayerPrefs.GetInt("Lives"));
            if (i == 3) Assert.StartsWith("Ad is not ready", ad.text);
        }
    }

    /// <summary>
    /// Opens the level with one life and hands the given objects to PlayAd.myObjects, the things
    /// the hint acts on.
    /// </summary>
    static PlayAd Hint(string scene, params GameObject[] objects)
    {
        Level(scene, 1);
        var hint = new GameObject("hint").AddComponent<PlayAd>();
        hint.myObjects = objects;
        return hint;
    }

    [Fact]
    public void J7_HintShowsTwoSecondsAfterAnAd()
    {
        PlayAd hint = Hint("level_1");
        // With no ad ready, advertReady stays false and the label reports the ad is not ready.
        hint.ShowDefaultAd();
        Assert.False(PlayAd.advertReady);
        Assert.StartsWith("Ad is not ready", ad.text);

        Advertisement.SetReady(true);
        hint.ShowDefaultAd();
        Scene.Frames(1.9f);
        Assert.StartsWith("Ad is not ready", ad.text);
        Scene.Frames(0.2f);
        Assert.Equal("...you just have to reach the portal.", ad.text);
        Assert.True(PlayAd.advertReady);
    }

    [Fact]
    public void LevelThreeHintTintsTheIllusionsAndLevelEighteenRemovesHazards()
    {
        // hintOn is static, so it is cleared first; the later true then comes from this hint.
        PlayAd.hintOn = false;
        var illusion = new GameObject("illusion").AddComponent<SpriteRenderer>();
        PlayAd hint = Hint("level_3", illusion.gameObject);
        Advertisement.SetReady(true);
        hint.ShowDefaultAd();
        Scene.Frames(2.1f);
        Assert.Equal(new Color(0.1f, 0f, 0f, 0.3f), illusion.color);
        Assert.True(PlayAd.hintOn);

        // Hint reopens the scene, so ad now points to the level 18 label.
        hint = Hint("level_18");
        GameObject spikes = Scene.Thing("spikes", "avoid_me");
        Advertisement.SetReady(true);
        hint.ShowDefaultAd();
        Scene.Frames(2.1f);
        // Unity's overloaded == treats a destroyed object as null, so this shows the spikes were
        // destroyed.
        Assert.True(spikes == null);
        Assert.Equal("can't do it easier.", ad.text);
    }

    [Fact]
    public void LevelHintsActOnlyWhenAnAdWasReady()
    {
        Level("level_10", 1);
        var help = new GameObject("help").AddComponent<HintLevel10>();
        help.HelpText = Scene.Label("help");
        help.bubble = new GameObject("bubble");
        help.bubble.SetActive(false);
        // advertReady is set directly to gate Help without showing an ad.
        PlayAd.advertReady = false;
        HintLevel10.Bubble = false;
        help.Help();
        Assert.False(help.bubble.activeSelf);
        PlayAd.advertReady = true;
        help.Help();
        Assert.True(help.bubble.activeSelf);
        Assert.True(HintLevel10.Bubble);

        var level5 = new GameObject("help5").AddComponent<HintLevel5>();
        level5.HelpText = Scene.Label("help5");
        level5.end_Portal = new GameObject("portal");
        level5.Help();
        // advertReady is still true from above when HintLevel5.Help runs.
        Assert.Equal(247f, level5.end_Portal.transform.position.x);
    }

    [Fact]
    public void FailHintTauntsAndKeyButtonShowsTheKey()
    {
        Level("limbo", 1);
        // FailHint writes its taunt to the "Ad" label made by Level.
        new GameObject("fail").AddComponent<Limbostuff>().FailHint();
        var key = new GameObject("key").AddComponent<KeyButton>();
        key.Key = new GameObject("Key");
        key.Key.SetActive(false);
        key.key();

        Assert.Equal("Hahahaha, you really tried? Cute.", ad.text);
        Assert.True(key.Key.activeSelf);
    }
}
