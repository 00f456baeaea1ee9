/*
 * Shows a Dialogue one sentence per call. startDialogue opens the box through the Animator's
 * IsOpen flag and queues every sentence. Each displayNextSentence call shows the next sentence,
 * and once the queue is empty it runs EndDialogue. EndDialogue removes blockWall, calls clickBoss
 * in the Final Boss scene, closes the box and calls function on the endScene of the Holder object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class DialogueManager : MonoBehaviour{

	private Queue<string> sentences;

	public Text nameText;
	public Text dialogueText;
	public GameObject startButton;
	public GameObject blockWall;
	public Animator anim;

	// Use this for initialization
	void Start () {
		sentences = new Queue<string> ();
		startButton.gameObject.SetActive (true);
		blockWall.gameObject.SetActive (true);
	}

	public void startDialogue(Dialogue dialogue){
		anim.SetBool ("IsOpen", true);
		startButton.gameObject.SetActive (false);
		nameText.text = dialogue.name;
		sentences.Clear ();

		foreach(string sentence in dialogue.sentences){
			sentences.Enqueue (sentence);
		}

		// An empty sentences array goes straight on to EndDialogue here.
		displayNextSentence ();
	}

	public void displayNextSentence(){
		if (sentences.Count == 0) {
			EndDialogue ();
			return;
		}
		string sentence = sentences.Dequeue ();
		dialogueText.text = sentence;
	}

	public void EndDialogue(){
		blockWall.gameObject.SetActive (false);
        if (SceneManager.GetActiveScene().name == "Final Boss")
        {
            GameObject.Find("Final Boss Controller").GetComponent<finalBossController>().clickBoss();
        }
		anim.SetBool ("IsOpen", false);
		GameObject.Find ("Holder").GetComponent<endScene> ().function ();
	}
}
