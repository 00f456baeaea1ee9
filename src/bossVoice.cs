/*
 * Plays a spoken clip chosen by the correct answer of a boss question. bossController calls
 * makeSound on the object named "voice" from setCurrentQuestion when its bossScene is "3rd Boss",
 * right after picking the question. The AudioSource is cached in Start, and every clip goes
 * through it, so makeSound needs Start to have run first. playAgain then replays whatever
 * makeSound last loaded.
 */
using UnityEngine;

public class bossVoice : MonoBehaviour
{
    /// <summary>
    /// This is the single source for every clip, so loading a new clip replaces the previous one.
    /// </summary>
    AudioSource voiceSource;
    /// <summary>
    /// The inspector order must follow the string tests in makeSound: element i is the recording
    /// for the i-th answer tested. The array needs 20 entries so that every branch indexes inside
    /// it.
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
    /// Compares rightAnswer with each string in turn, using exact, case-sensitive equality. The
    /// first match sets the clip, starts playback and returns. For example, "umi" is the fourth
    /// test and loads voiceAnswer[3]. An answer that matches none of the strings plays nothing and
    /// leaves the previously loaded clip on the source.
    /// </summary>
    public void makeSound(bossStore currentQuestionVoice)
    {
        // The order of these tests decides which index each answer uses, so inserting a new answer
        // shifts nothing only if it is added at the end with the next index.
        if (currentQuestionVoice.rightAnswer == "san")
        {
            voiceSource.clip = voiceAnswer[0];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "ni")
        {
            voiceSource.clip = voiceAnswer[1];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "ame")
        {
            voiceSource.clip = voiceAnswer[2];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "umi")
        {
            voiceSource.clip = voiceAnswer[3];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "osoi")
        {
            voiceSource.clip = voiceAnswer[4];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "gatsu")
        {
            voiceSource.clip = voiceAnswer[5];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "onna")
        {
            voiceSource.clip = voiceAnswer[6];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "ongaku")
        {
            voiceSource.clip = voiceAnswer[7];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "natsu")
        {
            voiceSource.clip = voiceAnswer[8];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "namae")
        {
            voiceSource.clip = voiceAnswer[9];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "nani")
        {
            voiceSource.clip = voiceAnswer[10];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "nen")
        {
            voiceSource.clip = voiceAnswer[11];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "nemui")
        {
            voiceSource.clip = voiceAnswer[12];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "mae")
        {
            voiceSource.clip = voiceAnswer[13];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "nomu")
        {
            voiceSource.clip = voiceAnswer[14];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "man")
        {
            voiceSource.clip = voiceAnswer[15];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "mizu")
        {
            voiceSource.clip = voiceAnswer[16];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "kanashii")
        {
            voiceSource.clip = voiceAnswer[17];
            voiceSource.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "motsu")
        {
            voiceSource.clip = voiceAnswer[18];
            voiceSource.Play();
            return;
        }
        // This is the last test, so nothing follows it and it needs no return.
        if (currentQuestionVoice.rightAnswer == "nihongo")
        {
            voiceSource.clip = voiceAnswer[19];
            voiceSource.Play();
        }
    }

    /// <summary>
    /// Restarts the clip currently on the source. After an unmatched answer this is still the clip
    /// from the last match, or whatever clip the AudioSource began with.
    /// </summary>
    public void playAgain()
    {
        voiceSource.Play();
    }
}
