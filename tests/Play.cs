using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the scene of example/ as a player would: a data folder of its own, a seed, the console
/// captured, and taps, waits and a finger.
/// </summary>
public abstract class Play : IDisposable
{
    readonly string data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(data, true);
    }

    /// <summary>What was printed since the last call.</summary>
    protected string Printed()
    {
        string text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    protected void Launch(int seed = 7)
    {
        Scene.Launch(data, seed);
        Wait(1);
    }

    /// <summary>A later launch of a player who has been through the first play.</summary>
    protected void LaunchPlayed(int seed = 7)
    {
        Launch(seed);
        PlayerPrefs.SetInt("FirstTimeSave", 1);
        Launch(seed);
    }

    protected static void Wait(float seconds)
    {
        Host.Run(seconds);
    }

    protected static void WaitUntil(Func<bool> condition, float seconds = 30)
    {
        for (int i = 0; i < seconds / Host.FrameStep && !condition(); i++) Host.Frame();
        Assert.True(condition(), "waited " + seconds + " s");
    }

    protected static GameObject Obj(string name)
    {
        return Host.Objects.First(g => g.name == name);
    }

    protected static T Find<T>() where T : Component
    {
        return Host.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).First(c => c != null);
    }

    protected static string TextOf(string name)
    {
        return Obj(name).GetComponent<UnityEngine.UI.Text>().text;
    }

    protected static GameManager Game { get { return GameManager.instance; } }

    protected static List<GameObject> Enemies()
    {
        return Host.Objects.Where(g => g.name.StartsWith("Enemy") && g.activeInHierarchy).ToList();
    }

    /// <summary>Waits for the round's first enemy after the get-ready countdown.</summary>
    protected static void WaitForEnemies()
    {
        WaitUntil(() => Enemies().Count > 0, 20);
    }

    /// <summary>The nearest enemy, the shield given its colour by a tap on the matching sector.</summary>
    protected static GameObject TapColourOfNearest(bool matching = true)
    {
        var enemy = Enemies().OrderBy(e => ((Vector2)e.transform.position).magnitude).First();
        Color colour = enemy.GetComponent<SpriteRenderer>().color;
        var sector = Find<LevelsManager>().shieldObject.First(s => (s.GetComponent<SpriteRenderer>().color == colour) == matching);
        sector.GetComponent<SwitchScript>().ChangeColor();
        return enemy;
    }

    /// <summary>Taps the matching colour for each enemy in turn until the round is won.</summary>
    protected static void DefendRound()
    {
        while (Obj("LevelParent").activeSelf)
        {
            WaitForEnemies();
            var enemy = TapColourOfNearest();
            WaitUntil(() => enemy == null);
            WaitUntil(() => Enemies().Count > 0 || !Obj("LevelParent").activeSelf, 10);
        }
    }

    /// <summary>From the main menu of a played install into a level round with enemies flying.</summary>
    protected static void StartLevelRound()
    {
        Find<GameManager>().PlayNow();
        WaitForEnemies();
    }

    protected static void AssertNoErrors()
    {
        Assert.Empty(Host.Errors);
    }
}
