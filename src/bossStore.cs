using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

[System.Serializable] 
public class bossStore //command that lets question store be viewed in unity
{
    public string question; //question in the store
    /// <summary>
    /// Unlike questionStore, the right answer here is held as text rather than a choice number.
    /// </summary>
    public string rightAnswer; //right choice out of the four
}
