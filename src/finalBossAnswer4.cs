/*
 * Answer zone 4: when the player enters this trigger, it submits answer 4 through the Final Boss
 * Controller's checkD.
 */
using UnityEngine;

public class finalBossAnswer4 : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other) 
    {
        if (other.CompareTag("Player"))
        {
            GameObject.Find("Final Boss Controller").GetComponent<finalBossController>().checkD(); 
        }    
    }
}
