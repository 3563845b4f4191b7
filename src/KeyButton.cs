/*
 * UI handler that reveals the Key object when key is called.
 */
using UnityEngine;

public class KeyButton : MonoBehaviour
{
    public GameObject Key;
    public void key()
    {
        Key.SetActive(true);
    }
}
