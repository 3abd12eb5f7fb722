using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Gives each test process a data folder of its own before anything reads it, and runs a scenario
/// in a fresh process where a test needs a fresh boot.
/// </summary>
static class TestHost
{
    [ModuleInitializer]
    internal static void Init()
    {
        Application.persistentDataPath = NewDataFolder();
        EngineHost.Log = TextWriter.Null;
    }

    public static string NewDataFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// Child process: Tests.dll Type Method dataFolder [platform=P] [language=L] [pref:Key=Value].
    /// </summary>
    public static int Main(string[] args)
    {
        Application.persistentDataPath = args[2];
        for (int i = 3; i < args.Length; i++)
        {
            string[] kv = args[i].Split('=', 2);
            if (kv[0] == "platform")
            {
                Application.platform = Enum.Parse<RuntimePlatform>(kv[1]);
            }
            else if (kv[0] == "language")
            {
                Application.systemLanguage = Enum.Parse<SystemLanguage>(kv[1]);
            }
            else
            {
                PlayerPrefs.SetString(kv[0].Substring("pref:".Length), kv[1]);
            }
        }
        typeof(TestHost).Assembly.GetType(args[0]).GetMethod(args[1]).Invoke(null, null);
        return 0;
    }

    /// <summary>Runs the static method in a fresh process and returns what it printed.</summary>
    public static string RunFresh(string type, string method, string dataFolder, params string[] settings)
    {
        var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
        start.ArgumentList.Add(Assembly.GetExecutingAssembly().Location);
        start.ArgumentList.Add(type);
        start.ArgumentList.Add(method);
        start.ArgumentList.Add(dataFolder);
        foreach (string s in settings)
        {
            start.ArgumentList.Add(s);
        }
        using (Process p = Process.Start(start))
        {
            string output = p.StandardOutput.ReadToEnd();
            string error = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, error);
            return output;
        }
    }
}

/// <summary>Each test starts on an empty scene.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        EngineHost.Reset();
    }

    /// <summary>Gives the player a new profile, as a reset of the game does.</summary>
    protected static PlayerSave FreshProfile()
    {
        var save = new PlayerSave();
        save.EnsureConsistency();
        DIContainer.GetProfileMgr().CurrentProfile = save;
        return save;
    }

    /// <summary>The active object of that name, or null.</summary>
    protected static GameObject Active(string name)
    {
        foreach (Transform t in UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
        {
            if (t.name == name)
            {
                return t.gameObject;
            }
        }
        return null;
    }
}
