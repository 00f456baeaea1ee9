// The start's made-up game data: the cats, the hiragana quiz of each dungeon row and the bosses'
// questions, whose words are the ones the boss scripts name.
using System.Collections.Generic;
using System.Linq;

public static class Data
{
    public static readonly string[] Cats = { "Mina", "Black Cat" };

    public static readonly string[] Rows = { "Vowel", "KA", "SA", "TA", "NA", "MA", "RA", "HA", "YA", "WA" };

    /// <summary>Each row's kana and their romaji, in the row's order.</summary>
    static readonly string[] Kana =
    {
        "あ a い i う u え e お o", "か ka き ki く ku け ke こ ko", "さ sa し shi す su せ se そ so",
        "た ta ち chi つ tsu て te と to", "な na に ni ぬ nu ね ne の no", "ま ma み mi む mu め me も mo",
        "ら ra り ri る ru れ re ろ ro", "は ha ひ hi ふ fu へ he ほ ho", "や ya ゆ yu よ yo", "わ wa を wo ん n",
    };

    /// <summary>
    /// Seven questions for a row: first each kana's sound, then kana for sounds; up to four
    /// answers from the row, the right one at place 1 to 4 in turn.
    /// </summary>
    public static questionStore[] Questions(string row)
    {
        string[] parts = Kana[System.Array.IndexOf(Rows, row)].Split(' ');
        int n = parts.Length / 2, choices = System.Math.Min(n, 4);
        List<questionStore> questions = new List<questionStore>();
        for (int i = 0; i < 7; i++)
        {
            int k = i % n, first = (k - i % choices + n) % n, side = i < n ? 1 : 0;
            string[] answers = Enumerable.Range(0, 4).Select(j => j < choices ? parts[(first + j) % n * 2 + side] : "").ToArray();
            questions.Add(new questionStore
            {
                question = side == 1 ? "Which sound is " + parts[k * 2] + "?" : "Which kana says " + parts[k * 2 + 1] + "?",
                rightAnswer = i % choices + 1,
                answer1 = answers[0], answer2 = answers[1], answer3 = answers[2], answer4 = answers[3],
            });
        }
        return questions.ToArray();
    }

    /// <summary>The words bossVoice (3rd) and bossVoice2 (4th) speak, in their order, with meanings.</summary>
    public static readonly Dictionary<string, string> BossWords = new Dictionary<string, string>
    {
        ["3rd Boss"] = "three san,two ni,rain ame,sea umi,slow osoi,month gatsu,woman onna,music ongaku,summer natsu,name namae,"
            + "what nani,year nen,sleepy nemui,front mae,to drink nomu,ten thousand man,water mizu,sad kanashii,to hold motsu,Japanese nihongo",
        ["4th Boss"] = "to enter hairu,eight hachi,to work hataraku,flower hana,person hito,meal gohan,clothes fuku,bath ofuro,book hon,six roku,"
            + "pretty kirei,to come kuru,car kuruma,black kuroi,white shiroi,newspaper shinbun,to make tsukuru,to see miru,to sleep neru,to do suru",
    };

    /// <summary>The meaning is asked; the last word of each pair is the typed answer.</summary>
    public static bossStore[] BossQuestions(string scene)
    {
        return BossWords[scene].Split(',').Select(pair => new bossStore
        {
            question = "Type in romaji: " + pair.Substring(0, pair.LastIndexOf(' ')),
            rightAnswer = pair.Substring(pair.LastIndexOf(' ') + 1),
        }).ToArray();
    }

    /// <summary>The ten questions finalBossController names, the right answer zone 1 to 4 in turn.</summary>
    public static readonly string[] FinalQuestions =
    {
        "asa (morning)", "wakaru (to understand)", "yoru (night)", "mono (concrete object)", "kyou (today)",
        "heya (room)", "denwa (telephone)", "machi (town, city)", "kaeru (to return, go back)", "ryokou (travel)",
    };

    public static questionStore[] FinalBossQuestions()
    {
        return FinalQuestions.Select((q, i) => new questionStore { question = q, rightAnswer = i % 4 + 1 }).ToArray();
    }
}
