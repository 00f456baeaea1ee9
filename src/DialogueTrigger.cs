/*
 * Hands its serialized Dialogue to the first DialogueManager found in the scene.
 */
using UnityEngine;

public class DialogueTrigger : MonoBehaviour{
	public Dialogue dialogue;

	public void TriggerDialogue () {
		FindObjectOfType<DialogueManager> ().startDialogue (dialogue);
	}
}
