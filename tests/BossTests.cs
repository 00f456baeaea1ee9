/*
 * Plays the boss fight through scripted commands and checks the text that Run returns for shown
 * and hidden objects, sounds and field values. Each test starts in the "3rd Boss" scene, clicks
 * the boss to open the question panel, and types answers into the Answer field. Fight looks up the
 * bossController again on every read, so currentQuestion always gives the question being asked at
 * that moment.
 */
using UnityEngine;
using Xunit;

public class BossTests : Play
{
    public BossTests()
    {
        Run("scene \"3rd Boss\"");
    }

    /// <summary>
    /// The controller is found by its object name, so this fails if "Boss Controller" is inactive
    /// or missing.
    /// </summary>
    static bossController Fight { get { return Get<bossController>("Boss Controller"); } }

    static string Type(string answer)
    {
        // Types the text into the Answer field, then sends the return key, which submits it as one
        // answer.
        return Run("type Answer \"" + answer + "\"", "key return");
    }

    [Fact]
    public void RightAnswersWoundTheBossUntilTheEndScreen()
    {
        // The one-second wait after the click gives the question panel and the voice time to
        // appear in the output.
        string opened = Run("click Boss", "wait 1");
        Assert.Contains("shown questionPanel", opened);
        Assert.Contains("sound: voice plays " + Fight.currentQuestion.rightAnswer, opened);
        string output = "";
        // With a boss heart falling on every fourth right answer, 19 answers drop hearts 5, 4, 3
        // and 2 (at answers 4, 8, 12 and 16), while Boss Heart 1 must still be active.
        for (int i = 0; i < 19; i++) output += Type(Fight.currentQuestion.rightAnswer);
        Assert.Contains("printQ: \"1\"", output);
        Assert.Contains("sound: Boss Controller plays hit", output);
        Assert.Equal("boss", Get<Animator>("Boss").values["state"]);
        for (int i = 5; i > 1; i--) Assert.Contains("hidden Boss Heart " + i, output);
        Assert.True(Find("Boss Heart 1"));
        // The twentieth right answer drops Boss Heart 1. The end screen, the door and the hidden
        // panel are checked in output that also covers a further 0.1 second wait.
        string last = Type(Fight.currentQuestion.rightAnswer) + Run("wait 0.1");
        Assert.Contains("hidden Boss Heart 1", last);
        Assert.Contains("shown endCanvas", last);
        Assert.Contains("shown bossDoor", last);
        Assert.Contains("hidden questionPanel", last);
        Assert.DoesNotContain("error", last);
    }

    [Fact]
    public void BossHeartFallsEveryFourthRightAnswer()
    {
        Run("click Boss", "wait 1");
        for (int i = 0; i < 3; i++) Assert.DoesNotContain("Boss Heart", Type(Fight.currentQuestion.rightAnswer));
        // The fourth right answer is the first that drops a boss heart, and it drops the highest
        // one, number 5.
        Assert.Contains("hidden Boss Heart 5", Type(Fight.currentQuestion.rightAnswer));
    }

    [Fact]
    public void WrongAnswerCostsAHeartAndKeepsTheQuestionUntilDied()
    {
        Run("click Boss", "wait 1");
        bossStore asked = Fight.currentQuestion;
        // A trailing space makes the answer wrong, so answers are compared as typed, with no
        // trimming.
        string wrong = Type(asked.rightAnswer + " ");
        // Hearts are lost from the top: the first wrong answer hides Heart 10. The 1 + 8 + 1 wrong
        // answers below therefore reach Heart 1 and death.
        Assert.Contains("hidden Heart 10", wrong);
        // A wrong answer clears the field but keeps the same question object.
        Assert.Contains("Answer: \"\"", wrong);
        Assert.Same(asked, Fight.currentQuestion);
        for (int i = 0; i < 8; i++) Type("nope");
        string died = Type("NOPE");
        Assert.Contains("hidden Heart 1", died);
        Assert.Contains("shown died", died);
        Assert.Contains("hidden questionPanel", died);
    }

    [Fact]
    public void VoiceReplaysTheSameWordInTheFourthBoss()
    {
        Run("scene \"4th Boss\"", "click Boss", "wait 1");
        string word = Fight.currentQuestion.rightAnswer;
        // The word asked in the fourth boss comes from that scene's list in Data.BossWords.
        Assert.Contains(word, Data.BossWords["4th Boss"]);
        Assert.Contains("sound: voice plays " + word, Run("press voice playAgain"));
    }

    [Fact]
    public void AnswerBoxGetsFocusBackAfterAClickElsewhere()
    {
        // Clicking the boss after typing takes the focus away, and the answer box must then get it
        // back.
        Run("click Boss", "wait 1", "type Answer ni", "click Boss");
        Assert.EndsWith(" focused", Run("show Answer").TrimEnd());
        Assert.DoesNotContain("focused", Run("show Boss"));
    }

    [Fact]
    public void PauseHoldsTheQuestionUntilContinue()
    {
        // Pausing right after the click, before the one-second wait, keeps the panel from opening
        // for as long as the game is paused.
        Run("click Boss", "press \"Boss Controller\" PauseGame");
        Assert.True(Find("menuPanel"));
        Assert.DoesNotContain("questionPanel", Run("wait 2"));
        Run("press \"Boss Controller\" ContinueGame");
        Assert.Contains("shown questionPanel", Run("wait 1"));
    }

    [Fact]
    public void IntroSpeechShowsOnce()
    {
        // The intro trigger shows the speech once and is then gone, so it cannot fire a second
        // time.
        Assert.Contains("shown introSpeech", Run("touch Player \"Boss Intro\""));
        Assert.False(Find("Boss Intro"));
    }
}
