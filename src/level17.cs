/*
 * Moves the portal left when the player swipes left.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class level17 : MonoBehaviour
{
    public Swipe swipeControls;

    public Transform Portal;

    Rigidbody2D rb;

    void Start()
    {
        // The portal's Rigidbody2D is cached once here so Update does not look it up every frame.
        rb = Portal.GetComponent<Rigidbody2D>();
    }

    void Update()
    {

        if (swipeControls.SwipeLeft)
        {
            // A velocity of 1 unit a second to the left is set on each swipe and is not reset
            // here.
            rb.velocity = Vector2.left * 1;
        }

    }
}
