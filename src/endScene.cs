/*
 * End-scene buttons. function shows the hidden menu canvas four seconds later, and toMenu and
 * gotoThanks load the Menu and Thanks Screen scenes by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class endScene : MonoBehaviour
{
    public GameObject menuCanvas;
    // Start is called before the first frame update
    void Start()
    {
        menuCanvas.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void toMenu()
    {
        SceneManager.LoadScene("Menu");
        
    }
    public void function()
     {
         StartCoroutine(spawnMenu(4));
     }

    IEnumerator spawnMenu(float time)
     {
         // WaitForSeconds counts scaled time, so a timeScale of 0 holds the menu back.
         yield return new WaitForSeconds(time);
         menuCanvas.gameObject.SetActive(true);

     }
    public void gotoThanks()
    {
        SceneManager.LoadScene("Thanks Screen");

    }
}
