/*
 * Teleports this object to the object tagged "portal_exit" when it enters a trigger tagged
 * "portal_enter".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MagicPortal : MonoBehaviour {

    public AudioSource teleportSound;

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "portal_enter")
        {
            

            // FindWithTag returns one active match, so a scene needs exactly one exit tag for a
            // predictable target.
            transform.position = GameObject.FindWithTag("portal_exit").transform.position;
        }
        
    }

}
