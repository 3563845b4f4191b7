/*
 * Keeps one object tagged "music2" alive across scene loads by destroying later copies on Awake.
 */
using UnityEngine;

public class MusicManager2 : MonoBehaviour
{

    void Awake()
    {
        GameObject[] MenuMusic = GameObject.FindGameObjectsWithTag("music2");
        DontDestroyOnLoad(gameObject);

        // More than one match means an earlier object survived, so this new object destroys
        // itself.
        if (MenuMusic.Length > 1)
        {
            Destroy(gameObject);
        }

    }
}
