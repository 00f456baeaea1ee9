/*
 * Switches this object's Text between two inspector-set strings according to a boolean, and runs
 * in edit mode too.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class ToggleTextChanger : MonoBehaviour
{
    private Text thisText;

    public string onText;
    public string offText;

    private void Awake()
    {
        // The Text is looked up once here, so it must already be on this GameObject when it wakes.
        thisText = gameObject.GetComponent<Text>();
    }

    public void ToggleText(bool isToggledOn)
    {
        thisText.text = isToggledOn ? onText : offText;
    }
}
