// The start: builds a scene as the engine would and runs it frame by frame on game time,
// reading typed commands from standard input (see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Each Host turns one text command into engine calls: Load builds a scene, Frame and Wait advance
/// game time, and Run parses commands that act on objects found by path.
/// </summary>
public class Host
{
    // The floating texts that the game clones with Instantiate.
    static readonly string[] Prefabs = { "HouseMoneyUpObj", "HouseReputationUpObj", "HouseEmptyObj", "HouseRepairObj", "WorkMoneyUpObj", "GoldUpObj" };

    /// <summary>
    /// Name of the scene last built by Load, including one built from a scene change request.
    /// </summary>
    public string Scene;
    public TextWriter Output = Console.Out;

    public Host(string saveFolder)
    {
        // Engine.SaveFolder is static, so it is set before the first Load and is shared by every
        // scene this host builds.
        Engine.SaveFolder = saveFolder;
    }

    public static int Main(string[] args)
    {
        string scene = "start";
        string save = "save";
        // Each "--save X" pair picks the save folder and any other argument names the scene, so
        // with several scene names the last one wins; a trailing "--save" with nothing after it is
        // taken as the scene name.
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--save" && i + 1 < args.Length)
            {
                save = args[++i];
            }
            else
            {
                scene = args[i];
            }
        }
        Host host = new Host(save);
        host.Load(scene);
        string line;
        // Reading stops at end of input, once Application.quit is set, or on a "quit" line.
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit")
            {
                break;
            }
            // A failing command only prints its exception type and message, so one bad line does
            // not end the session.
            try
            {
                host.Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
            }
        }
        return 0;
    }

    // Builds the named scene: its object, its scripts, and the scene objects their fields name.
    public void Load(string scene)
    {
        Engine.Clear();
        Scene = scene;
        Output.WriteLine("scene: " + scene);
        GameObject go;
        // Each scene is one object carrying the listed scripts in order; an unknown name throws
        // after Clear has run and before any object is made.
        switch (scene)
        {
            case "start":
                go = Script("GameStartManager", typeof(GameStartManager), typeof(MiniServerRequester));
                break;
            case "play":
                go = Script("GameManager", typeof(GameManager), typeof(MiniServerRequester), typeof(KPlusSDK), typeof(MintegralSDK));
                break;
            case "example":
                go = Script("MiniServerRequestExample", typeof(MiniServerRequestExample), typeof(MiniServerRequester));
                break;
            case "tester":
                go = Script("KPlusSDKTester", typeof(KPlusSDK), typeof(KPlusSDKTester));
                break;
            default:
                throw new ArgumentException("no scene " + scene);
        }
        // Fields are filled only after every script is attached, so a field typed as a sibling
        // script, such as the requester, finds it.
        foreach (Component script in go.GetComponents<Component>())
        {
            Fill(script);
        }
    }

    static GameObject Script(string name, params Type[] scripts)
    {
        GameObject go = new GameObject(name);
        foreach (Type t in scripts)
        {
            go.AddComponent(t);
        }
        return go;
    }

    // Fills each public field that the scene would fill with a scene object named after it.
    static void Fill(Component script)
    {
        // Only public instance fields that are still null are touched, so a value the script
        // already holds stays.
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.GetValue(script) != null)
            {
                continue;
            }
            Type t = f.FieldType;
            if (t == typeof(GameObject))
            {
                // A field named like one of Prefabs gets a floating-text template; any other
                // GameObject field gets the scene object of that name.
                f.SetValue(script, Prefabs.Contains(f.Name) ? FloatingText(f.Name) : Engine.SceneObject(f.Name));
            }
            else if (typeof(Component).IsAssignableFrom(t))
            {
                // The script's own components (its requester, SDKs), but never its own transform.
                Component own = t == typeof(Transform) ? null : script.gameObject.GetComponent(t);
                // When the script's own object lacks that component, the scene object named after
                // the field supplies it.
                f.SetValue(script, own ?? Engine.SceneObject(f.Name).GetComponent(t));
            }
            else if (typeof(UnityEngine.Object).IsAssignableFrom(t))
            {
                // Other engine object types are made with their parameterless constructor and
                // named after the field.
                UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(t);
                asset.name = f.Name;
                f.SetValue(script, asset);
            }
        }
    }

    static GameObject FloatingText(string name)
    {
        GameObject prefab = Engine.Prefab(name);
        prefab.AddComponent<HouseMoneyUp>();
        return prefab;
    }

    public void Frame()
    {
        Engine.Frame();
        // A scene change asked for during the frame is built right after it, so the next frame
        // already runs the new scene.
        if (Engine.RequestedScene != null)
        {
            Load(Engine.RequestedScene);
        }
    }

    public void Wait(float seconds)
    {
        // Seconds become a whole frame count using Math.Round's round-half-to-even. With a step of
        // 0.5, "wait 1.25" runs 2 frames and "wait 1.75" runs 4. Anything under half a step runs
        // none.
        int frames = (int)Math.Round(seconds / Engine.FrameStep);
        for (int i = 0; i < frames && !Application.quit; i++)
        {
            Frame();
        }
    }

    public GameObject Find(string path)
    {
        return Engine.Path(path);
    }

    public void Run(string line)
    {
        string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        // For three or more words, rest is the text after the second word with its inner spacing
        // kept. For example, "set Box/Name hello  world" gives "hello  world". The search starts
        // one character past the command word.
        string rest = words.Length > 2 ? line.Trim().Substring(line.Trim().IndexOf(' ', words[0].Length + 1) + 1) : "";
        switch (words[0])
        {
            case "wait":
                Wait(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
                break;
            case "send":
                Engine.Send(Find(words[1]), words[2], words.Skip(3).ToArray<object>());
                break;
            case "set":
                GameObject target = Find(words[1]);
                UIInput input = target.GetComponent<UIInput>();
                if (input != null)
                {
                    input.text = rest;
                }
                // A scene object gains both widgets: the text goes to the label too.
                UILabel label = target.GetComponent<UILabel>();
                if (label != null)
                {
                    label.text = rest;
                }
                break;
            case "key":
                // The key name must match a KeyCode member exactly, since this Enum.Parse is
                // case-sensitive; one frame then runs.
                Input.pressed.Add((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                Frame();
                break;
            case "gui":
                // Everything after "gui " is taken verbatim, spaces included, as the pressed
                // control, then one frame runs.
                GUI.pressed = line.Trim().Substring(4);
                Frame();
                break;
            case "active":
                // Only "1" shows the object; any other third word hides it.
                Find(words[1]).SetActive(words[2] == "1");
                break;
            case "show":
                Output.Write(Show(Find(words[1])));
                break;
            default:
                Output.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    // The object's subtree: names, active flags, label texts, sprite names, slider values.
    public static string Show(GameObject go)
    {
        StringBuilder text = new StringBuilder();
        Show(go, 0, text);
        return text.ToString();
    }

    /// <summary>
    /// Lines are indented two spaces per depth and list the first label, input, sprite and slider
    /// found. activeSelf is printed, so a shown child of a hidden parent still reads [shown].
    /// </summary>
    static void Show(GameObject go, int depth, StringBuilder text)
    {
        text.Append(new string(' ', depth * 2)).Append(go.name).Append(go.activeSelf ? " [shown]" : " [hidden]");
        UILabel label = go.GetComponents<UILabel>().FirstOrDefault();
        UISprite sprite = go.GetComponents<UISprite>().FirstOrDefault();
        UISlider slider = go.GetComponents<UISlider>().FirstOrDefault();
        UIInput input = go.GetComponents<UIInput>().FirstOrDefault();
        if (label != null)
        {
            text.Append(" label=\"").Append(label.text).Append('"');
        }
        if (input != null)
        {
            text.Append(" input=\"").Append(input.text).Append('"');
        }
        if (sprite != null)
        {
            text.Append(" sprite=").Append(sprite.spriteName);
        }
        if (slider != null)
        {
            text.Append(" slider=").Append(slider.value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        text.AppendLine();
        foreach (Transform child in go.transform)
        {
            Show(child.gameObject, depth + 1, text);
        }
    }
}
