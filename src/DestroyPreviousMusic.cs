/*
 * On start, destroys one active object tagged music.
 */
using UnityEngine;

public class DestroyPreviousMusic : MonoBehaviour 
{
   private void Start()
   {
        Destroy(GameObject.FindWithTag("music"));
   }
}
