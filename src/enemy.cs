/*
 * Marks enemies; playerMovement's findClosestEnemy searches scenes for this component.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    public object SpriteRenderer { get; internal set; }
}
