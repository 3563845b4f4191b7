/*
 * Moves the character left or right from the flags and, instead of jumping, reverses gravity. Each
 * Jump call and each "ground" collision switches between gravityScale -110 and 110, and after 0.04
 * seconds the sprite is flipped vertically to match. Each "clessidra" pickup adds to
 * clessidraEffect and starts a 5-second coroutine that takes it off again. slowOn is raised when
 * the effect starts and when the count falls back to zero, and the next Update then changes the
 * shared MobLevel15Behavior.speed and Spawner.initialDelay once. Hits on "avoid_me" raise a static
 * counter, and from 3 onward Start shows help.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerMovementsLevel15 : MonoBehaviour
{
    private bool movingLeft;
    private bool movingRight;
    public float walkVelocity;
    public bool floating;
    public int clessidraEffect;
    private Rigidbody2D rb;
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
    public GameObject help;
    public static int lvl15_collision;
    private void Start()
    {
        rb = gameObject.GetComponent<Rigidbody2D>();
        if (lvl15_collision >= 3)
        {
            help.SetActive(true);
        }
    }
    void Update()
    {
        Debug.Log(Spawner.initialDelay);
         if (MovingRight && !PlayerMovements.isDead)
        {
            rb.velocity = new Vector2(walkVelocity, rb.velocity.y);
            gameObject.GetComponent<SpriteRenderer>().flipX = false;
        }
        if (MovingLeft && !PlayerMovements.isDead)
        {
            rb.velocity = new Vector2(-walkVelocity, rb.velocity.y);
            gameObject.GetComponent<SpriteRenderer>().flipX = true;
        }
        // slowOn works as a one-shot request. A count of zero means the effect has ended, so the
        // speed goes back up by 0.05 and the spawn delay back down by 3.
        if (clessidraEffect == 0 && slowOn == true)
        {
            MobLevel15Behavior.speed += 0.05f;
            Spawner.initialDelay -= 3f;
            slowOn = false;
        }
        // A count of one or more means the effect has just started: mobs slow by 0.05 and the
        // spawn delay grows by 3. Further pickups do not add to this, because they leave slowOn
        // alone.
        if (clessidraEffect >= 1 && slowOn == true)
        {
            MobLevel15Behavior.speed -= 0.05f;
            Spawner.initialDelay += 3f;
            slowOn = false;
        }
    }
    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.collider.gameObject.tag == "ground")
        {
            // A ground touch toggles gravity just like Jump, so landing on either surface sends
            // the body back the other way.
            if (!PlayerMovements.isDead && floating == false)
            {
                // A negative scale pulls the body upward; the large size moves it across quickly.
                rb.gravityScale = -110f;
                StartCoroutine(FlippeteFlip());
                floating = true;
            }
            else if (!PlayerMovements.isDead && floating == true)
            {
                rb.gravityScale = 110f;
                StartCoroutine(FlippeteFlip2());
                floating = false;
            }
        }
        if (coll.collider.gameObject.tag == "avoid_me")
        {
            lvl15_collision++;
        }
    }
    public void Jump()
    {
        if (!PlayerMovements.isDead && floating == false)
        {
            rb.gravityScale = -110f;
            StartCoroutine(FlippeteFlip());
            floating = true;
        }
        else if (!PlayerMovements.isDead && floating == true)
        {
            rb.gravityScale = 110f;
            StartCoroutine(FlippeteFlip2());
            floating = false;
        }
    }
    IEnumerator FlippeteFlip()
    {
        // The vertical flip comes 0.04 seconds after the gravity change, not on the same frame.
        yield return new WaitForSeconds(0.04f);
        gameObject.GetComponent<SpriteRenderer>().flipY = true;
    }
    IEnumerator FlippeteFlip2()
    {
        yield return new WaitForSeconds(0.04f);
        gameObject.GetComponent<SpriteRenderer>().flipY = false;
    }
    public bool slowOn;
    public GameObject nightmareAchievement;
    private void OnTriggerEnter2D(Collider2D collider)
    {
        // Only a pickup that finds no active effect raises slowOn. Every coroutine started is
        // matched by one decrement 5 seconds later, so the slow lasts until 5 seconds after the
        // last pickup.
        if (collider.gameObject.tag == "clessidra" && clessidraEffect == 0)
        {
            Destroy(collider.gameObject);
            StartCoroutine(BackToNormal());
            clessidraEffect++;
            slowOn = true;
        }
        if (collider.gameObject.tag == "clessidra" && clessidraEffect >= 1)
        {
            Destroy(collider.gameObject);
            StartCoroutine(BackToNormal());
            clessidraEffect++;
        }
        if (collider.gameObject == nightmareAchievement)
        {
            // Records the achievement flag and writes it to storage at once.
            ZPlayerPrefs.SetInt("achievement6", 1);
            ZPlayerPrefs.Save();
        }
    }
    IEnumerator BackToNormal()
    {
        yield return new WaitForSeconds(5);
        clessidraEffect--;
        Check();
    }
    public void Check()
    {
        // slowOn is raised only when the last active pickup has expired, which makes Update undo
        // the slow.
        if (clessidraEffect == 0)
        {
            slowOn = true;
        }
    }
}
