/*
 * Counts collisions with level_10-tagged objects across scene reloads, and chooses TryToJump's
 * text from that count.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level_11 : MonoBehaviour
{
    public GameObject TryToJump;
    /// <summary>
    /// Static and never reset here, so the count grows for the whole session. A count of 0 keeps
    /// the first message, 1 and 2 each get their own, and 3 or more share the last.
    /// </summary>
    private static int Collided = 0;
    // Use this for initialization
    void Start()
    {
        // The default text is set first and is overwritten when the count matches a later case.
        TryToJump.GetComponent<Text>().text = "what? dark forest again?";
        if (Collided == 1)
        {
            TryToJump.GetComponent<Text>().text = "huh?";
        }
        if (Collided == 2)
        {
            TryToJump.GetComponent<Text>().text = "weren't you here just now?";
        }
        if (Collided >= 3)
        {
            TryToJump.GetComponent<Text>().text = "Feels like a Deja-vu";
        }
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        string CollidedWith = coll.collider.gameObject.tag;

        if (CollidedWith == "level_10")
        {
            Collided++;

        }
    }
}
