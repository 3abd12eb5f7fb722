using System;
using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// Starts the game at its main menu: boots, lays out the first scene, steps a second of frames and
/// prints the active menu and the texts on screen. Options: --language Chinese|French|English,
/// --edition EDITON_EGAME|EDITON_CMGC, --log (the engine's log on standard error). Each further
/// argument is one input of the player, carried out in turn: the name of an active object to click
/// (Parent/Child, or Name:N for the N-th of that name), or back for the back key.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        EngineHost.Log = TextWriter.Null;
        int i = 0;
        for (; i < args.Length && args[i].StartsWith("--"); i++)
        {
            if (args[i] == "--language")
            {
                Application.systemLanguage = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), args[++i]);
            }
            else if (args[i] == "--edition")
            {
                AndroidJavaObject.Answers["ChukongType"] = args[++i];
            }
            else if (args[i] == "--log")
            {
                EngineHost.Log = Console.Error;
            }
        }

        PlayerSave save = DIContainer.GetProfileMgr().CurrentProfile;
        Console.WriteLine(save.m_EULAShowen ? "Saved profile found." : "New profile.");
        Console.WriteLine("Language: " + save.SysLanguage + ", edition: " + DIContainer.game_EDITON);

        MatchScene.RegisterLevels();
        MainMenuScene.Build();
        ShowSecond();

        for (; i < args.Length; i++)
        {
            Console.WriteLine("> " + args[i]);
            if (args[i] == "back")
            {
                EngineHost.PressKey(KeyCode.Escape);
                EngineHost.Step();
                EngineHost.ReleaseKey(KeyCode.Escape);
            }
            else
            {
                GameObject target = FindActive(args[i]);
                if (target == null)
                {
                    Console.WriteLine("Nothing active is named " + args[i] + ".");
                }
                else
                {
                    target.SendMessage("OnClick");
                }
            }
            ShowSecond();
        }
    }

    /// <summary>The active object of that name, its parents' names before it, and of that number after it.</summary>
    private static GameObject FindActive(string input)
    {
        int number;
        int colon = input.LastIndexOf(':');
        if (colon > 0 && int.TryParse(input.Substring(colon + 1), out number))
        {
            input = input.Substring(0, colon);
        }
        else
        {
            number = 1;
        }
        string[] path = input.Split('/');
        foreach (Transform t in UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
        {
            Transform part = t;
            int p = path.Length - 1;
            while (p >= 0 && part != null && part.name == path[p])
            {
                part = part.parent;
                p--;
            }
            if (p < 0 && --number == 0)
            {
                return t.gameObject;
            }
        }
        return null;
    }

    /// <summary>Steps a second of frames at the pace of the clock, then prints what the screen shows.</summary>
    private static void ShowSecond()
    {
        for (int frame = 0; frame < 30; frame++)
        {
            EngineHost.Step();
            Thread.Sleep(33);
        }

        Console.WriteLine("Active menu: " + DIContainer.GetMenuManager().ActiveMenu);
        foreach (UILabel label in UnityEngine.Object.FindObjectsOfType(typeof(UILabel)))
        {
            if (label.text.Length > 0)
            {
                Console.WriteLine("  " + label.name + ": " + label.text);
            }
        }
    }
}
