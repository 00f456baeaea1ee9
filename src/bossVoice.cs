using UnityEngine;

/// <summary>
/// Plays the spoken clip for a question in the "3rd Boss" fight, picked by the question's right
/// answer.
/// </summary>
public class bossVoice : MonoBehaviour
{
    AudioSource voiceList;
    /// <summary>
    /// Order is fixed by makeSound: index 0 is "san" through index 19 "nihongo", so 20 clips are
    /// needed in that order.
    /// </summary>
    public AudioClip[] voiceAnswer;
    void Start()
    {
        voiceList = GetComponent<AudioSource>();
    }

    void Update()
    {

    }

    /// <summary>
    /// Comparisons are exact and case-sensitive, and the first match returns. An answer not listed
    /// plays nothing and leaves the previous clip on the source.
    /// </summary>
    public void makeSound(bossStore currentQuestionVoice)
    {
        if (currentQuestionVoice.rightAnswer == "san")
        {
            voiceList.clip = voiceAnswer[0];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "ni")
        {
            voiceList.clip = voiceAnswer[1];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "ame")
        {
            voiceList.clip = voiceAnswer[2];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "umi")
        {
            voiceList.clip = voiceAnswer[3];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "osoi")
        {
            voiceList.clip = voiceAnswer[4];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "gatsu")
        {
            voiceList.clip = voiceAnswer[5];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "onna")
        {
            voiceList.clip = voiceAnswer[6];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "ongaku")
        {
            voiceList.clip = voiceAnswer[7];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "natsu")
        {
            voiceList.clip = voiceAnswer[8];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "namae")
        {
            voiceList.clip = voiceAnswer[9];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "nani")
        {
            voiceList.clip = voiceAnswer[10];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "nen")
        {
            voiceList.clip = voiceAnswer[11];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "nemui")
        {
            voiceList.clip = voiceAnswer[12];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "mae")
        {
            voiceList.clip = voiceAnswer[13];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "nomu")
        {
            voiceList.clip = voiceAnswer[14];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "man")
        {
            voiceList.clip = voiceAnswer[15];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "mizu")
        {
            voiceList.clip = voiceAnswer[16];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "kanashii")
        {
            voiceList.clip = voiceAnswer[17];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "motsu")
        {
            voiceList.clip = voiceAnswer[18];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "nihongo")
        {
            voiceList.clip = voiceAnswer[19];
            voiceList.Play();
        }
    }

    /// <summary>
    /// Replays whatever clip makeSound last set, or the source's own clip if none was set yet.
    /// </summary>
    public void playAgain()
    {
        voiceList.Play();
    }
}
