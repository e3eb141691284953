// The start: does the host's part and no more. It builds the scene, runs the engine stand-in's frames
// and passes a player's typed commands in, one a line; what the game shows is printed.
// dotnet run --project example [-- --seed N]; GAME_DATA_DIR is the data folder (a new one is a fresh
// install), GAME_SEED the seed.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        int seedAt = Array.IndexOf(args, "--seed");
        string seed = seedAt >= 0 && seedAt + 1 < args.Length ? args[seedAt + 1] : Environment.GetEnvironmentVariable("GAME_SEED");
        Scene.Launch(Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? "savedata", seed != null ? int.Parse(seed) : Environment.TickCount);
        Host.Log("Commands: <Component>.<Method> [argument], <object>/<Component>.<Method> [argument], wait <seconds>, touch <x> <y>, release, key <name>, screen");
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            try
            {
                Command(line);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is NullReferenceException)
            {
                Host.Log("cannot read: " + line);
            }
        }
    }

    public static void Command(string line)
    {
        // An object's name, which may hold spaces, runs up to the '/' that comes before the first '.'.
        line = line.Trim();
        int slash = line.IndexOf('/');
        string objectName = slash >= 0 && line.IndexOf('.') > slash ? line.Substring(0, slash + 1) : "";
        string[] words = line.Substring(objectName.Length).Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        if (objectName != "") words[0] = objectName + words[0];
        string argument = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "wait":
                Host.Run(float.Parse(argument ?? "1", CultureInfo.InvariantCulture));
                return;
            case "touch":
                float[] point = argument.Split(' ').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                Input.Touch(new Vector3(point[0], point[1], 0));
                return;
            case "release":
                Input.Release();
                return;
            case "key":
                Input.HoldKeyForAFrame(argument);
                Host.Frame();
                return;
            case "screen":
                Screen();
                return;
        }
        Tap(words[0], argument);
    }

    /// <summary>A tap on a button: the public method on the first active component of that type.</summary>
    static void Tap(string target, string argument)
    {
        int slash = target.IndexOf('/'), dot = target.LastIndexOf('.');
        if (dot < 0)
        {
            Host.Log("unknown command: " + target);
            return;
        }
        string objectName = slash >= 0 ? target.Substring(0, slash) : null;
        string typeName = target.Substring(slash + 1, dot - slash - 1), methodName = target.Substring(dot + 1);
        var objects = Host.Objects.Where(g => g.activeInHierarchy && (objectName == null || g.name == objectName)).ToList();
        if (objectName != null && objects.Count == 0)
        {
            Host.Log("no active object " + objectName);
            return;
        }
        var component = objects.SelectMany(g => g.GetComponents<Component>()).FirstOrDefault(c => c.GetType().Name == typeName);
        var method = component?.GetType().GetMethods().FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (argument == null ? 0 : 1));
        if (method == null)
        {
            Host.Log(component == null ? "no active " + typeName : "no method " + typeName + "." + methodName);
            return;
        }
        try
        {
            method.Invoke(component, argument == null ? null : new[] { Convert.ChangeType(argument, method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) });
        }
        catch (Exception e)
        {
            Host.Fail(e);
        }
    }

    /// <summary>Each active object with a text, an image's fill or a collider, and the ring's colours.</summary>
    static void Screen()
    {
        foreach (var g in Host.Objects.Where(g => g.activeInHierarchy))
        {
            var text = g.GetComponent<Text>();
            var image = g.GetComponent<Image>();
            var sprite = g.GetComponentInChildren<SpriteRenderer>();
            if (text != null && text.text != "") Host.Log(g.name + ": \"" + text.text.Replace("\n", "\\n") + "\"");
            if (image != null) Host.Log(g.name + ": fill " + image.fillAmount.ToString("F2", CultureInfo.InvariantCulture));
            if (g.GetComponent<Collider2D>() != null || g.GetComponent<SwitchScript>() != null)
            {
                Host.Log(g.name + " at " + (Vector2)g.transform.position + (sprite != null ? " " + sprite.color : ""));
            }
        }
    }
}
