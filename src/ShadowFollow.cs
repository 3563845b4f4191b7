/*
 * Keeps Followplatform at the player's x position each frame, pinned to y and z zero.
 */
using UnityEngine;

public class ShadowFollow : MonoBehaviour
{
    public Transform Followplatform;
    public Transform Player;
    private void Update()
    {
        Followplatform.position = new Vector3(Player.position.x, 0, 0);
    }
}
