using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

/// <summary>
/// Choices are numbered 1–4 to match checkA to checkD, and rightAnswer must use the same numbering.
/// </summary>
[System.Serializable] 
public class questionStore //command that lets question store be viewed in unity
{
    public string question; //question in the store
    public int rightAnswer; //right choice out of the four
    public string answer1 = ""; //answer 1
    public string answer2 = ""; //answer 2
    public string answer3 = ""; //answer 3 if there is one
    public string answer4 = ""; //answer 4 if there is one
}

public class quizManager : MonoBehaviour
{
    public questionStore[] questions; //array of the question and answer store

    public GameObject door;
    public GameObject questionPanel; //the panel for the question
    public GameObject blockWall1;
    public GameObject blockWall2;
    public GameObject blockWall3;
    public GameObject blockWall4;
    public GameObject blockWall5;

    //health fill-ins
    public GameObject[] hearts;
    private int playerHealth;
    public GameObject died; 

    public GameObject playerDelete;
    public GameObject menuPanel;

    /// <summary>
    /// Being static, this list is shared by all instances and outlives scene loads, and Start
    /// refills it from questions.
    /// </summary>
    public static List<questionStore> unusedQuestions; //list of the random questions from the store
    public int answerNumb; //the chosen answer number


    public questionStore currentQuestion; //qeustion that is currently stored

    //Yurei display
    public int YureiLeft;
    public string[] YureiNumber;
    public Text printNumber;

    //sparkle
    public GameObject heartParticle;
    void Start()
    {
        // Works on a copy so that removals leave the inspector array untouched.
        unusedQuestions = questions.ToList<questionStore>(); //puts all the questions in
        setCurrentQuestion(); //sets the current question
        // YureiNumber is indexed by YureiLeft, so it needs at least YureiLeft + 1 entries.
        printNumber.text = YureiNumber[YureiLeft];
        blockWall1.gameObject.SetActive(true);
        blockWall3.gameObject.SetActive(true);
        blockWall4.gameObject.SetActive(true);
        blockWall5.gameObject.SetActive(true);

        playerHealth = 5;

        heartParticle.gameObject.SetActive(false);
        died.gameObject.SetActive(false);
        playerDelete.gameObject.SetActive(true);
        
        door.gameObject.SetActive(false);

        menuPanel.gameObject.SetActive(false);
    }

    void Update()
    {
        if (questionPanel.activeSelf == true)
        {
            // Movement is frozen while the question panel is open; otherwise the speed is 2.
            GameObject.Find("Player").GetComponent<playerMovement>().moveSpeed = 0;
        }
        else
        {
            GameObject.Find("Player").GetComponent<playerMovement>().moveSpeed = Mathf.Abs(2);
        }
    }

    [SerializeField] // makes the private field visible in the inspector
    private Text questionText; //on the actual game
    [SerializeField]
    private Text answer1;
    [SerializeField]
    private Text answer2;
    [SerializeField]
    private Text answer3;
    [SerializeField]
    private Text answer4;

    public void setCurrentQuestion()
    {
        // The integer Range leaves out the max, giving 0 to Count - 1, so the list must not be
        // empty here.
        int randomQuestion = UnityEngine.Random.Range(0, unusedQuestions.Count); //creates random numb from 0 to number of questions
        currentQuestion = unusedQuestions[randomQuestion]; //preps the current question variable to be displayed

        questionText.text = currentQuestion.question;
        answer1.text = currentQuestion.answer1;
        answer2.text = currentQuestion.answer2;
        answer3.text = currentQuestion.answer3;
        answer4.text = currentQuestion.answer4;

        // Removal comes before the checks, so counts mean questions still left: with 6 questions,
        // the first draw leaves 5 and opens blockWall5.
        unusedQuestions.RemoveAt(randomQuestion);
        if(unusedQuestions.Count == 2)
        {
            blockWall1.gameObject.SetActive(false);
        }
        if (unusedQuestions.Count == 0)
        {
            blockWall2.gameObject.SetActive(false);
            door.gameObject.SetActive(true);
        }
        if (unusedQuestions.Count == 4)
        {
            blockWall3.gameObject.SetActive(false);
        }
        if (unusedQuestions.Count == 1)
        {
            blockWall4.gameObject.SetActive(false);
        }
        if (unusedQuestions.Count == 5)
        {
            blockWall5.gameObject.SetActive(false);
        }

    }

    public void userSelect() //when an answer is clicked, proccess if it is right
    {

        heartParticle.gameObject.SetActive(false);

        if (currentQuestion.rightAnswer == answerNumb) //if the right answer is clicked
        {

            questionPanel.gameObject.SetActive(false); //disable the question panel 
            GameObject.Find("Player").GetComponent<playerMovement>().findClosestEnemy();
            //checks if any questions are left
            if (unusedQuestions.Count != 0)
            {
                setCurrentQuestion(); //show the next question in the store
            }
            
            
            // Each correct answer counts down one Yurei, and the text shows the entry at the new
            // index.
            YureiLeft--;
            printNumber.text = YureiNumber[YureiLeft];
            
            GameObject.Find("Player").GetComponent<playerMovement>().findClosestEnemy();
        }
        else
        { //if wrong answer
            // Each wrong answer hides the top heart: health 5 becomes 4 and hides hearts[4].
            playerHealth--;

            heartParticle.transform.position = hearts[playerHealth].gameObject.transform.position ;
            heartParticle.gameObject.SetActive(true);

            hearts[playerHealth].gameObject.SetActive(false);
        }

        // Checked after both branches; at zero health the player, and the panel, are hidden.
        if (playerHealth == 0) {
            died.gameObject.SetActive(true);
            playerDelete.gameObject.SetActive(false);
            questionPanel.gameObject.SetActive(false); //disable the question panel
        }

    }

    public void addHealth() {
        // Shows the next heart up, and health stops at hearts.Length.
        if (playerHealth < hearts.Length)
        {
            hearts[playerHealth].gameObject.SetActive(true);
            playerHealth++;
        }
    }

    public void checkA() //if the button is clicked for A, call UserSelected
    {
        answerNumb = 1; //the chosen answer is 1 or A
        userSelect();
    }
    public void checkB() //if the button is clicked for B, call UserSelected
    {
        answerNumb = 2; //the chosen answer is 2 or B
        userSelect();
    }
    public void checkC() //if the button is clicked for C, call UserSelected
    {
        answerNumb = 3; //the chosen answer is 3 or C
        userSelect();
    }
    public void checkD() //if the button is clicked for D, call UserSelected
    {
        answerNumb = 4; //the chosen answer is 4 or D
        userSelect();
    }


    public void PauseGame() {
        menuPanel.gameObject.SetActive(true);
        // A time scale of 0 stops physics and WaitForSeconds coroutines, while Update keeps
        // running.
        Time.timeScale = 0;
    }

    public void ContinueGame()
    {
        menuPanel.gameObject.SetActive(false);
        Time.timeScale = 1;
    }
}
