/*
 * Plays a three-step waiting animation by turning on firstWait, secondWait and thirdWait one at a
 * time. It then loads the scene named in menuScript.ChosenLevel. Three coroutines start each other
 * in a loop, and each pass through thirdPrint adds one to counter. Update starts the load once
 * counter reaches 3.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class loadingScript : MonoBehaviour
{
    public GameObject firstWait;
    public GameObject secondWait;
    public GameObject thirdWait;
    private int counter;
    void Start()
    {
        firstWait.gameObject.SetActive (false);
        secondWait.gameObject.SetActive (false);
        thirdWait.gameObject.SetActive (false);
        counter = 0;
        // The first step shows after 0.25 s and every later step 0.5 s after the one before. The
        // third thirdPrint therefore brings counter to 3 at 0.25 + 8 × 0.5 = 4.25 s.
        StartCoroutine (firstPrint (.25f));
    }
    void Update(){
        if (counter == 3) {
            SceneManager.LoadScene (menuScript.ChosenLevel);
        }
    }

    IEnumerator firstPrint(float time){
        yield return new WaitForSeconds (time);
        firstWait.gameObject.SetActive (true);
        secondWait.gameObject.SetActive (false);
        thirdWait.gameObject.SetActive (false);
        StartCoroutine (secondPrint (0.5f));
    }

    IEnumerator secondPrint(float time){
        yield return new WaitForSeconds (time);
        firstWait.gameObject.SetActive (false);
        secondWait.gameObject.SetActive (true);
        thirdWait.gameObject.SetActive (false);
        StartCoroutine (thirdPrint (0.5f));
    }

    IEnumerator thirdPrint(float time){
        yield return new WaitForSeconds (time);
        firstWait.gameObject.SetActive (false);
        secondWait.gameObject.SetActive (false);
        thirdWait.gameObject.SetActive (true);
        counter++;
        StartCoroutine (firstPrint (0.5f));
    }
}
