/*
 * Boss intro trigger: the speech starts hidden and appears the first time the player enters, and
 * destroying this object makes it fire only once.
 */
using UnityEngine;

public class triggerBoss : MonoBehaviour
{
    public GameObject introSpeech;
    // Start is called before the first frame update
    void Start()
    {
        introSpeech.gameObject.SetActive(false);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.CompareTag("Player"))
        {
            
            introSpeech.gameObject.SetActive(true);
            Destroy(gameObject);
        }
    }
}
