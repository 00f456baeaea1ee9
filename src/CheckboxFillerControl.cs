/*
 * Holds an inspector-assigned array of Image components and has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckboxFillerControl : MonoBehaviour
{
    public Image[] fillers;
}
