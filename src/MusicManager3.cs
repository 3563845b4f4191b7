/*
 * Keeps one object tagged "music3" alive across scene loads by destroying later copies on Awake.
 */
using UnityEngine;

public class MusicManager3 : MonoBehaviour
{

    void Awake()
    {
        GameObject[] MenuMusic = GameObject.FindGameObjectsWithTag("music3");
        DontDestroyOnLoad(gameObject);

        // More than one match means an earlier object survived, so this new object destroys
        // itself.
        if (MenuMusic.Length > 1)
        {
            Destroy(gameObject);
        }

    }
}
