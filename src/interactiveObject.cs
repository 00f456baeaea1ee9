/*
 * A pressable box. Each time the player starts or stops touching it, it swaps between boxSprite1
 * and boxSprite2 and activates movingPlatform, so a press shows sprite 2 and stepping off brings
 * back sprite 1. Touching the Movement Platform makes the box its child, so it rides along.
 */
using UnityEngine;

public class interactiveObject : MonoBehaviour
{
    public Sprite boxSprite1;
    public Sprite boxSprite2;

    public GameObject movingPlatform;

    private SpriteRenderer boxSpriteRenderer;

    // Start is called before the first frame update
    void Start()
    {
        boxSpriteRenderer = GetComponent<SpriteRenderer>();

        // A renderer with no sprite starts on boxSprite1. Any sprite other than boxSprite1
        // switches to boxSprite1 on the next toggle.
        if (boxSpriteRenderer.sprite == null)
        {
            boxSpriteRenderer.sprite = boxSprite1;
        }

        movingPlatform.gameObject.SetActive(false);
    }

    public void OnCollisionEnter2D (Collision2D playerCollide)
    {
       if (playerCollide.gameObject.tag == "Player")
       {
           changeBoxSprite();
       }
       if (playerCollide.gameObject.name.Equals("Movement Platform"))
        {
            // Parenting the box to the platform carries it along as the platform moves; nothing
            // here ever unparents it.
            transform.parent = playerCollide.transform;
        }
    }
     public void OnCollisionExit2D (Collision2D playerCollide)
    {
       if (playerCollide.gameObject.tag == "Player")
       {
           changeBoxSprite();
       }
    }

    public void changeBoxSprite()
    {

         movingPlatform.gameObject.SetActive(true);

        if (boxSpriteRenderer.sprite == boxSprite1)
        {
            boxSpriteRenderer.sprite = boxSprite2;
        }
        else
        {
            boxSpriteRenderer.sprite = boxSprite1;
        }
    }
}
