/*
 * Level exit. While the player stays inside this trigger, the level-complete panel is shown, and
 * its buttons reload this scene, load the Menu scene or load the scene named in newLevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class doorScript : MonoBehaviour
{
    [SerializeField] string newLevel;
    Scene currentScene;
    string currentSceneName;
    public GameObject levelComplete;

    // Start is called before the first frame update
    void Start()
    {
        levelComplete.gameObject.SetActive(false);
        // The name is captured once in Start so that replayLevel reloads this same scene.
        currentScene = SceneManager.GetActiveScene();
        currentSceneName = currentScene.name;   
    }

    // Update is called once per frame
    void Update()
    {
           
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        if(other.CompareTag("Player"))
        {
            levelComplete.gameObject.SetActive(true);
        }
    }
    public void replayLevel()
    {
        SceneManager.LoadScene(currentSceneName);
    }
    public void toMenu()
    {
        SceneManager.LoadScene("Menu");
    }
    public void level2()
    {
        SceneManager.LoadScene(newLevel);
    }
}
