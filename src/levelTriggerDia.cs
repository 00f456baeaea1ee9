/*
 * Shows the hidden extraDialogue when an object tagged "Player" enters this trigger, then destroys
 * the trigger so it fires only once.
 */
using UnityEngine;

public class levelTriggerDia : MonoBehaviour
{
    public GameObject extraDialogue;

    // Start is called before the first frame update
    void Start()
    {
        extraDialogue.gameObject.SetActive(false);
    }

    
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            extraDialogue.gameObject.SetActive(true);
            Destroy(gameObject);
        }
    }
    
}
