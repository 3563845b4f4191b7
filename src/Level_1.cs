/*
 * After a restart caused by touching avoid_me, shows a taunt in the Ad-tagged text; otherwise it
 * shows the usual prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level_1 : MonoBehaviour
{

    /// <summary>
    /// Static, so a hit survives the scene reload. Start clears it, so only the first restart after
    /// a hit gets the taunt.
    /// </summary>
    private static bool Collided = false;
    // Use this for initialization
    void Start()
    {
        if (Collided == true)
        {
            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "ahahaha \n you are too easy to trick!";
            Collided = false;

        }
        else
        {
            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "Jump in the lava!";
        }
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        string CollidedWith = coll.collider.gameObject.tag;

        if (CollidedWith == "avoid_me")
        {
            Collided = true;

        }
    }
}
