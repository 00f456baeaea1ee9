/*
 * Answer zone 3: when the player enters this trigger, it submits answer 3 through the Final Boss
 * Controller's checkC.
 */
using UnityEngine;

public class finalBossAnswer3 : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other) 
    {
        if (other.CompareTag("Player"))
        {
            GameObject.Find("Final Boss Controller").GetComponent<finalBossController>().checkC(); 
        }    
    }
}
