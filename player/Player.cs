// The player's command loop: runs the scene's handlers, frames and pauses, and prints what changed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Player
{
    readonly TextWriter output;

    public Player(TextWriter output) { this.output = output; }

    /// <summary>Opens the save (null keeps it in memory), loads _Main and runs its first frame.</summary>
    public void Boot(string prefsFile)
    {
        // Resets the engine, opens the save and registers the scenes, then loads _Main inside Do,
        // so save changes made during the first frame are printed like those of any command.
        Engine.Reset();
        PlayerPrefs.Open(prefsFile);
        Scenes.Register();
        Do(() => { Engine.LoadScene("_Main"); Engine.Frame(); });
    }

    /// <summary>Runs one command; false when the player should stop.</summary>
    public bool Run(string line)
    {
        // Splits into at most two parts, the command and the rest, so "Loader.Foo a b" gives the
        // argument "a b".
        string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return true;
        string arg = words.Length > 1 ? words[1].Trim() : null;
        switch (words[0])
        {
            case "quit": return false;
            // With no argument, wait runs 1; the invariant culture makes "0.5" parse the same
            // under any locale.
            case "wait": Do(() => Engine.Run(float.Parse(arg ?? "1", CultureInfo.InvariantCulture))); break;
            case "pause": Do(() => Engine.Pause(true)); break;
            case "resume": Do(() => Engine.Pause(false)); break;
            case "show": Show(arg ?? ""); break;
            default:
                // Any other first word containing a dot is taken as Type.Method, optionally
                // followed by @object; this check comes only after the built-in commands.
                if (words[0].Contains('.')) Do(() => Send(words[0], arg));
                else output.WriteLine("unknown command: " + words[0] + " (Type.Method [arg], wait S, pause, resume, show Type.field, quit)");
                break;
        }
        return true;
    }

    /// <summary>
    /// Compares the save before and after the action. New keys print as "(none) -&gt; value",
    /// changed keys as "old -&gt; new" and removed keys as "value -&gt; (none)". It then prints the
    /// engine's reports and clears them, so no report is printed twice.
    /// </summary>
    void Do(Action action)
    {
        Dictionary<string, string> before = PlayerPrefs.Snapshot();
        action();
        // LoadPending and Save run before the second snapshot, so whatever they change is part of
        // this printout.
        Engine.LoadPending();
        PlayerPrefs.Save();
        Dictionary<string, string> after = PlayerPrefs.Snapshot();
        foreach (var pair in after)
            if (!before.TryGetValue(pair.Key, out string old)) output.WriteLine(pair.Key + ": (none) -> " + pair.Value);
            else if (old != pair.Value) output.WriteLine(pair.Key + ": " + old + " -> " + pair.Value);
        foreach (var pair in before)
            if (!after.ContainsKey(pair.Key)) output.WriteLine(pair.Key + ": " + pair.Value + " -> (none)");
        foreach (string report in Engine.Reports) output.WriteLine(report);
        Engine.Reports.Clear();
    }

    /// <summary>The game's type of that name, or a stand-in's.</summary>
    public static Type FindType(string name)
    {
        // The game's assembly is searched before the engine's, so a name found in both gives the
        // game's type; no match gives null.
        return new[] { typeof(Loader).Assembly, typeof(Engine).Assembly }.SelectMany(a => a.GetTypes())
            .FirstOrDefault(t => t.Name == name || t.FullName == name);
    }

    /// <summary>Sends the message to the scene's component of that type, or to the one on the object named after @,
    /// as a tap on its button does. The answers of the store, the ad network and the platform are not sent.</summary>
    void Send(string target, string arg)
    {
        string at = null;
        int sign = target.IndexOf('@');
        if (sign >= 0)
        {
            // The object's name may hold spaces: the longest run of words naming a scene object; the rest is the argument.
            string[] rest = (target.Substring(sign + 1) + " " + arg).Trim().Split(' ');
            // Example: "UIButton.OnClick@Button - Living" arrives as target
            // "UIButton.OnClick@Button" and arg "- Living". rest is Button, -, Living, and "Button
            // - Living" is found with n = 3, leaving no argument. If no run of words is found, n
            // stops at 1 and the first word is used.
            int n = rest.Length;
            while (n > 1 && Engine.FindObject(string.Join(" ", rest.Take(n))) == null) n--;
            at = string.Join(" ", rest.Take(n));
            arg = n < rest.Length ? string.Join(" ", rest.Skip(n)) : null;
            target = target.Substring(0, sign);
        }
        int dot = target.LastIndexOf('.');
        Type type = FindType(target.Substring(0, dot));
        string method = target.Substring(dot + 1);
        // && binds tighter than ||, so every method on Controller is refused, but on IDManager and
        // LoaderGame only methods starting with Reward are refused.
        if (type == typeof(Controller) || (type == typeof(IDManager) || type == typeof(LoaderGame)) && method.StartsWith("Reward"))
        { output.WriteLine(target + " is the store's, ad network's or platform's answer, not a tap: not sent"); return; }
        // Without @, the component that Engine.Find returns is used; with @, the one on that
        // object is used. A missing object or an unknown type gives null here.
        Component component = type == null ? null : at == null ? Engine.Find(type) : Engine.FindObject(at)?.GetComponent(type);
        if (component == null) { output.WriteLine("no " + target.Substring(0, dot) + (at == null ? "" : " on " + at) + " in scene " + Engine.ActiveScene); return; }
        MethodInfo info = Engine.FindMethod(type, method, arg != null);
        if (info == null) { output.WriteLine("no handler " + target); return; }
        ParameterInfo[] ps = info.GetParameters();
        object value = null;
        // A value is made only for a one-parameter handler; with no parameter, a typed argument is
        // dropped and the handler is sent without one. Parse errors such as FormatException and
        // OverflowException are SystemExceptions, so they just leave value null.
        try { value = ps.Length == 1 && arg != null ? Argument(ps[0].ParameterType, arg) : null; }
        catch (SystemException) { }
        // Catches both a failed parse and a parameter type for which Argument returns null.
        if (arg != null && ps.Length == 1 && value == null) { output.WriteLine("cannot make a " + ps[0].ParameterType.Name + " of \"" + arg + "\" for " + target); return; }
        Engine.Send(component, method, value, value != null);
    }

    /// <summary>A number, true/false, text, a Vector3 typed x,y or x,y,z, or the scene object or collider of that name,
    /// made blank if absent; null for another type.</summary>
    static object Argument(Type type, string arg)
    {
        if (type == typeof(int)) return int.Parse(arg, CultureInfo.InvariantCulture);
        if (type == typeof(float)) return float.Parse(arg, CultureInfo.InvariantCulture);
        if (type == typeof(bool)) return bool.Parse(arg);
        if (type == typeof(string)) return arg;
        if (type.IsEnum) return Enum.Parse(type, arg);
        if (type == typeof(Vector3))
        {
            // "1,2" gives (1, 2, 0); a single number makes xyz[1] throw an
            // IndexOutOfRangeException, which Send catches and reports.
            float[] xyz = arg.Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(xyz[0], xyz[1], xyz.Length > 2 ? xyz[2] : 0f);
        }
        if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) return null;
        // A missing object is created with that name, and a missing component is added to it, so
        // the handler gets an object instead of null.
        GameObject go = Engine.FindObject(arg) ?? new GameObject(arg);
        if (type == typeof(GameObject)) return go;
        return go.GetComponent(type) ?? go.AddComponent(type);
    }

    /// <summary>Prints a field or property, static or of the scene's component: Type.member[.member...].</summary>
    void Show(string path)
    {
        string[] parts = path.Split('.');
        Type type = parts.Length > 1 ? FindType(parts[0]) : null;
        if (type == null) { output.WriteLine("show Type.field"); return; }
        // value is the scene's component of the type, or null when there is none; static members
        // can still be read through type.
        object value = Engine.Find(type);
        foreach (string part in parts.Skip(1))
        {
            // Each step uses the runtime type of the current value, so a subclass's members are
            // found; with a null value it falls back to the named type, for static members.
            Type t = value?.GetType() ?? type;
            var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            FieldInfo f = t.GetField(part, flags);
            PropertyInfo p = f == null ? t.GetProperty(part, flags) : null;
            if (f == null && p == null) { output.WriteLine("no member " + part + " on " + t.Name); return; }
            // An instance member reached through a null value prints null instead of throwing.
            if ((f != null && !f.IsStatic || p != null && !p.GetGetMethod(true).IsStatic) && value == null) { output.WriteLine("null"); return; }
            value = f != null ? f.GetValue(value) : p.GetValue(value);
        }
        // Strings and Transforms are enumerable too (a Transform yields its children), so they are
        // printed as one value.
        if (value is IEnumerable list && !(value is string) && !(value is Transform))
        {
            int i = 0;
            // For example, "show LevelManager.levelStep" prints 101 lines, from
            // "LevelManager.levelStep[0] 0" to "LevelManager.levelStep[100] 10000".
            foreach (object item in list) output.WriteLine(path + "[" + i++ + "] " + Describe(item));
            if (i == 0) output.WriteLine(path + ": empty");
        }
        else output.WriteLine(path + ": " + Describe(value));
    }

    static string Describe(object value)
    {
        // A destroyed Unity object is not a C# null but tests false, so it also prints as null.
        if (value is UnityEngine.Object o && !o) return "null";
        switch (value)
        {
            case null: return "null";
            case UILabel label: return "\"" + label.text + "\"" + (label.enabled ? "" : " (disabled)");
            case UISprite sprite: return sprite.name + " sprite " + sprite.spriteName + ", fill " + sprite.fillAmount + (sprite.enabled ? "" : " (disabled)");
            case UIToggle toggle: return toggle.name + " " + toggle.value;
            case UIProgressBar bar: return bar.name + " " + bar.value.ToString("0.###", CultureInfo.InvariantCulture);
            case Material material: return "material " + Describe(material.mainTexture);
            case GameObject go: return go.name + (go.activeInHierarchy ? " active" : go.activeSelf ? " active, parent inactive" : " inactive");
            case Component c: return c.name + " (" + c.GetType().Name + ")" + (c.gameObject.activeInHierarchy ? "" : " inactive");
            // Floats print with up to four decimals in the invariant culture, so 0.5f gives "0.5".
            case float f: return f.ToString("0.####", CultureInfo.InvariantCulture);
            default: return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
