/*
 * Keeps a vocabulary book that stays alive from scene to scene. Right-clicking certain scene
 * objects marks words as learned, and every frame each learned word's Text entry is filled in. The
 * learned state is kept in public static bools. Left-clicking the object named Dictionary opens
 * and shuts the full dictionary panel through a click counter and hides the new-word alert. A
 * right-click that teaches words shows that alert and plays dictionaryOpen. Both buttons find
 * their target with a 2D physics point query under the mouse, so targets need 2D colliders and a
 * camera tagged MainCamera.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Needs an AudioSource on the same object, because Start fetches it with GetComponent and every
/// teaching right-click plays through it.
/// </summary>
public class dictionaryScript : MonoBehaviour
{
    /// <summary>
    /// Panel opened and shut by left-clicking the Dictionary object; Start hides it.
    /// </summary>
    public GameObject fullDictionary;
    /// <summary>
    /// Shown by every teaching right-click, and hidden again by the next left-click on the
    /// Dictionary object.
    /// </summary>
    public GameObject newWordAlert;
    /// <summary>
    /// Filled in Start from this object's AudioSource; each teaching right-click sets its clip to
    /// dictionaryOpen before playing it.
    /// </summary>
    AudioSource audiosource;
    public AudioClip dictionaryOpen;

    /// <summary>
    /// One Text per word. Update rewrites an entry once its matching flag is true; until then the
    /// entry keeps whatever text the scene gave it.
    /// </summary>
    [SerializeField] private Text meVocab;
    [SerializeField] private Text ghostVocab; 
    [SerializeField] private Text catVocab;
    [SerializeField] private Text heartVocab; 
    [SerializeField] private Text flagVocab;
    [SerializeField] private Text lightVocab; 
    [SerializeField] private Text badVocab; 
    [SerializeField] private Text doorVocab; 
    [SerializeField] private Text chainVocab;
    [SerializeField] private Text vineVocab;
    [SerializeField] private Text bookVocab;
    [SerializeField] private Text paperVocab;
    [SerializeField] private Text meatVocab;
    [SerializeField] private Text chestVocab;
    [SerializeField] private Text continueVocab;
    [SerializeField] private Text foodVocab;
    [SerializeField] private Text letterVocab;
    [SerializeField] private Text windowVocab;
    [SerializeField] private Text newVocab;

    /// <summary>
    /// Learned-word flags. Being static, they belong to the class and not to any instance, so they
    /// outlive scene loads and the duplicates that Awake destroys. Nothing in this class sets them
    /// back to false, so a word stays learned once it is set.
    /// </summary>
    public static bool meClicked;
    public static bool ghostClicked; 
    public static bool catClicked; 
    public static bool heartClicked;
    public static bool flagClicked; 
    public static bool lightClicked; 
    public static bool badClicked; 
    public static bool doorClicked; 
    public static bool chainClicked;
    public static bool vineClicked;
    public static bool bookClicked;
    public static bool paperClicked;
    public static bool meatClicked;
    public static bool chestClicked;
    public static bool continueClicked;
    public static bool foodClicked;
    public static bool letterClicked;
    public static bool windowClicked;
    public static bool newClicked;

//level 2

    [SerializeField] private Text pushVocab;
    /// <summary>
    /// Second-level entries, filled in the same way from the flags below.
    /// </summary>
    [SerializeField] private Text helpVocab; 
    [SerializeField] private Text standVocab; 
    [SerializeField] private Text dictVocab; 
    [SerializeField] private Text scaryVocab; 
    [SerializeField] private Text fireVocab;
    [SerializeField] private Text healthVocab; 
    [SerializeField] private Text dogVocab; 
    [SerializeField] private Text bunnyVocab;
    [SerializeField] private Text practiceVocab;
    [SerializeField] private Text testVocab;
    [SerializeField] private Text bossVocab; 
    [SerializeField] private Text vocabVocab;


    /// <summary>
    /// Second-level flags. Some are set by second-level objects such as box push, button, Boss and
    /// Final Boss, and some by first-level ones, as Yurei sets scaryClicked and Torch sets
    /// fireClicked.
    /// </summary>
    public static bool pushClicked;
    public static bool helpClicked;
    public static bool standClicked;
    public static bool dictClicked;
    public static bool scaryClicked;
    public static bool fireClicked;
    public static bool healthClicked;
    public static bool dogClicked;
    public static bool bunnyClicked;
    public static bool practiceClicked;
    public static bool testClicked;
    public static bool bossClicked;
    public static bool vocabClicked;

    /// <summary>
    /// Counts left-clicks on the Dictionary object. An odd count leaves the panel open and an even
    /// count closes it. Because the object persists, the count carries into the next scene.
    /// </summary>
    private int counter;

    void Awake()
    {
        // Keeps this object, its Text entries and its click counter alive across scene loads. A
        // scene loaded again brings its own dictionary, which goes, so the kept one stays the only one.
        if (FindObjectsOfType<dictionaryScript>().Length > 1)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
        // Both panels start hidden. The dictionary then opens only through the left-click toggle,
        // and the alert appears only after a word is learned.
        fullDictionary.gameObject.SetActive(false);
        newWordAlert.gameObject.SetActive(false);
        // Must be set before the first teaching right-click, which assigns the clip and plays it.
        audiosource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Each true flag rewrites its Text every frame, not just once, so any other change to that
        // Text is overwritten on the next frame. These checks run before the right-click block at
        // the end of this method, so a word learned in this frame appears in the next one.
        if (meClicked == true)
        {
            meVocab.text = "Me / I: わたし";
        }
        if (ghostClicked == true)
        {
            ghostVocab.text = "Ghost: ゆれい";
        }
        if (catClicked == true)
        {
            catVocab.text = "Cat: ねこ";
        }
        if (heartClicked == true)
        {
            heartVocab.text = "Heart: こころ";
        }
        if (flagClicked == true)
        {
            flagVocab.text = "Flag: はた";
        }
        if (lightClicked == true)
        {
            lightVocab.text = "Light: ひかり";
        }
        if (badClicked == true)
        {
            badVocab.text = "Bad: わるい";
        }
          if (doorClicked == true)
        {
            doorVocab.text = "Door: どあ";
        }
        if (chainClicked == true)
        {
            chainVocab.text = "Chains: くさり";
        }
        if (vineClicked == true)
        {
            vineVocab.text = "Vines: つるくさ";
        }
        if (bookClicked == true)
        {
            bookVocab.text = "Book: ほん";
        }
        if (paperClicked == true)
        {
            paperVocab.text = "Paper: かみ";
        }
        if (meatClicked == true)
        {
            meatVocab.text = "Meat: にく";
        }
        if (chestClicked == true)
        {
            chestVocab.text = "Box/Case: はこ";
        }
        if (continueClicked == true)
        {
            continueVocab.text = "Continue: つづく";
        }
        if (foodClicked == true)
        {
            foodVocab.text = "Food: たべもの";
        }
        if (letterClicked == true)
        {
            letterVocab.text = "Letter: もじ";
        }
        if (windowClicked == true)
        {
            windowVocab.text = "Window: まど";
        }
        if (newClicked == true)
        {
            newVocab.text = "New: あたらしい";
        }
        if (pushClicked == true)
        {
            pushVocab.text = "To Push: おす";
        }
        if (helpClicked == true)
        {
            helpVocab.text = "To Help: てつだう";
        }
        if (standClicked == true)
        {
            standVocab.text = "To Stand: たつ";
        }
        if (dictClicked == true)
        {
            dictVocab.text = "Dictionary: じしょ";
        }
        if (scaryClicked == true)
        {
            scaryVocab.text = "Scary: こわい";
        }
        if (fireClicked == true)
        {
            fireVocab.text = "Fire: ひ";
        }
        if (healthClicked == true)
        {
            healthVocab.text = "Health: けんこう";
        }
        if (dogClicked == true)
        {
            dogVocab.text = "Dog: いぬ";
        }
        if (bossClicked == true)
        {
            bossVocab.text = "Boss:  ぼす";
        }
        if (testClicked == true)
        {
            testVocab.text = "Test: しけん";
        }
        if (bunnyClicked == true)
        {
            bunnyVocab.text = "Bunny: うさぎ";
        }
        if (practiceClicked == true)
        {
            practiceVocab.text = "Practice: れんしゅう";
        }
        if (vocabClicked == true)
        {
            vocabVocab.text = "Vocab: たんご";
        }
        // Left click. A raycast with zero direction from the mouse's world point acts as a point
        // query and returns the collider under the cursor, if there is one.
        if (Input.GetMouseButtonDown(0))
        {
            // Camera.main is the camera tagged MainCamera; the z of the resulting point is dropped
            // when it becomes a Vector2.
            Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(new Vector2(point.x, point.y), Vector2.zero);
            if (hit.collider != null)
            {
                // Only a collider named exactly Dictionary toggles the panel, and any click on it
                // also clears the new-word alert.
                if (hit.collider.name == "Dictionary")
                {
                    // The panel is shown first, and then the counter's parity sets its final state
                    // in the same frame. A count of 1 leaves it shown, 2 hides it and 3 shows it
                    // again, so the net effect is a toggle.
                    fullDictionary.gameObject.SetActive(true);
                    newWordAlert.gameObject.SetActive(false);
                        counter = counter + 1;
                        if (counter % 2 != 1 )
                        {
                            fullDictionary.gameObject.SetActive(false);
                        }
                        else
                        {
                            fullDictionary.gameObject.SetActive(true);
                        }
                }
            }
        }
        // Right click teaches words. The hit collider is tested by name or by tag in each branch
        // below, and every branch that matches sets its flags, raises the alert and replays
        // dictionaryOpen. The branches are separate ifs, so a collider that passes both a name
        // test and a tag test runs both.
        if (Input.GetMouseButtonDown(1))
            {
                Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                RaycastHit2D hit = Physics2D.Raycast(new Vector2(point.x, point.y), Vector2.zero);
                if (hit.collider != null)
                {
                    // Clicking the player teaches two words at once; several branches below also
                    // set more than one flag.
                    if (hit.collider.name == "Player")
                    {
                        meClicked = true;
                        catClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        // Assigning the clip and calling Play starts the sound from the beginning,
                        // so it replays on every matching click, even when all of that object's
                        // words are already learned.
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();   
                    }
                    if (hit.collider.name == "Yurei")
                    {
                        ghostClicked = true;
                        badClicked = true;
                        scaryClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    // A tag test such as Hearts covers every object carrying that tag, while a
                    // name test matches only objects with that exact name.
                    if (hit.collider.tag == "Hearts")
                    {
                        heartClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    if (hit.collider.name == "flag")
                    {
                        flagClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    if (hit.collider.tag == "Torch")
                    {
                        lightClicked = true;
                        fireClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    if (hit.collider.tag == "Door")
                    {
                        doorClicked = true;
                        continueClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    if (hit.collider.name == "chains")
                    {
                        chainClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    if (hit.collider.name == "vines")
                    {
                        vineClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    // The same Dictionary object also answers the right button, teaching the word
                    // in bookVocab without touching the panel or the counter.
                    if (hit.collider.name == "Dictionary")
                    {
                        bookClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                     // Scroll teaches two words, and its letterClicked is also set by the Small
                     // tag below, so either kind of object teaches that word.
                     if (hit.collider.tag == "Scroll")
                    {
                        paperClicked = true;
                        letterClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    if (hit.collider.name == "gate")
                    {
                        windowClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    if (hit.collider.name == "Meat")
                    {
                        meatClicked = true;
                        foodClicked = true;
                        healthClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    if (hit.collider.tag == "Small")
                    {
                        letterClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    if (hit.collider.tag == "Chest")
                    {
                        chestClicked = true;
                        newClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    if (hit.collider.name == "box push")
                    {
                        pushClicked = true;
                        helpClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    // Either of the two named objects teaches the word shown in dictVocab.
                    if (hit.collider.name == "full dictionary 1" || hit.collider.name == "full dictionary 2")
                    {
                        dictClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    if (hit.collider.name == "button")
                    {
                        standClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    // Boss teaches four second-level words in one click, and Final Boss below
                    // teaches the other two.
                    if (hit.collider.name == "Boss")
                    {
                        dogClicked = true;
                        testClicked = true;
                        practiceClicked = true;
                        vocabClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }
                    if (hit.collider.name == "Final Boss")
                    {
                        bunnyClicked = true;
                        bossClicked = true;
                        newWordAlert.gameObject.SetActive(true);
                        audiosource.clip = dictionaryOpen;
                        audiosource.Play();
                    }

                }
            }

    }  
}
