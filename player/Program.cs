// The start: reads typed commands and does the engine's part, 30 frames for each second of game time.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Drives the game from standard input: Main boots the engine, passes each line to Run until input
/// ends or Engine.quitting is set, then writes the preferences back to the file it loaded them
/// from.
/// </summary>
public static class Program
{
    /// <summary>
    /// Every frame is stepped with a delta of 1/30 second, so "wait 2" runs 60 frames.
    /// </summary>
    public const int FramesPerSecond = 30;
    const string PrefsFile = "playerprefs.txt";

    public static void Main(string[] args)
    {
        Boot(args.Contains("--promo"), PrefsFile);
        string line;
        while (!Engine.quitting && (line = Console.ReadLine()) != null)
            Run(line);
        // Reached only after the loop ends, so preferences changed during the run are written
        // once, here.
        PlayerPrefs.Save(PrefsFile);
    }

    /// <summary>Starts the engine afresh with the saved preferences and loads the first scene of the build list.</summary>
    public static void Boot(bool promo, string prefsFile)
    {
        Engine.Reset();
        PlayerPrefs.Load(prefsFile);
        Scenes.promo = promo;
        Engine.scenes = Scenes.BuildList;
        Engine.builder = Scenes.Build;
        Engine.LoadLevel(0);
    }

    /// <summary>Carries out one typed command.</summary>
    public static void Run(string line)
    {
        // Empty entries are dropped, so "click  Jump   Press" still gives three words.
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        switch (words[0])
        {
            case "wait":
                // Seconds are rounded to whole frames: "wait 0.5" gives 15 frames, while "wait
                // 0.01" gives 0.3, which rounds to 0, so no frame runs. The loop also stops as
                // soon as a frame sets Engine.quitting.
                for (int i = (int)Math.Round(Number(words[1]) * FramesPerSecond); i > 0 && !Engine.quitting; i--)
                    Engine.Frame(1f / FramesPerSecond);
                break;
            case "click":
                Click(words[1], words[2], words.Length > 3 ? words[3] : null);
                break;
            case "touch":
                // A tap lasts two frames. The first has the finger down (Began) and the second has
                // it lifted (Ended). After that no finger is left.
                Input.touches = new[] { new Touch { position = new Vector2(Number(words[1]), Number(words[2])), phase = TouchPhase.Began } };
                Engine.Frame(1f / FramesPerSecond);
                // Touch is a struct, so this changes the element stored in the array rather than a
                // copy.
                Input.touches[0].phase = TouchPhase.Ended;
                Engine.Frame(1f / FramesPerSecond);
                Input.touches = new Touch[0];
                break;
            case "enter":
                // The rest of the line is the object name, rejoined with single spaces so that
                // names containing spaces can be given.
                string name = string.Join(" ", words.Skip(1));
                var entered = Active(name);
                var trigger = entered?.GetComponent<Collider>();
                if (trigger != null) Engine.Send(GameObject.Find("Player"), "OnTriggerEnter", trigger);
                else if (entered != null) Console.WriteLine("no trigger " + name);
                break;
            case "screen":
                Screen();
                break;
            default:
                Console.WriteLine("unknown command " + words[0]);
                break;
        }
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static GameObject Active(string name)
    {
        var go = GameObject.Find(name);
        if (go == null) Console.WriteLine("no active object " + name);
        return go;
    }

    /// <summary>As a button's On Click or a slider's On Value Changed (with the slider's value): the method goes to the object the control targets.</summary>
    static void Click(string name, string method, string value)
    {
        var go = Active(name);
        if (go == null) return;
        var slider = go.GetComponent<Slider>();
        // The value is set first and the argument sent is read back from slider.value, so the
        // method gets the value the slider actually holds. A control that is not a slider gets the
        // fourth word as text, or null.
        if (slider != null && value != null) slider.value = Number(value);
        (Scenes.clickTargets.TryGetValue(go, out var target) ? target : go).SendMessage(method, slider != null ? slider.value : value);
    }

    static void Screen()
    {
        var scene = SceneManager.GetActiveScene();
        Console.WriteLine("scene " + scene.name + " (" + scene.buildIndex + ")");
        Console.WriteLine("quality " + QualitySettings.GetQualityLevel() + " ambient " + RenderSettings.ambientMode + " sky " + RenderSettings.ambientSkyColor);
        foreach (var go in Engine.ActiveObjects())
            Console.WriteLine(go.name + string.Concat(go.components.Select(Show)));
    }

    static string Show(Component c)
    {
        string off = c is Behaviour b && !b.enabled ? " (off)" : "";
        switch (c)
        {
            case Text t: return " text \"" + t.text + "\" " + t.color + off;
            case Image i: return " sprite " + i.sprite?.name + " " + i.color + off;
            case SpriteRenderer r: return " sprite " + r.sprite?.name;
            case Slider s: return " value " + s.value.ToString(CultureInfo.InvariantCulture);
            case Light l: return " shadows " + l.shadows;
            case AudioSource a: return " clip " + a.clip?.name + " volume " + a.volume.ToString(CultureInfo.InvariantCulture) + off;
            // An Animator with no trigger set falls to the default case, which shows only " (off)"
            // when it is disabled.
            case Animator a when a.trigger != null: return " trigger " + a.trigger;
            case Transform t:
                // Position and rotation are shown only when they are not all zero, so an object at
                // the origin prints just its name.
                return (t.position.Equals(new Vector3()) ? "" : " at " + t.position)
                    + (t.eulerAngles.Equals(new Vector3()) ? "" : " turned " + t.eulerAngles);
            case FirstPersonController p: return " run speed " + p.m_RunSpeed.ToString(CultureInfo.InvariantCulture);
            case ButtonHandler h: return " presses " + h.presses + off;
            default: return off;
        }
    }
}
