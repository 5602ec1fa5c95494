using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test runs the player afresh: a clean engine, empty preferences and the game's statics as at a new start.</summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    protected readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

    protected GameTest()
    {
        Console.SetOut(output);
        foreach (var field in typeof(GameMaster).Assembly.GetTypes()
                     .Where(t => !t.ContainsGenericParameters && !(t.Namespace ?? "").StartsWith("UnityEngine"))
                     .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                     .Where(f => !f.IsInitOnly && !f.IsLiteral))
            field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
    }

    protected string Out { get { return output.ToString(); } }

    /// <summary>The lines printed so far that start so, trimmed.</summary>
    protected string[] Lines(string start)
    {
        return Out.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith(start)).ToArray();
    }

    /// <summary>Starts the player, as a new run of the game, with the preferences saved so far.</summary>
    protected void Boot(bool promo = false)
    {
        Program.Boot(promo, prefs);
    }

    protected void Do(params string[] commands)
    {
        foreach (var command in commands) Program.Run(command);
    }

    /// <summary>Ends this run of the game, saving its preferences as the player does.</summary>
    protected void Quit()
    {
        PlayerPrefs.Save(prefs);
    }

    protected void ToMenu()
    {
        Boot();
        Do("wait 3.5");
    }

    /// <summary>From the menu through the stage select and the maze's world into the maze, up to the go.</summary>
    protected void ToMaze(string world, int maze)
    {
        Do("click MainMenu Play", "wait 1", "click StageSelect " + world, "wait 1.5", "click Maze" + maze + " gotPressed", "wait 10");
    }

    protected static T Get<T>(string name) where T : class
    {
        return GameObject.Find(name)?.GetComponent<T>();
    }

    protected static string Label(string name)
    {
        return Get<Text>(name).text;
    }

    protected static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    protected static string Scene()
    {
        return Engine.scenes[Application.loadedLevel];
    }
}
