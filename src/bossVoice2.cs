using UnityEngine;

/// <summary>
/// Plays the spoken clip for a question in the "4th Boss" fight, picked by the question's right
/// answer.
/// </summary>
public class bossVoice2 : MonoBehaviour
{
    AudioSource voiceList;
    /// <summary>
    /// Order is fixed by makeSound2: index 0 is "hairu" through index 19 "suru", so 20 clips are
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
    public void makeSound2(bossStore currentQuestionVoice)
    {
        if (currentQuestionVoice.rightAnswer == "hairu")
        {
            voiceList.clip = voiceAnswer[0];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "hachi")
        {
            voiceList.clip = voiceAnswer[1];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "hataraku")
        {
            voiceList.clip = voiceAnswer[2];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "hana")
        {
            voiceList.clip = voiceAnswer[3];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "hito")
        {
            voiceList.clip = voiceAnswer[4];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "gohan")
        {
            voiceList.clip = voiceAnswer[5];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "fuku")
        {
            voiceList.clip = voiceAnswer[6];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "ofuro")
        {
            voiceList.clip = voiceAnswer[7];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "hon")
        {
            voiceList.clip = voiceAnswer[8];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "roku")
        {
            voiceList.clip = voiceAnswer[9];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "kirei")
        {
            voiceList.clip = voiceAnswer[10];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "kuru")
        {
            voiceList.clip = voiceAnswer[11];
            voiceList.Play();
            return;
        }
        // Whole-string equality keeps "kuru" from matching "kuruma", so the order of these two
        // checks does not matter.
        if (currentQuestionVoice.rightAnswer == "kuruma")
        {
            voiceList.clip = voiceAnswer[12];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "kuroi")
        {
            voiceList.clip = voiceAnswer[13];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "shiroi")
        {
            voiceList.clip = voiceAnswer[14];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "shinbun")
        {
            voiceList.clip = voiceAnswer[15];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "tsukuru")
        {
            voiceList.clip = voiceAnswer[16];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "miru")
        {
            voiceList.clip = voiceAnswer[17];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "neru")
        {
            voiceList.clip = voiceAnswer[18];
            voiceList.Play();
            return;
        }
        if (currentQuestionVoice.rightAnswer == "suru")
        {
            voiceList.clip = voiceAnswer[19];
            voiceList.Play();
        }
    }

    /// <summary>
    /// Replays whatever clip makeSound2 last set, or the source's own clip if none was set yet.
    /// </summary>
    public void playAgain()
    {
        voiceList.Play();
    }
}
