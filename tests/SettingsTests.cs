/*
 * Checks the settings behaviours: mute, skin colour, music that persists across scenes, control
 * layout, pause and slow mode. Each test opens a scene with Scene.Open and fills component fields
 * on inactive objects, so Awake sees them. It then activates the objects and steps frames. The
 * asserts read AudioSource enabled and isPlaying, active flags, Time.timeScale, saved PlayerPrefs,
 * and positions moved each frame by the movers.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J9 mute and skin colour, J10 music, J11 control layout, J12 pause.</summary>
public class SettingsTests
{
    [Fact]
    public void J9_MuteSwitchesTheAudioAndTheButtons()
    {
        Scene.Open("KnightsOfPlatform");
        PlayerData.Mute = 0;
        var music = new GameObject("music").AddComponent<AudioSource>();
        // Index 0 is active while unmuted and index 1 while muted, as the asserts below check.
        var buttons = new[] { new GameObject("mute"), new GameObject("unmute") };
        var camera = Scene.Inactive("Camera");
        var mute = camera.AddComponent<MuteForCamera>();
        mute.buttonToEnable = buttons;
        mute.myAudio = new[] { music };
        // CheckIfMuteMenu gets the same array, so both components act on the one music source.
        camera.AddComponent<CheckIfMuteMenu>().myAudio = mute.myAudio;
        camera.SetActive(true);
        Scene.Frames(0.1f);
        Assert.True(buttons[0].activeSelf && !buttons[1].activeSelf);

        mute.Mute();
        Scene.Frames(0.1f);
        Assert.False(music.enabled);
        Assert.True(!buttons[0].activeSelf && buttons[1].activeSelf);

        mute.UnMute();
        Scene.Frames(0.1f);
        Assert.True(music.enabled);
        Assert.True(buttons[0].activeSelf && !buttons[1].activeSelf);
    }

    [Fact]
    public void LevelAppliesMuteAtStartAndColoursThePlayerBySkin()
    {
        Scene.Open("level_1");
        PlayerData.Mute = 1;
        // Every other skin flag is zeroed and "fuchsiaSkin" is saved directly, so only fuchsia can
        // pick the colour (1, 0, 1, 1).
        PlayerData.whiteSkin = PlayerData.lightBlueSkin = PlayerData.greenSkin = PlayerData.graySkin = 0;
        PlayerPrefs.SetInt("fuchsiaSkin", 1);
        var player = new GameObject("Player").AddComponent<SpriteRenderer>();
        var music = new GameObject("music").AddComponent<AudioSource>();
        var level = Scene.Inactive("Level");
        level.AddComponent<CheckIfMuteLevels>().myAudio = new[] { music };
        level.SetActive(true);
        // No frame has run yet, so the colour is applied during activation.
        Assert.Equal(new Color(1f, 0f, 1f, 1f), player.color);

        Scene.Frames(0.1f);
        Assert.False(music.enabled);
        // Music stays disabled after Mute goes back to 0, so the level applies mute at start and
        // not every frame.
        PlayerData.Mute = 0;
        Scene.Frames(0.1f);
        Assert.False(music.enabled);
    }

    static GameObject Music<T>(string tag) where T : MonoBehaviour
    {
        // The object is named and tagged with the same string, because the one-per-tag rule is
        // keyed on the tag.
        var music = Scene.Inactive(tag, tag);
        music.AddComponent<T>();
        music.SetActive(true);
        return music;
    }

    [Fact]
    public void J10_OneMusicOfATagSurvivesSceneLoads()
    {
        Scene.Open("KnightsOfPlatform");
        GameObject first = Music<MusicManager>("music");
        GameObject menuMusic2 = Music<MusicManager2>("music2");
        // After loading "levels", a second "music" object is made; one frame later it is destroyed
        // (Unity null) while the first survives.
        UnityEngine.SceneManagement.SceneManager.LoadScene("levels");
        Scene.Frames(0.1f);
        GameObject second = Music<MusicManager>("music");
        Scene.Frames(0.1f);
        Assert.True(first != null);
        Assert.True(second == null);

        // One frame after DestroyPreviousMusic2 appears, both earlier music objects are gone.
        new GameObject("limbo").AddComponent<DestroyPreviousMusic2>();
        Scene.Frames(0.1f);
        Assert.True(first == null);
        Assert.True(menuMusic2 == null);
    }

    [Fact]
    public void J11_SwitchControlTogglesAndSavesTheLayout()
    {
        Scene.Open("KnightsOfPlatform");
        // The touch controls are found by their tags "controlDefault" and "controlOption1".
        GameObject touchDefault = Scene.Thing("left", "controlDefault");
        GameObject touchOption1 = Scene.Thing("swipe", "controlOption1");
        Text label = Scene.Label("option");
        var menu = Scene.Inactive("Options");
        var option = menu.AddComponent<ControlOptionButton>();
        option.optionNumber = label.gameObject;
        // The empty array means no extra visuals are toggled.
        option.visualOption1 = new GameObject[0];
        menu.SetActive(true);
        Scene.Frames(0.1f);
        Assert.Equal("default", label.text);

        option.SwitchControl();
        Scene.Frames(0.1f);
        Assert.Equal("control 1", label.text);
        // The first switch saves int 1 under "controlOption" and shows option 1's controls. The
        // second switch returns to default and saves the string "default" under "optNumber".
        Assert.Equal(1, PlayerPrefs.GetInt("controlOption"));
        Assert.True(!touchDefault.activeSelf && touchOption1.activeSelf);

        option.SwitchControl();
        Scene.Frames(0.1f);
        Assert.Equal("default", PlayerPrefs.GetString("optNumber"));
        Assert.True(touchDefault.activeSelf && !touchOption1.activeSelf);
    }

    [Fact]
    public void LevelShowsTheSavedLayoutAndLevelSevenPauseShowsItsButtons()
    {
        Scene.Open("level_7");
        PlayerPrefs.SetInt("controlOption", 1);
        GameObject touchDefault = Scene.Thing("left", "controlDefault");
        GameObject touchOption1 = Scene.Thing("swipe", "controlOption1");
        var level = Scene.Inactive("Level");
        level.AddComponent<ControlOption>();
        level.SetActive(true);
        Assert.True(!touchDefault.activeSelf && touchOption1.activeSelf);

        var pause = new GameObject("pause").AddComponent<GameControllerLevel7>();
        pause.canvas = new GameObject("canvas").transform;
        pause.canvas.gameObject.SetActive(false);
        // Six inactive buttons: the first Pause turns on indices 0–2 only, and the second Pause
        // turns all six off.
        pause.touchbuttons = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            pause.touchbuttons[i] = new GameObject("touch" + i);
            pause.touchbuttons[i].SetActive(false);
        }
        pause.Pause();
        for (int i = 0; i < 6; i++) Assert.Equal(i < 3, pause.touchbuttons[i].activeSelf);
        pause.Pause();
        for (int i = 0; i < 6; i++) Assert.False(pause.touchbuttons[i].activeSelf);
    }

    [Fact]
    public void J12_PauseStopsTimeAudioFireAndMobs()
    {
        Scene.Open("level_15");
        // Both statics persist between tests, so they are reset to known values.
        GameController.timeStop = false;
        MobLevel15Behavior.speed = 0.08f;
        var music = new GameObject("music").AddComponent<AudioSource>();
        music.Play();
        var fire = new GameObject("fire").AddComponent<FireRainMov>();
        fire.fireSpeed = 0.1f;
        var runner = new GameObject("runner").AddComponent<RunPixelMov>();
        runner.speed = 0.1f;
        var mob = Scene.Inactive("mob");
        mob.AddComponent<MobLevel15Behavior>();
        new GameObject("particles").AddComponent<ParticleSystem>().transform.parent = mob.transform;
        mob.SetActive(true);
        var controller = Scene.Inactive("GameController");
        var pause = controller.AddComponent<GameController>();
        pause.canvas = new GameObject("canvas").transform;
        pause.canvas.gameObject.SetActive(false);
        controller.SetActive(true);

        pause.Pause();
        // 1 s is 10 frames at timeScale 0, and nothing moves while paused.
        Scene.Frames(1f);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(music.isPlaying);
        Assert.True(pause.canvas.gameObject.activeSelf);
        Assert.Equal(0f, fire.transform.position.y);
        Assert.Equal(0f, runner.transform.position.x);
        Assert.Equal(0f, mob.transform.position.x);

        pause.Pause();
        // 2 frames after resuming: fire 2 × -0.1 = -0.2 in y, runner 2 × 0.1 = 0.2 in x, mob 2 ×
        // -0.08 = -0.16 in x. The asserts compare to 3 decimal places to allow for float sums.
        Scene.Frames(0.2f);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(music.isPlaying);
        Assert.Equal(-0.2f, fire.transform.position.y, 3);
        Assert.Equal(0.2f, runner.transform.position.x, 3);
        Assert.Equal(-0.16f, mob.transform.position.x, 3);
    }

    [Fact]
    public void SlowModeSetsTheTimeScale()
    {
        Scene.Open("level_1");
        var slow = new GameObject("slow").AddComponent<SlowMode>();
        // While slowTestMode is on, one frame sets timeScale to slowed; turning it off restores 1.
        slow.slowTestMode = true;
        slow.slowed = 0.5f;
        Scene.Frames(0.1f);
        Assert.Equal(0.5f, Time.timeScale);
        slow.slowTestMode = false;
        Scene.Frames(0.1f);
        Assert.Equal(1f, Time.timeScale);
    }
}
