/*
 * Base for the job tests: each instance rebuilds the example scene and runs one frame, so every
 * test begins just after start-up. The helpers send host events and read back the recorded native
 * calls, singletons and active objects, all static shared state, which is why the assembly
 * attribute turns off parallel test runs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds the example's scene, starts it as the example does, and drives it with the
/// host's events.
/// </summary>
public abstract class MallTest
{
    protected MallTest()
    {
        MallScene.Build();
        HostConsole.Execute("frame");
    }

    protected static void Do(params string[] events)
    {
        foreach (string line in events) HostConsole.Execute(line);
    }

    protected static List<string> Native
    {
        get { return AndroidJavaClass.Calls; }
    }

    protected static UnityEvents Events
    {
        get { return UnityEvents.GetInstance(); }
    }

    protected static PersonControl Person
    {
        get { return PersonControl.GetInstance(); }
    }

    protected static Transform Find(string name)
    {
        // First throws when no active object has that name, which fails the test.
        return HostConsole.ActiveObjects().First(go => go.name == name).transform;
    }

    protected static bool IsActive(string name)
    {
        return HostConsole.ActiveObjects().Any(go => go.name == name);
    }

    /// <summary>The route's node positions, in order.</summary>
    protected static Vector3[] RouteNodes()
    {
        GameObject line = GameObject.FindGameObjectWithTag("NavLine");
        // With no NavLine object this gives an empty array, so a test can check that a route was
        // removed.
        return line == null ? new Vector3[0] : line.GetComponent<Spline>().NodePositions().ToArray();
    }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + " but was " + actual);
    }

    protected static string Cached(string fileName, byte[] bytes)
    {
        // A GUID makes each folder new, and the trailing slash lets callers append a file name;
        // Job01 expects this exact string back as the cache path.
        string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mallcache" + System.Guid.NewGuid().ToString("N")) + "/";
        System.IO.Directory.CreateDirectory(folder);
        System.IO.File.WriteAllBytes(folder + fileName, bytes);
        return folder;
    }
}
