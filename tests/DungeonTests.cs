/*
 * Plays the "Vowel Dungeon" scene through scripted commands and checks object positions, scales,
 * component values and the text that Run returns. The tests cover walking and jumping, size
 * pickups, Yurei questions answered through Answer, walls and the door, meat, pausing, the chest
 * and inventory, and the dictionary kept across a scene load. They also cover platforms, wall
 * scrolls, the torch and one-time dialogue. Positions are read through At, and size and landing
 * checks rely on the stub body resting its box on the top of the collider below.
 */
using UnityEngine;
using UnityEngine.Experimental.Rendering.LWRP;
using Xunit;

public class DungeonTests : DungeonPlay
{
    public DungeonTests()
    {
        Run("scene \"Vowel Dungeon\"");
    }

    /// <summary>
    /// Finds only active objects, so a hidden or removed name throws here instead of returning a
    /// position.
    /// </summary>
    static Vector3 At(string name)
    {
        return Find(name).transform.position;
    }

    [Fact]
    public void CatWalksTurnsJumpsTwiceAndTheCameraFollows()
    {
        Run("hold d 1");
        // One second of holding d must leave the cat near x 2.
        Assert.InRange(At("Player").x, 1.9f, 2.1f);
        Run("hold a 0.1", "wait 2");
        // Turning left is shown by a negative x scale rather than by a separate sprite.
        Assert.Equal(-1, Find("Player").transform.localScale.x);
        Assert.InRange(At("Main Camera").x - At("Player").x, -0.05f, 0.05f);
        Rigidbody2D body = Get<Rigidbody2D>("Player");
        // The second press comes 0.3 s into the first jump, so the cat is in the air. A third
        // press must not give another upward boost.
        Run("key space", "wait 0.3", "key space");
        Assert.True(body.velocity.y > 6, "second jump");
        Run("wait 0.1", "key space");
        Assert.True(body.velocity.y < 6, "no third jump");
        Run("wait 2");
        // A one-unit box rests with its centre half a unit above the top it lands on, so y 0.5
        // means the cat landed on a surface whose top is at 0.
        Assert.InRange(At("Player").y, 0.45f, 0.55f);
    }

    [Fact]
    public void BigAndSmallLastTwoSecondsAndComeBackTwoLater()
    {
        Run("press Player makeBig", "wait 1");
        Assert.Equal(3, Find("Player").transform.localScale.y);
        // With a y scale of 3 the box is 3 units tall, so resting on a top at 0 puts the centre at
        // 1.5.
        Assert.InRange(At("Player").y, 1.45f, 1.55f);
        Assert.False(Find("Big"));
        Run("wait 1");
        Assert.Equal(1, Find("Player").transform.localScale.y);
        Assert.False(Find("Small"));
        Run("wait 2");
        // Each pickup is gone while its effect lasts and active again two seconds after the effect
        // ends.
        Assert.True(Find("Small") && Find("Big"));
        Assert.InRange(At("Player").y, 0.45f, 0.55f);
        Run("press Player makeSmall", "wait 1");
        Assert.Equal(0.5f, Find("Player").transform.localScale.y);
        // At a y scale of 0.5 the box is half a unit tall, so the centre rests at 0.25.
        Assert.InRange(At("Player").y, 0.2f, 0.3f);
        Run("wait 3", "hold d 1.5");
        Assert.InRange(At("Player").y, 0.45f, 0.55f);
    }

    [Fact]
    public void RightAnswerKillsTheClosestYureiWrongCostsAHeart()
    {
        string opened = Run("click Yurei");
        Assert.Contains("shown questionPanel", opened);
        Assert.Contains("hidden clickInventory", opened);
        string wrong = Answer(false);
        // Heart 5 is the first heart lost, which gives the player five hearts here, the same
        // number the meat test spends.
        Assert.Contains("hidden Heart 5", wrong);
        Assert.Contains("shown heartParticle", wrong);
        GameObject closest = Find("Yurei");
        string right = Answer(true);
        // The counter starts at 7 and drops by one on each right answer, which is why seven
        // answers end on "0" in the wall test.
        Assert.Contains("printNumber: \"6\"", right);
        Assert.Contains("hidden questionPanel", right);
        Assert.Equal(true, closest.GetComponent<Animator>().values["isDead"]);
        // The dead Yurei is removed only after a delay, so the test waits 1.25 s for it.
        Assert.Contains("removed Yurei", Run("wait 1.25"));
        Assert.False(closest);
    }

    [Fact]
    public void WallsOpenAtTheirCountsAndTheLastOpensTheDoor()
    {
        // Lists, in order, the wall that must open after each of the seven right answers; null
        // means no wall opens. Only the sixth answer (i == 5) shows the door.
        string[] opened = { "blockWall5", "blockWall3", null, "blockWall1", "blockWall4", "blockWall2", null };
        for (int i = 0; i < 7; i++)
        {
            // The 1.3 second wait covers the 1.25 second removal of the killed Yurei, so every
            // enemy is gone after the seventh answer.
            string output = Answer(true) + Run("wait 1.3");
            if (opened[i] != null) Assert.Contains("hidden " + opened[i], output);
            Assert.Equal(i == 5, output.Contains("shown Door"));
        }
        Assert.Equal("0", Get<UnityEngine.UI.Text>("printNumber").text);
        Assert.Empty(Object.FindObjectsOfType<Enemy>());
    }

    [Fact]
    public void MeatAtFullHealthAddsNoHeartSoFiveWrongAnswersDie()
    {
        // At full health the meat is still used up but adds no heart, so five wrong answers are
        // still enough to die.
        Run("touch Player Meat");
        Assert.True(Find("Heart 5"));
        for (int i = 0; i < 4; i++) Answer(false);
        Assert.Contains("hidden Heart 1", Answer(false));
        Assert.True(Find("died"));
        Assert.False(Find("questionPanel"));
        Assert.False(Find("Meat"));
    }

    [Fact]
    public void MeatGivesAHeartBack()
    {
        Answer(false);
        string eaten = Run("touch Player Meat");
        Assert.Contains("shown Heart 5", eaten);
        Assert.Contains("removed Meat", eaten);
    }

    [Fact]
    public void PauseHoldsTheYureisDeathUntilContinue()
    {
        Answer(true);
        Assert.Contains("shown menuPanel", Run("press \"Question Manager\" PauseGame"));
        // While the game is paused the dying Yurei is not removed, even after two seconds.
        Assert.DoesNotContain("removed", Run("wait 2"));
        Run("press \"Question Manager\" ContinueGame");
        Assert.Contains("removed Yurei", Run("wait 1.25"));
    }

    [Fact]
    public void ChestGivesItsScrollAndTheInventoryShowsIt()
    {
        // The box touching and leaving the chest must not open it; only the player's touch that
        // follows gives the scroll.
        Run("touch \"box push\" \"Vowel Chest\"", "leave \"box push\" \"Vowel Chest\"");
        string opened = Run("touch Player \"Vowel Chest\"", "leave Player \"Vowel Chest\"");
        Assert.Contains("shown scroll_vowel", opened);
        Assert.Contains("shown newScroll", opened);
        Assert.Equal(true, Get<Animator>("Vowel Chest").values["isOpen"]);
        // Once opened, the chest loses its chestScript, so it cannot give the scroll again.
        Assert.Null(Get<chestScript>("Vowel Chest"));
        Assert.Contains("shown inventory", Run("key e"));
        string big = Run("click scroll_vowel");
        Assert.Contains("shown bigScrollVowel", big);
        Assert.Contains("hidden newScroll", big);
        Assert.Contains("hidden bigScrollVowel", Run("click scroll_vowel"));
        // Clicking the KA scroll after the vowel scroll switches which large scroll is shown, so
        // the next vowel click has to show it again.
        Run("press \"Inventory Manager\" spawnScrollKA", "click scroll_vowel", "click scroll_ka");
        Assert.Contains("shown bigScrollVowel", Run("click scroll_vowel"));
        Assert.Contains("hidden inventory", Run("key e"));
        // After the inventory is closed and opened again, the vowel scroll still opens its large
        // view.
        Assert.Contains("shown bigScrollVowel", Run("key e", "click scroll_vowel"));
    }

    [Fact]
    public void DictionaryUnlocksOpensFlipsPagesAndKeepsWordsInTheNextScene()
    {
        string unlocked = Run("rclick Yurei");
        Assert.Contains("shown newWordAlert", unlocked);
        Assert.Contains("plays dictionaryOpen", unlocked);
        string open = Run("click Dictionary");
        Assert.Contains("shown fullDictionary", open);
        Assert.Equal("Ghost: ゆれい", Get<UnityEngine.UI.Text>("ghostVocab").text);
        Assert.Contains("shown full dictionary 2", Run("press Dictionary checkingButtonRight"));
        Assert.Contains("shown full dictionary 1", Run("press Dictionary checkingButtonLeft"));
        Assert.Contains("hidden fullDictionary", Run("click Dictionary"));
        GameObject book = Find("Dictionary");
        Run("scene \"3rd Boss\"", "rclick Boss", "wait 0.1");
        // Assert.Same shows the same dictionary object survives the scene load, and Assert.Single
        // shows no second dictionary is made in the new scene.
        Assert.Same(book, Find("Dictionary"));
        Assert.Single(Object.FindObjectsOfType<dictionaryScript>());
        Assert.Equal("Ghost: ゆれい", Get<UnityEngine.UI.Text>("ghostVocab").text);
        Assert.Equal("Test: しけん", Get<UnityEngine.UI.Text>("testVocab").text);
    }

    [Fact]
    public void DoorShowsLevelCompleteAndLoadsReplayNextAndMenu()
    {
        // Six right answers open the door, and every scene load resets this, so the test answers
        // six more times in each scene.
        for (int i = 0; i < 6; i++) Answer(true);
        Assert.Contains("shown levelComplete", Run("touch Player Door"));
        Assert.Contains("scene: Vowel Dungeon", Run("press Door replayLevel"));
        for (int i = 0; i < 6; i++) Answer(true);
        Assert.Contains("scene: KA Dungeon", Run("press Door level2"));
        Assert.True(Find("KA Chest"));
        for (int i = 0; i < 6; i++) Answer(true);
        Assert.Contains("scene: Menu", Run("press Door toMenu"));
    }

    [Fact]
    public void BoxRevealsThePlatformWhichPatrolsAndCarriesThePlayerAndTheBox()
    {
        Run("hold a 1.2");
        string touched = Run("touch Player \"box push\"");
        Assert.Contains("shown Platform", touched);
        Assert.Contains("box push sprite: boxSprite2", touched);
        Assert.Contains("box push sprite: boxSprite1", Run("leave Player \"box push\""));
        Run("touch Player \"Movement Platform\"", "touch \"box push\" \"Movement Platform\"", "wait 1");
        // The platform's top is 0.25 above its centre. The player and the box each rest with their
        // centres 0.5 above that top.
        float top = At("Movement Platform").y + 0.25f;
        Assert.True(top > 1.5f);
        Assert.InRange(At("Player").y - 0.5f, top - 0.05f, top + 0.05f);
        Assert.InRange(At("box push").y - 0.5f, top - 0.05f, top + 0.05f);
        Run("wait 2.5");
        // While patrolling, the platform stays between heights 1 and 3.5.
        Assert.InRange(At("Movement Platform").y, 1, 3.5f);
    }

    [Fact]
    public void HaPlatformMovesOnlyOnSetUpSetDownAndStop()
    {
        Run("scene \"HA Dungeon\"", "touch Player \"box push\"", "wait 1");
        // In the HA Dungeon, touching the box does not start the platform, which stays at -0.25 to
        // three decimal places.
        Assert.Equal(-0.25, At("Movement Platform").y, 3);
        Run("press Platform setUp", "wait 1", "press Platform stop");
        float stopped = At("Movement Platform").y;
        Assert.InRange(stopped, 1.5f, 2);
        Run("wait 1");
        // After stop, the platform stays exactly where it was.
        Assert.Equal(stopped, At("Movement Platform").y);
        Run("press Platform setDown", "wait 2");
        Assert.Equal(-0.25, At("Movement Platform").y, 3);
    }

    [Fact]
    public void WallScrollsFlipAndHelpShowsAndHides()
    {
        Assert.Contains("hScroll sprite: HP", Run("click hScroll"));
        Assert.Contains("yScroll sprite: HB", Run("click yScroll"));
        Assert.Contains("shown yHelping", Run("click \"choose help\""));
        Assert.Contains("hidden yHelping", Run("click \"choose help\""));
    }

    [Fact]
    public void TorchFlickersBetweenItsIntensities()
    {
        Light2D light = Get<Light2D>("Torch");
        float first = light.intensity;
        Run("wait 0.1");
        Assert.NotEqual(first, light.intensity);
        // The torch's intensity changes within 0.1 s and stays between 0.9 and 1.1.
        Assert.InRange(light.intensity, 0.9f, 1.1f);
    }

    [Fact]
    public void LevelDialogueShowsOnce()
    {
        string entered = Run("touch Player \"Level Dialogue\"");
        Assert.Contains("shown extraDialogue", entered);
        Assert.Contains("removed Level Dialogue", entered);
        // The dialogue trigger is removed on the first touch, so touching it again finds no active
        // object of that name.
        Assert.StartsWith("? no active object", Run("touch Player \"Level Dialogue\""));
    }
}
