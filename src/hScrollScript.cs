/*
 * Swaps this object's sprite between HB and HP whenever a left click hits a 2D collider named
 * "hScroll" or "yScroll", starting from HB if no sprite is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class hScrollScript : MonoBehaviour
{
    public Sprite HB;
    public Sprite HP;
    SpriteRenderer HSpriteRenderer;

    // Start is called before the first frame update
    void Start()
    {
        HSpriteRenderer = GetComponent<SpriteRenderer>();

        // A sprite already assigned in the editor is kept; only an empty renderer gets HB.
        if(HSpriteRenderer.sprite == null) 
        {
            HSpriteRenderer.sprite = HB;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetMouseButtonDown(0)) 
        {
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(new Vector2(mousePos.x, mousePos.y), Vector2.zero);

            if(hit.collider != null) 
            {
                if(hit.collider.name == "hScroll") 
                {
                    // Any sprite other than HB, including HP, flips back to HB on the next click.
                    if(HSpriteRenderer.sprite == HB) 
                    {
                        HSpriteRenderer.sprite = HP;
                    }else
                    {
                        HSpriteRenderer.sprite = HB;
                    }
                }

                // A click on "yScroll" toggles this same renderer in the same way.
                if(hit.collider.name == "yScroll")
                {
                    if (HSpriteRenderer.sprite == HB)
                    {
                        HSpriteRenderer.sprite = HP;
                    }
                    else
                    {
                        HSpriteRenderer.sprite = HB;
                    }
                }
            }
        }
    }
}
