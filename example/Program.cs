/*
 * The host's part, in place of the Unity player: registers the scenes, opens the first one (logo,
 * or the scene named on the command line, as one opens a scene in the editor) and runs frames
 * from the commands typed on standard input, one a line, until input ends.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        Engine.Open(args.Length > 0 ? args[0] : "logo");
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Host.Run(line);
        }
    }
}
