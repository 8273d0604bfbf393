using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Opens scenes through the host, each test with its own save folder, as a fresh start would.
public static class Scenes
{
    public static string NewSaveFolder()
    {
        return Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    }

    public static Host Open(string scene, string saveFolder = null)
    {
        NewProcess();
        Host host = new Host(saveFolder ?? NewSaveFolder()) { Output = TextWriter.Null };
        host.Load(scene);
        return host;
    }

    // What a new start of the program would find: no shared data left from the last one.
    public static void NewProcess()
    {
        Engine.Errors.Clear();
        Time.timeScale = 1f;
        Application.quit = false;
        typeof(Singleton<GameData>).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    public static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
    }
}
