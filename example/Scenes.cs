// The start's scenes: each builder makes the objects, names, tags, layers and field values that the
// scripts need, as a scene file would. Fields a builder leaves unset get blank objects named after them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Experimental.Rendering.LWRP;
using UnityEngine.UI;

/// <summary>
/// Holds a builder for every scene the game loads, each registered with Host under its scene name.
/// Host.Load runs a builder only after removing the old scene's objects, so a builder only ever
/// adds objects. The static slot field is shared by all builders and gives boxes without a given
/// place their x.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Each builder is registered under the exact name the scripts load. The dungeons form a
        // chain: row i's door leads to row i + 1's dungeon, and the last row, "WA", leads to
        // "Final Boss". For i = 0 that is "Vowel Dungeon" opening onto "KA Dungeon".
        Scene("Menu", Menu);
        // Loading has only its manager object; the wrapper's Fill gives the script's empty object
        // fields blanks.
        Scene("Loading", () => Obj("Loading Manager").AddComponent<loadingScript>());
        for (int i = 0; i < Data.Rows.Length; i++)
        {
            // row and next are declared inside the loop body, so each lambda captures its own pair
            // instead of the values from the last pass.
            string row = Data.Rows[i], next = i + 1 < Data.Rows.Length ? Data.Rows[i + 1] + " Dungeon" : "Final Boss";
            Scene(row + " Dungeon", () => Dungeon(row, next));
        }
        // The scene name picks both the word list in Data.BossWords and the voice script Boss
        // adds. A name that is not a key there makes the dictionary lookup throw
        // KeyNotFoundException.
        Scene("3rd Boss", () => Boss("3rd Boss"));
        Scene("4th Boss", () => Boss("4th Boss"));
        Scene("Final Boss", FinalBoss);
        Scene("Ending", () =>
        {
            MainCamera(false);
            Talk("Mina", "The Final Boss is gone and the dungeons are quiet.", "You can read every hiragana row now.", "おめでとう! Congratulations!");
        });
        Scene("Thanks Screen", () =>
        {
            MainCamera(false);
            Obj("Holder").AddComponent<endScene>();
        });
    }

    static void Scene(string name, Action build)
    {
        Host.Register(name, () =>
        {
            // The row of unplaced boxes restarts for each build, so the first Boxed call without
            // an x lands at x 2 in every scene, not after the previous scene's boxes.
            slot = 0;
            build();
            // Every script on the scene's objects gets its still-empty editor fields filled.
            // Fields the builder already set are kept, because Fill only fills nulls. ToList takes
            // the scripts before Fill makes any objects, so a script that Fill itself adds is not
            // filled in turn.
            foreach (MonoBehaviour script in Host.objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList()) Fill(script, null);
        });
    }

    static void Menu()
    {
        MainCamera(false);
        menuScript menu = Obj("Menu Manager").AddComponent<menuScript>();
        // This Fill runs early because menu.catSelect is used as a parent just below. Without it
        // the field would still be null, and the selector and images would be placed at the root.
        Fill(menu, null);
        // The selector's children carry the cat names in Data.Cats order. characterImages runs
        // parallel to them, so index i is the image for Data.Cats[i]. Only the first image starts
        // shown.
        multiManager cats = Obj("Cat Selector", menu.catSelect).AddComponent<multiManager>();
        cats.characterImages = new GameObject[Data.Cats.Length];
        for (int i = 0; i < Data.Cats.Length; i++)
        {
            Obj(Data.Cats[i], cats.gameObject);
            cats.characterImages[i] = Obj(Data.Cats[i] + " Image", menu.catSelect);
            cats.characterImages[i].SetActive(i == 0);
        }
        Obj("Cat Buttons", menu.catSelect).AddComponent<catSkins>();
        GameObject toggle = Obj("Sound Toggle");
        // The label starts as onText, matching a toggle that begins on; the checkmark is its only
        // filler image.
        toggle.AddComponent<Text>().text = "Sound On";
        ToggleTextChanger label = toggle.AddComponent<ToggleTextChanger>();
        label.onText = "Sound On";
        label.offText = "Sound Off";
        toggle.AddComponent<CheckboxFillerControl>().fillers = new[] { Obj("Checkmark", toggle).AddComponent<Image>() };
    }

    /// <summary>
    /// A dungeon: the row's quiz and seven Yurei, its chest, the door to the next level, a platform
    /// with the box, wall scrolls, help, a torch, meat, a dialogue trigger and words to look up.
    /// </summary>
    static void Dungeon(string row, string next)
    {
        // Playable scenes use the following camera; the menu and end scenes pass false.
        MainCamera(true);
        Player();
        DictionaryBook();
        Inventory();
        // The door is a trigger box at the next free slot. doorScript's private newLevel is set to
        // the scene that Register's chain names.
        GameObject panel = Obj("questionPanel"), door = Boxed("Door", true);
        door.tag = "Door";
        Set(door.AddComponent<doorScript>(), "newLevel", next);
        quizManager quiz = Obj("Question Manager").AddComponent<quizManager>();
        // There are seven questions for seven Yurei, and YureiLeft starts at 7. YureiNumber holds
        // "0" to "7", so the count left can index its own text.
        quiz.questions = Data.Questions(row);
        quiz.questionPanel = panel;
        quiz.door = door;
        quiz.hearts = Hearts(5);
        quiz.YureiLeft = 7;
        quiz.YureiNumber = Counts(7);
        // One clickInventory object and one particle object are shared by all seven ghosts.
        GameObject clickInventory = Obj("clickInventory"), particle = Obj("yureiParticle");
        for (int i = 0; i < 7; i++)
        {
            // Each ghost gets its own trigger box at the next slot, an Animator, and a sound whose
            // clip is an asset named "death".
            GameObject yurei = Boxed("Yurei", true);
            yurei.AddComponent<Enemy>();
            yurei.AddComponent<Animator>();
            yurei.AddComponent<AudioSource>().clip = Clip("death");
            yureiBehavior ghost = yurei.AddComponent<yureiBehavior>();
            ghost.questionPanel = panel;
            ghost.clickInventory = clickInventory;
            ghost.yureiParticle = particle;
        }
        // Boxes given an explicit x and y stay out of the slot row; the chest is solid at (3, 0.5)
        // and tagged Chest.
        GameObject chest = Boxed(row + " Chest", false, null, 3, 0.5f);
        chest.tag = "Chest";
        chest.AddComponent<Animator>();
        chest.AddComponent<chestScript>();
        // The ride is a child of the platform at local (0, -0.25) with a 3 by 0.5 collider.
        // startingPoint sits at that same local spot and Point B 4 units up. Both go into
        // platformMovement's private fields, with speed 2.
        GameObject platform = Obj("Platform", null, -3, 0), ride = Boxed("Movement Platform", false, platform, 0, -0.25f);
        ride.GetComponent<Collider2D>().size = new Vector2(3, 0.5f);
        platformMovement mover = platform.AddComponent<platformMovement>();
        Set(mover, "speed", 2f);
        Set(mover, "childPlatformTrans", ride.transform);
        Set(mover, "transformB", Obj("Point B", platform, 0, 4).transform);
        Set(mover, "startingPoint", Obj("Start Point", platform, 0, -0.25f).transform);
        // The push box is solid and has a body and a sprite renderer; its script is handed the
        // platform.
        GameObject box = Boxed("box push", false, null, -3.5f, 0.5f);
        box.AddComponent<Rigidbody2D>();
        box.AddComponent<SpriteRenderer>();
        box.AddComponent<interactiveObject>().movingPlatform = platform;
        // Both scrolls get the same script, but only hScroll is tagged Scroll afterwards. It can
        // be found by name because it was just made and is active.
        foreach (string name in new[] { "hScroll", "yScroll" })
        {
            GameObject scroll = Boxed(name, true);
            scroll.AddComponent<SpriteRenderer>();
            scroll.AddComponent<hScrollScript>();
        }
        GameObject.Find("hScroll").tag = "Scroll";
        Boxed("choose help", true).AddComponent<YHelp>();
        GameObject torch = Boxed("Torch", true);
        torch.tag = "Torch";
        // The flicker script's private light is the Light2D on the torch itself.
        Set(torch.AddComponent<lightFlicker>(), "flickeringLight", torch.AddComponent<Light2D>());
        // Meat has no script, only a solid box at (5, 0.5) and the Health tag.
        Boxed("Meat", false, null, 5, 0.5f).tag = "Health";
        Boxed("Level Dialogue", true, null, 8, 1).AddComponent<levelTriggerDia>();
        // Plain trigger boxes with no scripts, placed at the next free slots.
        foreach (string name in new[] { "flag", "chains", "vines", "gate", "button" }) Boxed(name, true);
    }

    /// <summary>
    /// A typed-answer fight: the Boss to click, its controller with the 20 questions whose answers
    /// the "voice" speaks, the answer field kept focused, the intro trigger, and the player.
    /// </summary>
    static void Boss(string scene)
    {
        MainCamera(true);
        Player();
        DictionaryBook();
        Inventory();
        GameObject boss = Boxed("Boss", true), voice = Obj("voice"), panel = Obj("questionPanel"), menu = Obj("menuPanel");
        // The question and menu panels start hidden.
        panel.SetActive(false);
        menu.SetActive(false);
        voice.AddComponent<AudioSource>();
        // Each boss word list holds 20 pairs, which QLeft and Counts(20) below rely on.
        bossStore[] questions = Data.BossQuestions(scene);
        // There is one clip per question, in question order and named by its typed answer, so
        // voiceAnswer[i] speaks the answer to questions[i]. For "3rd Boss" the first clip is
        // "san".
        AudioClip[] words = questions.Select(q => Clip(q.rightAnswer)).ToArray();
        // Any scene name other than "3rd Boss" gets bossVoice2.
        if (scene == "3rd Boss") voice.AddComponent<bossVoice>().voiceAnswer = words;
        else voice.AddComponent<bossVoice2>().voiceAnswer = words;
        GameObject controller = Obj("Boss Controller");
        controller.AddComponent<AudioSource>().clip = Clip("hit");
        bossController fight = controller.AddComponent<bossController>();
        // The animator lives on the Boss object, not on the controller.
        fight.anim = boss.AddComponent<Animator>();
        fight.questionPanel = panel;
        fight.menuPanel = menu;
        fight.voice = voice;
        fight.hearts = Hearts(10);
        fight.bossHearts = BossHearts();
        Set(fight, "bossScene", scene);
        fight.questions = questions;
        fight.QLeft = 20;
        fight.QNumber = Counts(20);
        // The answer field is a child of the hidden question panel.
        fight.answer = Obj("Answer", panel).AddComponent<InputField>();
        GameObject events = Obj("EventSystem");
        events.AddComponent<EventSystem>();
        events.AddComponent<focusInput>();
        Boxed("Boss Intro", true, null, 6, 1).AddComponent<triggerBoss>();
    }

    /// <summary>
    /// The last fight: a dialogue whose end starts it, the ten named questions with their answer
    /// layouts, the four answer zones to walk into, and "Only Menu" that leads to the ending.
    /// </summary>
    static void FinalBoss()
    {
        MainCamera(true);
        Player();
        DictionaryBook();
        // Talk also makes the Start Button, the Dialogue Manager and the Holder.
        Talk("Usagi", "So you have cleared every dungeon.", "Answer my ten questions to pass.", "Walk into the zone of the right answer!");
        GameObject panel = Obj("questionPanel"), transition = Obj("transitionPanel");
        panel.SetActive(false);
        transition.SetActive(false);
        GameObject controller = Obj("Final Boss Controller");
        controller.AddComponent<AudioSource>().clip = Clip("hit");
        finalBossController fight = controller.AddComponent<finalBossController>();
        fight.questionPanel = panel;
        fight.transitionPanel = transition;
        // One hidden layout is made per question, named "<question> answers", in FinalQuestions
        // order, so questionTexts[i] belongs to BossQuestions[i].
        fight.questionTexts = Data.FinalQuestions.Select(q => Obj(q + " answers", panel)).ToArray();
        foreach (GameObject layout in fight.questionTexts) layout.SetActive(false);
        fight.hearts = Hearts(10);
        fight.bossHearts = BossHearts();
        fight.Boss1 = Boxed("Final Boss", true);
        // The right answers cycle 1 to 4, so question index 5 wants zone 2.
        fight.BossQuestions = Data.FinalBossQuestions();
        fight.QLeft = 10;
        fight.QNumber = Counts(10);
        // "Only Menu" gets no fields set here; the wrapper's Fill gives its empty ones blanks.
        Obj("Only Menu").AddComponent<menuScript>();
        // Zones 1 to 4 sit at x 2, 4, 6 and 8. Each gets the script type named "finalBossAnswer"
        // plus its number, looked up in the assembly that holds finalBossController.
        for (int n = 1; n <= 4; n++) Boxed("Answer " + n, true, null, 2 * n, 0.5f).AddComponent(typeof(finalBossController).Assembly.GetType("finalBossAnswer" + n));
    }

    /// <summary>A dialogue, its start button and the "Holder" whose menu shows after it ends.</summary>
    static void Talk(string name, params string[] sentences)
    {
        GameObject start = Obj("Start Button");
        start.AddComponent<DialogueTrigger>().dialogue = new Dialogue { name = name, sentences = sentences };
        DialogueManager talk = Obj("Dialogue Manager").AddComponent<DialogueManager>();
        talk.startButton = start;
        // The manager's Animator goes on the manager's own object.
        talk.anim = talk.gameObject.AddComponent<Animator>();
        Obj("Holder").AddComponent<endScene>();
    }

    static GameObject[] BossHearts()
    {
        // Five plain objects, "Boss Heart 1" to "Boss Heart 5", with no collider or tag, unlike
        // Hearts.
        return Enumerable.Range(1, 5).Select(i => Obj("Boss Heart " + i)).ToArray();
    }

    static string[] Counts(int most)
    {
        // Gives most + 1 texts, "0" up to most, so a count n reads as Counts(most)[n]. Counts(7)
        // has eight entries.
        return Enumerable.Range(0, most + 1).Select(n => n.ToString()).ToArray();
    }

    /// <summary>
    /// Layer numbers; the player's masks use their bits, 1 &lt;&lt; 8 = 256 for ground and 1
    /// &lt;&lt; 9 = 512 for walls.
    /// </summary>
    const int Ground = 8, Wall = 9;

    /// <summary>The player on the ground, its cats shown by the saved choice.</summary>
    static void Player()
    {
        // The ground is 400 wide and 1 high at y -0.5, so its top is at y 0. The player's box is
        // at y 0.5, and groundCheck sits 0.5 below the player, on that top.
        GameObject ground = Boxed("Ground", false, null, 0, -0.5f);
        ground.layer = Ground;
        ground.GetComponent<Collider2D>().size = new Vector2(400, 1);
        GameObject player = Boxed("Player", false, null, 0, 0.5f);
        player.tag = "Player";
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<AudioSource>();
        playerMovement move = player.AddComponent<playerMovement>();
        move.animator = player.AddComponent<Animator>();
        move.moveSpeed = 2;
        move.jumpHeight = 6.5f;
        move.groundCheckRadius = 0.35f;
        move.groundCheck = Obj("groundCheck", player, 0, -0.5f).transform;
        move.whatIsGround = 1 << Ground;
        move.whatIsWall = 1 << Wall;
        // Big and Small are separate trigger boxes at the next slots, not children of the player.
        move.Big = Boxed("Big", true);
        move.Small = Boxed("Small", true);
        move.Small.tag = "Small";
        multiManager cats = Obj("Cats", player).AddComponent<multiManager>();
        // The player's cat objects are named as in Data.Cats, like the menu's selector children.
        foreach (string cat in Data.Cats) Obj(cat, cats.gameObject);
    }

    static GameObject[] Hearts(int count)
    {
        return Enumerable.Range(0, count).Select(i =>
        {
            // Hearts are numbered from 1, tagged "Hearts" and placed at the next free slots.
            GameObject heart = Boxed("Heart " + (i + 1), true);
            heart.tag = "Hearts";
            return heart;
        }).ToArray();
    }

    /// <summary>The dictionary with its two pages, which each scene that has it brings.</summary>
    static void DictionaryBook()
    {
        GameObject book = Boxed("Dictionary", true, null, 0, 8);
        book.AddComponent<AudioSource>();
        dictionaryScript words = book.AddComponent<dictionaryScript>();
        words.fullDictionary = Obj("fullDictionary", book);
        changeDictionary pages = book.AddComponent<changeDictionary>();
        // Both pages are children of fullDictionary, at local x 2 and 4. Page 2 starts hidden so
        // page 1 shows first.
        pages.dictionary1 = Boxed("full dictionary 1", true, words.fullDictionary, 2, 0);
        pages.dictionary2 = Boxed("full dictionary 2", true, words.fullDictionary, 4, 0);
        pages.dictionary2.SetActive(false);
        // This Fill passes the book as parent, so the script's other empty fields become children
        // of the book. The wrapper's later Fill would put them at the root.
        Fill(words, book);
    }

    /// <summary>The scroll inventory with an icon a row, named as inventoryManager matches them.</summary>
    static void Inventory()
    {
        GameObject manager = Obj("Inventory Manager");
        manager.AddComponent<AudioSource>();
        inventoryManager inventory = manager.AddComponent<inventoryManager>();
        inventory.inventory = Obj("inventory");
        // The last two names are "Y" and "W", so those icons are "scroll_y" and "scroll_w" and go
        // into scrollY and scrollW. Every icon is a Scroll-tagged trigger inside the inventory
        // object.
        foreach (string row in new[] { "Vowel", "KA", "SA", "TA", "NA", "MA", "RA", "HA", "Y", "W" })
        {
            GameObject icon = Boxed("scroll_" + row.ToLowerInvariant(), true, inventory.inventory);
            icon.tag = "Scroll";
            Set(inventory, "scroll" + row, icon);
        }
    }

    static void MainCamera(bool follow)
    {
        GameObject camera = Obj("Main Camera");
        // A z of -10 puts the camera in front of the objects, which are built at z 0. The
        // MainCamera tag marks it as the main camera that Host.Click reads through Camera.main.
        camera.transform.position = new Vector3(0, 3.5f, -10);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        if (follow) camera.AddComponent<cameraFollow>();
    }

    /// <summary>
    /// The x of the last box placed by slot; Scene resets it to 0 for each build.
    /// </summary>
    static float slot;

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        GameObject g = new GameObject(name);
        if (parent) g.transform.parent = parent.transform;
        // The position is set after parenting, so x and y are local to the parent, or world values
        // at the root.
        g.transform.localPosition = new Vector3(x, y, 0);
        return g;
    }

    /// <summary>An object with a box collider; without a place it gets the next free one on the row.</summary>
    static GameObject Boxed(string name, bool trigger, GameObject parent = null, float x = float.NaN, float y = 4)
    {
        // NaN means no place was given. In that case slot grows by 2 first, so the first such box
        // in a scene is at (2, 4) and the next at (4, 4), relative to any parent.
        GameObject g = Obj(name, parent, float.IsNaN(x) ? slot += 2 : x, y);
        g.AddComponent<Collider2D>().isTrigger = trigger;
        return g;
    }

    /// <summary>Sets a field the script keeps private but shows in the editor.</summary>
    static void Set(object script, string field, object value)
    {
        // Public fields are found too. A name with no such field gives a null FieldInfo, and
        // SetValue then throws NullReferenceException.
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
    }

    /// <summary>
    /// Gives every object field the editor shows and the builder left empty a blank object, component
    /// or asset named after the field.
    /// </summary>
    static void Fill(MonoBehaviour script, GameObject parent)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            // This is the editor's test for showing a field: public, or marked SerializeField.
            bool shown = f.IsPublic || f.IsDefined(typeof(SerializeField));
            // Only fields of a UnityEngine.Object type that are still null are filled. Numbers,
            // strings and arrays such as GameObject[] are left as they are.
            if (!shown || !typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) || f.GetValue(script) != null) continue;
            object value;
            // A GameObject field gets a new object, a Transform field that object's transform, and
            // any other component type is added to a new object. The object is named after the
            // field, and so is an asset made for other types such as AudioClip.
            if (f.FieldType == typeof(GameObject)) value = Obj(f.Name, parent);
            else if (f.FieldType == typeof(Transform)) value = Obj(f.Name, parent).transform;
            else if (typeof(Component).IsAssignableFrom(f.FieldType)) value = Obj(f.Name, parent).AddComponent(f.FieldType);
            else value = Asset(f.FieldType, f.Name);
            f.SetValue(script, value);
        }
    }

    static AudioClip Clip(string name)
    {
        return (AudioClip)Asset(typeof(AudioClip), name);
    }

    static UnityEngine.Object Asset(Type type, string name)
    {
        // Each asset type needs a public parameterless constructor for Activator.
        UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
        asset.name = name;
        return asset;
    }
}
