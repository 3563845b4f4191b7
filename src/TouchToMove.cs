using UnityEngine;

/// <summary>
/// Touch control that Level_8 enables: while the screen is held the player flies toward the touch
/// point, and stops when it is released.
/// </summary>
public class TouchToMove : MonoBehaviour
{
    public float speed = 5f;
    private Rigidbody2D rb;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        if (Input.GetMouseButton(0) && !PlayerMovements.isDead)
        {
            Vector2 target = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            rb.velocity = (target - (Vector2)transform.position).normalized * speed;
        }
        else
        {
            rb.velocity = Vector2.zero;
        }
    }
}
