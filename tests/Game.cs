using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine stand-in's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game started through the host and fed commands as a player types them.
/// </summary>
public class Game
{
    static readonly string[] Pour = { "wait 2", "drag Flour 0 0", "wait 8", "drag Water_Bottle 0 0", "wait 8", "drag Sugar 0 0", "wait 8" };
    static readonly string[] Mix = { "drag Egg -0.9 0.4", "wait 8", "drag Mixer -1 -0.5", "wait 8" };
    static readonly string[] Stamp = { "drag Star 1 0.5", "wait 3" };

    readonly StringWriter output = new StringWriter();
    readonly Host host;

    public Game()
    {
        host = new Host(output);
    }

    /// <summary>
    /// A new game played from the menu to the start of the level.
    /// </summary>
    public static Game At(int level, bool butter = false)
    {
        var game = new Game();
        for (int i = 0; i < level; i++)
            game.Play(Through(i, butter));
        return game;
    }

    /// <summary>
    /// What a player does in the level up to its Next button, with the chocolate cookie (or the
    /// butter one) and the star cutter.
    /// </summary>
    public static string[] Steps(int level, bool butter = false) => level switch
    {
        1 => [butter ? "tap Butter_Cookie" : "tap Chocolate_Cookie", "wait 1"],
        2 when butter => [.. Pour, "drag Butter_plate 0 0.5", "wait 8", "drag Salt -0.3 1.0", "wait 8", .. Mix],
        2 => [.. Pour, "drag Chocolate_plate 0 0", "wait 8", .. Mix],
        3 => ["drag Roller 0 0", "wait 10", "drag Roller 0 0", "wait 10", "tap Star_Cut", "wait 2", .. Stamp, .. Stamp, .. Stamp, .. Stamp],
        4 => ["tap Oven_Door", "wait 1", "drag Tray 0 -0.7", "wait 1", "tap Oven_Door", "wait 1", "tap Button", "wait 11", "tap Oven_Door", "wait 2"],
        _ => [],
    };

    /// <summary>
    /// The steps, then the tap that leaves the level.
    /// </summary>
    public static string[] Through(int level, bool butter = false) =>
        level == 0 ? ["tap PlayButton", "wait 1"] : [.. Steps(level, butter), level == 5 ? "tap Next" : "tap Next_Button"];

    public bool Quit => host.Quit;

    /// <summary>
    /// Runs the commands and gives what they printed.
    /// </summary>
    public string Play(params string[] commands)
    {
        int start = output.GetStringBuilder().Length;
        foreach (string command in commands)
            host.Run(command);
        return output.ToString().Substring(start);
    }

    public static GameObject Find(string name) => GameObject.Find(name);

    public static Transform[] Children(string name) => Enumerable.Range(0, Find(name).transform.childCount).Select(Find(name).transform.GetChild).ToArray();

    public static Vector3 Position(string name) => Find(name).transform.position;

    public static tk2dButton Button(string name) => Find(name).GetComponent<tk2dButton>();

    public static string Sprite(string name) => Find(name).GetComponent<tk2dSprite>().SpriteName;

    public static bool Playing(string name) => Find(name).GetComponent<Playable>().isPlaying;
}
