/*
 * Exercises the player movement scripts and the mechanics of levels 2, 5, 10, 15 and 15b. The
 * generic Player helper builds an inactive player with a body, sprite and audio source and adds
 * the script under test. The callback fills the script's fields before activation, and then one
 * frame runs. Statics such as mob speed, spawn delay and collision counts survive between tests,
 * so the tests reset the ones they depend on. They then check velocities, gravity and sprite flips
 * after each call or frame step.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J13 moving the player, J14 level 5, J15 level 10, J16 levels 15 and 15b.</summary>
public class MovementTests
{
    static GameObject Player<T>(string scene, System.Action<T> fill = null) where T : MonoBehaviour
    {
        Scene.Open(scene);
        PlayerMovements.isDead = false;
        var player = Scene.Inactive("Player", "Player");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<AudioSource>();
        T script = player.AddComponent<T>();
        // Runs before activation so the script's startup code sees the filled fields.
        fill?.Invoke(script);
        player.SetActive(true);
        Scene.Frames(0.1f);
        return player;
    }

    [Fact]
    public void J13_WalkFlipsAndJumpsUntilTheGroundIsTouchedAgain()
    {
        GameObject player = Player<PlayerMovements>("level_1", p => { p.walkVelocity = 4f; p.jumpVelocity = 8f; p.MaxJumps = 2; });
        var move = player.GetComponent<PlayerMovements>();
        var body = player.GetComponent<Rigidbody2D>();

        // Moving left at walkVelocity 4 must give an x velocity of -4 and flip the sprite.
        move.MovingLeft = true;
        Scene.Frames(0.1f);
        Assert.Equal(-4f, body.velocity.x);
        Assert.True(player.GetComponent<SpriteRenderer>().flipX);

        // With MaxJumps 2, the second jump sets y to jumpVelocity 8. After zeroing, a third jump
        // leaves y at 0 because both jumps are used.
        move.Jump();
        body.velocity = Vector2.zero;
        move.Jump();
        Assert.Equal(8f, body.velocity.y);
        body.velocity = Vector2.zero;
        move.Jump();
        Assert.Equal(0f, body.velocity.y);

        // Touching ground restores the jumps, and the JumpItem must raise the jump velocity to 11.
        Scene.Touch(player, Scene.Thing("ground", "ground"));
        Scene.Enter(player, Scene.Thing("JumpItem"));
        move.Jump();
        Assert.Equal(11f, body.velocity.y);
    }

    [Fact]
    public void NotGlueSticksThePlayerWithAtMostOneJumpLeft()
    {
        GameObject player = Player<PlayerMovements>("level_6", p => { p.MaxJumps = 2; });
        var move = player.GetComponent<PlayerMovements>();
        GameObject glue = Scene.Thing("glue", "notGlue");

        // Glue only holds a player with at most one jump left. Touching it with both jumps keeps
        // movement on; after one jump it disables movement, and ground enables it again.
        Scene.Touch(player, glue);
        Assert.True(move.enabled);
        move.Jump();
        Scene.Touch(player, glue);
        Assert.False(move.enabled);
        Scene.Touch(player, Scene.Thing("ground", "ground"));
        Assert.True(move.enabled);
    }

    [Fact]
    public void LevelTwoWrapsAndPortalsTeleportAndTheShadowFollows()
    {
        GameObject player = Player<PlayerMovements>("level_2");
        player.AddComponent<level_2>();
        player.GetComponent<PlayerMovements>().MovingLeft = true;
        // Moving left from x -12 into portal_enter must wrap to x 12.3 at the same height. Staying
        // in portal_exit while moving right must leave x unchanged.
        player.transform.position = new Vector2(-12f, 2f);
        Scene.Enter(player, Scene.Thing("enter", "portal_enter"));
        Assert.Equal(12.3f, player.transform.position.x);
        Assert.Equal(2f, player.transform.position.y);

        player.GetComponent<PlayerMovements>().MovingLeft = false;
        Scene.Enter(player, Scene.Thing("exit", "portal_exit"), "OnTriggerStay2D");
        Assert.Equal(12.3f, player.transform.position.x);

        // With MagicPortal added, entering portal_enter moves the player to the exit, placed at x
        // 5.
        player.AddComponent<MagicPortal>();
        GameObject.FindWithTag("portal_exit").transform.position = new Vector2(5f, 1f);
        Scene.Enter(player, GameObject.FindWithTag("portal_enter"));
        Assert.Equal(5f, player.transform.position.x);

        var shadow = new GameObject("shadow").AddComponent<ShadowFollow>();
        shadow.Player = player.transform;
        shadow.Followplatform = new GameObject("platform").transform;
        Scene.Frames(0.1f);
        // The platform must sit at the player's x with y and z at 0; comparing via ToString
        // ignores float noise finer than its rounding.
        Assert.Equal(new Vector3(5f, 0f, 0f).ToString(), shadow.Followplatform.position.ToString());
    }

    [Fact]
    public void J14_LevelFiveJumpsStrongThenWeakAndSpeedsUp()
    {
        GameObject player = Player<PlayerMovementsLevel5>("level_5", p => { p.walkVelocity = 5f; p.jumpVelocity = 10f; p.MaxJumps = 2; p.Hint = new GameObject("hint"); });
        var move = player.GetComponent<PlayerMovementsLevel5>();
        var body = player.GetComponent<Rigidbody2D>();

        // With jumpVelocity 10 the first jump gives 12.5 and the second 8. A third, past MaxJumps
        // 2, leaves the velocity at 8.
        move.Jump();
        Assert.Equal(12.5f, body.velocity.y);
        move.Jump();
        Assert.Equal(8f, body.velocity.y);
        move.Jump();
        Assert.Equal(8f, body.velocity.y);

        // After 6.5 s the level has sped up, with walk velocity 10 and jumpVelocity 18.
        Scene.Frames(6.5f);
        Assert.Equal(10f, body.velocity.x);
        Assert.Equal(18f, move.jumpVelocity);
    }

    [Fact]
    public void LevelFiveTextCountsDownAndTauntsByName()
    {
        Scene.Open("level_5");
        ChangeName.charName = "Ada";
        var text = Scene.Inactive("Level5Text");
        var taunts = text.AddComponent<Level5Text>();
        taunts.Text2 = Scene.Label("Text2").gameObject;
        text.SetActive(true);
        Text shown = taunts.Text2.GetComponent<Text>();

        // The countdown must show "3..." at 3.4 s and "Let's go!" at 6.4 s. At 51.9 s it shows a
        // taunt using the static name.
        Scene.Frames(3.4f);
        Assert.Equal("3...", shown.text);
        Scene.Frames(3f);
        Assert.Equal("Let's go!", shown.text);
        Scene.Frames(45.5f);
        Assert.Equal("Try like this Ada!", shown.text);
    }

    [Fact]
    public void J15_LevelTenFliesAfterTheFirstJumpAndCountsCoinsAndHits()
    {
        // The collision count and Bubble are static, so they are reset to start from zero.
        PlayerMovementsLevel10.lvl10_collision = 0;
        HintLevel10.Bubble = false;
        Text score = null;
        GameObject player = Player<PlayerMovementsLevel10>("level_10", p =>
        {
            p.walkVelocity = 3f;
            p.visualScore = score = Scene.Label("score");
            p.CoinSound = new GameObject("coin sound");
            p.CoinSound.AddComponent<AudioSource>();
            p.Help = new GameObject("help");
        });
        var move = player.GetComponent<PlayerMovementsLevel10>();
        var body = player.GetComponent<Rigidbody2D>();
        // Before the first jump the player floats at zero gravity, moving at walkVelocity 3. The
        // jump turns gravity to 3 with a y velocity of 9.
        Assert.Equal(0f, body.gravityScale);
        Assert.Equal(3f, body.velocity.x);

        move.Jump();
        Assert.Equal(3f, body.gravityScale);
        Assert.Equal(9f, body.velocity.y);

        Scene.Enter(player, Scene.Thing("coin", "Coin"));
        Assert.Equal("1", score.text);

        // A spike hit under the bubble is not counted; the unprotected hit makes the count 1.
        GameObject spikes = Scene.Thing("spikes", "avoid_me");
        HintLevel10.Bubble = true;
        Scene.Touch(player, spikes);
        HintLevel10.Bubble = false;
        Scene.Touch(player, spikes);
        Assert.Equal(1, PlayerMovementsLevel10.lvl10_collision);
    }

    [Fact]
    public void LevelTenTextTauntsPerTriggerAndSavesTheAchievementAtTheLast()
    {
        Scene.Open("level_10");
        var player = new GameObject("Player").AddComponent<Level10Text>();
        player.Instructions = Scene.Label("Instructions").gameObject;
        player.textTrigger = new GameObject[7];
        for (int i = 0; i < 7; i++) player.textTrigger[i] = Scene.Thing("trigger" + i);

        // Trigger 1 shows its taunt. Trigger 6, the last of seven, stores achievement4 as 1
        // through ZPlayerPrefs, read back with decryption on.
        Scene.Enter(player.gameObject, player.textTrigger[1]);
        Assert.Equal("You won't make it to the end...", player.Instructions.GetComponent<Text>().text);
        Scene.Enter(player.gameObject, player.textTrigger[6]);
        Assert.Equal(1, ZPlayerPrefs.GetInt("achievement4", 0, true));
    }

    [Fact]
    public void J16_LevelFifteenFlipsGravityAndHourglassesSlowTheMobsForFiveSeconds()
    {
        // These are baselines for the statics the hourglass changes, since statics outlive a test.
        MobLevel15Behavior.speed = 0.08f;
        Spawner.initialDelay = 5f;
        GameObject player = Player<PlayerMovementsLevel15>("level_15", p => p.help = new GameObject("help"));
        var move = player.GetComponent<PlayerMovementsLevel15>();

        // A jump flips gravity from 110 to -110 and, after a frame, flips the sprite vertically;
        // touching ground sets gravity back.
        move.Jump();
        Assert.Equal(-110f, player.GetComponent<Rigidbody2D>().gravityScale);
        Scene.Frames(0.1f);
        Assert.True(player.GetComponent<SpriteRenderer>().flipY);
        Scene.Touch(player, Scene.Thing("ground", "ground"));
        Assert.Equal(110f, player.GetComponent<Rigidbody2D>().gravityScale);

        // The hourglass must drop mob speed from 0.08 to 0.03 and raise the spawn delay from 5 to
        // 8 for five seconds, then restore both.
        Scene.Enter(player, Scene.Thing("hourglass", "clessidra"));
        Scene.Frames(0.1f);
        Assert.Equal(0.03f, MobLevel15Behavior.speed, 4);
        Assert.Equal(8f, Spawner.initialDelay);
        Scene.Frames(5f);
        Assert.Equal(0.08f, MobLevel15Behavior.speed, 4);
        Assert.Equal(5f, Spawner.initialDelay);
    }

    [Fact]
    public void SpawnerSendsMobsFromTheSideItsRandomXPicks()
    {
        Scene.Open("level_15");
        var mob = GameObject.CreatePrefab("mob");
        mob.AddComponent<SpriteRenderer>();
        mob.AddComponent<MobLevel15Behavior>();
        for (int i = 0; i < 2; i++)
        {
            var side = new GameObject("particles" + i);
            side.AddComponent<ParticleSystem>();
            side.SetActive(false);
            side.transform.parent = mob.transform;
        }
        var spawner = Scene.Inactive("Spawner");
        var spawn = spawner.AddComponent<Spawner>();
        spawn.enemySquare = mob;
        spawn.clessidra = GameObject.CreatePrefab("hourglass");
        spawn.minusX = -10;
        spawn.X = 10;
        // clessidraDelay 100 is far beyond the 5.8 s simulated here, so the hourglass checked
        // below comes from Help.
        spawn.clessidraDelay = 100f;
        spawner.SetActive(true);

        Scene.Frames(5.2f);
        GameObject clone = GameObject.Find("mob(Clone)");
        // The static randomX decides the side. When it is negative the mob is marked left, placed
        // at negative x and has its second particle child active.
        bool left = Spawner.randomX < 0;
        Assert.Equal(left, clone.GetComponent<MobLevel15Behavior>().left);
        Assert.Equal(left, clone.transform.position.x < 0);
        Assert.Equal(left, clone.transform.GetChild(1).gameObject.activeSelf);
        Assert.NotEqual(Color.white, clone.GetComponentInChildren<ParticleSystem>().main.startColor);

        // With an advert ready, Help must produce an hourglass clone within 0.6 s.
        PlayAd.advertReady = true;
        spawn.helpText = Scene.Label("help");
        spawn.helpText.gameObject.AddComponent<Animation>();
        spawn.Help();
        Scene.Frames(0.6f);
        Assert.NotNull(GameObject.Find("hourglass(Clone)"));
    }

    [Fact]
    public void YepLoadsLevel15bAfterASecondAndAHalfAndNopClosesThePrompt()
    {
        Scene.Open("level_15");
        var level = new GameObject("Player").AddComponent<level15>();
        level.canvasLevel15B = new GameObject("prompt").transform;
        level.fade1 = new GameObject("fade");
        level.blip = new GameObject("blip").AddComponent<AudioSource>();
        level.MusicManager = new GameObject("music").AddComponent<AudioSource>();
        // Touching the level_15a rock must open the prompt, and Nop closes it. Yep loads level_15b
        // after a delay between 1.4 and 1.6 s.
        Scene.Touch(level.gameObject, Scene.Thing("rock", "level_15a"));
        Assert.True(level.canvasLevel15B.gameObject.activeSelf);
        level.Nop();
        Assert.False(level.canvasLevel15B.gameObject.activeSelf);

        level.Yep();
        Scene.Frames(1.4f);
        Assert.Equal("level_15", Scene.Active);
        Scene.Frames(0.2f);
        Assert.Equal("level_15b", Scene.Active);
    }

    [Fact]
    public void Level15bFirstPortalOpensAt115SecondsForTwelve()
    {
        Scene.Open("level_15b");
        ChangeName.charName = null;
        var level = Scene.Inactive("Level15b");
        var timed = level.AddComponent<Level15b>();
        timed.portalEnd = GameObject.CreatePrefab("portal");
        timed.pixellatedRunner = new GameObject("runner");
        timed.gems = new GameObject[5];
        level.AddComponent<Level15Text>().Text2 = Scene.Label("Text2").gameObject;
        level.SetActive(true);
        Scene.Frames(0.1f);

        // Steps from 0.1 s to 114.1, 115.1 and 127.1 s. There is no level_15-tagged portal before
        // 115 s, one after it, and none twelve seconds later. By then the text has moved on to the
        // music taunt.
        Scene.Frames(114f, 1f);
        Assert.Null(GameObject.FindWithTag("level_15"));
        Scene.Frames(1f, 1f);
        Assert.NotNull(GameObject.FindWithTag("level_15"));
        Scene.Frames(12f, 1f);
        Assert.Null(GameObject.FindWithTag("level_15"));
        Assert.StartsWith("and what's with this music?!", level.GetComponent<Level15Text>().Text2.GetComponent<Text>().text);
    }
}
