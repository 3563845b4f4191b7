using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class level19b : MonoBehaviour
{
    public GameObject portal;
    public GameObject keyUI;


    /// <summary>
    /// Picking up the object tagged "key" destroys it, shows the key icon and activates the portal.
    /// </summary>
    void OnCollisionEnter2D(Collision2D coll)
    {


        if (coll.collider.gameObject.tag == "key")
        {
            Destroy(coll.gameObject);
            keyUI.SetActive(true);
            portal.SetActive(true);

        }

    }


    void OnTriggerEnter2D(Collider2D collider)
    {
        // Entering the active portal sets the static flag and reloads level_19. A static value
        // survives the scene load, so Level19.Start can read it there.
        if (collider.gameObject == portal)
        {
            level19key = true;

            SceneManager.LoadScene("level_19");
        }


    }

    /// <summary>
    /// Shared with Level19, which checks it on start to show the level in its unlocked state.
    /// </summary>
    public static bool level19key;

}
