/*
 * On start, destroys objects tagged music2 and music. If several of these components exist, it
 * also destroys MusicManagerLimbo.
 */
using UnityEngine;

public class DestroyPreviousMusic2 : MonoBehaviour 
{
   private void Start()
   {
        Destroy(GameObject.FindWithTag("music2"));
        Destroy(GameObject.FindWithTag("music"));

        if(FindObjectsOfType(GetType()).Length > 1)
        {
            Destroy(GameObject.Find("MusicManagerLimbo"));
        }
   }
}
