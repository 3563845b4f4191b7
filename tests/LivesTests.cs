/*
 * Checks lives, gems, light pickups and limbo scenes by sending collisions to DetectCollision_tut
 * on a player built inside a chosen level. The Level helper sets the static lives and gems, grabs
 * the "player_ui" label and activates the player for one frame, so each test starts from known
 * numbers. Lives are read back both from PlayerData and from the plain "Lives" PlayerPrefs key.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J5: lives, pickups and limbo.</summary>
public class LivesTests
{
    /// <summary>A level's player with DetectCollision_tut, and its lives label.</summary>
    static (GameObject player, Text lives) Level(string scene, int lives)
    {
        Scene.Open(scene);
        PlayerData.Lives = lives;
        PlayerData.Gems = 0;
        Text label = Scene.Label("player_ui");
        var player = Scene.Inactive("Player", "Player");
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        player.AddComponent<DetectCollision_tut>().myLight = new GameObject("torch").AddComponent<Light>();
        // The torch light starts off so that the LightItem pickup has something to switch on.
        player.GetComponent<DetectCollision_tut>().myLight.enabled = false;
        player.SetActive(true);
        Scene.Frames(0.1f);
        return (player, label);
    }

    [Fact]
    public void J5_PickupsAddGemsLivesAndLight()
    {
        var (player, lives) = Level("level_1", 1);
        GameObject gem = Scene.Thing("gem", "gem");

        // Gem, life and light pickups in turn. From 0 gems and 1 life, the expected result is 1
        // gem with the gem destroyed, 2 lives saved and shown as "x2", and the torch lit.
        Scene.Enter(player, gem);
        Scene.Enter(player, Scene.Thing("life", "LifeItem"));
        Scene.Enter(player, Scene.Thing("light", "LightItem"));
        Scene.Frames(0.1f);

        Assert.Equal(1, PlayerData.Gems);
        Assert.True(gem == null);
        Assert.Equal(2, PlayerPrefs.GetInt("Lives"));
        Assert.Equal("x2", lives.text);
        Assert.True(player.GetComponent<DetectCollision_tut>().myLight.enabled);
    }

    [Fact]
    public void AvoidMeWithLivesLeftReloadsTheLevel()
    {
        var (player, lives) = Level("level_2", 3);

        // With 3 lives, hitting spikes must reload the same scene, which destroys the old player,
        // and save 2 lives.
        Scene.Touch(player, Scene.Thing("spikes", "avoid_me"));
        Scene.Frames(0.1f);

        Assert.True(player == null);
        Assert.Equal("level_2", Scene.Active);
        Assert.Equal(2, PlayerPrefs.GetInt("Lives"));
    }

    [Theory]
    [InlineData("level_1", "limbo")]
    [InlineData("level_16", "limbo_6")]
    public void LastLifeLostPlaysDeathThenLimboOfTheGroup(string level, string limbo)
    {
        var (player, lives) = Level(level, 1);

        Scene.Touch(player, Scene.Thing("spikes", "avoid_me"));
        // At 2.9 s after the hit, the death animation flag is on and the level is still loaded.
        // 0.2 s later, past three seconds, the limbo for the level's group must be active with 0
        // lives saved.
        Scene.Frames(2.9f);

        Assert.True(PlayerMovements.isDead);
        Assert.True(player.GetComponent<Animator>().GetBool("DeathAnimDx"));
        Assert.Equal(level, Scene.Active);
        Scene.Frames(0.2f);
        Assert.Equal(limbo, Scene.Active);
        Assert.Equal(0, PlayerPrefs.GetInt("Lives"));
    }

    [Fact]
    public void TutorialThreeStartsAtZeroLives()
    {
        var (player, lives) = Level("tutorial_3", 3);

        // Opening tutorial_3 must override the 3 lives set by Level with 0.
        Assert.Equal(0, PlayerData.Lives);
        Assert.Equal("x0", lives.text);
    }

    [Theory]
    [InlineData("limbo", 3, 0)]
    [InlineData("limbo", 4, 1)]
    [InlineData("limbo", 9, 2)]
    [InlineData("limbo_4", 13, 1)]
    public void ThirdLifeInLimboOpensTheExitForLevelReached(string limbo, int levelReached, int exit)
    {
        // Starting from 2 lives, the pickup gives the third. The exit to open depends on
        // levelReached: in limbo, 3, 4 and 9 open exits 0, 1 and 2, and in limbo_4, 13 opens exit
        // 1.
        var (player, lives) = Level(limbo, 2);
        PlayerPrefs.SetInt("levelReached", levelReached);
        var exits = new[] { new GameObject("exit0"), new GameObject("exit1"), new GameObject("exit2") };
        foreach (GameObject e in exits) e.SetActive(false);
        player.GetComponent<DetectCollision_tut>().gameObjects = exits;

        Scene.Enter(player, Scene.Thing("life", "LifeItem"));

        // Exactly one exit may be active, the one at the expected index.
        for (int i = 0; i < 3; i++) Assert.Equal(i == exit, exits[i].activeSelf);
    }

    [Fact]
    public void LimbokillerReloadsAtZeroLivesAndRestarterJustReloads()
    {
        var (player, lives) = Level("limbo_2", 2);
        // The limbokiller reloads and resets saved lives to 0; the restarter reloads and leaves
        // the 2 lives unchanged.
        Scene.Touch(player, Scene.Thing("killer", "limbokiller"));
        Scene.Frames(0.1f);
        Assert.True(player == null);
        Assert.Equal(0, PlayerPrefs.GetInt("Lives"));

        (player, lives) = Level("limbo_2", 2);
        Scene.Touch(player, Scene.Thing("restart", "restarter"));
        Scene.Frames(0.1f);
        Assert.True(player == null);
        Assert.Equal(2, PlayerData.Lives);
    }

    [Fact]
    public void BubbleTakesOneHitInLevelTen()
    {
        Scene.Open("level_10");
        PlayerData.Lives = 3;
        Scene.Label("player_ui");
        var bubble = new GameObject("bubble");
        var player = Scene.Inactive("Player", "Player");
        player.AddComponent<Animator>();
        player.AddComponent<CollisionLevel10>().bubble = bubble;
        player.SetActive(true);
        Scene.Frames(0.1f);
        // Bubble is set after startup. The first spike hit only pops the bubble. The second, with
        // the static flag still true, costs a life, so the bubble takes a single hit.
        HintLevel10.Bubble = true;
        GameObject spikes = Scene.Thing("spikes", "avoid_me");

        Scene.Touch(player, spikes);
        Assert.Equal(3, PlayerData.Lives);
        Assert.False(bubble.activeSelf);

        Scene.Touch(player, spikes);
        Assert.Equal(2, PlayerData.Lives);
    }
}
