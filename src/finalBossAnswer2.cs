/*
 * Answer zone 2: when the player enters this trigger, it submits answer 2 through the Final Boss
 * Controller's checkB.
 */
using UnityEngine;

public class finalBossAnswer2 : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other) 
    {
        if (other.CompareTag("Player"))
        {
            GameObject.Find("Final Boss Controller").GetComponent<finalBossController>().checkB(); 
        }    
    }
}
