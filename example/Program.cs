// The start: plays the engine's part. It builds scene 0 and plays it; each line of standard
// input is a command (wait S, click X Y, key NAME, quit), after which it prints the scene
// index and what the GUI drew in the last frame; a click or key takes its frame and one more,
// so that what it did shows. What the scripts log is printed as it happens.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        GameScenes.Register();
        Host.Load(0);
        Host.Step();
        Print();
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            try
            {
                switch (words[0])
                {
                    case "wait":
                        Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                        break;
                    case "click":
                        Host.Click(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
                        Host.Step();
                        Host.Step();
                        break;
                    case "key":
                        Host.Press((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                        Host.Step();
                        Host.Step();
                        break;
                    case "quit":
                        Host.QuitRequested = true;
                        continue;
                    default:
                        Console.WriteLine("commands: wait S | click X Y | key NAME | quit");
                        continue;
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("commands: wait S | click X Y | key NAME | quit");
                continue;
            }
            Print();
        }
        // The engine writes the preferences when the game quits.
        PlayerPrefs.Save();
    }

    static void Print()
    {
        Console.WriteLine("scene " + Application.loadedLevel);
        foreach (GUI.Entry e in GUI.Drawn) Console.WriteLine("  " + e);
    }
}
