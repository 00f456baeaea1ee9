/*
 * Drives a 2D player: FixedUpdate samples ground and wall contact, while Update reads A/D and
 * Space, sets horizontal velocity and calls Jump, which limits jumps through numJumps and maxJump.
 * Collisions parent the player to moving platforms, consume health pickups through quizManager and
 * play a click sound. makeBig and makeSmall rescale the player and hide the Big and Small objects,
 * then two chained two-second coroutines restore normal size and jump values and show them again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using System.Collections;

public class playerMovement : MonoBehaviour
{

    /// <summary>
    /// With 2, a jump from the ground sets numJumps to 1 and one further air jump is allowed before
    /// the cap is reached.
    /// </summary>
    private int maxJump = 2; //additional jumps
    public Animator animator;
    public AudioClip clickSound;
    public AudioClip eat;
    AudioSource audioSource;
    Rigidbody2D rb;
    public float moveSpeed;
    public float moveVelocity;
    public float jumpHeight;
    public Transform groundCheck;
    public float groundCheckRadius;
    public LayerMask whatIsGround;
    public LayerMask whatIsWall;
    public bool grounded;
    public bool walled;
    public bool jumped;
    public bool doubleJumped;
    bool facingRight;
    private int numJumps;
    public GameObject Big;
    public GameObject Small;

    void Awake()
    {

    }

    // Start is called before the first frame update
    void Start()
    {
        facingRight = true;
        rb = GetComponent<Rigidbody2D>();
        Big.gameObject.SetActive(true);
        Small.gameObject.SetActive(true);
        audioSource = gameObject.GetComponent<AudioSource>();
    }

    // FixedUpdate is called once per fixed interval
    void FixedUpdate()
    {

        // Both checks use the same groundCheck circle and differ only in layer mask; grounded
        // decides whether Jump resets numJumps.
        grounded = Physics2D.OverlapCircle(groundCheck.position, groundCheckRadius, whatIsGround);
        walled = Physics2D.OverlapCircle(groundCheck.position, groundCheckRadius, whatIsWall);

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetMouseButtonDown(0)) {
            audioSource.enabled = true;
            if (!audioSource.isPlaying) {
                audioSource.clip = clickSound;
                audioSource.Play();
            }
        }
        // Touching ground or a wall clears the jumping animation state.
        if (grounded || walled)
        {
            animator.SetBool("IsJumping", false);
        }

        //clicking on "big" or "small" char to jump again
        Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // doubleJumped is only rewritten when the cursor is over some collider, and is true only
        // if Space is pressed that frame over Big or Small.
        RaycastHit2D hit = Physics2D.Raycast(new Vector2(mousePos.x, mousePos.y), Vector2.zero);
        if (hit.collider != null)
        {
            if ((hit.collider.name == "Big" || hit.collider.name == "Small") && Input.GetKeyDown(KeyCode.Space))
            {
                doubleJumped = true;
            }
            else
            {
                doubleJumped = false;
            }
        }

        animator.SetFloat("Speed", Mathf.Abs(moveVelocity));

        // Jump clears jumped on every call whether or not the jump happened, so a press is not
        // carried into later frames.
        if (Input.GetKeyDown("space"))
        {
            jumped = true;
        }

        if (jumped == true)
        {
            Jump();
        }

        // Velocity resets each frame; with both keys held, A wins because it is checked last.
        moveVelocity = 0f;
        if (Input.GetKey("d"))
        {
            moveVelocity = moveSpeed;
        }
        if (Input.GetKey("a"))
        {
            moveVelocity = -moveSpeed;
        }
        Flip(moveVelocity);
        // Only x velocity is replaced; y is kept so gravity and jumps carry through.
        GetComponent<Rigidbody2D>().velocity = new Vector2(moveVelocity, GetComponent<Rigidbody2D>().velocity.y);
    }

    public void Jump() {
        //check to see if player is jumping and is not grounded/on a wall, then increment numJumps by 1
        //check to see if the number of numJumps is less than maxJump

        if (grounded == true)
        {
            numJumps = 0;
        }

        // Example: on the ground numJumps becomes 0 and the jump makes it 1; in the air 1 < 2
        // permits a second, making it 2; a third press fails.
        if (grounded || numJumps < maxJump)
        {
            animator.SetBool("IsJumping", true);
            GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, jumpHeight);
            numJumps++;
            
            // Clearing these until FixedUpdate samples again makes a quick second press count as
            // an air jump instead of resetting numJumps.
            grounded = false;
            walled = false;
        }

        jumped = false;
    }

    void Flip(float horizontalFlip)
    {
        // Flips only when the movement direction disagrees with facingRight; zero velocity keeps
        // the current facing.
        if (horizontalFlip > 0 && !facingRight || horizontalFlip < 0 && facingRight)
        {
            facingRight = !facingRight;
            Vector3 temp = transform.localScale;
            // Negating x scale mirrors the sprite and its children.
            temp.x *= -1;
            transform.localScale = temp;
        }
    }

    public void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.name.Equals("Movement Platform"))
        {
            // Parenting makes the player ride along with the platform; OnCollisionExit2D undoes
            // it.
            transform.parent = col.transform;
        }

        //health powerup, extras
        if (col.gameObject.tag == "Health") {
            audioSource.clip = eat;
            audioSource.Play();
            // The pickup is destroyed before addHealth refills one heart, which does nothing once
            // every heart is shown.
            Destroy(col.gameObject);
            GameObject.Find("Question Manager").GetComponent<quizManager>().addHealth();
        }

        if (col.gameObject.name.Equals("Button"))
        {
            audioSource.enabled = true;
            if (!audioSource.isPlaying) {
                audioSource.clip = clickSound;
                audioSource.Play();
            }
        }
    }

    void OnCollisionExit2D(Collision2D col)
    {
        if (col.gameObject.name.Equals("Movement Platform"))
        {
            transform.parent = null;
        }
    }

    //get closest enemy
    public void findClosestEnemy()
    {
        float distanceToClosestEnemy = Mathf.Infinity;
        Enemy closestEnemy = null;
        Enemy[] allEnemies = GameObject.FindObjectsOfType<Enemy>();
        foreach (Enemy currentEnemy in allEnemies)
        {
            // Squared distances keep the same order as real distances without a square root; with
            // no enemies closestEnemy stays null.
            float distanceToEnemy = (currentEnemy.transform.position - this.transform.position).sqrMagnitude;
            if (distanceToEnemy < distanceToClosestEnemy)
            {
                distanceToClosestEnemy = distanceToEnemy;
                closestEnemy = currentEnemy;
            }
        }
        // The nearest Enemy goes to the yureiBehavior on "Yurei", which plays its death animation
        // and destroys it.
        GameObject.Find("Yurei").GetComponent<yureiBehavior>().killYurei(closestEnemy);
    }

    public void makeBig()
    {
        Vector3 sizeUp = this.transform.localScale;
        // Example: a scale of (1,1,1) becomes (3,3,3), and the wider groundCheckRadius suits the
        // bigger body.
        sizeUp = sizeUp * 3;
        this.transform.localScale = sizeUp;
        Big.gameObject.SetActive(false);
        Small.gameObject.SetActive(false);
        groundCheckRadius = 2f;
        jumpHeight = 10f;
        // Big and Small stay hidden for the two-second effect plus two more seconds until
        // enableAbility shows them.
        StartCoroutine(disableAbility(2f));
    }

    public void makeSmall()
    {
        Vector3 sizeDown = this.transform.localScale;
        sizeDown = sizeDown * 0.5f;
        // Halving scale leaves groundCheckRadius and jumpHeight unchanged, unlike makeBig.
        this.transform.localScale = sizeDown;
        Big.gameObject.SetActive(false);
        Small.gameObject.SetActive(false);
        StartCoroutine(disableAbility(2f));
    }

    //wait for 2 seconds if power ups are clicked
    IEnumerator disableAbility(float time)
    {
        yield return new WaitForSeconds(time);
        Vector3 orig = transform.localScale;
        // These are the normal values restored after either power-up.
        groundCheckRadius = 0.35f;
        jumpHeight = 6.5f;
        if (facingRight == true)
        {
            // Scale is reset to unit size rather than divided back, with the x sign taken from
            // facingRight so Flip's mirroring survives.
            orig.x = 1;
        }
        else
        {
            orig.x = -1;
        }
        orig.y = 1;
        orig.z = 1;
        transform.localScale = orig;
        StartCoroutine(enableAbility(2f));
    }

    IEnumerator enableAbility(float time)
    {
        yield return new WaitForSeconds(time);
        Big.gameObject.SetActive(true);
        Small.gameObject.SetActive(true);
    }

}
