/*
 * Drives the Ending and Final Boss scenes through Play's commands, then checks the printed output
 * and component state. Talk plays the opening dialogue through, and Zone answers the current boss
 * question by entering and leaving an answer zone. The tests chain these with timed waits to pin
 * when panels, hearts and scenes change.
 */
using UnityEngine;
using Xunit;

public class FinalTests : Play
{
    static string Talk()
    {
        // Opens the dialogue and presses through three sentences, which the Ending test shows is
        // enough to close it.
        return Run("press \"Start Button\" TriggerDialogue", "press \"Dialogue Manager\" displayNextSentence",
            "press \"Dialogue Manager\" displayNextSentence", "press \"Dialogue Manager\" displayNextSentence");
    }

    static string Zone(bool right)
    {
        int zone = Get<finalBossController>("Final Boss Controller").BossCurrentQuestion.rightAnswer;
        // A wrong zone steps to the next of 1 to 4 and wraps, so it never matches the right one:
        // right answer 2 gives 3, and right answer 4 gives 4 % 4 + 1 = 1.
        if (!right) zone = zone % 4 + 1;
        return Run("touch Player \"Answer " + zone + "\"", "leave Player \"Answer " + zone + "\"");
    }

    [Fact]
    public void DialogueShowsItsSentencesThenTheMenuOffersMenuAndThanks()
    {
        Run("scene Ending");
        string opened = Run("press \"Start Button\" TriggerDialogue");
        Assert.Contains("hidden Start Button", opened);
        Assert.Contains("nameText: \"Mina\"", opened);
        Assert.Contains("dialogueText: \"The Final Boss is gone", opened);
        Assert.Equal(true, Get<Animator>("Dialogue Manager").values["IsOpen"]);
        Assert.Contains("dialogueText: \"You can read", Run("press \"Dialogue Manager\" displayNextSentence"));
        Run("press \"Dialogue Manager\" displayNextSentence");
        Assert.Contains("hidden blockWall", Run("press \"Dialogue Manager\" displayNextSentence"));
        Assert.Equal(false, Get<Animator>("Dialogue Manager").values["IsOpen"]);
        // The menu appears between 3.9 and 4 seconds after the dialogue closes.
        Assert.DoesNotContain("menuCanvas", Run("wait 3.9"));
        Assert.Contains("shown menuCanvas", Run("wait 0.1"));
        Assert.Contains("scene: Thanks Screen", Run("press Holder gotoThanks"));
        Assert.Contains("scene: Menu", Run("press Holder toMenu"));
    }

    [Fact]
    public void DialogueEndStartsTheFightAndTenRightAnswersLeadToTheEnding()
    {
        Run("scene \"Final Boss\"");
        // No question panel shows within 0.9 seconds of the dialogue ending; the next 0.1 seconds
        // brings it.
        Assert.DoesNotContain("questionPanel", Talk() + Run("wait 0.9"));
        string asked = Run("wait 0.1");
        string question = Get<finalBossController>("Final Boss Controller").BossCurrentQuestion.question;
        Assert.Contains("shown questionPanel", asked);
        Assert.Contains("shown " + question + " answers", asked);
        string wrong = Zone(false);
        Assert.Contains("hidden Heart 10", wrong);
        // A wrong answer costs the top heart but keeps the same question.
        Assert.Equal(question, Get<finalBossController>("Final Boss Controller").BossCurrentQuestion.question);
        string output = "";
        // Nine right answers, a second apart, must hit the boss and hide Boss Hearts 5 down to 2
        // (i runs 5, 4, 3, 2); the tenth, below, ends the fight.
        for (int i = 0; i < 9; i++) output += Zone(true) + Run("wait 1");
        Assert.Contains("sound: Final Boss Controller plays hit", output);
        for (int i = 5; i > 1; i--) Assert.Contains("hidden Boss Heart " + i, output);
        Assert.Contains("printQ: \"1\"", output);
        string last = Zone(true);
        Assert.Contains("shown transitionPanel", last);
        Assert.Contains("hidden Final Boss", last);
        string transition = Run("wait 2");
        Assert.Contains("scene: Loading", transition);
        // Loading follows 2 seconds after the tenth answer, then Ending after 4.3 more.
        Assert.DoesNotContain("error", transition);
        Assert.Contains("scene: Ending", Run("wait 4.3"));
    }

    [Fact]
    public void WrongZonesCostHeartsUntilDied()
    {
        Run("scene \"Final Boss\"");
        Talk();
        Run("wait 1");
        // Only the tenth of ten wrong answers is checked; it must take the last heart.
        for (int i = 0; i < 9; i++) Zone(false);
        string died = Zone(false);
        Assert.Contains("hidden Heart 1", died);
        Assert.Contains("shown died", died);
        Assert.Contains("hidden questionPanel", died);
    }

    [Fact]
    public void PauseHoldsTheFirstQuestionUntilContinue()
    {
        Run("scene \"Final Boss\"");
        Talk();
        Assert.Contains("shown menuPanel", Run("press \"Final Boss Controller\" PauseGame"));
        // While paused, the first question stays withheld past its usual 1 second.
        Assert.DoesNotContain("questionPanel", Run("wait 2"));
        Run("press \"Final Boss Controller\" ContinueGame");
        Assert.Contains("shown questionPanel", Run("wait 1"));
    }
}
