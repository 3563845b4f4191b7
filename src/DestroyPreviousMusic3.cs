/*
 * On start, destroys one active object tagged music2.
 */
using UnityEngine;

public class DestroyPreviousMusic3 : MonoBehaviour 
{
   private void Start()
   {
        Destroy(GameObject.FindWithTag("music2"));
   }
}
