using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens the game on "01_Launch" as the host does and drives it with the player's commands; a
/// script's exception fails the test unless the test expects one.
/// </summary>
public abstract class GameTest : IDisposable
{
    /// <summary>Where every script puts the ball before a shot.</summary>
    protected static readonly Vector3 BallStart = new Vector3(0, -0.75f, 0);

    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    protected bool ExpectException;

    protected GameTest()
    {
        Console.SetOut(output);
        Engine.Reset();
        Scenes.Register();
        Engine.Load(Scenes.Launch);
        Engine.Frame();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        if (!ExpectException) Assert.DoesNotContain("Exception:", Out);
    }

    protected string Out { get { return output.ToString(); } }

    /// <summary>What was printed since the last call.</summary>
    protected string Take()
    {
        string text = Out;
        output.GetStringBuilder().Clear();
        return text;
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands) Commands.Run(command);
    }

    protected static GameObject Find(string name) { return Commands.Find(name); }
    protected static T Get<T>(string name) { return Find(name).GetComponent<T>(); }
    protected static string Text(string name) { return Get<Text>(name).text; }
    protected static Vector3 Scale(string name) { return Find(name).transform.localScale; }
    protected static Vector3 Position(string name) { return Find(name).transform.position; }
    protected static string Scene { get { return SceneManager.GetActiveScene().name; } }

    /// <summary>From the menu into a play mode, with its first frame run.</summary>
    protected static void Open(string method) { Run("click LevelManager " + method, "frames 1"); }

    /// <summary>The ball hits OBJECT, once its collider is on.</summary>
    protected static void Hit(string name)
    {
        BoxCollider2D collider = Get<BoxCollider2D>(name);
        for (int i = 0; i < 600 && collider != null && !collider.enabled; i++) Engine.Frame();
        Run("hit " + name);
    }

    protected static void Hits(string name, int count)
    {
        for (int i = 0; i < count; i++) Hit(name);
    }

    /// <summary>Draws a paddle in the zone and lets go, which launches the ball.</summary>
    protected static void Swipe() { Run("press 540 100", "drag 700 300", "release"); }

    protected static void Near(double expected, double actual) { Assert.Equal(expected, actual, 3); }
}
