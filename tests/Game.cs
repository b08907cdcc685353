using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine stand-in's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game started through the host, fed commands as a player types them, with what it printed.
/// </summary>
public class Game
{
    readonly StringWriter output = new StringWriter();
    readonly Host host;

    public Game()
    {
        host = new Host(output);
    }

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
}
