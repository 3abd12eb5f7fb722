using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game at its main menu: boots, lays out the first scene, steps a second of frames and
/// prints the active menu and the texts on screen. Options: --language Chinese|French|English,
/// --edition EDITON_EGAME|EDITON_CMGC, --log (the engine's log on standard error).
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        EngineHost.Log = TextWriter.Null;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--language")
            {
                Application.systemLanguage = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), args[i + 1]);
            }
            else if (args[i] == "--edition")
            {
                AndroidJavaObject.Answers["ChukongType"] = args[i + 1];
            }
        }
        if (Array.IndexOf(args, "--log") >= 0)
        {
            EngineHost.Log = Console.Error;
        }

        PlayerSave save = DIContainer.GetProfileMgr().CurrentProfile;
        Console.WriteLine(save.m_EULAShowen ? "Saved profile found." : "New profile.");
        Console.WriteLine("Language: " + save.SysLanguage + ", edition: " + DIContainer.game_EDITON);

        MainMenuScene.Build();
        EngineHost.Run(1f);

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
