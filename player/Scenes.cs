// The scenes' set-ups: the game's components each scene holds and the content they read from the inspector.
// Scenes are not written; what a set-up leaves empty the stand-in's scene loading fills with blanks.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("_Main", MainHome);
        Engine.RegisterScene("Visit_Player", VisitPlayer);
        Engine.RegisterScene("Game_Runner", GameRunner);
        Engine.RegisterScene("Game_Ninja", GameNinja);
        Engine.RegisterScene("Game_Math", GameMath);
        Engine.RegisterScene("Game_Candy", GameCandy);
        Engine.RegisterScene("Game_Jump", GameJump);
        Engine.RegisterScene("Game_Rocket", GameRocket);
        Engine.RegisterScene("Game_Orbit", GameOrbit);
        Engine.RegisterScene("Game_Memo", GameMemo);
        Engine.RegisterScene("Game_Stacker", GameStacker);
    }

    /// <summary>A new scene object named after the component, holding it.</summary>
    static T Make<T>(string name = null, GameObject parent = null) where T : Component
    {
        var go = new GameObject(name ?? typeof(T).Name);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go.AddComponent<T>();
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    static T[] Many<T>(int count, Func<int, T> make) { return Enumerable.Range(0, count).Select(make).ToArray(); }

    static AudioClip[] Clips(string name, int count) { return Many(count, i => new AudioClip { name = name + i }); }

    static UILabel Label(string name, GameObject parent = null, string text = "")
    {
        var label = Make<UILabel>(name, parent);
        label.text = text;
        return label;
    }

    /// <summary>A button whose click runs those methods of the target, in order: the scene's wiring.</summary>
    static UIButton Button(string name, MonoBehaviour target, params string[] methods)
    {
        return Wire(Make<UIButton>(name), target, methods);
    }

    static UIButton Wire(UIButton button, MonoBehaviour target, params string[] methods)
    {
        foreach (string method in methods) button.onClick.Add(new EventDelegate(target, method));
        return button;
    }

    /// <summary>Sets an inspector field given by name, for fields that come in numbered or per-item sets.</summary>
    static void Set(object target, string field, object value) { target.GetType().GetField(field).SetValue(target, value); }
}
