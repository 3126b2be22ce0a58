using System;
using System.IO;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Starts the game in a console: example [scene] [--prefs file]. Reads one command a line and
    /// prints the screen after each; the saves are written back when it ends.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string scene = "MenuScene";
            string prefs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".navalgame-prefs");
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--prefs" && i + 1 < args.Length)
                    prefs = args[++i];
                else
                    scene = args[i];
            }
            Host.Boot(prefs);
            Host.Load(scene);
            Console.Write(Host.Screen());
            string line;
            while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "quit")
                    break;
                if (line.Length == 0)
                    continue;
                string error = Host.Command(line);
                if (error != null)
                    Console.WriteLine(error);
                Console.Write(Host.Screen());
            }
            PlayerPrefs.Save();
        }
    }
}
