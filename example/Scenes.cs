// The start's scenes: each builder makes the objects, names, tags, layers and field values that the
// scripts need, as a scene file would. Fields a builder leaves unset get blank objects named after them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Scene("Menu", Menu);
        Scene("Loading", () => Script<loadingScript>(Obj("Loading Manager")));
        foreach (string row in Data.Rows) Scene(row + " Dungeon", () => MainCamera(false));
    }

    static void Scene(string name, Action build)
    {
        Host.Register(name, () =>
        {
            slot = 0;
            build();
            foreach (MonoBehaviour script in Host.objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList()) Fill(script, null);
        });
    }

    static void Menu()
    {
        MainCamera(false);
        menuScript menu = Script<menuScript>(Obj("Menu Manager"));
        Fill(menu, null);
        multiManager cats = Script<multiManager>(Obj("Cat Selector", menu.catSelect));
        cats.characterImages = new GameObject[Data.Cats.Length];
        for (int i = 0; i < Data.Cats.Length; i++)
        {
            Obj(Data.Cats[i], cats.gameObject);
            cats.characterImages[i] = Obj(Data.Cats[i] + " Image", menu.catSelect);
            cats.characterImages[i].SetActive(i == 0);
        }
        Script<catSkins>(Obj("Cat Buttons", menu.catSelect));
        GameObject toggle = Obj("Sound Toggle");
        toggle.AddComponent<Text>().text = "Sound On";
        ToggleTextChanger label = Script<ToggleTextChanger>(toggle);
        label.onText = "Sound On";
        label.offText = "Sound Off";
        Script<CheckboxFillerControl>(toggle).fillers = new[] { Obj("Checkmark", toggle).AddComponent<Image>() };
    }

    static void MainCamera(bool follow)
    {
        GameObject camera = Obj("Main Camera");
        camera.transform.position = new Vector3(0, 3.5f, -10);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        if (follow) Script<cameraFollow>(camera);
    }

    static float slot;

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        GameObject g = new GameObject(name);
        if (parent) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y, 0);
        return g;
    }

    /// <summary>An object with a box collider; without a place it gets the next free one on the row.</summary>
    static GameObject Solid(string name, bool trigger, GameObject parent = null, float x = float.NaN, float y = 4)
    {
        GameObject g = Obj(name, parent, float.IsNaN(x) ? slot += 2 : x, y);
        g.AddComponent<Collider2D>().isTrigger = trigger;
        return g;
    }

    static T Script<T>(GameObject g) where T : Component, new()
    {
        return g.AddComponent<T>();
    }

    /// <summary>Sets a field the script keeps private but shows in the editor.</summary>
    static void Set(object script, string field, object value)
    {
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
    }

    /// <summary>
    /// Gives every object field the editor shows and the builder left empty a blank object, component
    /// or asset named after the field.
    /// </summary>
    static void Fill(MonoBehaviour script, GameObject parent)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            bool shown = f.IsPublic || f.IsDefined(typeof(SerializeField));
            if (!shown || !typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) || f.GetValue(script) != null) continue;
            object value;
            if (f.FieldType == typeof(GameObject)) value = Obj(f.Name, parent);
            else if (f.FieldType == typeof(Transform)) value = Obj(f.Name, parent).transform;
            else if (typeof(Component).IsAssignableFrom(f.FieldType)) value = Obj(f.Name, parent).AddComponent(f.FieldType);
            else value = Asset(f.FieldType, f.Name);
            f.SetValue(script, value);
        }
    }

    static UnityEngine.Object Asset(Type type, string name)
    {
        UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
        asset.name = name;
        return asset;
    }
}
