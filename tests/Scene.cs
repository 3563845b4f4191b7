using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds objects as a scene holds them and plays the engine's part: contacts, frames.
/// </summary>
static class Scene
{
    /// <summary>
    /// A new launch in the named scene with empty prefs, ZPlayerPrefs keyed as the menu's
    /// InitializePasswSalt keys it.
    /// </summary>
    public static void Open(string name)
    {
        Engine.Reset(name);
        PlayerPrefs.DeleteAll();
        ZPlayerPrefs.Initialize("PASSWORD_PLACEHOLDER", "SALT_PLACEHOLDER");
    }

    /// <summary>An inactive object: add components, fill fields, then SetActive(true) runs Awake.</summary>
    public static GameObject Inactive(string name, string tag = "Untagged")
    {
        var obj = new GameObject(name) { tag = tag };
        obj.SetActive(false);
        return obj;
    }

    /// <summary>An active object with a collider, something to touch.</summary>
    public static GameObject Thing(string name, string tag = "Untagged")
    {
        var obj = new GameObject(name) { tag = tag };
        obj.AddComponent<Collider2D>();
        return obj;
    }

    public static Text Label(string tag)
    {
        return new GameObject(tag) { tag = tag }.AddComponent<Text>();
    }

    public static void Frames(float seconds, float frameLength = 0.1f)
    {
        Engine.RunFrames((int)Math.Round(seconds / frameLength), frameLength);
    }

    public static void Touch(GameObject who, GameObject other)
    {
        who.SendMessage("OnCollisionEnter2D", new Collision2D(other.GetComponent<Collider2D>()));
    }

    public static void Enter(GameObject who, GameObject other, string message = "OnTriggerEnter2D")
    {
        who.SendMessage(message, other.GetComponent<Collider2D>());
    }

    public static string Active => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
}
