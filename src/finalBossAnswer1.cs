/*
 * Answer zone 1: when the player enters this trigger, it submits answer 1 through the Final Boss
 * Controller's checkA.
 */
using UnityEngine;

public class finalBossAnswer1 : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other) 
    {
        if (other.CompareTag("Player"))
        {
            GameObject.Find("Final Boss Controller").GetComponent<finalBossController>().checkA(); 
        }    
    }
}
