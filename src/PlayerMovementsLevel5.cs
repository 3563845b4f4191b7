/*
 * Runs the character right at walkVelocity every frame unless PlayerMovements.isDead is set. It
 * has a two-step jump, a strong first jump and a weaker second one, refilled on "ground". 6.4
 * seconds after Start a coroutine raises both speeds once. MovSpeedItem pickups add speed, flash
 * the colour of speedcolor[0] and add more speed when the flashing ends. JumpForce triggers push
 * the body upward, and reaching finalPortal stores an achievement. Hits on "avoid_me" raise a
 * static counter, and from 3 onward Start shows Hint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerMovementsLevel5 : MonoBehaviour
{
    public GameObject Hint;
    public static int lvl5_collisions;
    public float JumpForce;
    public float walkVelocity;
    private Rigidbody2D rb;
    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        // Jump acts only when jumpCount is 2 or 1, so MaxJumps is expected to be 1 or 2; with 1
        // only the weaker jump is available.
        jumpCount = MaxJumps;
        StartCoroutine(LateSpeed());
        if (lvl5_collisions >= 3)
        {
            Hint.SetActive(true);
        }
    }
    private void Update()
    {
        if (!PlayerMovements.isDead)
        {
            rb.velocity = new Vector2(walkVelocity, rb.velocity.y);
        }
    }
    public GameObject[] speedcolor;
    public GameObject finalPortal;
    private int jumpCount;
    public int MaxJumps;
    public float jumpVelocity;
    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.collider.gameObject.tag == "ground")
        {
            jumpCount = MaxJumps;
        }
        if (coll.collider.gameObject.tag == "avoid_me")
        {
            lvl5_collisions++;
        }
    }
    public void Jump()
    {
        if (jumpCount == 2 && !PlayerMovements.isDead)
        {
            // With jumpVelocity 10 the first jump gives an upward speed of 12.5, and the second
            // gives 8.
            rb.velocity = Vector2.up * jumpVelocity * 1.25f;
            jumpCount--;
        }
        else if(jumpCount == 1 && !PlayerMovements.isDead)
        {    
            // Like the first jump, this replaces the velocity, so horizontal speed is zero until
            // the next Update.
            rb.velocity = Vector2.up * jumpVelocity / 1.25f;
            jumpCount--;
        }
    }
    IEnumerator LateSpeed()
    {
        yield return new WaitForSeconds(6.4f);
        // A one-off boost 6.4 seconds after Start: jumpVelocity 10 and walkVelocity 5 become 18
        // and 10.
        jumpVelocity += 8f;
        walkVelocity += 5f;
    }
    private void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject == finalPortal)
        {
            Destroy(collider.gameObject);
            // The portal object is destroyed, and the achievement flag is set and saved.
            ZPlayerPrefs.SetInt("achievement2", 1);
            ZPlayerPrefs.Save();
        }
        if (collider.gameObject.tag == "MovSpeedItem")
        {
            Destroy(collider.gameObject);
            // A pickup adds 1 to jump speed and 2 to walk speed at once, and LateColor adds
            // another 2 when it ends, so walking is 4 faster in total.
            jumpVelocity += 1f;
            walkVelocity += 2;
            // The colour flash starts with blue here; LateColor then cycles through cyan, green,
            // magenta, yellow and red four times.
            speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(0, 0, 1, 1);
            StartCoroutine(LateColor());
        }
        if (collider.gameObject.tag == "JumpForce")
        {
            // An impulse adds to the current velocity rather than replacing it as Jump does, so
            // upward speed already there is kept.
            rb.AddForce(new Vector2(0, JumpForce), ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Changes colour every 0.05 seconds across 21 waits, about 1.05 seconds in all; the sprite is
    /// left red and the extra walk speed comes after the last wait.
    /// </summary>
    IEnumerator LateColor()
    {
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(0, 1, 1, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(1, 0, 1, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(1, 0.92f, 0.016f, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(0, 1, 1, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(1, 0, 1, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(1, 0.92f, 0.016f, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(0, 1, 1, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(1, 0, 1, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(1, 0.92f, 0.016f, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(0, 1, 1, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(1, 0, 1, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(1, 0.92f, 0.016f, 1);
        yield return new WaitForSeconds(0.05f);
        speedcolor[0].GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
        yield return new WaitForSeconds(0.05f);
        walkVelocity += 2;
    }
}
