/*
 * Shows one of this object's children at a time so the player can cycle through them and save a
 * choice. Outside the Menu scene, Start reads the saved index from PlayerPrefs, hides every child
 * and shows the chosen one. toggleLeft and toggleRight step the index with wrap-around and switch
 * the matching characterImages entry too. confirmButtom saves the index and opens menuScript's
 * level menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class multiManager : MonoBehaviour
{
    private GameObject[] characterList;
    public GameObject spriteHolder;
    /// <summary>
    /// This uses the same index as the children, so it needs at least as many entries as there are
    /// children.
    /// </summary>
    public GameObject[] characterImages;
    private int index;

	private void Start()
    {
        if(SceneManager.GetActiveScene().name != "Menu"){ 
        index = PlayerPrefs.GetInt("CharacterSelected");
        }
        spriteHolder.gameObject.SetActive (true);

        characterList = new GameObject[transform.childCount];

        for (int i = 0; i < transform.childCount; i++)
        {
            characterList[i] = transform.GetChild(i).gameObject;
        }

        foreach (GameObject go in characterList){
            go.SetActive(false);
        }

        if (characterList[index]) { 
            characterList[index].SetActive(true);
        }
    }

    public void toggleLeft(){
        characterList[index].SetActive(false);
        characterImages[index].SetActive(false);
        index--;

        if (index < 0)
        {
            // Example: with four children, stepping left from 0 gives -1, which wraps to 3.
            index = characterList.Length - 1;
        }

        characterList[index].SetActive(true);
        characterImages[index].SetActive(true);
    }

    public void toggleRight() {
        characterList[index].SetActive(false);
        characterImages[index].SetActive(false);
        index++;

        if (index == characterList.Length)
        {
            index = 0;
        }

        characterList[index].SetActive(true);
        characterImages[index].SetActive(true);
    }


    public void confirmButtom() {
        PlayerPrefs.SetInt("CharacterSelected", index);

        spriteHolder.gameObject.SetActive (false);

        GameObject.Find ("Menu Manager").GetComponent<menuScript> ().levelMenu ();
    
    }
}
