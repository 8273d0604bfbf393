/*
 * Runs the start scene against a fresh save folder and its mini server file to check the
 * text-table load, the delayed start button, first registration, login with a saved account, and
 * the fail window. Start opens the scene, waits past the button delay, presses start and, for a
 * new account, submits a name; results are read from PlayerPrefs, the server file and the active
 * scene.
 */
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

public class StartSceneTests : SceneTest
{
    [Fact]
    public void StartSceneReadsTheTextTableAndShowsTheStartButtonAfterThreeSeconds()
    {
        Host host = Scenes.Open("start");
        // At two seconds the table is read but the button is still hidden; by four it shows.
        host.Wait(2);
        Assert.Equal("T1035", host.Find("GameStartManager").GetComponent<GameStartManager>().TextData[0]);
        Assert.False(host.Find("StartBtn").activeSelf);
        host.Wait(2);
        Assert.True(host.Find("StartBtn").activeSelf);
        Assert.Empty(Engine.Errors);
    }

    // Opens the start scene, presses start and, when the name is asked, registers the name.
    static Host Start(string save, string name = null)
    {
        Host host = Scenes.Open("start", save);
        // Four seconds passes the start button's delay, so GameStart is accepted.
        host.Wait(4);
        host.Run("send GameStartManager GameStart");
        // Passing null skips the name step for a saved account, where no name box is expected.
        if (name != null)
        {
            Assert.True(host.Find("InputName").activeSelf);
            host.Run("set InputName " + name);
            host.Run("send GameStartManager NickSubmit");
        }
        // One second lets the register and login replies arrive and the play scene load.
        host.Wait(1);
        return host;
    }

    [Fact]
    public void FirstStartRegistersLogsInLoadsTheAccountAndOpensThePlayScene()
    {
        string save = Scenes.NewSaveFolder();
        Host host = Start(save, "Alice");
        Assert.Equal("play", host.Scene);
        // Single fails unless the server file holds exactly one account, whose id, key and ticket
        // must then match the prefs.
        JProperty account = Scenes.Server(save).Properties().Single();
        Assert.Equal(account.Name, PlayerPrefs.GetString("UserId", null));
        Assert.Equal((string)account.Value["key"], PlayerPrefs.GetString("UserKey", null));
        Assert.Equal((string)account.Value["ticket"], PlayerPrefs.GetString("Ticket", null));
        Assert.Equal("Alice", PlayerPrefs.GetString("UserName", null));
        // Each of these stats starts at 0 in the prefs of a new account.
        foreach (string key in new[] { "gem", "UpAdd", "AddAuto", "AddReset", "SubJobCnt", "RentAdCnt" })
        {
            Assert.True(PlayerPrefs.HasKey(key), key);
            Assert.Equal(0, PlayerPrefs.GetInt(key));
        }
    }

    [Fact]
    public void SecondStartLogsInWithTheSavedAccountAndLoadsItsStats()
    {
        string save = Scenes.NewSaveFolder();
        Start(save, "Alice");
        string ticket = PlayerPrefs.GetString("Ticket", null);
        Scenes.SetStat(save, "Diamond", 50);
        Scenes.SetStat(save, "RentAdCnt", 3);

        // Without a name the second start logs in with the saved id and key; a fresh ticket
        // replaces the old one, and the stats set on the server are copied into prefs.
        Host host = Start(save);
        Assert.Equal("play", host.Scene);
        Assert.NotEqual(ticket, PlayerPrefs.GetString("Ticket", null));
        Assert.Equal(50, PlayerPrefs.GetInt("gem"));
        Assert.Equal(3, PlayerPrefs.GetInt("RentAdCnt"));
    }

    [Fact]
    public void TakenNameAndRefusedKeyShowTheFailWindowAndCloseClosesIt()
    {
        string first = Scenes.NewSaveFolder();
        Start(first, "Alice");
        string userId = PlayerPrefs.GetString("UserId", null);
        // Another phone on the same server: its own prefs, the same server file.
        string save = Scenes.NewSaveFolder();
        Directory.CreateDirectory(save);
        // Copying the server file means the name Alice is already taken for this new folder.
        File.Copy(Path.Combine(first, "miniserver.json"), Path.Combine(save, "miniserver.json"));

        Host host = Start(save, "Alice");
        GameObject fail = host.Find("FailWindow");
        Assert.True(fail.activeSelf);
        Assert.Equal("該用戶名已被使用，請重新輸入。", host.Find("FailWindow/GuideLabel").GetComponent<UILabel>().text);
        // The refused registration stores no user id.
        Assert.False(PlayerPrefs.HasKey("UserId"));
        host.Run("send GameStartManager FailWindowClose");
        Assert.False(fail.activeSelf);

        // Restoring the real id with a wrong key makes the login fail, so the fail window returns
        // and the scene stays on start.
        PlayerPrefs.SetString("UserId", userId);
        PlayerPrefs.SetString("UserKey", "not the key");
        host.Run("send GameStartManager GameStart");
        host.Wait(1);
        Assert.True(fail.activeSelf);
        Assert.Equal("連接失敗！", host.Find("FailWindow/GuideLabel").GetComponent<UILabel>().text);
        Assert.Equal("start", host.Scene);
        Assert.Empty(Engine.Errors);
    }
}
