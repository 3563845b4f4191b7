/*
 * Keeps one music object alive across scene loads. A later duplicate tagged "music" removes itself
 * on Awake.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{

    void Awake()
    {  
        GameObject[] MenuMusic = GameObject.FindGameObjectsWithTag("music");
        DontDestroyOnLoad(gameObject);

        // If an earlier object tagged "music" already exists, the count is above one and this
        // newer copy is destroyed.
        if (MenuMusic.Length > 1)
        {
            Destroy(gameObject);
        }

    }
}
