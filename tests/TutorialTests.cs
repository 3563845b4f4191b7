/*
 * Checks the tutorial and level exits. A player with Tutorial_1 or Tutorial_2 touches a tagged
 * object through Scene.Touch. After one frame the test checks the active scene, the levelReached
 * and firstRun prefs, and achievements in ZPlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J4: tutorials and level exits.</summary>
public class TutorialTests
{
    static GameObject Player<T>(string scene, int firstRun) where T : MonoBehaviour
    {
        Scene.Open(scene);
        PlayerPrefs.SetInt("firstRun", firstRun);
        // levelReached starts at 1, so any higher value shows the exit raised it.
        PlayerPrefs.SetInt("levelReached", 1);
        var player = Scene.Inactive("Player", "Player");
        player.AddComponent<T>();
        player.SetActive(true);
        Scene.Frames(0.1f);
        return player;
    }

    [Theory]
    [InlineData(0, 2, 1)]
    [InlineData(1, 1, 1)]
    public void J4_TutorialOnePlatformLoadsTutorialTwoAndSavesAFirstClear(int firstRun, int levelReached, int firstRunAfter)
    {
        GameObject player = Player<Tutorial_1>("tutorial_1", firstRun);

        Scene.Touch(player, Scene.Thing("platform", "tutorial_platform1"));
        Scene.Frames(0.1f);

        Assert.Equal("tutorial_2", Scene.Active);
        Assert.Equal(levelReached, PlayerPrefs.GetInt("levelReached"));
        Assert.Equal(firstRunAfter, PlayerPrefs.GetInt("firstRun"));
    }

    [Fact]
    public void AvoidMeRestartsTutorialOneAndJumpingChangesTheHint()
    {
        GameObject player = Player<Tutorial_1>("tutorial_1", 0);
        Text hint = Scene.Label("trytojumptag");

        player.GetComponent<Tutorial_1>().JumpTutorial();
        Assert.StartsWith("Well done!", hint.text);

        Scene.Touch(player, Scene.Thing("spikes", "avoid_me"));
        Scene.Frames(0.1f);
        // A destroyed player compares equal to null in Unity, and tutorial_1 is reloaded.
        Assert.True(player == null);
        Assert.Equal("tutorial_1", Scene.Active);
    }

    [Theory]
    [InlineData("tutorial_2", "tutorial_platform2", 1, "level_1", 3, "achievement0")]
    [InlineData("level_4", "level_4", 5, "level_5", 7, "achievement1")]
    [InlineData("level_9", "level_9", 10, "level_10", 12, "achievement3")]
    [InlineData("level_14", "level_14", 15, "level_15", 17, "achievement5")]
    [InlineData("level_10", "level_10", 11, "level_11", 13, null)]
    [InlineData("level_11", "level_11", 13, "level_12", 14, null)]
    public void ExitsLoadTheNextLevelAndSaveFirstClearsAndAchievements(string scene, string exit, int firstRun, string next, int levelReached, string achievement)
    {
        GameObject player = Player<Tutorial_2>(scene, firstRun);

        Scene.Touch(player, Scene.Thing("exit", exit));
        Scene.Frames(0.1f);

        Assert.Equal(next, Scene.Active);
        Assert.Equal(levelReached, PlayerPrefs.GetInt("levelReached"));
        if (achievement != null) Assert.Equal(1, ZPlayerPrefs.GetInt(achievement, 0, true));
    }

    [Fact]
    public void ReplayedExitKeepsProgressAndSavesGems()
    {
        // firstRun 9 is past this exit, so it counts as a replay: levelReached and firstRun stay
        // as they were, and the 42 gems are saved.
        GameObject player = Player<Tutorial_2>("level_5", 9);
        PlayerData.Gems = 42;

        Scene.Touch(player, Scene.Thing("exit", "level_5"));
        Scene.Frames(0.1f);

        Assert.Equal("level_6", Scene.Active);
        Assert.Equal(1, PlayerPrefs.GetInt("levelReached"));
        Assert.Equal(9, PlayerPrefs.GetInt("firstRun"));
        Assert.Equal(42, ZPlayerPrefs.GetInt("Gems", 0, true));
    }
}
