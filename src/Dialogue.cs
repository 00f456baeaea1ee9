/*
 * Holds a speaker name and the sentences DialogueManager shows in order.
 */
using UnityEngine;

[System.Serializable]
public class Dialogue{
	public string name;
	[TextArea(3, 10)]
	public string[] sentences;
}
