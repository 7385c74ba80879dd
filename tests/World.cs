using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty world and a fresh GameManager, as a new run of the game.</summary>
public abstract class World
{
    protected World()
    {
        Host.Reset();
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    protected static GameObject Find(string name) { return GameObject.Find(name); }
    protected static void Tap(string name) { Host.Tap(Find(name)); }

    /// <summary>Drags the tool so that it, or its part named hitter, lands on the target, and releases.</summary>
    protected static void Drag(string tool, string target, string hitter = null)
    {
        var grabbed = Find(tool).transform.position;
        Host.Drag(Find(tool), Find(target).transform.position - Find(hitter ?? tool).transform.position + grabbed);
    }

    /// <summary>Builds a room's scene (with the main camera) and runs its first frame.</summary>
    protected static System.Collections.Generic.Dictionary<string, GameObject> Room(string script, string description)
    {
        var made = Stage.Build(Scenes.MainCamera + description, script);
        Host.Frame();
        return made;
    }
    protected static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    /// <summary>No script threw, so no step of the flow stalled on a missing object.</summary>
    protected static void NoExceptions() { Assert.Empty(Host.Exceptions); }

    /// <summary>A task's panel has closed and the button of the next task takes taps.</summary>
    protected static void PanelDone(string panel, string nextButton)
    {
        Assert.Null(Find(panel));
        Assert.True(Get<tk2dButton>(nextButton).enabled && Get<BoxCollider>(nextButton).enabled);
    }

    /// <summary>The room's last button marks it done and loads the level, with no script failing on the way.</summary>
    protected static void Finishes(string button, string doneKey, int level)
    {
        Tap(button);
        Assert.Equal(1, PlayerPrefs.GetInt(doneKey));
        Assert.Equal(level, Host.LoadedLevel);
        NoExceptions();
    }
}
