using System;
using UnityEngine;

/// <summary>
/// The start: plays Unity's part for the game's scripts. Builds the scenes, opens "01_Launch", runs
/// its first frame, then runs the typed commands (see Commands) until the input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.PrefsFile = "PlayerPrefs.txt";
        Engine.Load(Scenes.Launch);
        Engine.Frame();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null) Commands.Run(line);
    }
}
