// Stand-in for the tk2d sprite toolkit: sprite collections as lists of names, sprites that show one
// of them, buttons that send their message when tapped, and animators that play or not. Nothing is
// drawn.
using System;
using UnityEngine;

public class tk2dSpriteCollectionData
{
    readonly string[] names;

    public tk2dSpriteCollectionData(params string[] names)
    {
        this.names = names;
    }

    /// <summary>
    /// The index of the name, -1 if the collection lacks it.
    /// </summary>
    public int GetSpriteIdByName(string name) => Array.IndexOf(names, name);

    internal string NameOf(int id) => id >= 0 && id < names.Length ? names[id] : null;
}

public class tk2dSprite : MonoBehaviour
{
    public tk2dSpriteCollectionData Collection;
    public int SortingOrder;
    int spriteId;

    public void SetSprite(int newSpriteId)
    {
        spriteId = newSpriteId;
    }

    public string SpriteName => Collection?.NameOf(spriteId);
}

/// <summary>
/// A tap sends the message, with the argument where the level gives one, to the target while the
/// button is enabled.
/// </summary>
public class tk2dButton : MonoBehaviour
{
    public GameObject target;
    public string message;
    public int? argument;

    public void Click()
    {
        if (!enabled)
            return;
        if (argument == null)
            target.SendMessage(message);
        else
            target.SendMessage(message, argument.Value);
    }
}

public class tk2dSpriteAnimator : Playable { }
