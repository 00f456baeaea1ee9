// The start: does the engine host's part for the game's scripts. It builds the scenes (Scenes.cs),
// begins at "Menu" and plays frames from commands typed one a line, printing what changed on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Experimental.Rendering.LWRP;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Console.Write(Start());
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            Console.Write(Run(line));
        }
    }

    /// <summary>Begins a new run at "Menu" and plays its first frame.</summary>
    public static string Start()
    {
        Host.Reset();
        Scenes.Register();
        return Watch(() => { Host.Load("Menu"); Host.Frame(); });
    }

    /// <summary>Carries out one typed command and tells what changed on screen.</summary>
    public static string Run(string line)
    {
        List<string> words = Split(line);
        if (words.Count == 0) return "";
        try
        {
            if (words[0] == "show") return Show(Find(words[1]));
            return Watch(() => Do(words));
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is InvalidCastException)
        {
            return "? " + e.Message + "\n";
        }
    }

    static void Do(List<string> w)
    {
        if (!"wait key hold click rclick press type touch leave scene".Split(' ').Contains(w[0])) throw new ArgumentException("unknown command " + w[0]);
        string arg = w.Count > 1 ? w[1] : throw new ArgumentException("usage: " + w[0] + " NAME"), second = w.Count > 2 ? w[2] : "";
        switch (w[0])
        {
            case "wait": Host.Play(Number(arg)); break;
            case "key": Hold(arg.ToLowerInvariant(), Host.frameTime); break;
            case "hold": Hold(arg.ToLowerInvariant(), Number(second)); break;
            case "click": Host.Click(Find(arg), 0); break;
            case "rclick": Host.Click(Find(arg), 1); break;
            case "press": Press(Find(arg), second, w.Count > 3 ? w[3] : null); Host.Frame(); break;
            case "type":
                InputField field = Find(arg).GetComponent<InputField>() ?? throw new ArgumentException(arg + " has no input field");
                if (EventSystem.current) EventSystem.current.SetSelectedGameObject(field.gameObject);
                field.text = second;
                Host.Frame();
                break;
            case "touch": Host.Touch(Find(arg), Find(second)); Host.Frame(); break;
            case "leave": Host.Leave(Find(arg), Find(second)); Host.Frame(); break;
            case "scene": Host.Load(arg); Host.Frame(); break;
        }
    }

    /// <summary>The key goes down on the first frame and is held for the given time.</summary>
    static void Hold(string key, float seconds)
    {
        Host.keysDown.Add(key);
        Host.keysHeld.Add(key);
        Host.Play(seconds);
        Host.keysHeld.Remove(key);
    }

    /// <summary>Calls the method on the object's script, as its button, toggle or event would.</summary>
    static void Press(GameObject target, string method, string arg)
    {
        foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>())
        {
            MethodInfo m = script.GetType().GetMethod(method);
            if (m == null) continue;
            object[] args = m.GetParameters().Select(p => Convert.ChangeType(arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            Host.Call(script, method, args);
            return;
        }
        throw new ArgumentException(target.name + " has no script with " + method);
    }

    static GameObject Find(string name)
    {
        return GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>Words split on spaces; double quotes keep a name with spaces together.</summary>
    static List<string> Split(string line)
    {
        List<string> words = new List<string>();
        string[] parts = line.Split('"');
        for (int i = 0; i < parts.Length; i++)
        {
            if (i % 2 == 1) words.Add(parts[i]);
            else words.AddRange(parts[i].Split(' ', StringSplitOptions.RemoveEmptyEntries));
        }
        return words;
    }

    /// <summary>
    /// Runs the action and lists what the player saw and heard meanwhile: the engine's events, then
    /// each object that was there before and after and is shown or hidden, or has a new text or sprite.
    /// </summary>
    static string Watch(Action action)
    {
        Host.events.Clear();
        Dictionary<GameObject, string[]> before = Host.objects.ToDictionary(g => g, State);
        action();
        StringBuilder output = new StringBuilder();
        string last = null;
        int repeats = 0;
        foreach (string e in Host.events.Append(null))
        {
            if (e == last) { repeats++; continue; }
            if (last != null) output.AppendLine(last + (repeats > 0 ? " (x" + (repeats + 1) + ")" : ""));
            last = e;
            repeats = 0;
        }
        if (!Host.events.Any(e => e.StartsWith("scene:")))
        {
            foreach (GameObject g in before.Keys.Where(g => !g)) output.AppendLine("removed " + g.name);
        }
        foreach (GameObject g in Host.objects.Where(before.ContainsKey))
        {
            string[] was = before[g], now = State(g);
            if (was[0] != now[0]) output.AppendLine((now[0] == "True" ? "shown " : "hidden ") + g.name);
            if (was[1] != now[1]) output.AppendLine(g.name + ": \"" + now[1] + "\"");
            if (was[2] != now[2]) output.AppendLine(g.name + " sprite: " + now[2]);
        }
        return output.ToString();
    }

    static string[] State(GameObject g)
    {
        Text text = g.GetComponent<Text>();
        InputField field = g.GetComponent<InputField>();
        SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
        return new[] { g.activeSelf.ToString(), text ? text.text : field ? field.text : null, sprite && sprite.sprite ? sprite.sprite.name : null };
    }

    static string Show(GameObject g)
    {
        string[] state = State(g);
        StringBuilder s = new StringBuilder(g.name + (g.activeInHierarchy ? " shown" : " hidden"));
        s.Append(" at " + g.transform.position + " scale " + g.transform.localScale);
        if (g.transform.parent != null) s.Append(" on " + g.transform.parent.name);
        if (state[1] != null) s.Append(" text \"" + state[1] + "\"");
        if (state[2] != null) s.Append(" sprite " + state[2]);
        Animator animator = g.GetComponent<Animator>();
        if (animator) s.Append(" animator " + string.Join(" ", animator.values.Select(v => v.Key + "=" + v.Value)));
        Light2D light = g.GetComponent<Light2D>();
        if (light) s.Append(" intensity " + light.intensity.ToString("0.00", CultureInfo.InvariantCulture));
        if (EventSystem.current && EventSystem.current.currentSelectedGameObject == g) s.Append(" focused");
        return s.AppendLine().ToString();
    }
}
