// Stand-in for the iTween tween plugin: MoveTo, ScaleTo and RotateTo as components that move
// linearly, whatever the ease, from the object's state when their delay ends; loops, oncomplete
// and Stop as the scripts use them.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeOutBounce,
        easeOutElastic,
        easeOutSine,
        easeOutBack,
        easeInBack,
        easeInOutElastic
    }

    public enum LoopType
    {
        loop,
        pingPong
    }

    /// <summary>
    /// "position", "scale" or "rotation": what the tween changes.
    /// </summary>
    string property;
    Hashtable args;
    float elapsed, delay, time;
    bool begun;
    Vector3 from, to;

    /// <summary>
    /// Pairs of key and value; keys match whatever their case.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, "position", args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, "scale", args);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, "rotation", args);
    }

    /// <summary>
    /// Removes every iTween on the object at once, disabled ones too.
    /// </summary>
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.components.OfType<iTween>().ToList())
            tween.Remove();
    }

    static void Launch(GameObject target, string property, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.property = property;
        tween.args = args;
        tween.delay = Number("delay", args, 0f);
    }

    static float Number(string key, Hashtable args, float otherwise) => args[key] == null ? otherwise : Convert.ToSingle(args[key]);

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay - 0.0001f)
            return;
        if (!begun)
            Begin();
        float progress = time <= 0f ? 1f : (elapsed - delay) / time;
        if (args["looptype"] is LoopType loop)
            progress = loop == LoopType.loop ? progress % 1f : 1f - Math.Abs(progress % 2f - 1f);
        else if (progress > 0.9999f)
            progress = 1f;
        Write(new Vector3(from.x + (to.x - from.x) * progress, from.y + (to.y - from.y) * progress, from.z + (to.z - from.z) * progress));
        if (progress == 1f && args["looptype"] == null)
        {
            Remove();
            if (args["oncomplete"] is string message)
                (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message);
        }
    }

    /// <summary>
    /// Takes the start from the object's state now; axes not named keep their value.
    /// </summary>
    void Begin()
    {
        begun = true;
        from = to = Read();
        if (args[property] is Vector3 whole)
            to = whole;
        to = new Vector3(Number("x", args, to.x), Number("y", args, to.y), Number("z", args, to.z));
        Vector3 change = to - from;
        float distance = (float)Math.Sqrt(change.x * change.x + change.y * change.y + change.z * change.z);
        time = args["speed"] != null ? distance / Number("speed", args, 1f) : Number("time", args, 1f);
    }

    Vector3 Read() => property == "position" ? transform.position : property == "scale" ? transform.localScale : transform.eulerAngles;

    void Write(Vector3 value)
    {
        if (property == "position")
            transform.position = value;
        else if (property == "scale")
            transform.localScale = value;
        else
            transform.eulerAngles = value;
    }

    void Remove()
    {
        dying = true;
        gameObject.components.Remove(this);
    }
}
