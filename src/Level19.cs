/*
 * Reads the static flag set by level19b. If the key was already obtained, this object moves to (0,
 * 1), the portal is retagged as usable, the chains are hidden and the key icon is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level19 : MonoBehaviour
{

    public GameObject chains;
    public GameObject portal;
    public GameObject keyUI;

    // Use this for initialization
    void Start()
    {
        if (level19b.level19key)
        {
            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "very clever...";
            gameObject.transform.position = new Vector2(0, 1);
            portal.transform.tag = "level_19";
            chains.SetActive(false);
            keyUI.SetActive(true);



        }



    }

}
