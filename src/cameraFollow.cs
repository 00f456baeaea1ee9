/*
 * Smoothly moves the camera each frame so the object named "Player" sits at viewport point (0.5,
 * 0.2), centred horizontally and a fifth of the way up, and forces a 1680x1050 full-screen
 * resolution at start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class cameraFollow : MonoBehaviour
{
    private Transform target;
    public float dampTime = 0.15f;
    private Vector3 velocity = Vector3.zero;
    private int getChar;

    // Start is called before the first frame update
    void Start()
    {
        Screen.SetResolution(1680, 1050, true);
        PlayerPrefs.GetInt("CharacterSelected");
    }

    // Update is called once per frame
    void Update()
    {
        // Player is looked up every frame; when it is absent the camera stays where it is.
        GameObject player = GameObject.Find("Player");
        target = player ? player.transform : null;
        if(target)
        {
            Vector3 point = GetComponent<Camera>().WorldToViewportPoint(target.position);
            // World offset between the target and the spot it should occupy on screen.
            Vector3 delta = target.position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.5f, 0.2f, point.z));
            Vector3 destination = transform.position + delta;
            transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
        }
    }
}
