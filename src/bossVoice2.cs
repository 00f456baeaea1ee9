/*
 * Plays a spoken clip picked by the correct answer of a boss question, using a second set of
 * answers and clips. bossController reaches makeSound2 through the object named "voice" when its
 * bossScene is "4th Boss", at the moment a new question is drawn. Start caches the AudioSource
 * that every clip plays through, so calls must come after it has run. playAgain replays the clip
 * last loaded.
 */
using UnityEngine;

public class bossVoice2 : MonoBehaviour
{
    /// <summary>
    /// A single shared source, so setting a new clip drops the previous one.
    /// </summary>
    AudioSource voiceSource;
    /// <summary>
    /// Each element must match the makeSound2 test at the same position, counting from zero. Twenty
    /// entries are needed for the last branch to stay in range.
    /// </summary>
    public AudioClip[] voiceAnswer;
    void Start()
    {
        voiceSource = GetComponent<AudioSource>();
    }

    void Update()
    {

    }
    /// <summary>
    /// Tests rightAnswer against each string with exact equality, top to bottom, and stops at the
    /// first match after starting that clip. For example, "hana" is the fourth test and plays
    /// voiceAnswer[3]. Because matching is exact, "kuruma" does not stop at the "kuru" test; it
    /// falls through to its own test and plays voiceAnswer[12]. A string that matches nothing
    /// leaves the source untouched.
    /// </summary>
    public void makeSound2(bossStore currentQuestionVoice)
    {
        if (currentQuestionVoice.rightAnswer == "hairu")
        {
            voiceSource.clip = voiceAnswer[0];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "hachi")
        {
            voiceSource.clip = voiceAnswer[1];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "hataraku")
        {
            voiceSource.clip = voiceAnswer[2];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "hana")
        {
            voiceSource.clip = voiceAnswer[3];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "hito")
        {
            voiceSource.clip = voiceAnswer[4];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "gohan")
        {
            voiceSource.clip = voiceAnswer[5];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "fuku")
        {
            voiceSource.clip = voiceAnswer[6];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "ofuro")
        {
            voiceSource.clip = voiceAnswer[7];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "hon")
        {
            voiceSource.clip = voiceAnswer[8];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "roku")
        {
            voiceSource.clip = voiceAnswer[9];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "kirei")
        {
            voiceSource.clip = voiceAnswer[10];
            voiceSource.Play();
            return;
        }
        // Because matching is exact, "kuru" plays voiceAnswer[11] only for that exact string and
        // is never triggered by "kuruma".
        if (currentQuestionVoice.rightAnswer == "kuru")
        {
            voiceSource.clip = voiceAnswer[11];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "kuruma")
        {
            voiceSource.clip = voiceAnswer[12];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "kuroi")
        {
            voiceSource.clip = voiceAnswer[13];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "shiroi")
        {
            voiceSource.clip = voiceAnswer[14];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "shinbun")
        {
            voiceSource.clip = voiceAnswer[15];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "tsukuru")
        {
            voiceSource.clip = voiceAnswer[16];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "miru")
        {
            voiceSource.clip = voiceAnswer[17];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "neru")
        {
            voiceSource.clip = voiceAnswer[18];
            voiceSource.Play();
            return;
        }
        // This is the final test, so no return is needed after it.
        if (currentQuestionVoice.rightAnswer == "suru")
        {
            voiceSource.clip = voiceAnswer[19];
            voiceSource.Play();
        }
    }

    /// <summary>
    /// Replays the currently loaded clip without changing it. This is the clip from the last
    /// successful match, or the source's initial clip if there has been none.
    /// </summary>
    public void playAgain()
    {
        voiceSource.Play();
    }
}
