/*
 * Moves a 2D physics body left or right at walkVelocity while the matching flag is set, and turns
 * the sprite to face that way. It jumps only while jumpCount is above zero, and touching a
 * "ground" collider refills that count. The static isDead flag stops both walking and jumping, and
 * the level movement scripts read it too. Picking up a trigger named JumpItem destroys it and
 * raises the jump speed.
 */
using UnityEngine;

public class PlayerMovements : MonoBehaviour
{
    public Sprite[] charSprites;
    public bool movingLeft;
    public bool movingRight;
    public float walkVelocity;
    public bool MovingLeft
    {
        set
        {
            movingLeft = value;
        }
        get
        {
            return movingLeft;
        }
    }
    public bool MovingRight
    {
        set
        {
            movingRight = value;
        }
        get
        {
            return movingRight;
        }
    }
    private Rigidbody2D rb;
    /// <summary>
    /// Static, so it is shared by every player script and every scene that reads
    /// PlayerMovements.isDead.
    /// </summary>
    public static bool isDead;
    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        jumpCount = MaxJumps;
    }
    private void Update()
    {
        // The two checks do not exclude each other: if both flags are set, the left branch runs
        // last and wins for that frame.
        if (MovingRight && !isDead)
        {
            rb.velocity = new Vector2(walkVelocity, rb.velocity.y);
            gameObject.GetComponent<SpriteRenderer>().flipX = false;
        }
        if (MovingLeft && !isDead)
        {
            rb.velocity = new Vector2(-walkVelocity, rb.velocity.y);
            gameObject.GetComponent<SpriteRenderer>().flipX = true;
        }
    }
    private int jumpCount;
    public int MaxJumps = 1;
    public float jumpVelocity;
    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.collider.gameObject.tag == "ground")
        {
            jumpCount = MaxJumps;
        }
        // Disabling this component stops Update, so the flags no longer move the body; any later
        // collision that misses this case re-enables it.
        if (coll.collider.gameObject.tag == "notGlue" && jumpCount <= 1)
        {
            gameObject.GetComponent<PlayerMovements>().enabled = false;
        }
        else
        {
            GetComponent<PlayerMovements>().enabled = true;
        }
    }
    public void Jump()
    {
        if (jumpCount > 0 && !isDead)
        {
            // Replaces the whole velocity, so horizontal speed is zero until the next Update sets
            // it again.
            rb.velocity = Vector2.up * jumpVelocity;
            jumpCount--;
        }
    }
    private void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.name == "JumpItem")
        {
            Destroy(collider.gameObject);
            // Cumulative: with jumpVelocity 10, two pickups give 16.
            jumpVelocity += 3;
        }
    }
}
