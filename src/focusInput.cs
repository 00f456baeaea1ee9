using UnityEngine;
using UnityEngine.EventSystems;

public class focusInput : MonoBehaviour
{
    GameObject lastselect;
    // Start is called before the first frame update
    void Start()
    {
        // This empty object stands in as the saved selection until something real is selected.
        lastselect = new GameObject();
    }

    // Update is called once per frame
    void Update()
    {

        // When a click clears the UI selection, the last selected object is selected again so
        // focus comes back to it.
        if (EventSystem.current.currentSelectedGameObject == null)
        {
            EventSystem.current.SetSelectedGameObject(lastselect);
        }
        else
        {
            lastselect = EventSystem.current.currentSelectedGameObject;           
        }

    }
}
