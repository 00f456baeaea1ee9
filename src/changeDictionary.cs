using UnityEngine;
using UnityEngine.SceneManagement;

public class changeDictionary : MonoBehaviour
{
    public GameObject dictionary1;
    public GameObject dictionary2;
    private SpriteRenderer bookSprite;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Shows page two and hides page one, and checkingButtonLeft does the reverse, so after either
    /// call one page is visible.
    /// </summary>
    public void checkingButtonRight() 
    {
        dictionary1.gameObject.SetActive(false);
        dictionary2.gameObject.SetActive(true);
    }
    public void checkingButtonLeft() 
    {
        dictionary2.gameObject.SetActive(false);
        dictionary1.gameObject.SetActive(true);
    }

}
