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
