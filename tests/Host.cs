using System;
using System.IO;
using MadLevelManager;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The host's part for each test: a new launch with an empty profile, with the current scene loaded.
public abstract class Host
{
    protected Host()
    {
        Loop.Reset();
        MadLevelProfile.Reset();
        Application.LoadLevel("Level Select Scene");
    }

    protected static T Add<T>(string name = "object", Transform parent = null) where T : Component, new()
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        return go.AddComponent<T>();
    }

    protected static void AddScript(GameObject go, Type script)
    {
        typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(go, null);
    }

    // A MadSprite button with the script T, started by one frame.
    protected static MadSprite Button<T>() where T : Component, new()
    {
        MadSprite sprite = Add<MadSprite>();
        sprite.gameObject.AddComponent<T>();
        Loop.Frame();
        return sprite;
    }

    protected static MadText Label(string tag)
    {
        MadText label = Add<MadText>(tag);
        label.gameObject.tag = tag;
        return label;
    }

    protected static void Stars(string level, int count)
    {
        for (int i = 1; i <= count; i++) MadLevelProfile.SetLevelPropertyEnabled(level, "Star_" + i, true);
    }

    protected static void Tap(MadSprite sprite)
    {
        sprite.onTap(sprite);
    }

    protected static string Console(Action action)
    {
        StringWriter output = new StringWriter();
        TextWriter previous = System.Console.Out;
        System.Console.SetOut(output);
        try { action(); }
        finally { System.Console.SetOut(previous); }
        return output.ToString();
    }
}
