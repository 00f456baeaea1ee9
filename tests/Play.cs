using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the start's commands, as a person typing them would, one run per test.</summary>
public abstract class Play
{
    protected Play()
    {
        Program.Start();
    }

    /// <summary>Runs the commands and returns what the start printed for them.</summary>
    protected static string Run(params string[] commands)
    {
        return string.Concat(commands.Select(Program.Run));
    }

    protected static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    protected static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }
}

/// <summary>Plays a dungeon: its quiz answered as a player who knows the answers would.</summary>
public abstract class DungeonPlay : Play
{
    protected static quizManager Quiz { get { return Get<quizManager>("Question Manager"); } }

    protected static string Answer(bool right)
    {
        int answer = Quiz.currentQuestion.rightAnswer;
        if (!right) answer = answer % 4 + 1;
        return Run("click Yurei", "press \"Question Manager\" check" + "ABCD"[answer - 1]);
    }
}
