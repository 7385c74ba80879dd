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
    protected static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    /// <summary>No script threw, so no step of the flow stalled on a missing object.</summary>
    protected static void NoExceptions() { Assert.Empty(Host.Exceptions); }
}
