using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs one boss fight: clicking the boss opens a question after a second, Return submits the typed
/// answer, right answers wound the boss and wrong ones cost a heart.
/// </summary>
public class bossController : MonoBehaviour
{
    public Animator anim;
    public GameObject questionPanel;
    public GameObject[] hearts;
    int playerHealth;
    public GameObject bossCanvas;
    int bossHealth;
    public GameObject[] bossHearts;
    public GameObject endCanvas, bossDoor, died, voice, menuPanel, heartParticle;
    [SerializeField] Text questionText;
    [SerializeField] string bossScene;
    public bossStore[] questions;
    /// <summary>
    /// Each fight's own list, filled from questions at Start, so a later fight or a reload starts
    /// with all of its questions.
    /// </summary>
    public List<bossStore> unusedQuestions;
    public bossStore currentQuestion;
    public GameObject blockWall;
    public InputField answer;
    GameObject checkOpen;

    public AudioSource hit;

    public int QLeft;
    public string[] QNumber;
    public Text printQ;

    public bool getInventory;

    void Start()
    {
        hit = GetComponent<AudioSource>();
        getInventory = GameObject.Find("Inventory Manager").GetComponent<inventoryManager>().inventoryUp;
        // QNumber is indexed by QLeft, so it needs QLeft + 1 entries, index 0 included, because
        // the label is refreshed after every right answer.
        printQ.text = QNumber[QLeft];
        //if this is the first time we are running this method - ie the unusedQuestions is null
        //OR if (else if) I have iterated through every element (ie there are no more unused Questions)
        if (unusedQuestions == null || unusedQuestions.Count == 0)
        {
            //initialise the unused questions to be a list of all the questions
            unusedQuestions = new List<bossStore>(questions);
        }
        SceneManager.GetActiveScene();

        heartParticle.gameObject.SetActive(false);
        playerHealth = 10;
        blockWall.gameObject.SetActive(false);
        bossCanvas.gameObject.SetActive(false);
        endCanvas.gameObject.SetActive(false);
        bossDoor.gameObject.SetActive(false);
        died.gameObject.SetActive(false);
        // Twenty right answers in all; a boss heart hides every four, e.g. 20 → 16 hides
        // bossHearts[4] and 4 → 0 hides bossHearts[0], so five icons are needed.
        bossHealth = 20;
        anim.SetBool("getHit", false);


    }
    void Update()
    {
        clickBoss();
        getAnswer();
        // Checked every frame, so the end screen and door stay up once either count reaches zero.
        if (bossHealth == 0 || QLeft == 0 )
        {
            endCanvas.gameObject.SetActive(true);
            bossDoor.gameObject.SetActive(true);
            questionPanel.gameObject.SetActive(false);
        }

        if (playerHealth == 0)
        {
            questionPanel.gameObject.SetActive(false);
            died.gameObject.SetActive(true);
        }

        // The player cannot walk while the question panel is open.
        if (questionPanel.activeSelf == true)
        {
            GameObject.Find("Player").GetComponent<playerMovement>().moveSpeed = 0.0f;
        }
        else
        {
            GameObject.Find("Player").GetComponent<playerMovement>().moveSpeed = Mathf.Abs(2);
        }
    }

    public void setCurrentQuestion()
    {
        //find a random index between zero and one less than the number of unused questions
        int randomIndex = UnityEngine.Random.Range(0, unusedQuestions.Count);
        //Assign current Question to the question we randomly picked out of the unused questions

        //if we want to not get repeated questions then we remove the current question from the list of unused
        currentQuestion = unusedQuestions[randomIndex];
        //for the third boss and the extra bosses voices only play when the question is clicked on
        if (bossScene == "3rd Boss")
        {
            GameObject.Find("voice").GetComponent<bossVoice>().makeSound(currentQuestion);
        }
        else if (bossScene == "4th Boss")
        {
            GameObject.Find("voice").GetComponent<bossVoice2>().makeSound2(currentQuestion);
        }

        //set the text to be the question
        questionText.text = currentQuestion.question;
        //remove from the list of unused - but don't destroy
        //as we need to keep all the assets/ question in tact
        unusedQuestions.RemoveAt(randomIndex);
    }

    public void getAnswer()
    {
        // GetKeyDown is true only on the frame Return goes down, so this must be called every
        // frame to catch it.
        if (Input.GetKeyDown(KeyCode.Return))
        {
            heartParticle.gameObject.SetActive(false);
            // Exact, case-sensitive match with no trimming, so extra spaces count as wrong.
            if (currentQuestion.rightAnswer == answer.text)
            {
                bossHealth--;
                QLeft--;
                printQ.text = QNumber[QLeft];
                hit.Play();
                anim.Play("boss");
                if (bossHealth==16)
                {
                    bossHearts[4].gameObject.SetActive(false);
                }
                if (bossHealth ==12)
                {
                    bossHearts[3].gameObject.SetActive(false);
                }
                if (bossHealth == 8)
                {
                    bossHearts[2].gameObject.SetActive(false);
                }
                if (bossHealth == 4)
                {
                    bossHearts[1].gameObject.SetActive(false);
                }
                if (bossHealth == 0)
                {
                    bossHearts[0].gameObject.SetActive(false);
                }

                // A new question is drawn only after a right answer, while any are left; a wrong one
                // leaves the same question up.
                if (unusedQuestions.Count != 0)
                {
                    setCurrentQuestion();
                }
            }
            else
            {
                playerHealth--;
                // After the decrement playerHealth is the index of the heart to hide: 10 → 9 hides
                // hearts[9], so hearts needs 10 entries.
                heartParticle.transform.position = hearts[playerHealth].gameObject.transform.position;
                heartParticle.gameObject.SetActive(true);
                hearts[playerHealth].gameObject.SetActive(false);
            }
            // Cleared after either outcome so the next answer starts empty.
            answer.text = "";
        }
    }

    public void clickBoss()
    {

        if (Input.GetMouseButtonDown(0))
        {
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // A zero direction makes this a point test under the cursor.
            RaycastHit2D ray = Physics2D.Raycast(new Vector2(mousePos.x, mousePos.y), Vector2.zero);
            
            if (ray.collider != null)
            {
                // The boss is matched by object name, not by tag or component.
                if (ray.collider.name == "Boss")
                {
                    blockWall.gameObject.SetActive(true);
                    // WaitForSeconds uses scaled time, so a pause holds the panel back.
                    StartCoroutine(bossPanel(1f));
                }

            }

        }

    }

    IEnumerator bossPanel(float time)
    {
        yield return new WaitForSeconds(time);
        // Switched on before setCurrentQuestion, which finds "voice" by name; GameObject.Find
        // skips inactive objects.
        voice.gameObject.SetActive(true);
        setCurrentQuestion();
        questionPanel.gameObject.SetActive(true);

    }
    public void PauseGame()
    {
        menuPanel.gameObject.SetActive(true);
        // Zero time scale freezes scaled time and physics, while Update keeps running.
        Time.timeScale = 0;
    }
    public void ContinueGame()
    {
        menuPanel.gameObject.SetActive(false);
        Time.timeScale = 1;
    }

}
