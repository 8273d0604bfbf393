using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A test class whose save folders are removed when each test ends.
public abstract class SceneTest : IDisposable
{
    public void Dispose()
    {
        Scenes.RemoveSaveFolders();
    }
}

// Opens scenes through the host, each test with its own save folder, as a fresh start would.
public static class Scenes
{
    static readonly List<string> saveFolders = new List<string>();

    public static string NewSaveFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        saveFolders.Add(folder);
        return folder;
    }

    public static void RemoveSaveFolders()
    {
        foreach (string folder in saveFolders.Where(Directory.Exists))
        {
            Directory.Delete(folder, true);
        }
        saveFolders.Clear();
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

    // Registers a player in the start scene, with these gems on the server, and goes on to play.
    public static Host Play(int gems = 0, string saveFolder = null)
    {
        string save = saveFolder ?? NewSaveFolder();
        Host host = Open("start", save);
        host.Wait(4);
        host.Run("send GameStartManager GameStart");
        host.Run("set InputName Player");
        host.Run("send GameStartManager NickSubmit");
        host.Wait(1 / 30f);
        SetStat(save, "Diamond", gems);
        host.Wait(1);
        Assert.Equal("play", host.Scene);
        return host;
    }

    public static GameManager Game(Host host)
    {
        return host.Find("GameManager").GetComponent<GameManager>();
    }

    public static string Label(Host host, string path)
    {
        return host.Find(path).GetComponent<UILabel>().text;
    }

    // A stat of the player's account in the server's file.
    public static decimal Stat(string stat)
    {
        return (decimal)Server(Engine.SaveFolder).Properties().Single().Value["stats"][stat];
    }

    public static JObject Server(string save)
    {
        return JObject.Parse(File.ReadAllText(Path.Combine(save, "miniserver.json")));
    }

    // Edits the server's file, as a tester does: the player's account gets the value.
    public static void SetStat(string save, string stat, decimal value)
    {
        EditAccounts(save, account => account["stats"][stat] = value);
    }

    // The player's reward messages, as a JSON list of {itemid, itemcnt, reqcode}.
    public static void SetMessages(string save, string messages)
    {
        EditAccounts(save, account => account["listmsg"] = JArray.Parse(messages));
    }

    static void EditAccounts(string save, Action<JToken> edit)
    {
        JObject server = Server(save);
        foreach (JProperty account in server.Properties())
        {
            edit(account.Value);
        }
        File.WriteAllText(Path.Combine(save, "miniserver.json"), server.ToString());
    }

    public static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
    }
}
