using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine player's part for the console: builds the levels, loads level 0 and plays each
/// typed command as a player's tap, drag or key, or waits, or shows objects.
/// </summary>
public class Host
{
    readonly TextWriter output;

    public Host(TextWriter output)
    {
        this.output = output;
        Player.Reset(output);
        Levels.Register();
        Player.Load(0);
    }

    public bool Quit => Player.quit;

    public void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "tap" when words.Length == 2:
                Tap(words[1]);
                break;
            case "drag" when words.Length == 4 && Number(words[2], out float x) && Number(words[3], out float y):
                Drag(words[1], x, y);
                break;
            case "key" when words.Length == 2:
                Key(words[1]);
                break;
            case "wait" when words.Length == 2 && Number(words[1], out float seconds):
                for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0 && !Quit; i--)
                    Player.Frame();
                break;
            case "show" when words.Length <= 2:
                Show(words.Length == 2 ? words[1] : null);
                break;
            default:
                output.WriteLine("Unknown command: " + line.Trim());
                break;
        }
    }

    static bool Number(string text, out float value) => float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    /// <summary>
    /// Puts the pointer on the object, a button first where several share the name, and clicks it.
    /// </summary>
    void Tap(string name)
    {
        GameObject target = Player.Active().Where(o => o.name == name).OrderBy(o => o.GetComponent<tk2dButton>() == null).FirstOrDefault();
        if (Missing(target, name))
            return;
        Input.mousePosition = target.transform.position;
        if (Hit(target))
            target.GetComponent<tk2dButton>()?.Click();
        Player.Frame();
    }

    /// <summary>
    /// Presses on the object, moves the pointer to (x, y) in 10 frames, then releases.
    /// </summary>
    void Drag(string name, float x, float y)
    {
        GameObject target = GameObject.Find(name);
        if (Missing(target, name))
            return;
        Vector3 start = target.transform.position;
        Input.mousePosition = start;
        if (Hit(target))
        {
            target.SendMessage("OnMouseDown");
            for (int i = 1; i <= 10; i++)
            {
                float t = i / 10f;
                Input.mousePosition = new Vector3(start.x * (1f - t) + x * t, start.y * (1f - t) + y * t, 0f);
                target.SendMessage("OnMouseDrag");
                Player.Frame();
            }
            target.SendMessage("OnMouseUp");
        }
        Player.Frame();
    }

    void Key(string name)
    {
        if (!Enum.TryParse(name, out KeyCode key))
        {
            output.WriteLine("Unknown key: " + name);
            return;
        }
        Input.held.Add(key);
        Player.Frame();
        Input.held.Clear();
    }

    bool Missing(GameObject target, string name)
    {
        if (target == null)
            output.WriteLine("No active object: " + name);
        return target == null;
    }

    /// <summary>
    /// A click hits an object whose x and y scale, with its parents', are non-zero and whose
    /// BoxCollider, where it has one, has a non-zero size.
    /// </summary>
    static bool Hit(GameObject target)
    {
        for (Transform t = target.transform; t != null; t = t.parent)
        {
            if (t.localScale.x == 0f || t.localScale.y == 0f)
                return false;
        }
        BoxCollider box = target.GetComponent<BoxCollider>();
        return box == null || (box.size.x != 0f && box.size.y != 0f);
    }

    void Show(string name)
    {
        if (name == null)
        {
            foreach (GameObject root in Player.roots.Where(o => o.activeSelf).ToList())
                Print(root);
        }
        else
        {
            GameObject target = GameObject.Find(name);
            if (!Missing(target, name))
                Print(target);
        }
    }

    /// <summary>
    /// A line for the object, then one for each of its active descendants.
    /// </summary>
    void Print(GameObject target)
    {
        string path = target.name;
        for (Transform t = target.transform.parent; t != null; t = t.parent)
            path = t.name + "/" + path;
        Transform transform = target.transform;
        output.Write($"{path} position={Triple(transform.position)} scale={Triple(transform.localScale)} angle={Fixed(transform.eulerAngles.z)}");
        if (target.GetComponent<tk2dSprite>() is tk2dSprite sprite)
            output.Write(" sprite=" + sprite.SpriteName);
        if (target.GetComponent<Playable>()?.isPlaying == true)
            output.Write(" playing");
        if (target.GetComponent<tk2dButton>() is tk2dButton button)
            output.Write(button.enabled ? " button=on" : " button=off");
        output.WriteLine();
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).gameObject.activeSelf)
                Print(transform.GetChild(i).gameObject);
        }
    }

    static string Triple(Vector3 v) => $"({Fixed(v.x)}, {Fixed(v.y)}, {Fixed(v.z)})";

    static string Fixed(float value) => (Math.Round(value, 2) + 0.0).ToString("F2", CultureInfo.InvariantCulture);
}
