// Stand-in for the game engine: animators, sound, sprites, the UI, its event system and 2D lights,
// written from how the scripts in src/ use them. Art and sound are blank and carry only a name.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Keeps the values and the state the scripts set, for the host to show.</summary>
    public class Animator : Behaviour
    {
        internal SortedDictionary<string, object> values = new SortedDictionary<string, object>();

        public void SetBool(string name, bool value)
        {
            values[name] = value;
        }

        public void SetFloat(string name, float value)
        {
            values[name] = value;
        }

        public void Play(string stateName)
        {
            values["state"] = stateName;
        }
    }

    public class AudioClip : Object
    {
        internal float length = 0.5f;
    }

    /// <summary>Play records the clip as heard; it plays for the clip's length.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        float until = -1;

        public bool isPlaying { get { return Time.time < until; } }

        public void Play()
        {
            until = Time.time + (clip ? clip.length : 0);
            Host.events.Add("sound: " + name + " plays " + (clip ? clip.name : "nothing"));
        }
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour { }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Knows which object has the focus; the host's clicks change it.</summary>
    public class EventSystem : Behaviour
    {
        public static EventSystem current { get { return Object.FindObjectOfType<EventSystem>(); } }

        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected)
        {
            currentSelectedGameObject = selected;
        }
    }
}

namespace UnityEngine.Experimental.Rendering.LWRP
{
    public class Light2D : Behaviour
    {
        public float intensity = 1;
    }
}
