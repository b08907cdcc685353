using System;

/// <summary>
/// Loads level 0 and reads commands from standard input, one a line, until its end or Quit.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var host = new Host(Console.Out);
        string line;
        while (!host.Quit && (line = Console.ReadLine()) != null)
            host.Run(line);
    }
}
