using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the host on a clean slate: no saved prefs, the scripts' statics at their first values,
/// and the console captured so the printed ads, links and intents can be read.
/// </summary>
public abstract class Game : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected Game()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        MainMenu_Script.levelToLoad = 0;
        MainMenu_Script.levelNo = 0;
        MainMenu_Script.isNotInitialStart = false;
        General.Next = false;
        General.Instance = null;
        Loading.showInter = false;
        Time.timeScale = 1;
        AudioListener.pause = false;
        AudioListener.volume = 1;
        QualitySettings.SetQualityLevel(0);
        Host.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines) Host.Run(line);
    }

    /// <summary>What the game printed since the last call.</summary>
    protected string Printed()
    {
        string text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    protected int Count(string text)
    {
        return Printed().Split(text).Length - 1;
    }

    protected static GameObject Obj(string name)
    {
        return Engine.objects.Find(g => g.name == name);
    }

    protected static bool Shown(string name)
    {
        return Obj(name).activeInHierarchy;
    }

    protected static Text Text(string name)
    {
        return Obj(name).GetComponent<Text>();
    }

    protected static string Scene()
    {
        return SceneManager.GetActiveScene().name;
    }

    /// <summary>Level n from the menu's list, driven to the stop point until the match opens.</summary>
    protected static General Play(int level)
    {
        if (level > 1) PlayerPrefs.SetInt("level" + level, 1);
        Run("click Level" + level.ToString("00") + "Function", "wait 3.1", "park 5.5", "wait 0.1");
        return Host.Find<General>(null);
    }

    /// <summary>The match of player p against opponent o at a level, opened as the stop bar opens it.</summary>
    protected static General Match(int p, int o, int level)
    {
        PlayerPrefs.SetInt("player_vehicle", p);
        PlayerPrefs.SetInt("opponent_vehicle", o);
        MainMenu_Script.levelNo = level;
        SceneManager.LoadScene(2);
        Engine.Frame();
        Obj("General_Script").SetActive(true);
        Engine.Frame();
        return Host.Find<General>(null);
    }
}
