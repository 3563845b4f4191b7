/*
 * Wraps the player horizontally while keeping y. Moving left into portal_enter places it at x
 * 12.3, and moving right into portal_exit places it at x -12.3.
 */
using UnityEngine;

public class level_2 : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "portal_enter" && gameObject.GetComponent<PlayerMovements>().movingLeft)
        {
            gameObject.transform.position = new Vector2(12.3f, transform.position.y);
        }
        if (collision.gameObject.tag == "portal_exit" && gameObject.GetComponent<PlayerMovements>().movingRight)
        {
           gameObject.transform.position = new Vector2(-12.3f, transform.position.y);
        }
    }
    /// <summary>
    /// Repeats the check while the player stays inside the trigger, so a direction pressed after
    /// entering still teleports. The movement flags come from a PlayerMovements component on this
    /// object, which must be present.
    /// </summary>
    void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "portal_enter" && gameObject.GetComponent<PlayerMovements>().movingLeft)
        {
            gameObject.transform.position = new Vector2(12.3f, transform.position.y);
        }
        if (collision.gameObject.tag == "portal_exit" && gameObject.GetComponent<PlayerMovements>().movingRight)
        {
            gameObject.transform.position = new Vector2(-12.3f, transform.position.y);
        }
    }
}
