/*
 * Opens a chest when the player bumps into it and has the inventory manager spawn the scroll set
 * named by the chest's GameObject name. Start turns the chest's light on. The first contact from
 * an object tagged "Player" plays the open animation, calls the matching spawn method, shows the
 * particle and hides the light. When the player leaves, the script removes itself so the chest
 * cannot fire again.
 */
using UnityEngine;

public class chestScript : MonoBehaviour
{
    public GameObject chestLight;
    public Animator chestAnim;
    public GameObject chestParticle;
    // Start is called before the first frame update
    void Start()
    {
        // The light marks an unopened chest and is switched off when the chest opens.
        chestLight.gameObject.SetActive(true);
        chestAnim = GetComponent<Animator>();
    }

    public void OnCollisionEnter2D(Collision2D playerCollide)
    {
        // Collisions with anything not tagged "Player" are ignored entirely.
        if(playerCollide.gameObject.tag == "Player")
        {
            GetComponent<Animator>().SetBool("isOpen", true);
            // The chest name must equal one of these strings exactly. A chest with any other name
            // still animates and swaps its light for the particle, but spawns nothing. The name
            // has one value, so at most one of these calls runs.
            if(gameObject.name == "Vowel Chest")
            {
                // This needs an active object named "Inventory Manager" with an inventoryManager
                // component in the scene.
                GameObject.Find("Inventory Manager").GetComponent<inventoryManager>().spawnScrollVowel();
            }
            if (gameObject.name == "KA Chest")
            {
                GameObject.Find("Inventory Manager").GetComponent<inventoryManager>().spawnScrollKA();
            }
            if (gameObject.name == "SA Chest")
            {
                GameObject.Find("Inventory Manager").GetComponent<inventoryManager>().spawnScrollSA();
            }
            if (gameObject.name == "TA Chest")
            {
                GameObject.Find("Inventory Manager").GetComponent<inventoryManager>().spawnScrollTA();
            }
            if (gameObject.name == "NA Chest")
            {
                GameObject.Find("Inventory Manager").GetComponent<inventoryManager>().spawnScrollNA();
            }
            if (gameObject.name == "MA Chest")
            {
                GameObject.Find("Inventory Manager").GetComponent<inventoryManager>().spawnScrollMA();
            }
            if (gameObject.name == "RA Chest")
            {
                GameObject.Find("Inventory Manager").GetComponent<inventoryManager>().spawnScrollRA();
            }
            if (gameObject.name == "HA Chest")
            {
                GameObject.Find("Inventory Manager").GetComponent<inventoryManager>().spawnScrollH();
            }
            if (gameObject.name == "YA Chest")
            {
                GameObject.Find("Inventory Manager").GetComponent<inventoryManager>().spawnScrollY();
            }
            if (gameObject.name == "WA Chest")
            {
                GameObject.Find("Inventory Manager").GetComponent<inventoryManager>().spawnScrollW();
            }
            // Runs whatever the chest's name was, so the opened look shows even when no scroll was
            // spawned.
            chestParticle.gameObject.SetActive(true);
            chestLight.gameObject.SetActive(false);
            
        }
        
    }
    public void OnCollisionExit2D(Collision2D playerCollide)
    {
        // Removing this component when the player leaves stops further opening, so each chest
        // spawns its scrolls once.
        if (playerCollide.gameObject.tag == "Player")
        {
            // Only this script is destroyed. The chest object, its Animator state, the particle
            // and the hidden light all stay as they are.
            Destroy(GetComponent<chestScript>());
        }
    }
}
