/*
 * Both handlers open the level menu through the menuScript on "Menu Manager"; neither uses the two
 * player fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class catSkins : MonoBehaviour
{
    public GameObject minaPlayer;
    public GameObject blackCatPlayer;
    
    public void cat1()
    {
        GameObject.Find("Menu Manager").GetComponent<menuScript>().levelMenu();
    }

    public void cat2()
    {
        GameObject.Find("Menu Manager").GetComponent<menuScript>().levelMenu();
    }
}
