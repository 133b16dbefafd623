// The player: does the Unity player's part for the game. It starts a scene, runs the frame loop
// of the engine stand-in, and takes typed commands, one a line; README.md lists them.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Every number the player parses or prints goes through the invariant culture, so 0.5 reads
    /// the same whatever the machine's locale.
    /// </summary>
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static int Main(string[] args)
    {
        // Register returns at once if any scene is already registered, so calling it twice adds
        // nothing.
        Scenes.Register();
        PlayerPrefs.Load(Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt");
        string scene = args.Length > 0 ? args[0] : "ManuBackUp";
        if (!Start(scene, Console.Out)) return 2;
        string line;
        // The loop ends on end of input, on a quit command, or when the engine asks to quit; prefs
        // are saved in all three cases, but not when Start fails and Main returns 2.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            if (Execute(line, Console.Out) == "quit") break;
        PlayerPrefs.Save();
        Console.Out.WriteLine("the player ends");
        return 0;
    }

    public static bool Start(string scene, TextWriter o)
    {
        // IndexOf gives -1 for a name that is not registered, which leads to the message listing
        // the known scenes.
        int index = Engine.IndexOf(scene);
        if (index < 0)
        {
            o.WriteLine("no scene " + scene + "; the scenes are " + string.Join(", ", Engine.SceneNames));
            return false;
        }
        // RequestLoad only marks the load; EndOfFrame performs it. A scene without a builder is
        // only logged, so SceneIndex stays unchanged and Start returns false.
        Engine.RequestLoad(index);
        Engine.EndOfFrame();
        if (Engine.SceneIndex != index) return false;
        // As Unity's player does, Start and the first frame run before anything shows.
        Engine.Frame();
        o.WriteLine("scene " + scene + " started");
        return true;
    }

    // Runs one command line; returns its verb.
    public static string Execute(string line, TextWriter o)
    {
        line = line.Trim();
        // Blank lines and # comments are not echoed and give the verb "", which never ends the
        // loop.
        if (line.Length == 0 || line.StartsWith("#")) return "";
        // A name with spaces goes in double quotes: show "RayCasting Object".
        var a = System.Text.RegularExpressions.Regex.Matches(line, "\"([^\"]*)\"|(\\S+)")
            .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToArray();
        // The command is echoed before it runs, so every output line follows the command that
        // caused it.
        o.WriteLine("> " + line);
        try
        {
            Run(a, o);
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            o.WriteLine("cannot read \"" + line + "\"; see the README for the commands");
        }
        // The verb is returned even when the command failed; only "quit" makes Main stop.
        return a[0];
    }

    static float F(string s) => float.Parse(s, Inv);

    static void Run(string[] a, TextWriter o)
    {
        switch (a[0])
        {
            // Waiting is rounded to whole frames of 1/30 s: wait 1 runs 30 frames, and wait 0.01
            // runs none.
            case "wait": Engine.Run(double.Parse(a[1], Inv)); break;
            case "key":
                // The key must be spelled as a KeyCode member; Enum.TryParse here is
                // case-sensitive, so "space" is refused where "Space" works.
                if (Enum.TryParse<KeyCode>(a[1], out var key)) Input.Press(key);
                else o.WriteLine("no key " + a[1]);
                break;
            case "axis": Input.SetAxis(a[1], F(a[2])); break;
            case "stick": CnControls.CnInputManager.SetAxis(a[1], F(a[2])); break;
            case "button": CnControls.CnInputManager.Press(a[1]); break;
            case "click": GUI.Tap(F(a[1]), F(a[2])); break;
            case "press":
                var pressed = Find(a[1], o);
                var button = pressed?.GetComponent<Button>();
                if (pressed == null) break;
                if (button == null) o.WriteLine(a[1] + " has no Button");
                else if (!pressed.activeInHierarchy) o.WriteLine(a[1] + " is not active");
                else { button.onClick.Invoke(); Engine.EndOfFrame(); }
                break;
            // Everything after the target is joined with single spaces into one argument, so "call
            // A.B x  y" passes "x y".
            case "call": Call(a[1], a.Length > 2 ? string.Join(" ", a.Skip(2)) : null, o); break;
            case "slider":
                var slid = Find(a[1], o);
                if (slid == null) break;
                if (slid.GetComponent<Slider>() == null) o.WriteLine(a[1] + " has no Slider");
                else slid.GetComponent<Slider>().value = F(a[2]);
                break;
            case "move":
                var moved = Find(a[1], o);
                // move sets the world position directly; no physics or contact messages follow
                // from it.
                if (moved != null) moved.transform.position = new Vector3(F(a[2]), F(a[3]), F(a[4]));
                break;
            case "contact":
            case "apart":
                var first = Find(a[1], o);
                var second = Find(a[2], o);
                if (first == null || second == null) break;
                var why = Engine.Contact(first, second, a[0] == "contact");
                if (why != null) o.WriteLine(why + "; no contact reported");
                Engine.EndOfFrame();
                break;
            case "show":
                if (a.Length > 1) ShowObject(a[1], o);
                else Show(o);
                break;
            case "prefs": foreach (var l in PlayerPrefs.Lines()) o.WriteLine(l); break;
            case "quit": break;
            default: o.WriteLine("no command " + a[0] + "; see the README for the commands"); break;
        }
    }

    static GameObject Find(string name, TextWriter o)
    {
        // An active object with the name wins; otherwise an inactive one is returned, so press can
        // still report "is not active".
        var go = Engine.Find(name, true) ?? Engine.Find(name, false);
        if (go == null) o.WriteLine("this scene holds no " + name);
        return go;
    }

    // A UI event wired to a public handler of an active script.
    static void Call(string target, string arg, TextWriter o)
    {
        // The target must be Type.Method. Without a dot, LastIndexOf gives -1, and Substring(0,
        // -1) throws an ArgumentOutOfRangeException, which Execute catches as an
        // ArgumentException.
        int dot = target.LastIndexOf('.');
        string type = target.Substring(0, dot), name = target.Substring(dot + 1);
        // The first enabled script whose class name matches, on an active object, taken in
        // Engine.Objects order, is the one called.
        var script = Engine.Objects.Where(g => g.activeInHierarchy)
            .SelectMany(g => Engine.ComponentsOf(g).OfType<MonoBehaviour>())
            .FirstOrDefault(s => s.GetType().Name == type && s.enabled);
        if (script == null) { o.WriteLine("no active " + type + " in this scene"); return; }
        var method = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == (arg == null ? 0 : 1));
        if (method == null) { o.WriteLine(type + " has no public " + name + (arg == null ? "()" : "(arg)")); return; }
        object[] args = null;
        if (arg != null)
        {
            var p = method.GetParameters()[0].ParameterType;
            // A string parameter gets the text as it is, and a GameObject parameter gets the
            // object of that name, inactive ones included (null if none). Any other type is
            // converted, so "call X.SetVolume 0.5" passes the float 0.5.
            args = new[] { p == typeof(string) ? arg : p == typeof(GameObject) ? (object)Engine.Find(arg, false) : Convert.ChangeType(arg, p, Inv) };
        }
        try
        {
            // A handler that returns an IEnumerator is run as a coroutine of the script, as the
            // engine does for message methods.
            if (method.Invoke(script, args) is IEnumerator routine) script.StartCoroutine(routine);
        }
        catch (TargetInvocationException e)
        {
            // An exception thrown inside the handler is logged, not rethrown, so the player keeps
            // reading commands.
            Debug.LogError(e.InnerException);
        }
        Engine.EndOfFrame();
    }

    /// <summary>
    /// The path starts with a slash at the root, as in /Canvas/TwoObject6/Health, which Engine.Find
    /// accepts back.
    /// </summary>
    static string Path(GameObject g) =>
        (g.transform.parent == null ? "" : Path(g.transform.parent.gameObject)) + "/" + g.name;

    /// <summary>
    /// Depth-first, each object comes before its children, in child order.
    /// </summary>
    static System.Collections.Generic.IEnumerable<GameObject> Tree(GameObject g) =>
        new[] { g }.Concat(Enumerable.Range(0, g.transform.childCount).SelectMany(i => Tree(g.transform.GetChild(i).gameObject)));

    static void Show(TextWriter o)
    {
        o.WriteLine("scene " + Engine.SceneName + " (" + Engine.SceneIndex + "), timeScale " + Time.timeScale.ToString(Inv));
        // show lists only active objects: roots in Engine.Objects order, each followed by its
        // subtree.
        foreach (var g in Engine.Objects.Where(g => g.transform.parent == null).SelectMany(Tree).Where(g => g.activeInHierarchy))
        {
            var text = g.GetComponent<Text>();
            var slider = g.GetComponent<Slider>();
            o.WriteLine(Path(g) + (text != null ? " text \"" + text.text + "\"" : "") +
                (slider != null ? " value " + slider.value.ToString("0.##", Inv) : ""));
        }
        foreach (var r in GUI.LastFrame) o.WriteLine("gui " + r);
    }

    static void ShowObject(string name, TextWriter o)
    {
        var g = Find(name, o);
        if (g == null) return;
        var t = g.transform;
        // Of the three states, the middle one means the object itself is on but an ancestor is
        // off.
        o.WriteLine(Path(g) + (g.activeInHierarchy ? " active" : g.activeSelf ? " inactive (its parent is off)" : " inactive") +
            ", tag " + g.tag + ", parent " + (t.parent == null ? "none" : t.parent.name));
        o.WriteLine("  position " + t.position + ", rotation " + t.eulerAngles);
        o.WriteLine("  children: " + string.Join(", ", Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).name)));
        var parts = Engine.ComponentsOf(g).Skip(1).Select(c => c.GetType().Name +
            (c is Text tx ? " \"" + tx.text + "\"" : c is Slider s ? " " + s.value.ToString("0.##", Inv) :
             c is Rigidbody b ? " velocity " + b.velocity + (b.useGravity ? " gravity" : "") :
             c is Collider col ? (col.enabled ? "" : " disabled") + (col.isTrigger ? " trigger" : "") : ""));
        o.WriteLine("  components: " + string.Join(", ", parts));
    }
}
