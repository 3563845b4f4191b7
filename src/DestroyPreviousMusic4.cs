/*
 * On start, destroys one active object tagged music3.
 */
using UnityEngine;

public class DestroyPreviousMusic4 : MonoBehaviour 
{
   private void Start()
   {
        Destroy(GameObject.FindWithTag("music3"));
   }
}
