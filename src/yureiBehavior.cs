using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Opens the question panel when the "Yurei" collider is clicked, and plays the kill sequence for
/// the enemy the player picks.
/// </summary>
public class yureiBehavior : MonoBehaviour
{
    public GameObject questionPanel;
    private bool questionUp;
    public GameObject clickInventory;
    AudioSource deathSound;
    public Animator Yureianim;
    public GameObject yureiParticle;

    public float delay;

    int counter;

    // Start is called before the first frame update
    void Start()
    {
        questionPanel.gameObject.SetActive(false); //disabled before clicking on yurei
        questionUp = false;
        Yureianim = GetComponent<Animator>();
        deathSound = GetComponent<AudioSource>();
        yureiParticle.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        //to click the yurei and have the question pop up
        
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(new Vector2(mousePos.x, mousePos.y), Vector2.zero);

            if (hit.collider != null)
            {
                if (hit.collider.name == "Yurei")
                {
                    yureiParticle.gameObject.SetActive(false);
                    questionPanel.gameObject.SetActive(true); //show question panel after clicking yurei
                    clickInventory.gameObject.SetActive(false);
                    questionUp = true; //true if the question is up
                    // Needs an object named "Inventory Manager" that has an inventoryManager.
                    GameObject.Find("Inventory Manager").GetComponent<inventoryManager>().disableInventory();
                }
            }
        }
    }

    //kills the closest yurei with its death animation, then removes it
    public void killYurei(Enemy closest)
    {
        deathSound.Play();
        clickInventory.gameObject.SetActive(true);
        // The particle effect moves to the dying enemy before it is shown.
        yureiParticle.gameObject.transform.position = closest.gameObject.transform.position;
        yureiParticle.gameObject.SetActive(true);
        closest.GetComponent<Animator>().SetBool("isDead", true);
        // Destroy waits 1.25 s so the "isDead" animation can play, while the inventory click area
        // comes back at once.
        StartCoroutine(timerYurei(1.25f, closest));
    }

    IEnumerator timerYurei(float time, Enemy closestKill)
    {
        yield return new WaitForSeconds(time);
        Destroy(closestKill.gameObject);
    }

}
