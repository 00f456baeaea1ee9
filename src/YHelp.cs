/*
 * Toggles the yHelping object's visibility each time a left click lands on a 2D collider named
 * "choose help", starting hidden.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class YHelp : MonoBehaviour
{
    public GameObject yHelping;
    /// <summary>
    /// Counts clicks on "choose help"; odd counts show yHelping and even counts hide it.
    /// </summary>
    int helpClicks;
    // Start is called before the first frame update
    void Start()
    {
        yHelping.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // A zero-direction ray only reports a collider that contains the clicked world point.
            RaycastHit2D hit = Physics2D.Raycast(new Vector2(mousePos.x, mousePos.y), Vector2.zero);

            if (hit.collider != null)
            {
                if (hit.collider.name == "choose help")
                {
                    helpClicks++;
                    if(helpClicks % 2 == 1)
                    {
                        yHelping.gameObject.SetActive(true); //renable
                    }
                    else
                    {
                        yHelping.gameObject.SetActive(false);
                    }
                }
            }
        }
    }
}
