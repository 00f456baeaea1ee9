/*
 * Runs a quiz-style final boss fight. clickBoss starts it, and a second later setCurrentQuestion
 * draws a random question from a static list copied from BossQuestions, removes it so it won't
 * come up again, and shows that question's panel object. Trigger scripts call checkA to checkD,
 * which store answer 1 to 4 and hand it to userSelect. A right answer costs the boss health,
 * updates the counter text and queues the next question after a second; a wrong answer costs the
 * player a heart and leaves the question up. Both sides start at 10 health: at 0 player health the
 * death panel shows, and when the boss reaches 0, Update hands off to the ending.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class finalBossController : MonoBehaviour
{   
    /// <summary>
    /// Shared panel, shown while a question is open and hidden after a right answer, after a death,
    /// or when the boss is beaten.
    /// </summary>
    public GameObject questionPanel;
    /// <summary>
    /// One object per known question. setCurrentQuestion and userSelect tie question strings to
    /// indices 0 to 9, so the array needs at least ten elements.
    /// </summary>
    public GameObject[] questionTexts; 
    private int gettingNumber;
    /// <summary>
    /// Indexed by the player's health after each wrong answer, so with 10 health it needs entries 0
    /// to 9.
    /// </summary>
    public GameObject[] hearts;
    private int playerHealth;
    private int bossHealth;
    /// <summary>
    /// Boss hearts at indices 0 to 4; every second right answer hides one of them.
    /// </summary>
    public GameObject[] bossHearts;
    public GameObject died;
    public GameObject menuPanel;
    /// <summary>
    /// The player's chosen answer, 1 to 4. checkA to checkD write it just before userSelect reads
    /// it.
    /// </summary>
    private int bossAnswerNumb;
    public GameObject transitionPanel;
    public GameObject Boss1;

    public questionStore[]BossQuestions; 
    /// <summary>
    /// Static, so it belongs to the class; each controller's Start replaces it with a fresh list.
    /// </summary>
    public static List<questionStore> BossUnusedQuestions;
    public questionStore BossCurrentQuestion;

    /// <summary>
    /// Index into QNumber of the text shown in printQ, lowered by one on each right answer. For
    /// example, starting at 10 it shows QNumber[10], then QNumber[9] after the first right answer,
    /// so QNumber needs an entry at every index it passes through.
    /// </summary>
    public int QLeft;
    public string[] QNumber;
    public Text printQ;

    [SerializeField] private Text questionText;

    /// <summary>
    /// Start overwrites any inspector value with this object's own AudioSource, which is played on
    /// each right answer.
    /// </summary>
    public AudioSource hit; 

    // Start is called before the first frame update
    void Start()
    {
        // The list is a copy, so removing drawn questions leaves BossQuestions intact, and a
        // restarted fight has all of its questions again.
        BossUnusedQuestions = BossQuestions.ToList<questionStore>();
        printQ.text = QNumber[QLeft];

        died.gameObject.SetActive(false);
        menuPanel.gameObject.SetActive(false);

        hit = GetComponent<AudioSource>();

        // Ten right answers end the fight, and ten wrong ones bring up the death panel.
        bossHealth = 10;
        playerHealth = 10;
    }

    // Update is called once per frame
    void Update()
    {
        // Once the boss is at zero, this hides the fight, freezes the player through moveSpeed and
        // loads the ending 1.5 seconds later. It then turns itself off, so the hand-off starts once.
        if (bossHealth == 0)
        {
            questionPanel.gameObject.SetActive(false);
            Boss1.gameObject.SetActive(false);
            transitionPanel.gameObject.SetActive(true);
            GameObject.Find("Player").GetComponent<playerMovement>().moveSpeed = 0;
            StartCoroutine(finalBossTransition(1.5f));
            enabled = false;
        }
    }

    public void clickBoss()
    {
        // The one-second wait uses WaitForSeconds, which counts scaled time, so it stalls while
        // the game is paused.
        StartCoroutine(finalBossEnter(1));
    }

    IEnumerator finalBossEnter(float time)
     {
         yield return new WaitForSeconds(time);
         setCurrentQuestion();
     }

    public void setCurrentQuestion()
    //sets another random question to display after answering one
    {
       // Integer Random.Range excludes its upper bound, giving 0..Count-1. Callers draw only while
       // the list is not empty, because with Count 0 index 0 is out of range.
       int random = Random.Range(0, BossUnusedQuestions.Count);
        BossCurrentQuestion = BossUnusedQuestions[random];
        questionPanel.gameObject.SetActive(true);

        questionText.text = BossCurrentQuestion.question;
        // Removing the drawn question after reading it means each question appears at most once
        // per fight.
        BossUnusedQuestions.RemoveAt(random);

        // The question string decides which panel object to show. Each known text maps to a fixed
        // questionTexts index, and a question that matches none of them shows only its text in
        // questionText.
        if (BossCurrentQuestion.question == "asa (morning)")
        {
            questionTexts[0].gameObject.SetActive(true); 
        }
        if (BossCurrentQuestion.question == "wakaru (to understand)")
        {
            questionTexts[1].gameObject.SetActive(true); 
        }
        if (BossCurrentQuestion.question == "yoru (night)")
        {
            questionTexts[2].gameObject.SetActive(true); 
        }
        if (BossCurrentQuestion.question == "mono (concrete object)")
        {
            questionTexts[3].gameObject.SetActive(true); 
        }
        if (BossCurrentQuestion.question == "kyou (today)")
        {
            questionTexts[4].gameObject.SetActive(true); 
        }
        if (BossCurrentQuestion.question == "heya (room)")
        {
            questionTexts[5].gameObject.SetActive(true); 
        }
        if (BossCurrentQuestion.question == "denwa (telephone)")
        {
            questionTexts[6].gameObject.SetActive(true); 
        }
        if (BossCurrentQuestion.question == "machi (town, city)")
        {
            questionTexts[7].gameObject.SetActive(true); 
        }
        if (BossCurrentQuestion.question == "kaeru (to return, go back)")
        {
            questionTexts[8].gameObject.SetActive(true); 
        }

        if (BossCurrentQuestion.question == "ryokou (travel)")
        {
            questionTexts[9].gameObject.SetActive(true); 
        }
    }

    public void userSelect()
    //check if the question selected is correct or wrong
    {
        // rightAnswer is compared with the number stored by whichever of checkA to checkD led
        // here.
        if (BossCurrentQuestion.rightAnswer == bossAnswerNumb)
         {
             Debug.Log("correct"); 

            // Hides the same object that setCurrentQuestion showed for this question, so the next
            // draw starts with a clear panel.
            if (BossCurrentQuestion.question == "asa (morning)")
            {
                questionTexts[0].gameObject.SetActive(false); 
            }
            if (BossCurrentQuestion.question == "wakaru (to understand)")
            {
                questionTexts[1].gameObject.SetActive(false); 
            }
            if (BossCurrentQuestion.question == "yoru (night)")
            {
                questionTexts[2].gameObject.SetActive(false); 
            }
            if (BossCurrentQuestion.question == "mono (concrete object)")
            {
                questionTexts[3].gameObject.SetActive(false); 
            }
            if (BossCurrentQuestion.question == "kyou (today)")
            {
                questionTexts[4].gameObject.SetActive(false); 
            }
            if (BossCurrentQuestion.question == "heya (room)")
            {
                questionTexts[5].gameObject.SetActive(false); 
            }
            if (BossCurrentQuestion.question == "denwa (telephone)")
            {
                questionTexts[6].gameObject.SetActive(false); 
            }
            if (BossCurrentQuestion.question == "machi (town, city)")
            {
                questionTexts[7].gameObject.SetActive(false); 
            }
            if (BossCurrentQuestion.question == "kaeru (to return, go back)")
            {
                questionTexts[8].gameObject.SetActive(false); 
            }
            if (BossCurrentQuestion.question == "ryokou (travel)")
            {
                questionTexts[9].gameObject.SetActive(false); 
            }

            questionPanel.gameObject.SetActive(false);

            hit.Play();

            // These are tested after the decrement. Starting from 10, right answers two, four, six,
            // eight and ten hide bossHearts[4], [3], [2], [1] and [0].
            bossHealth = bossHealth - 1;
            if (bossHealth == 8)
            {
                bossHearts[4].gameObject.SetActive(false);
            }

            if (bossHealth == 6)
            {
                bossHearts[3].gameObject.SetActive(false);
            }

            if (bossHealth == 4)
            {
                bossHearts[2].gameObject.SetActive(false);
            }

            if (bossHealth == 2)
            {
                bossHearts[1].gameObject.SetActive(false);
            }

            if (bossHealth == 0)
            {
                bossHearts[0].gameObject.SetActive(false);
            }

            // For example, QLeft 10 becomes 9 here and printQ shows QNumber[9].
            QLeft = QLeft - 1; 
            printQ.text = QNumber[QLeft];
            // The next question comes only while any are left.
            if (BossUnusedQuestions.Count != 0)
            {
                StartCoroutine(inbetweenQ(1));
            }
         }
         else
         {
             // Wrong answer: the question stays up for another try. Health is lowered before it is
             // used as an index, so 10 becomes 9 and hides hearts[9], and the last miss, 1 to 0,
             // hides hearts[0].
             playerHealth = playerHealth - 1;
             Debug.Log("wrong"); 

            hearts[playerHealth].gameObject.SetActive(false);
         }

         // Checked after either branch, but only the wrong-answer branch lowers playerHealth.
         if (playerHealth == 0)
         {
             died.gameObject.SetActive(true);
             questionPanel.gameObject.SetActive(false);
         }
    }

    /// <summary>
    /// Called by the finalBossAnswer1 trigger; checkB to checkD do the same for answers 2 to 4.
    /// </summary>
    public void checkA()
    {
        bossAnswerNumb = 1;
        userSelect();
    }

    public void checkB()
    {
        bossAnswerNumb = 2;
        userSelect();
    }

    public void checkC()
    {
        bossAnswerNumb = 3;
        userSelect();
    }
    public void checkD()
    {
        bossAnswerNumb = 4;
        userSelect();
    }
    /// <summary>
    /// The same one-second scaled-time pause as the entry wait, run before the next question is
    /// drawn.
    /// </summary>
    IEnumerator inbetweenQ(float time)
    //delay once the question is selected
     {
         yield return new WaitForSeconds(time);
         setCurrentQuestion();
     }
     public void PauseGame()
    {
        menuPanel.gameObject.SetActive(true);
        // A timeScale of 0 also freezes physics and any WaitForSeconds countdowns here until
        // ContinueGame sets it back to 1.
        Time.timeScale = 0;
    }

    public void ContinueGame()
    {
        menuPanel.gameObject.SetActive(false);
        Time.timeScale = 1;
    }

     IEnumerator finalBossTransition(float time)
     {
         yield return new WaitForSeconds(time);
         // GameObject.Find returns only active objects, so an active object named Only Menu
         // carrying a menuScript must be present at this point.
         GameObject.Find("Only Menu").GetComponent<menuScript>().gotoEnding();
     }
}
