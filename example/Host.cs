// Stands in for the Unity player: does the engine's part for the game's scripts. It loads scenes from
// the table in Scenes, calls the scripts' messages by name as the engine does, runs frames, and takes
// one command a line, printing what each command changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Every member is static and works on the engine's static state (scene list, pending load, time,
/// saved values), so one command's effects carry into the next.
/// </summary>
public static class Host
{
    public const string Usage = "commands: open SCENE | Script.method [number] | frames N | touch OBJECT TAG | hit OBJECT TAG | move OBJECT X Y | show";
    /// <summary>Real seconds a frame; game time advances by this times the time scale.</summary>
    const float FrameSeconds = 0.02f;
    /// <summary>
    /// Counts completed scene loads. Changes compares this count, not the scene name, so reopening
    /// the scene already open is still reported as a load.
    /// </summary>
    static int loads;

    static Host()
    {
        // This runs before the first command, so the build's scene list is set before any script
        // calls LoadScene by index or GetActiveScene.
        SceneManager.scenesInBuild = Scenes.Names;
    }

    /// <summary>Runs one command line and prints what it changed.</summary>
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # are skipped; they print nothing, not even an empty
        // change list.
        if (words.Length == 0 || words[0].StartsWith("#"))
        {
            return;
        }
        // The snapshot is taken before the command runs so Changes can print only what the command
        // altered.
        var before = State();
        try
        {
            switch (words[0])
            {
                case "open":
                    // This only records the request. LoadPending below builds the scene, and
                    // prints a message if the name is not in the build.
                    SceneManager.LoadScene(words[1]);
                    break;
                case "frames":
                    // A zero or negative count runs no frames. A missing or non-numeric count is
                    // caught below and prints the usage line.
                    for (int i = int.Parse(words[1]); i > 0; i--)
                    {
                        Frame();
                    }
                    break;
                case "touch":
                    // The argument is the Collider2D of the first active object with that tag. If
                    // that object has none, the scripts get null.
                    Send(Find(words[1]), "OnTriggerEnter2D", Tagged(words[2]).GetComponent<Collider2D>());
                    break;
                case "hit":
                    Send(Find(words[1]), "OnCollisionEnter2D", new Collision2D { gameObject = Tagged(words[2]) });
                    break;
                case "move":
                    // The position is world space with z set to 0. Invariant culture means "1.5"
                    // parses the same on every system locale.
                    Find(words[1]).transform.position = new Vector3(float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture));
                    break;
                case "show":
                    // Show changes nothing, so it returns before the pending load and the change
                    // listing.
                    Show();
                    return;
                default:
                    Press(words);
                    break;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
        {
            // Only these three exception types are caught; others leave Run. Anything the command
            // changed before the throw is still loaded and listed below.
            Console.WriteLine(e.Message + "\n" + Usage);
        }
        // This also picks up a load that a script asked for during a called method.
        LoadPending();
        Changes(before, State());
    }

    /// <summary>An object of the scene, shown or hidden, by its path (car/head) or its name.</summary>
    public static GameObject Find(string path)
    {
        // Hidden objects are found too, unlike GameObject.Find. The first match in creation order
        // wins, so "head" and "car/head" find the same object.
        return GameObject.sceneObjects.FirstOrDefault(o => Path(o) == path || o.name == path)
            ?? throw new ArgumentException("no object " + path + " in this scene");
    }

    /// <summary>Wakes and starts new scripts, as the engine does when they enter the scene.</summary>
    public static void Awaken(List<MonoBehaviour> scripts)
    {
        // Every new script gets Awake before any of them gets Start.
        scripts.ForEach(s => Message(s, "Awake"));
        scripts.ForEach(s => Message(s, "Start"));
    }

    static void Frame()
    {
        // A time scale of 0 skips FixedUpdate, but Update still runs.
        if (Time.timeScale > 0)
        {
            // The script list is taken afresh for each pass, so scripts switched off during
            // FixedUpdate miss Update. A script destroyed mid-pass still gets this pass's message,
            // because the list was already built.
            Scripts().ForEach(s => Message(s, "FixedUpdate"));
        }
        Scripts().ForEach(s => Message(s, "Update"));
        // At time scale 1, 50 frames advance time by one second; at 0, time stands still.
        Time.time += FrameSeconds * Time.timeScale;
        // Loading between frames means the remaining frames of "frames N" run in the new scene.
        LoadPending();
    }

    /// <summary>Builds the scene that a script or the open command asked for; kept objects stay.</summary>
    static void LoadPending()
    {
        string scene = SceneManager.pendingLoad;
        // The request is cleared before building. A load asked for during the new scene's Awake or
        // Start then stays pending for the next call.
        SceneManager.pendingLoad = null;
        if (scene == null)
        {
            return;
        }
        if (!Scenes.Names.Contains(scene))
        {
            // The current scene and the load count are left unchanged.
            Console.WriteLine("Scene '" + scene + "' couldn't be loaded because it is not in the build");
            return;
        }
        loads++;
        // RemoveAll keeps the order, so the kept objects stay at the front and the count below
        // marks where the new scene's objects begin.
        GameObject.sceneObjects.RemoveAll(o => !o.kept);
        int kept = GameObject.sceneObjects.Count;
        // This is set before Build, so GetActiveScene in Awake or Start already reports the new
        // scene.
        SceneManager.activeScene = scene;
        Scenes.Build(scene);
        // Only scripts on the newly built objects are woken; kept objects do not get Awake or
        // Start again.
        Awaken(GameObject.sceneObjects.Skip(kept).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList());
    }

    static void Press(string[] words)
    {
        // "X.m" gives two parts. "X" alone or "X.a.b" gives another count and reaches the "no
        // public method" error, which names "" or "a.b".
        string[] call = words[0].Split('.');
        // Only scripts on active objects that are enabled can be called. The first one whose type
        // name matches wins.
        MonoBehaviour script = Scripts().FirstOrDefault(s => s.GetType().Name == call[0])
            ?? throw new ArgumentException("no command or script " + call[0] + " in this scene");
        MethodInfo method = (call.Length == 2 ? script.GetType().GetMethod(call[1]) : null)
            ?? throw new ArgumentException(call[0] + " has no public method " + words[0].Substring(call[0].Length).TrimStart('.'));
        // Each parameter is converted from the next word, so "X.m 2.5" with a float parameter
        // passes 2.5f. A missing word throws IndexOutOfRangeException; extra words are ignored.
        Call(script, method, method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
    }

    static List<MonoBehaviour> Scripts()
    {
        return UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().ToList();
    }

    static GameObject Tagged(string tag)
    {
        return GameObject.FindWithTag(tag) ?? throw new ArgumentException("no object tagged " + tag + " in this scene");
    }

    static void Send(GameObject target, string message, object argument)
    {
        // Every script on the object is told, enabled or not, whether or not the object is active.
        // Scripts without the method are skipped by Message.
        target.components.OfType<MonoBehaviour>().ToList().ForEach(s => Message(s, message, argument));
    }

    /// <summary>Calls a message method, private or not, when the script has one.</summary>
    static void Message(MonoBehaviour script, string message, params object[] arguments)
    {
        MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method != null)
        {
            // Awake, Start and the frame messages pass an empty argument array, so those methods
            // are expected to take no parameters.
            Call(script, method, arguments);
        }
    }

    /// <summary>A script's exception is printed, as the engine logs it, and play goes on.</summary>
    static void Call(MonoBehaviour script, MethodInfo method, object[] arguments)
    {
        try
        {
            method.Invoke(script, arguments);
        }
        catch (TargetInvocationException e)
        {
            // Invoke wraps the script's exception, so the inner one is printed with the object's
            // path and the method's declaring type. The command or frame then goes on.
            Console.WriteLine(Path(script.gameObject) + " " + method.DeclaringType.Name + "." + method.Name + ": "
                + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
        }
    }

    static string Path(GameObject o)
    {
        Transform parent = o.transform.parent;
        // A child's path is built from its parents' names, e.g. "car/head".
        return parent == null ? o.name : Path(parent.gameObject) + "/" + o.name;
    }

    /// <summary>
    /// What a player could see or the game keeps: the scene, time scale, the scripts' static values and
    /// saved values; and each object's state with that of its components.
    /// </summary>
    static (Dictionary<string, string> game, Dictionary<string, string> objects) State()
    {
        var game = new Dictionary<string, string> { ["scene"] = SceneManager.activeScene, ["loads"] = loads.ToString(), ["time scale"] = Format(Time.timeScale) };
        // These are the public static fields of primitive type (int, float, bool and the like) in
        // the assembly holding GameController. Strings and references are left out. Keys take the
        // form "Type.field".
        foreach (FieldInfo field in typeof(GameController).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => f.FieldType.IsPrimitive))
        {
            game[field.DeclaringType.Name + "." + field.Name] = Format(field.GetValue(null));
        }
        foreach (KeyValuePair<string, object> saved in PlayerPrefs.values)
        {
            game["saved " + saved.Key] = Format(saved.Value);
        }
        var objects = new Dictionary<string, string>();
        foreach (GameObject o in GameObject.sceneObjects)
        {
            Vector3 at = o.transform.position;
            // Only root objects show a position; a child's follows its parent. Shown and hidden
            // use activeSelf, so a shown child of a hidden parent still reads "shown".
            objects[Path(o)] = (o.activeSelf ? "shown" : "hidden") + (o.transform.parent != null ? "" : " at (" + Format(at.x) + ", " + Format(at.y) + ")");
            foreach (Component c in o.components.Where(c => !(c is Transform)))
            {
                // Component keys hold a space after the path; Changes relies on this to tell them
                // from object keys.
                objects[Path(o) + " " + c.GetType().Name] = Describe(c);
            }
        }
        return (game, objects);
    }

    static string Describe(Component c)
    {
        // Only a disabled Behaviour reads "off"; plain Components always read "on".
        string on = c is Behaviour b && !b.enabled ? "off" : "on";
        switch (c)
        {
            case AudioSource a:
                return on + ", " + (a.mute ? "muted" : "unmuted") + ", played " + a.plays;
            case Text t:
                return on + ", \"" + t.text + "\"";
            case Image i:
                // A colour prints only when it equals pure green or pure red exactly. A width of 0
                // prints nothing.
                return on + (i.color.Equals(Color.green) ? ", green" : i.color.Equals(Color.red) ? ", red" : "")
                    + (i.rectTransform.sizeDelta.x == 0 ? "" : ", width " + Format(i.rectTransform.sizeDelta.x));
            case WheelJoint2D w:
                return "motor " + (w.useMotor ? "on" : "off") + " speed " + Format(w.motor.motorSpeed) + " torque " + Format(w.motor.maxMotorTorque)
                    + ", suspension " + Format(w.suspension.frequency) + " at " + Format(w.suspension.angle);
            case MeshRenderer r:
                // Reading material creates the renderer's copy on first use.
                return "texture offset " + Format(r.material.mainTextureOffset.x);
            default:
                return on;
        }
    }

    static string Format(object value)
    {
        // Floats print with at most four decimals: 1.23456f prints "1.2346" and 2f prints "2".
        return value is float f ? f.ToString("0.####", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    /// <summary>Prints what changed; after a scene load, the scene's name in place of its objects.</summary>
    static void Changes((Dictionary<string, string> game, Dictionary<string, string> objects) before, (Dictionary<string, string> game, Dictionary<string, string> objects) after)
    {
        bool loaded = before.game["loads"] != after.game["loads"];
        if (loaded)
        {
            Console.WriteLine("scene loaded: " + after.game["scene"] + " ('show' lists its objects)");
        }
        // After a load, only game values are compared; the objects were all replaced, so listing
        // them would repeat the whole scene.
        foreach (var (now, then) in loaded ? new[] { (after.game, before.game) } : new[] { (after.game, before.game), (after.objects, before.objects) })
        {
            foreach (KeyValuePair<string, string> entry in now.Where(e => e.Key != "scene" && e.Key != "loads"))
            {
                // A key that is new prints with its value only.
                if (!then.TryGetValue(entry.Key, out string old))
                {
                    Console.WriteLine("  " + entry.Key + ": " + entry.Value);
                }
                else if (old != entry.Value)
                {
                    Console.WriteLine("  " + entry.Key + ": " + old + " -> " + entry.Value);
                }
            }
            // Only keys without a space, that is object paths, are reported as destroyed. This
            // prints one line per object rather than one per component. It also leaves out game
            // keys such as "saved ..." and "time scale".
            foreach (string gone in then.Keys.Where(k => !now.ContainsKey(k) && !k.Contains(' ')))
            {
                Console.WriteLine("  " + gone + ": destroyed");
            }
        }
    }

    /// <summary>Lists the scene's objects, their components' state and the scripts' public methods.</summary>
    static void Show()
    {
        var (game, objects) = State();
        // The load count is internal to change detection, so it is left out.
        Console.WriteLine(string.Join("\n", game.Where(e => e.Key != "loads").Select(e => e.Key + ": " + e.Value)));
        foreach (GameObject o in GameObject.sceneObjects)
        {
            Console.WriteLine(Path(o) + ": " + objects[Path(o)]);
            foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>())
            {
                // Methods declared on the script's own type are listed in Press's form, with
                // parameters as "<name>". IsSpecialName drops property accessors.
                string methods = string.Join(" ", script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(m => !m.IsSpecialName).Select(m => script.GetType().Name + "." + m.Name + string.Concat(m.GetParameters().Select(p => " <" + p.Name + ">"))));
                if (methods.Length > 0)
                {
                    Console.WriteLine("  press: " + methods);
                }
            }
            foreach (Component c in o.components.Where(c => !(c is Transform)))
            {
                Console.WriteLine("  " + c.GetType().Name + ": " + objects[Path(o) + " " + c.GetType().Name]);
            }
        }
    }
}
