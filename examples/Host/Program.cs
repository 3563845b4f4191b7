// The start: plays the engine's part. It builds each scene's objects from the game's own classes,
// as the scene would hold them, delivers the player's inputs and contacts, and runs frames.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// One frame is a thirtieth of a second, so with timeScale 1 the 15 frames of the walk cover
    /// 0.5 seconds.
    /// </summary>
    const float Frame = 1f / 30f;

    static void Main()
    {
        Engine.Reset("KnightsOfPlatform");
        // Built inactive so that every component is attached before any Awake runs;
        // SetActive(true) then wakes them together, with the AudioSource already present.
        var music = Inactive("MusicManager", "music");
        music.AddComponent<AudioSource>();
        music.AddComponent<MusicManager>();
        music.SetActive(true);

        var menu = Inactive("Menu");
        menu.AddComponent<InitializePasswSalt>();
        menu.AddComponent<InitializeLives>();
        menu.AddComponent<InitializeName>();
        var continueButton = menu.AddComponent<ContinueFunction>();
        var quit = menu.AddComponent<Quit>();
        menu.SetActive(true);
        // This label is active, so ShopLives wakes as soon as it is added, with the Text already
        // on the object.
        Label("player_ui").gameObject.AddComponent<ShopLives>();
        Engine.RunFrames(1, Frame);
        Show("menu");

        // A scene load asked for here waits until the end of the next frame, when root objects
        // that are not kept are destroyed and the active scene changes.
        continueButton.Continue();
        Engine.RunFrames(1, Frame);
        string scene = SceneManager.GetActiveScene().name;
        // An unchanged scene name means no other scene was loaded, so there is no level to build.
        if (scene == "KnightsOfPlatform")
        {
            Show("continue: no scene for levelReached " + PlayerData.levelReached);
        }
        else
        {
            Play(scene);
        }

        // hasQuit turns true at the end of the next frame only if Application.Quit was called by
        // then; that end of frame also runs OnApplicationQuit and saves PlayerPrefs.
        quit.QuitGame();
        Engine.RunFrames(1, Frame);
        Console.WriteLine(Application.hasQuit ? "quit: progress saved" : "quit failed");
    }

    /// <summary>Builds the level's player, labels, a gem and the exit, then plays it to the exit.</summary>
    static void Play(string scene)
    {
        // Menu labels that were not kept went with the scene change, so the level makes its own,
        // before the player wakes, so that FindWithTag can find them.
        Label("player_ui");
        Label("Ad");

        // Inactive until SetActive, so the speeds and jump count are set and the tutorial script
        // is attached before any Awake runs.
        var player = Inactive("Player", "Player");
        var body = player.AddComponent<Rigidbody2D>();
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        player.AddComponent<Collider2D>();
        player.AddComponent<DetectCollision_tut>();
        var movements = player.AddComponent<PlayerMovements>();
        movements.walkVelocity = 4f;
        movements.jumpVelocity = 8f;
        movements.MaxJumps = 2;
        if (scene == "tutorial_1")
        {
            player.AddComponent<Tutorial_1>();
        }
        else
        {
            player.AddComponent<Tutorial_2>();
        }
        player.SetActive(true);

        GameObject gem = Thing("gem", "gem");
        // tutorial_1 gives tutorial_platform1, tutorial_2 gives tutorial_platform2, and any other
        // scene uses its own name as the exit's tag.
        string exitTag = scene == "tutorial_1" ? "tutorial_platform1" : scene == "tutorial_2" ? "tutorial_platform2" : scene;
        GameObject exit = Thing("exit", exitTag);
        Engine.RunFrames(1, Frame);
        Show("entered " + scene);

        movements.MovingRight = true;
        Engine.RunFrames(15, Frame);
        // The stub body never moves by itself, so the velocity shown is the one the scripts set.
        Show($"walk right: velocity {body.velocity}, facing {(player.GetComponent<SpriteRenderer>().flipX ? "left" : "right")}");

        movements.Jump();
        Engine.RunFrames(1, Frame);
        Show($"jump: velocity {body.velocity}");

        // SendMessage stands in for the physics contact: each MonoBehaviour on the player that has
        // an OnTriggerEnter2D gets the gem's collider.
        player.SendMessage("OnTriggerEnter2D", gem.GetComponent<Collider2D>());
        Engine.RunFrames(1, Frame);
        Show("touch the gem");

        player.SendMessage("OnCollisionEnter2D", new Collision2D(exit.GetComponent<Collider2D>()));
        Engine.RunFrames(1, Frame);
        Show("touch the exit");
    }

    static void Show(string step)
    {
        // FindWithTag gives null when no live object has the tag, and ?. then leaves the text
        // null.
        string ad = GameObject.FindWithTag("Ad")?.GetComponent<Text>().text;
        string label = GameObject.FindWithTag("player_ui")?.GetComponent<Text>().text;
        // With no player_ui label, lives show as x followed by PlayerData.Lives; the ad text is
        // added only when it is not empty.
        Console.WriteLine($"{step}\n  scene {SceneManager.GetActiveScene().name}, lives {label ?? "x" + PlayerData.Lives}, gems {PlayerData.Gems}" + (string.IsNullOrEmpty(ad) ? "" : ", says \"" + ad + "\""));
    }

    static GameObject Inactive(string name, string tag = "Untagged")
    {
        var obj = new GameObject(name) { tag = tag };
        obj.SetActive(false);
        return obj;
    }

    static GameObject Thing(string name, string tag)
    {
        var obj = new GameObject(name) { tag = tag };
        obj.AddComponent<Collider2D>();
        return obj;
    }

    static Text Label(string tag)
    {
        return new GameObject(tag) { tag = tag }.AddComponent<Text>();
    }
}
