/*
 * Runs the scroll inventory panel and its large scroll images. showInventory opens and closes the
 * panel by the parity of a click counter and copies the result into inventoryUp. On every frame
 * that inventoryUp is false, clickScroll hides the panel and all large images. A left click
 * becomes a 2D raycast, and the name of the collider it hits picks the one large image to toggle.
 * The public spawnScroll methods reveal one icon and the newScroll object, and they play the
 * sccroll clip.
 */
using UnityEngine;

public class inventoryManager : MonoBehaviour
{
    /// <summary>
    /// This is the panel that showInventory switches. clickScroll also turns it off on every frame
    /// in which inventoryUp is false.
    /// </summary>
    public GameObject inventory;
    /// <summary>
    /// It is fetched in Start from this object's components. Both clips share this one source, so
    /// starting a new sound cuts off one that is still playing.
    /// </summary>
    private AudioSource audiosource;
    /// <summary>
    /// clickScroll plays this only when a large image ends up shown, never when one is hidden.
    /// </summary>
    public AudioClip paper;
    /// <summary>
    /// Every spawnScroll method plays this when it reveals an icon.
    /// </summary>
    public AudioClip sccroll;

    /// <summary>
    /// There is one click counter per toggle: countInventory for the panel and one for each large
    /// image. An odd count means shown and an even count means hidden. They start at zero, so the
    /// first press always shows.
    /// </summary>
    private int countInventory;
    /// <summary>
    /// These are listed in the same order as the image branches in clickScroll. Each one is touched
    /// only by the reset step there and by its own branch.
    /// </summary>
    private int countVowel;
    private int countKA;
    private int countSA;
    private int countTA;
    private int countNA;
    private int countMA;
    private int countRA;
    private int countHA;
    private int countY;
    private int countW;

    /// <summary>
    /// getInventory, showInventory and disableInventory write this, and clickScroll reads it on
    /// every frame. While it is false, the panel and every large image are forced off.
    /// </summary>
    public bool inventoryUp;
    /// <summary>
    /// Update polls this once per frame. GetKeyDown is true only on the frame the key goes down, so
    /// holding E toggles once.
    /// </summary>
    public void getInventory() {
        if (Input.GetKeyDown (KeyCode.E)) {
            // This value is only provisional, because showInventory at once overwrites inventoryUp
            // from the counter's parity. A second press therefore ends with it false.
            inventoryUp = true;
            showInventory ();
        }
    }
    /// <summary>
    /// This clears the flag and the panel's count, so the next E press opens it. On the next frame
    /// clickScroll hides the panel and every large image.
    /// </summary>
    public void disableInventory(){
        inventoryUp = false;
        countInventory = 0;
    }
    /// <summary>
    /// Update calls this every frame after getInventory. It first enforces the closed state and
    /// then handles at most one left click. The hide block is not an else branch, so a click is
    /// raycast whether the panel is open or not.
    /// </summary>
    public void clickScroll(){
        // This runs on every closed frame, not once. Any of these objects that something else
        // activates is switched off again while inventoryUp stays false.
        if (inventoryUp == false) {
            bigScrollVowel.gameObject.SetActive (false);
            bigScrollKA.gameObject.SetActive (false);
            bigScrollSA.gameObject.SetActive (false);
            bigScrollTA.gameObject.SetActive (false);
            bigScrollNA.gameObject.SetActive (false);
            bigScrollMA.gameObject.SetActive (false);
            bigScrollRA.gameObject.SetActive (false);
            bigScrollHA.gameObject.SetActive (false);
            bigScrollY.gameObject.SetActive (false);
            bigScrollW.gameObject.SetActive (false);
            inventory.gameObject.SetActive (false);
        }
        // Only the frame on which the left button goes down counts, so holding the button does not
        // toggle again.
        if (Input.GetMouseButtonDown (0)) {
            // With a zero direction the ray has no length, so it reports the 2D collider under the
            // cursor's world point. Camera.main must exist for this line to run.
            Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast (new Vector2 (mousePos.x, mousePos.y), Vector2.zero);

            // A click that hits nothing leaves every count and every image as it was.
            if (hit.collider != null) {
                // A count starts again once its large image is hidden, by another icon's click or by
                // closing the inventory, so the next click on that icon shows it.
                if (bigScrollVowel.activeSelf == false) { countVowel = 0; }
                if (bigScrollKA.activeSelf == false) { countKA = 0; }
                if (bigScrollSA.activeSelf == false) { countSA = 0; }
                if (bigScrollTA.activeSelf == false) { countTA = 0; }
                if (bigScrollNA.activeSelf == false) { countNA = 0; }
                if (bigScrollMA.activeSelf == false) { countMA = 0; }
                if (bigScrollRA.activeSelf == false) { countRA = 0; }
                if (bigScrollHA.activeSelf == false) { countHA = 0; }
                if (bigScrollY.activeSelf == false) { countY = 0; }
                if (bigScrollW.activeSelf == false) { countW = 0; }
                // Each branch matches one icon by its GameObject name, so renaming an icon in the
                // scene disconnects it from its image. A branch hides the other nine images and
                // the newScroll object, and then its count decides whether its own image stays on.
                if (hit.collider.name == "scroll_vowel") {
                    // This early true is overruled a few lines down when the count comes out even.
                    // The parity test alone settles this image's final state.
                    bigScrollVowel.gameObject.SetActive (true);
                    bigScrollKA.gameObject.SetActive (false);
                    bigScrollSA.gameObject.SetActive (false);
                    bigScrollTA.gameObject.SetActive (false);
                    bigScrollNA.gameObject.SetActive (false);
                    bigScrollMA.gameObject.SetActive (false);
                    bigScrollRA.gameObject.SetActive (false);
                    bigScrollHA.gameObject.SetActive (false);
                    bigScrollY.gameObject.SetActive (false);
                    bigScrollW.gameObject.SetActive (false);
                    // Any icon click clears newScroll, which the spawnScroll methods turn on,
                    // whether the image then ends up shown or hidden.
                    newScroll.gameObject.SetActive (false);
                    // Example: clicking the vowel icon three times gives counts 1, 2 and, as the
                    // hidden image set it back to zero, 1 again, which means shown, hidden, shown.
                    countVowel++;
                    // An even count can only come from a repeat click on an image that was still
                    // shown. A hidden image has its count reset to zero above.
                    if (countVowel % 2 != 1) {
                        bigScrollVowel.gameObject.SetActive (false);
                    } else {
                        bigScrollVowel.gameObject.SetActive (true);
                        // Sound is played only on the show path, so hiding an image is silent.
                        audiosource.clip = paper; audiosource.Play ();
                    }
                }
                // The branches are separate if statements, not else-ifs. A collider has only one
                // name, so at most one branch runs per click.
                if (hit.collider.name == "scroll_ka") {
                    bigScrollKA.gameObject.SetActive (true);
                    bigScrollVowel.gameObject.SetActive (false);
                    bigScrollSA.gameObject.SetActive (false);
                    bigScrollTA.gameObject.SetActive (false);
                    bigScrollNA.gameObject.SetActive (false);
                    bigScrollMA.gameObject.SetActive (false);
                    bigScrollRA.gameObject.SetActive (false);
                    bigScrollHA.gameObject.SetActive (false);
                    bigScrollY.gameObject.SetActive (false);
                    bigScrollW.gameObject.SetActive (false);
                    newScroll.gameObject.SetActive (false);
                    countKA++;
                    // The reset above leaves countKA at zero unless this image was already shown.
                    // After another icon's click or a closed inventory the increment gives 1,
                    // which shows the image. A repeat click gives 2, which hides it.
                    if (countKA % 2 != 1) {
                        bigScrollKA.gameObject.SetActive (false);
                    } else {
                        bigScrollKA.gameObject.SetActive (true);
                        audiosource.clip = paper; audiosource.Play ();
                    }
                }
                // Example of switching icons: KA is shown with countKA at 1, and a click on SA
                // hides KA here. On the next click that hits a collider, the reset step finds KA
                // inactive and sets countKA to zero.
                if (hit.collider.name == "scroll_sa") {
                    bigScrollSA.gameObject.SetActive (true);
                    bigScrollVowel.gameObject.SetActive (false);
                    bigScrollKA.gameObject.SetActive (false);
                    bigScrollTA.gameObject.SetActive (false);
                    bigScrollNA.gameObject.SetActive (false);
                    bigScrollMA.gameObject.SetActive (false);
                    bigScrollRA.gameObject.SetActive (false);
                    bigScrollHA.gameObject.SetActive (false);
                    bigScrollY.gameObject.SetActive (false);
                    bigScrollW.gameObject.SetActive (false);
                    newScroll.gameObject.SetActive (false);
                    countSA++;
                    // Example: SA is shown with countSA at 1, then KA is clicked, then SA is
                    // clicked again. At that last click countSA was reset to zero because SA was
                    // hidden, so it becomes 1 and SA shows again instead of hiding.
                    if (countSA % 2 != 1) {
                        bigScrollSA.gameObject.SetActive (false);
                    } else {
                        bigScrollSA.gameObject.SetActive (true);
                        audiosource.clip = paper; audiosource.Play ();
                    }
                }
                // The TA, NA, MA, RA and HA branches repeat this shape, each with its own icon
                // name, count and image. A new scroll needs a branch like these, plus a line in
                // every other branch's hide list and in the reset and closed-state blocks.
                if (hit.collider.name == "scroll_ta") {
                    bigScrollTA.gameObject.SetActive (true);
                    bigScrollVowel.gameObject.SetActive (false);
                    bigScrollKA.gameObject.SetActive (false);
                    bigScrollSA.gameObject.SetActive (false);
                    bigScrollNA.gameObject.SetActive (false);
                    bigScrollMA.gameObject.SetActive (false);
                    bigScrollRA.gameObject.SetActive (false);
                    bigScrollHA.gameObject.SetActive (false);
                    bigScrollY.gameObject.SetActive (false);
                    bigScrollW.gameObject.SetActive (false);
                    newScroll.gameObject.SetActive (false);
                    countTA++;
                    if (countTA % 2 != 1) {
                        bigScrollTA.gameObject.SetActive (false);
                    } else {
                        bigScrollTA.gameObject.SetActive (true);
                        audiosource.clip = paper; audiosource.Play ();
                    }
                }
                // Only the name string, the count and the image left out of the hide list differ
                // from the branches above.
                if (hit.collider.name == "scroll_na") {
                    bigScrollNA.gameObject.SetActive (true);
                    bigScrollVowel.gameObject.SetActive (false);
                    bigScrollKA.gameObject.SetActive (false);
                    bigScrollSA.gameObject.SetActive (false);
                    bigScrollTA.gameObject.SetActive (false);
                    bigScrollMA.gameObject.SetActive (false);
                    bigScrollRA.gameObject.SetActive (false);
                    bigScrollHA.gameObject.SetActive (false);
                    bigScrollY.gameObject.SetActive (false);
                    bigScrollW.gameObject.SetActive (false);
                    newScroll.gameObject.SetActive (false);
                    countNA++;
                    if (countNA % 2 != 1) {
                        bigScrollNA.gameObject.SetActive (false);
                    } else {
                        bigScrollNA.gameObject.SetActive (true);
                        audiosource.clip = paper; audiosource.Play ();
                    }
                }
                if (hit.collider.name == "scroll_ma") {
                    bigScrollMA.gameObject.SetActive (true);
                    bigScrollVowel.gameObject.SetActive (false);
                    bigScrollKA.gameObject.SetActive (false);
                    bigScrollSA.gameObject.SetActive (false);
                    bigScrollTA.gameObject.SetActive (false);
                    bigScrollNA.gameObject.SetActive (false);
                    bigScrollRA.gameObject.SetActive (false);
                    bigScrollHA.gameObject.SetActive (false);
                    bigScrollY.gameObject.SetActive (false);
                    bigScrollW.gameObject.SetActive (false);
                    newScroll.gameObject.SetActive (false);
                    countMA++;
                    if (countMA % 2 != 1) {
                        bigScrollMA.gameObject.SetActive (false);
                    } else {
                        bigScrollMA.gameObject.SetActive (true);
                        audiosource.clip = paper; audiosource.Play ();
                    }
                }
                if (hit.collider.name == "scroll_ra") {
                    bigScrollRA.gameObject.SetActive (true);
                    bigScrollVowel.gameObject.SetActive (false);
                    bigScrollKA.gameObject.SetActive (false);
                    bigScrollSA.gameObject.SetActive (false);
                    bigScrollTA.gameObject.SetActive (false);
                    bigScrollNA.gameObject.SetActive (false);
                    bigScrollMA.gameObject.SetActive (false);
                    bigScrollHA.gameObject.SetActive (false);
                    bigScrollY.gameObject.SetActive (false);
                    bigScrollW.gameObject.SetActive (false);
                    newScroll.gameObject.SetActive (false);
                    countRA++;
                    if (countRA % 2 != 1) {
                        bigScrollRA.gameObject.SetActive (false);
                    } else {
                        bigScrollRA.gameObject.SetActive (true);
                        audiosource.clip = paper; audiosource.Play ();
                    }
                }
                // This branch pairs with scrollHA, the icon that spawnScrollH reveals.
                if (hit.collider.name == "scroll_ha") {
                    bigScrollHA.gameObject.SetActive (true);
                    bigScrollVowel.gameObject.SetActive (false);
                    bigScrollKA.gameObject.SetActive (false);
                    bigScrollSA.gameObject.SetActive (false);
                    bigScrollTA.gameObject.SetActive (false);
                    bigScrollNA.gameObject.SetActive (false);
                    bigScrollMA.gameObject.SetActive (false);
                    bigScrollRA.gameObject.SetActive (false);
                    bigScrollY.gameObject.SetActive (false);
                    bigScrollW.gameObject.SetActive (false);
                    newScroll.gameObject.SetActive (false);
                    countHA++;
                    if (countHA % 2 != 1) {
                        bigScrollHA.gameObject.SetActive (false);
                    } else {
                        bigScrollHA.gameObject.SetActive (true);
                        audiosource.clip = paper; audiosource.Play ();
                    }
                }
                // As in every branch, the parity test below alone settles whether bigScrollY ends
                // up shown.
                if (hit.collider.name == "scroll_y") {
                    bigScrollY.gameObject.SetActive (true);
                    bigScrollVowel.gameObject.SetActive (false);
                    bigScrollKA.gameObject.SetActive (false);
                    bigScrollSA.gameObject.SetActive (false);
                    bigScrollTA.gameObject.SetActive (false);
                    bigScrollNA.gameObject.SetActive (false);
                    bigScrollMA.gameObject.SetActive (false);
                    bigScrollRA.gameObject.SetActive (false);
                    bigScrollHA.gameObject.SetActive (false);
                    bigScrollY.gameObject.SetActive (false);
                    bigScrollW.gameObject.SetActive (false);
                    newScroll.gameObject.SetActive (false);
                    countY++;
                    if (countY % 2 != 1) {
                        bigScrollY.gameObject.SetActive (false);
                    } else {
                        bigScrollY.gameObject.SetActive (true);
                        audiosource.clip = paper; audiosource.Play ();
                    }
                }
                // Here bigScrollW is turned on only after the other nine are hidden. That leaves
                // the same state before the parity test as in the other branches.
                if (hit.collider.name == "scroll_w") {
                    bigScrollY.gameObject.SetActive (false);
                    bigScrollVowel.gameObject.SetActive (false);
                    bigScrollKA.gameObject.SetActive (false);
                    bigScrollSA.gameObject.SetActive (false);
                    bigScrollTA.gameObject.SetActive (false);
                    bigScrollNA.gameObject.SetActive (false);
                    bigScrollMA.gameObject.SetActive (false);
                    bigScrollRA.gameObject.SetActive (false);
                    bigScrollHA.gameObject.SetActive (false);
                    bigScrollY.gameObject.SetActive (false);
                    bigScrollW.gameObject.SetActive (true);
                    newScroll.gameObject.SetActive (false);
                    countW++;
                    if (countW % 2 != 1) {
                        bigScrollW.gameObject.SetActive (false);
                    } else {
                        bigScrollW.gameObject.SetActive (true);
                        audiosource.clip = paper; audiosource.Play ();
                    }
                }
            }
        }
    }
    // scrolls have been pickup from the world. show up on inventory image and be able to scroll up when clicked to see a big image.*
    public GameObject newScroll;
    /// <summary>
    /// These are the inventory icons. All are hidden in Start, and each is revealed only by its
    /// spawnScroll method. clickScroll never reads these fields; it finds icons by collider name
    /// instead.
    /// </summary>
    public GameObject scrollVowel;
    public GameObject scrollKA;
    public GameObject scrollSA;
    public GameObject scrollTA;
    public GameObject scrollNA;
    public GameObject scrollHA;
    public GameObject scrollMA;
    public GameObject scrollRA;
    public GameObject scrollY;
    public GameObject scrollW;

    // big images.
    public GameObject bigScrollVowel;
    /// <summary>
    /// These are the large images opened from the matching icons. clickScroll leaves at most one of
    /// them active, and all are hidden in Start and whenever inventoryUp is false.
    /// </summary>
    public GameObject bigScrollSA;
    public GameObject bigScrollKA;
    public GameObject bigScrollTA;
    public GameObject bigScrollNA;
    public GameObject bigScrollMA;
    public GameObject bigScrollRA;
    public GameObject bigScrollHA;
    public GameObject bigScrollY;
    public GameObject bigScrollW;
    // initial state.

    private void Start() {
        // Every object is switched off before the first Update. The scene starts with the panel
        // closed, no icon revealed and every counter at its default of zero.
        inventory.gameObject.SetActive (false);
        newScroll.gameObject.SetActive (false);
        // Every later clip play goes through this reference, so this object needs an AudioSource
        // component.
        audiosource = GetComponent<AudioSource>();
        // icons.
        scrollVowel.gameObject.SetActive (false);
        scrollKA.gameObject.SetActive (false);
        scrollSA.gameObject.SetActive (false);
        scrollTA.gameObject.SetActive (false);
        scrollNA.gameObject.SetActive (false);
        scrollHA.gameObject.SetActive (false);
        scrollMA.gameObject.SetActive (false);
        scrollRA.gameObject.SetActive (false);
        scrollY.gameObject.SetActive (false);
        scrollW.gameObject.SetActive (false);
        // big images.
        bigScrollVowel.gameObject.SetActive (false);
        bigScrollKA.gameObject.SetActive (false);
        bigScrollSA.gameObject.SetActive (false);
        bigScrollTA.gameObject.SetActive (false);
        bigScrollNA.gameObject.SetActive (false);
        bigScrollMA.gameObject.SetActive (false);
        bigScrollRA.gameObject.SetActive (false);
        bigScrollHA.gameObject.SetActive (false);
        bigScrollY.gameObject.SetActive (false);
        bigScrollW.gameObject.SetActive (false);
        // With this false, each clickScroll call keeps everything hidden until E is pressed.
        inventoryUp = false;
    }

    /// <summary>
    /// The order matters. getInventory runs first, so a close by E sets inventoryUp false before
    /// clickScroll checks it in the same frame. The panel and images are then hidden at once.
    /// </summary>
    private void Update() {
        getInventory ();
        clickScroll ();
    }
    // enable scroll on screen.
    public void spawnScrollVowel(){
        // The icon and the marker are only ever turned on here. Calling this again for an icon
        // already shown replays the sound and shows newScroll again, with no other change.
        scrollVowel.gameObject.SetActive (true);
        // newScroll stays on until the next icon click in clickScroll turns it off.
        newScroll.gameObject.SetActive (true);
        audiosource.clip = sccroll; audiosource.Play ();
    }
    public void spawnScrollKA(){
        scrollKA.gameObject.SetActive (true);
        newScroll.gameObject.SetActive (true);
        audiosource.clip = sccroll; audiosource.Play ();
    }
    public void spawnScrollSA(){
        scrollSA.gameObject.SetActive (true);
        newScroll.gameObject.SetActive (true);
        audiosource.clip = sccroll; audiosource.Play ();
    }
    public void spawnScrollTA(){
        scrollTA.gameObject.SetActive (true);
        newScroll.gameObject.SetActive (true);
        audiosource.clip = sccroll; audiosource.Play ();
    }
    public void spawnScrollNA(){
        scrollNA.gameObject.SetActive (true);
        newScroll.gameObject.SetActive (true);
        audiosource.clip = sccroll; audiosource.Play ();
    }
    public void spawnScrollMA(){
        scrollMA.gameObject.SetActive (true);
        newScroll.gameObject.SetActive (true);
        audiosource.clip = sccroll; audiosource.Play ();
    }
    public void spawnScrollRA(){
        scrollRA.gameObject.SetActive (true);
        newScroll.gameObject.SetActive (true);
        audiosource.clip = sccroll; audiosource.Play ();
    }
    /// <summary>
    /// This one sets scrollHA.
    /// </summary>
    public void spawnScrollH(){
        scrollHA.gameObject.SetActive (true);
        newScroll.gameObject.SetActive (true);
        audiosource.clip = sccroll; audiosource.Play ();
    }
    public void spawnScrollY(){
        scrollY.gameObject.SetActive (true);
        newScroll.gameObject.SetActive (true);
        audiosource.clip = sccroll; audiosource.Play ();
    }
    public void spawnScrollW(){
        scrollW.gameObject.SetActive (true);
        newScroll.gameObject.SetActive (true);
        audiosource.clip = sccroll; audiosource.Play ();
    }
    /// <summary>
    /// This flips the panel by the counter's parity, not by the panel's active state. Example: the
    /// counter is 1 (open), and inventoryUp is set false from outside, so clickScroll hides the
    /// panel. The next E press makes the counter 2 and keeps the panel hidden; the press after
    /// makes it 3 and opens it. disableInventory avoids this by setting the counter to zero.
    /// </summary>
    public void showInventory(){
        countInventory++;
        if (countInventory % 2 != 1) {
            // stop being drawn on the screen.
            inventory.gameObject.SetActive (false);
            // A close by E leaves the count even, so the next press opens the panel again without
            // any reset.
            inventoryUp = false;
        } else {
            // spawn on screen.
            inventory.gameObject.SetActive (true);
            inventoryUp = true;
        }
    }
}
