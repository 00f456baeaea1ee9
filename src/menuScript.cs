using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Switches between three canvases: title, character select and level select. Each method shows the
/// next canvas and hides the one being left.
/// </summary>
public class menuScript : MonoBehaviour
{
    // levels states.
    public GameObject title;
    public GameObject catSelect;
    public GameObject levelSelect;

    // levels.
    public string level1 = "Vowel Dungeon";
    /// <summary>
    /// Scenes are loaded by these names, so each must match a scene in the build exactly. Values
    /// set in the inspector override these defaults.
    /// </summary>
    public string level2 = "KA Dungeon";
    public string level3 = "SA Dungeon";
    public string level4 = "TA Dungeon";
    public string level5 = "NA Dungeon";
    public string level6 = "MA Dungeon";
    public string level7 = "RA Dungeon";
    public string level8 = "HA Dungeon";
    public string level9 = "YA Dungeon";
    public string level10 = "WA Dungeon";
	public string ending = "Ending";

    void Start()
    {
        // Forces 1680×1050 fullscreen every time this menu starts.
        Screen.SetResolution (1680, 1050, true);
        // This sets up initial state.
        title.gameObject.SetActive (true);
        levelSelect.gameObject.SetActive (false);
        catSelect.gameObject.SetActive (false);
    }

    public void toCatSelect(){
        // go to the next choice for cat characters.
        // disable this current canvas.
        catSelect.gameObject.SetActive (true);
        // enable another canvas, the character select one.
        title.gameObject.SetActive (false);
    }
    public void levelMenu(){
        // load the level_Select
        // disable this menu.
        catSelect.gameObject.SetActive (false);
        // enable another canvas, the level select one.
        levelSelect.gameObject.SetActive (true);
    }
    public void quitGame(){
        Application.Quit ();
    }

/// <summary>
/// Static so it survives the scene change; loadingScript reads it. It is set before the wait
/// starts, so it is always filled in by the time "Loading" runs.
/// </summary>
public static string ChosenLevel; // get correct next level name pass on to loading.

    /// <summary>
    /// Every level button stores its scene name and then waits 0.5 s before switching to the
    /// "Loading" scene, which loads the stored level.
    /// </summary>
    public void gotoLevel1(){
        ChosenLevel = level1;
        // load next scene.
        StartCoroutine(waiting(0.5f));
    }

    public void gotoLevel2(){
        ChosenLevel = level2;
        // load next scene.
        StartCoroutine(waiting(0.5f));
    }

    public void gotoLevel3(){
        ChosenLevel = level3;
        // load next scene.
        StartCoroutine(waiting(0.5f));
    }

    public void gotoLevel4(){
        ChosenLevel = level4;
        // load next scene.
        StartCoroutine(waiting(0.5f));
    }

    public void gotoLevel5(){
        ChosenLevel = level5;
        // load next scene.
        StartCoroutine(waiting(0.5f));
    }

    public void gotoLevel6(){
        ChosenLevel = level6;
        // load next scene.
        StartCoroutine(waiting(0.5f));
    }

    public void gotoLevel7(){
        ChosenLevel = level7;
        // load next scene.
        StartCoroutine(waiting(0.5f));
    }

    public void gotoLevel8(){
        ChosenLevel = level8;
        // load next scene.
        StartCoroutine(waiting(0.5f));
    }

    public void gotoLevel9(){
        ChosenLevel = level9;
        // load next scene.
        StartCoroutine(waiting(0.5f));
    }

    public void gotoLevel10(){
        ChosenLevel = level10;
        // load next scene.
        StartCoroutine(waiting(0.5f));
    }

    public void gotoEnding(){
        ChosenLevel = ending;
        // load next scene.
        StartCoroutine(waiting(0.5f));
    }

    IEnumerator waiting(float time){
        // WaitForSeconds uses scaled time, so a timeScale of 0 holds the menu on this screen.
        yield return new WaitForSeconds (time);
        // load next level now that screen has passed.
        SceneManager.LoadScene("Loading");
    }
}
