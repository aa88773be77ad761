/*
 * Drives the game from text commands. Start points the engine at the scene list and builder,
 * queues scene 0 and runs one frame to build it. Main then echoes each input line and hands it to
 * Run, which changes the game through Click, Find and Frames and advances at least one frame.
 * After each command Main prints State: the active objects in creation order, what the enabled
 * text, slider, camera and button components show, and the saved prefs sorted by key. The loop
 * ends when input runs out or Application.Quit raises quitting.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: loads scene 0, then turns each line of standard input into a player's or the
/// engine's act, runs a frame and prints the state, until the input ends or the game quits.
/// </summary>
public static class Host
{
    public static bool quit;

    public static void Main()
    {
        // Subscribed before the first frame, so a Quit called from any script, even in Start,
        // stops the loop before the next line is read.
        Application.quitting += () => quit = true;
        Start();
        Console.Write(State());
        for (string line; !quit && (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine("> " + line);
            Run(line);
            Console.Write(State());
        }
    }

    public static void Start()
    {
        Engine.sceneNames = Scenes.names;
        Engine.buildScene = Scenes.Build;
        // This only queues index 0; the Frame after it clears the objects, builds the scene
        // through Scenes.Build and runs Start, so the first State already shows the menu.
        SceneManager.LoadScene(0);
        Engine.Frame();
    }

    public static void Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A blank or all-space line runs no frame; a command given without its arguments throws
        // IndexOutOfRangeException from the w[1] read.
        if (w.Length == 0) return;
        switch (w[0])
        {
            case "click":
                Click(w[1]);
                break;
            case "wait":
                // Returns rather than breaks, so no extra frame follows the waited ones.
                Frames(F(w[1]), null);
                return;
            case "park":
                Frames(F(w[1]), () =>
                {
                    // On every frame of the wait, before Update, every script on the active
                    // tractor gets OnTriggerStay with the point-tagged collider; once no tractor
                    // is active, those frames send nothing.
                    if (Tractor()) Tractor().gameObject.SendMessage("OnTriggerStay", GameObject.FindGameObjectWithTag("point").GetComponent<Collider>());
                });
                return;
            case "speed":
                Tractor().GetComponent<RCC_CarControllerV3>().speed = F(w[1]);
                break;
            case "move":
                GameObject.FindGameObjectWithTag(w[1]).transform.position = new Vector3(F(w[2]), F(w[3]), F(w[4]));
                break;
            case "pinch":
                // The first touch stays at x 0 without moving, and the second ends at 2000 + d
                // after moving d, so the gap before the move is 2000 and after it 2000 + d (pinch
                // 100 widens it to 2100, a negative value narrows it); the touches are cleared
                // after one frame.
                Input.touches = new[] { Touch(0, 0), Touch(2000 + F(w[1]), F(w[1])) };
                Engine.Frame();
                Input.touches = new Touch[0];
                return;
            case "slide":
                // The slider clamps the value to its range before VolumeChange is called as a
                // button press would be.
                Find<Slider>("volume").value = F(w[1]);
                Click("VolumeChange");
                break;
            default:
                Console.WriteLine("unknown command: " + w[0]);
                break;
        }
        // Every command that breaks out of the switch, unknown ones included, ends with exactly
        // one frame.
        Engine.Frame();
    }

    static float F(string s)
    {
        // InvariantCulture makes "0.5" parse the same under cultures that use a decimal comma; a
        // malformed number throws FormatException.
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    static void Frames(float seconds, Action physics)
    {
        // Seconds become whole frames, at least one: with frameLength 0.02, wait 3.1 gives 155
        // frames and wait 0.001 gives 1. Each frame advances game time by frameLength times
        // timeScale, so with timeScale 0 frames still run but invokes never come due.
        for (int n = Math.Max(1, (int)Math.Round(seconds / Engine.frameLength)); n > 0; n--) Engine.Frame(physics);
    }

    static Touch Touch(float x, float grown)
    {
        return new Touch { position = new Vector2(x, 0), deltaPosition = new Vector2(grown, 0) };
    }

    /// <summary>The driven tractor: the active object with the stop bar's script.</summary>
    static Player_Script Tractor()
    {
        return Find<Player_Script>(null);
    }

    /// <summary>The component of that type on the first object active in hierarchy, of that name if given.</summary>
    public static T Find<T>(string name) where T : Component
    {
        foreach (GameObject g in Engine.objects)
            if (g.activeInHierarchy && (name == null || g.name == name) && g.GetComponent<T>() != null) return g.GetComponent<T>();
        return null;
    }

    /// <summary>A button press: the public method on the first script of the open scene that has it.</summary>
    public static void Click(string method)
    {
        foreach (GameObject g in Engine.objects)
            foreach (Component c in g.GetComponents())
            {
                // Only public methods with no parameters on MonoBehaviours match, on active and
                // inactive objects alike; an exception thrown inside the method arrives wrapped in
                // TargetInvocationException.
                MethodInfo m = c is MonoBehaviour ? c.GetType().GetMethod(method, Type.EmptyTypes) : null;
                if (m == null) continue;
                m.Invoke(c, null);
                return;
            }
        Console.WriteLine("no script has " + method);
    }

    public static string State()
    {
        List<string> active = new List<string>(), lines = new List<string>();
        foreach (GameObject g in Engine.objects)
        {
            if (!g.activeInHierarchy) continue;
            active.Add(g.name);
            foreach (Component c in g.GetComponents())
            {
                // Disabled behaviours are skipped, while Transform and other components that are
                // not a Behaviour always pass.
                if (c is Behaviour b && !b.enabled) continue;
                // The colour is appended only when its alpha is above 0, so a Text whose colour
                // was never set shows just its string.
                if (c is Text t) lines.Add("text " + g.name + ": " + t.text + (t.color.a > 0 ? " " + t.color : ""));
                if (c is Slider s) lines.Add("slider " + g.name + ": " + s.value.ToString(CultureInfo.InvariantCulture));
                if (c is Camera cam) lines.Add("camera " + g.name + ": " + g.transform.position + " fov " + cam.fieldOfView.ToString(CultureInfo.InvariantCulture));
                if (c is Button button && !button.interactable) lines.Add("not interactable: " + g.name);
            }
        }
        List<string> prefs = new List<string>();
        // SortedDictionary yields the keys in order, so the prefs line does not depend on the
        // order of saving.
        foreach (KeyValuePair<string, object> p in PlayerPrefs.saved) prefs.Add(p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture));
        return "scene: " + SceneManager.GetActiveScene().name + "\nactive: " + string.Join(", ", active) + "\n"
            + string.Join("", lines.ConvertAll(l => l + "\n")) + "prefs: " + string.Join(", ", prefs) + "\n";
    }
}
