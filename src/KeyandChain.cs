/*
 * When this object collides with a key-tagged object, it removes that object and unlocks: chains
 * are hidden, keyUI is shown and, in level_13 or level_14, Portal is retagged with the scene name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class KeyandChain : MonoBehaviour
{
    public GameObject chains;
    public GameObject Portal;
    public GameObject keyUI;
    /// <summary>
    /// Counts keys for this component instance. Once it is 1 or more, every later collision of any
    /// kind repeats the unlock steps.
    /// </summary>
    int key = 0;

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.collider.gameObject.tag == "key")
        {
            Destroy(coll.gameObject);
            key += 1;
        }

        if (key >= 1)
        {
            chains.SetActive(false);
            keyUI.SetActive(true);
            if (SceneManager.GetActiveScene().name == "level_13")
            {
                Portal.transform.tag = "level_13";

            }
            if (SceneManager.GetActiveScene().name == "level_14")
            {
                Portal.transform.tag = "level_14";
            }
        }

    }

}
