/*
 * Drives scripted levels and timed spawners through the Scene helpers. Each test opens a level and
 * builds the objects it needs inactive. It wires the script's fields, activates the object, then
 * advances time with Scene.Frames and checks UI text, cameras, physics and which objects exist.
 * The Player helper resets the static death flag, grabs the "Ad" label into a static field and
 * leaves the player inactive, so callers attach and fill scripts before their startup code runs.
 * Assertions are ordered in time, so each check depends on the frames advanced before it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J17 scripted levels, J18 spawned and timed objects.</summary>
public class LevelTests
{
    /// <summary>
    /// The "Ad" label of the scene opened last; each Player call replaces it, so tests that open
    /// several scenes read the newest one.
    /// </summary>
    static Text ad;

    static GameObject Player(string scene)
    {
        Scene.Open(scene);
        // isDead is static and outlives a scene, so without this a test following a death would
        // start with a dead player.
        PlayerMovements.isDead = false;
        ad = Scene.Label("Ad");
        // Stays inactive until the caller activates it, so Awake and Start of the scripts added
        // later see the fields the test has filled in.
        var player = Scene.Inactive("Player", "Player");
        player.AddComponent<Rigidbody2D>();
        return player;
    }

    [Fact]
    public void J17_LevelEightSecretItemSwitchesToTouchMovement()
    {
        GameObject player = Player("level_8");
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        player.AddComponent<PlayerMovements>();
        player.AddComponent<TouchToMove>().enabled = false;
        var level = player.AddComponent<Level_8>();
        level.Player = player.transform;
        level.MainCamera = camera;
        level.SecondCamera = new GameObject("Second Camera");
        level.SecretGateway = Scene.Thing("gateway");
        level.SecretGateway2 = Scene.Thing("gateway2");
        level.ChangeMovementItem = Scene.Thing("item");
        level.Door = new GameObject("door");
        level.Door.SetActive(false);
        player.SetActive(true);
        // One short step lets the level's startup code run before any trigger is sent.
        Scene.Frames(0.1f);

        // The first gateway must switch from the main to the second camera and set the ad text;
        // the second gateway must switch back.
        Scene.Enter(player, level.SecretGateway);
        Assert.True(!camera.activeSelf && level.SecondCamera.activeSelf);
        Assert.Equal("what's that?", ad.text);
        Scene.Enter(player, level.SecretGateway2);
        Assert.True(camera.activeSelf && !level.SecondCamera.activeSelf);

        Scene.Enter(player, level.ChangeMovementItem);
        Assert.False(player.GetComponent<PlayerMovements>().enabled);
        Assert.True(level.Door.activeSelf);
        // Gravity is checked only after more than a second, so the switch to touch movement is
        // expected to finish after a delay rather than on contact.
        Scene.Frames(1.1f);
        var body = player.GetComponent<Rigidbody2D>();
        Assert.Equal(0f, body.gravityScale);

        // With the player at the origin and the mouse held at x 1920, the body must move at
        // exactly (5, 0); releasing the mouse must bring x back to 0.
        player.transform.position = Vector2.zero;
        Input.mousePosition = new Vector3(1920f, 540f, 0f);
        Input.mouseHeld = true;
        Scene.Frames(0.1f);
        Assert.Equal(5f, body.velocity.x, 3);
        Assert.Equal(0f, body.velocity.y, 3);
        Input.mouseHeld = false;
        Scene.Frames(0.1f);
        Assert.Equal(0f, body.velocity.x);
    }

    [Fact]
    public void LeftSwipeSetsTheLevel17PortalMovingLeft()
    {
        Scene.Open("level_17");
        var portal = new GameObject("portal").AddComponent<Rigidbody2D>();
        var level = Scene.Inactive("level17");
        var swipe = level.AddComponent<Swipe>();
        var portalMover = level.AddComponent<level17>();
        portalMover.swipeControls = swipe;
        portalMover.Portal = portal.transform;
        level.SetActive(true);
        // The press starts at x 900. A drag to 850, 50 pixels left, must leave the portal still.
        // Reaching 700, 200 pixels left of the press, must set its x velocity to -1.
        Input.mousePosition = new Vector3(900f, 500f, 0f);
        Input.mouseHeld = true;
        Scene.Frames(0.1f);
        Input.mousePosition = new Vector3(850f, 500f, 0f);
        Scene.Frames(0.1f);
        Assert.Equal(0f, portal.velocity.x);

        Input.mousePosition = new Vector3(700f, 500f, 0f);
        Scene.Frames(0.1f);
        Assert.Equal(-1f, portal.velocity.x);
    }

    [Fact]
    public void KeyFromLevel19bUnlocksLevel19AndKeyAndChainRetagsThePortal()
    {
        // level19key is static, so it is cleared first so that a key collected in an earlier test
        // cannot count here.
        level19b.level19key = false;
        GameObject player = Player("level_19b");
        var carrier = player.AddComponent<level19b>();
        carrier.portal = Scene.Thing("portal");
        carrier.portal.SetActive(false);
        carrier.keyUI = new GameObject("keyUI");
        player.SetActive(true);
        // Touching the key must reveal the portal, and entering that portal must load level_19
        // within a frame.
        Scene.Touch(player, Scene.Thing("key", "key"));
        Assert.True(carrier.portal.activeSelf);
        Scene.Enter(player, carrier.portal);
        Scene.Frames(0.1f);
        Assert.Equal("level_19", Scene.Active);

        // level_19 is opened with no setup besides the flag left by level_19b. It must tag the
        // portal with its scene name, hide the chains and show the taunt.
        player = Player("level_19");
        var level = player.AddComponent<Level19>();
        level.portal = new GameObject("portal");
        level.chains = new GameObject("chains");
        level.keyUI = new GameObject("keyUI");
        player.SetActive(true);
        Scene.Frames(0.1f);
        Assert.Equal("level_19", level.portal.tag);
        Assert.False(level.chains.activeSelf);
        Assert.Equal("very clever...", ad.text);

        // In level_13 the chains must appear on touching ground and vanish on touching the key,
        // which also retags the portal.
        player = Player("level_13");
        var chain = player.AddComponent<KeyandChain>();
        chain.Portal = new GameObject("portal");
        chain.chains = new GameObject("chains");
        chain.keyUI = new GameObject("keyUI");
        player.SetActive(true);
        Scene.Touch(player, Scene.Thing("ground", "ground"));
        Assert.True(chain.chains.activeSelf);
        Scene.Touch(player, Scene.Thing("key", "key"));
        Assert.False(chain.chains.activeSelf);
        Assert.Equal("level_13", chain.Portal.tag);
    }

    [Fact]
    public void LevelThreeIllusionsFadeInTheirTriggerUnlessTheHintIsOn()
    {
        GameObject player = Player("level_3");
        var level = player.AddComponent<Level_3>();
        level.illusions = new GameObject[3];
        level.illusionsTrigger = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            level.illusions[i] = new GameObject("illusion" + i);
            level.illusions[i].AddComponent<SpriteRenderer>();
            level.illusionsTrigger[i] = Scene.Thing("trigger" + i);
        }
        player.SetActive(true);
        // hintOn is static; it is cleared so the first trigger takes the fading path.
        PlayAd.hintOn = false;
        var sprite = level.illusions[1].GetComponent<SpriteRenderer>();

        // Hint off: entering trigger 1 fades illusion 1 to alpha 0.75, and passing
        // "OnTriggerExit2D" restores it to 1. Hint on: entering leaves it opaque.
        Scene.Enter(player, level.illusionsTrigger[1]);
        Assert.Equal(0.75f, sprite.color.a);
        Scene.Enter(player, level.illusionsTrigger[1], "OnTriggerExit2D");
        Assert.Equal(1f, sprite.color.a);
        PlayAd.hintOn = true;
        Scene.Enter(player, level.illusionsTrigger[1]);
        Assert.Equal(1f, sprite.color.a);
        // Touching any avoid_me object must switch the hint off again.
        Scene.Touch(player, Scene.Thing("lava", "avoid_me"));
        Assert.False(PlayAd.hintOn);
    }

    [Fact]
    public void TauntsChangeAfterATrickAndAcrossRetries()
    {
        GameObject player = Player("level_1");
        player.AddComponent<Level_1>();
        player.SetActive(true);
        Scene.Frames(0.1f);
        Assert.Equal("Jump in the lava!", ad.text);
        // Touching the lava is the trick. Reopening level_1 must then show the second taunt
        // instead of the first.
        Scene.Touch(player, Scene.Thing("lava", "avoid_me"));
        player = Player("level_1");
        player.AddComponent<Level_1>();
        player.SetActive(true);
        Scene.Frames(0.1f);
        Assert.Equal("ahahaha \n you are too easy to trick!", ad.text);

        player = Player("level_11");
        var level11 = player.AddComponent<Level_11>();
        level11.TryToJump = Scene.Label("TryToJump").gameObject;
        player.SetActive(true);
        // After touching the exit tagged level_10 and one frame, the label may hold any text
        // except the dark-forest line.
        Scene.Touch(player, Scene.Thing("exit", "level_10"));
        Scene.Frames(0.1f);
        Assert.NotEqual("what? dark forest again?", level11.TryToJump.GetComponent<Text>().text);
    }

    [Fact]
    public void LevelFourteenFakesADeathAndMovesToTheSecondArea()
    {
        GameObject player = Player("level_14");
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        var level = player.AddComponent<level_14>();
        level.Player = player.transform;
        level.MainCamera = new GameObject("main");
        level.SecondCamera = new GameObject("second");
        level.ItemLimbo = Scene.Thing("item");
        level.Exit = Scene.Thing("exit");
        level.AudioSource = new GameObject("music");
        level.FakeAudioSource = new GameObject("fake music");
        player.SetActive(true);
        Scene.Frames(0.1f);

        // The limbo item fakes a death. isDead must be set at once and cleared after about three
        // seconds. By then the player stands at x 30 with the second camera active and the new ad
        // text.
        Scene.Enter(player, level.ItemLimbo);
        Assert.True(PlayerMovements.isDead);
        Scene.Frames(3.1f);
        Assert.False(PlayerMovements.isDead);
        Assert.Equal(30f, player.transform.position.x);
        Assert.True(level.SecondCamera.activeSelf && !level.MainCamera.activeSelf);
        Assert.Equal("how did it get there?", ad.text);

        // The exit must return the player to x 0 and turn the main camera and the normal music
        // back on.
        Scene.Enter(player, level.Exit);
        Assert.Equal(0f, player.transform.position.x);
        Assert.True(level.MainCamera.activeSelf && level.AudioSource.activeSelf);
    }

    [Fact]
    public void TorchTutorialOpensTheZoneOnceTheTorchIsTaken()
    {
        GameObject player = Player("tutorial_3");
        var tutorial = player.AddComponent<Tutorial3Text>();
        tutorial.Text2 = Scene.Label("Text2").gameObject;
        GameObject wall = tutorial.InvisibleWall = new GameObject("wall");
        player.SetActive(true);
        // 10.2 seconds pass before the first hint text is checked.
        Scene.Frames(10.2f);
        Assert.StartsWith("It's a bit dark in here", tutorial.Text2.GetComponent<Text>().text);

        Scene.Enter(player, Scene.Thing("torch", "LightItem"));
        Scene.Frames(0.1f);
        // Unity's == treats a destroyed object as null, so this checks that the invisible wall was
        // destroyed within a frame of taking the torch.
        Assert.True(wall == null);
        Scene.Frames(10f);
        Assert.StartsWith("Remember...", tutorial.Text2.GetComponent<Text>().text);
    }

    [Fact]
    public void J18_FireRainSparksComeAfterDelayThenEveryRespawnTime()
    {
        Scene.Open("level_16");
        var spark = GameObject.CreatePrefab("spark");
        spark.tag = "spark";
        var rain = Scene.Inactive("FireRain");
        var fire = rain.AddComponent<FireRain>();
        fire.Spark = spark;
        fire.initialDelay = 1f;
        fire.respawnTime = 2f;
        fire.spawnMinRX = -3;
        fire.spawnMaxRX = 3;
        fire.Y = 6;
        rain.SetActive(true);
        Scene.Frames(0.1f);

        // Time so far is 0.1 + 2.9 = 3.0 s with no spark. One more 0.1 s must bring the first, and
        // 2 s later, the respawnTime, there must be two.
        Scene.Frames(2.9f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("spark"));
        Scene.Frames(0.1f);
        GameObject first = GameObject.FindWithTag("spark");
        Assert.Equal(6f, first.transform.position.y);
        // x is accepted from -3 up to 2, one below spawnMaxRX; y must equal Y.
        Assert.InRange(first.transform.position.x, -3f, 2f);
        Scene.Frames(2f);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("spark").Length);
    }

    [Fact]
    public void TimedObjectsSpawnShowAndDestroyAtTheirDelays()
    {
        Scene.Open("level_12");
        var item = GameObject.CreatePrefab("item");
        item.tag = "item";
        var timed = Scene.Inactive("timed");
        var spawner = timed.AddComponent<RandomSpawner>();
        spawner.items = new[] { item };
        // The three waits must add up: items at 1, 3 and 6 s. That is why 3.1 s shows two items
        // and 6.1 s shows three; items at 1, 2 and 3 s would fail the two-item check.
        spawner.seconds = 1f;
        spawner.seconds2 = 2f;
        spawner.seconds3 = 3f;
        var show = timed.AddComponent<ShowDelay>();
        show.GameObject = new GameObject("hidden");
        show.seconds = 2f;
        var destroy = timed.AddComponent<DestroyDelayed>();
        GameObject doomed = new GameObject("doomed");
        destroy.gameObjectsToBeDestroyed = new[] { doomed };
        destroy.seconds = 4f;
        timed.SetActive(true);
        Scene.Frames(0.1f);
        Assert.False(show.GameObject.activeSelf);

        // The timeline runs 1.1 s one item. At 3.1 s the ShowDelay target is visible after its 2
        // s, and the doomed object still exists. At 6.1 s there are three items, and the doomed
        // object is gone after its 4 s.
        Scene.Frames(1f);
        Assert.Single(GameObject.FindGameObjectsWithTag("item"));
        Scene.Frames(2f);
        Assert.True(show.GameObject.activeSelf);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("item").Length);
        Assert.True(doomed != null);
        Scene.Frames(3f);
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("item").Length);
        Assert.True(doomed == null);
    }
}
