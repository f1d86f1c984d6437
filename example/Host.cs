// The start: plays Unity's part as the host that loads the scripts. It reads levels and commands,
// a line each, from the file named on the command line or else from standard input, builds a
// level when it is loaded and drives the engine stand-in's frame loop. It holds no game logic.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
    readonly Dictionary<string, List<string[]>> levels = new Dictionary<string, List<string[]>>();
    List<string[]> level;

    public Host()
    {
        Scene.Builder = Build;
    }

    public static void Main(string[] args)
    {
        new Host().Run(args.Length > 0 ? new StreamReader(args[0]) : Console.In);
    }

    public void Run(TextReader input)
    {
        string line;
        while ((line = input.ReadLine()) != null)
            try
            {
                Do(line.Trim());
            }
            catch (Exception e)
            {
                Scene.Output("Error in \"" + line + "\": " + e.Message);
            }
    }

    /// <summary>
    /// Level lines:  level NAME | object NAME [X Y Z] [in PARENT] | prefab NAME [X Y Z] |
    /// add TYPE [FIELD=VALUE ...]. Commands: load NAME | frames N | click NAME | key KEY |
    /// hit NAME NAME | press LABEL | set KEY VALUE | pref KEY | show NAME.
    /// </summary>
    void Do(string line)
    {
        string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
            return;
        switch (words[0])
        {
            case "level":
                levels[words[1]] = level = new List<string[]>();
                break;
            case "object":
            case "prefab":
            case "add":
                level.Add(words);
                break;
            case "load":
                Scene.Load(words[1]);
                break;
            case "frames":
                for (int n = int.Parse(words[1]); n > 0; n--)
                    Scene.Frame();
                break;
            case "click":
                Scene.Click(Named(words[1]));
                break;
            case "key":
                Scene.Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                break;
            case "hit":
                Scene.Hit(Named(words[1]), Named(words[2]));
                break;
            case "press":
                Scene.Press(line.Substring(5).Trim());
                break;
            case "set":
                int number;
                if (int.TryParse(words[2], out number))
                    PlayerPrefs.SetInt(words[1], number);
                else
                    PlayerPrefs.SetString(words[1], words[2]);
                break;
            case "pref":
                string text = PlayerPrefs.GetString(words[1]);
                Scene.Output(words[1] + " = " + (text != "" ? text : "" + PlayerPrefs.GetInt(words[1])));
                break;
            case "show":
                Show(Named(words[1]));
                break;
            default:
                Scene.Output("unknown line: " + line);
                break;
        }
    }

    static GameObject Named(string name)
    {
        GameObject gameObject = Scene.objects.Find(o => o.name == name);
        if (gameObject == null)
            throw new ArgumentException("no object " + name + " in the level");
        return gameObject;
    }

    static void Show(GameObject gameObject)
    {
        Vector3 p = gameObject.transform.position;
        TextMesh textMesh = gameObject.GetComponent<TextMesh>();
        Scene.Output(string.Format(CultureInfo.InvariantCulture, "{0}: active {1}, position ({2}, {3}, {4}){5}",
            gameObject.name, gameObject.activeSelf, p.x, p.y, p.z, textMesh == null ? "" : ", text \"" + textMesh.text + "\""));
    }

    /// <summary>
    /// Puts the level's objects in the scene and keeps its prefabs out of it; fields are set once
    /// every object is there, so that they can name any of them.
    /// </summary>
    void Build(string name)
    {
        List<string[]> lines;
        if (!levels.TryGetValue(name, out lines))
        {
            Scene.Output("no level " + name);
            return;
        }
        Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();
        List<Action> fields = new List<Action>();
        GameObject last = null;
        foreach (string[] words in lines)
        {
            if (words[0] == "add")
            {
                Component component = last.AddComponent(ComponentType(words[1]));
                foreach (string pair in words.Skip(2))
                {
                    string[] field = pair.Split('=');
                    fields.Add(() => Set(component, field[0], field[1], built));
                }
                continue;
            }
            last = new GameObject(words[1]);
            built[words[1]] = last;
            int parent = Array.IndexOf(words, "in");
            if (parent > 0)
                last.transform.parent = built[words[parent + 1]].transform;
            if (words.Length >= 5 && parent != 2)
                last.transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
            if (words[0] == "object")
                Scene.objects.Add(last);
        }
        fields.ForEach(set => set());
    }

    static Type ComponentType(string name)
    {
        Type type = typeof(MonoBehaviour).Assembly.GetType(name) ?? typeof(MonoBehaviour).Assembly.GetType("UnityEngine." + name);
        if (type == null)
            throw new ArgumentException("no component " + name);
        return type;
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A number, or the level's objects by name: a list is comma-separated, with - for an empty
    /// slot.
    /// </summary>
    static void Set(Component component, string name, string value, Dictionary<string, GameObject> built)
    {
        FieldInfo field = component.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
        if (field == null)
            throw new ArgumentException("no field " + component.GetType().Name + "." + name);
        object setting;
        if (field.FieldType == typeof(GameObject[]))
            setting = value.Split(',').Select(n => n == "-" ? null : built[n]).ToArray();
        else if (field.FieldType == typeof(GameObject))
            setting = built[value];
        else if (field.FieldType == typeof(Transform))
            setting = built[value].transform;
        else if (field.FieldType == typeof(AudioClip))
            setting = new AudioClip { name = value };
        else
            setting = Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture);
        field.SetValue(component, setting);
    }
}
