using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class SdkTests : SceneTest
{
    // What the scripts print through Debug.Log while the action runs.
    static string Printed(Action action)
    {
        // Debug.Log output is caught by swapping Console.Out for a StringWriter for the length of
        // the action.
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            action();
        }
        finally
        {
            // This restores the console in finally so that a failing action does not leave later
            // tests writing into this writer.
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    [Fact]
    public void ExampleSceneRunsTheServerFlowAndASecondRunFailsToRegisterTheTakenName()
    {
        string save = Scenes.NewSaveFolder();
        Host host = Scenes.Open("example", save);
        // The message is put on the server file only after about 0.067 s (2 / 30) of play, and the
        // next second must process it.
        host.Wait(2 / 30f);
        Scenes.SetMessages(save, "[{\"itemid\":3,\"itemcnt\":7,\"reqcode\":\"r1\"}]");
        string log = Printed(() => host.Wait(1));
        Assert.Contains("MiniServer Proc Msg Success..", log);
        Assert.Contains("MiniServer Load Success..", log);
        JToken account = Scenes.Server(save)["111111"];
        // Item 3 counts toward Diamond: itemcnt 7 gives Diamond 7, and a processed message leaves
        // listmsg empty.
        Assert.Equal(3000m, (decimal)account["stats"]["GameMoney"]);
        Assert.Equal(7m, (decimal)account["stats"]["Diamond"]);
        Assert.Empty(account["listmsg"]);

        // The same save folder opens again with the name already on the server, so registration
        // fails and no login follows.
        host = Scenes.Open("example", save);
        log = Printed(() => host.Wait(1));
        Assert.Contains("MiniServer Regist Fail.. ErrorCode is", log);
        Assert.DoesNotContain("Login Success", log);
    }

    [Fact]
    public void TesterSceneAsksTheSdkForTipsWhenItsButtonIsPressed()
    {
        Host host = Scenes.Open("tester");
        host.Frame();
        Assert.Contains("Tips", GUI.drawn);
        // Only the Tips button may ask for tips; OpenNotice must not.
        Assert.DoesNotContain("GetTips", Printed(() => host.Run("gui OpenNotice")));
        Assert.Contains("currentActivity.GetTips()", Printed(() => host.Run("gui Tips")));
    }

    [Fact]
    public void FloatingTextRemovesItselfTwoSecondsAfterItsFirstFrame()
    {
        Host host = Scenes.Open("tester");
        GameObject text = new GameObject("HouseMoneyUp");
        text.AddComponent<HouseMoneyUp>();
        host.Wait(1.9f);
        Assert.Contains(text, Engine.Roots);
        host.Wait(0.2f);
        Assert.DoesNotContain(text, Engine.Roots);
    }

    [Fact]
    public void LoginAnswerOpensTheReservedWindowAndAsksForTips()
    {
        Host host = null;
        // host is assigned inside the lambda so that the start-up output of Play is captured too.
        string log = Printed(() => host = Scenes.Play());
        Assert.Contains("currentActivity.loginSDK(" + PlayerPrefs.GetString("UserId", null) + ")", log);
        // Two parts after Split means exactly one initialize call.
        Assert.Equal(2, log.Split("Advertisement.Initialize").Length);
        Assert.Contains("currentActivity.OpenNotice()", Printed(() => host.Run("send GameManager LoginCallBackByAndroid 100000")));

        // After the coupon click, the same login answer opens the custom window instead of the
        // notice.
        host.Run("send GameManager ClickSDKEventCoupon");
        log = Printed(() => host.Run("send GameManager LoginCallBackByAndroid 100000"));
        Assert.Contains("currentActivity.OpenCustom(1007)", log);
        Assert.Contains("currentActivity.GetTips()", log);
    }

    [Fact]
    public void TipsTurnEachRedDotOnOrOffByItsCount()
    {
        Host host = Scenes.Open("play");
        host.Frame();
        // Keys 1002 to 1006 go in order to the dots listed below: "0" hides a dot and any other
        // count, 1 or 2 alike, shows it.
        host.Run("send GameManager GetTipsCallBackByAndroid {\"1002\":\"1\",\"1003\":\"0\",\"1004\":\"2\",\"1005\":\"0\",\"1006\":\"1\"}");
        string[] dots = { "Achieve", "GemBox_2", "Rank", "Sing", "Invest" };
        bool[] shown = { true, false, true, false, true };
        for (int i = 0; i < dots.Length; i++)
        {
            Assert.Equal(shown[i], host.Find("Tab4_Panel/AddGrid/" + dots[i] + "/Tab_RedDot").activeSelf);
        }
    }

    [Fact]
    public void SdkAdPlaysTheVideoAndCountsItOnTheServer()
    {
        Host host = Scenes.Play();
        host.Run("send GameManager ButtonClickCallBackByAndroid seeAd");
        // A bare "seeAd" with no target plays no video.
        Assert.DoesNotContain("MintegralSDK", Printed(() => host.Wait(0.1f)));

        string log = Printed(() => host.Run("send GameManager ButtonClickCallBackByAndroid seeAd&target=3"));
        Assert.Contains("MintegralShowVideoCloseEvent...3", log);
        Assert.False(host.Find("Loading_Panel").activeSelf);
        host.Wait(0.1f);
        // The ad count reaches the server only after the short wait.
        Assert.Equal(1m, Stat("KPlusAdCnt"));
    }

    [Fact]
    public void RewardMessagesGivenOnTheServerArriveInTheGame()
    {
        // This starts with 5 gems, so itemid 3 with itemcnt 20 gives 25 and itemid 16 with itemcnt
        // 2 adds 2 to AddReset.
        Host host = Scenes.Play(5);
        string save = Engine.SaveFolder;
        Scenes.SetMessages(save,
            "[{\"itemid\":3,\"itemcnt\":20,\"reqcode\":\"a\"},{\"itemid\":16,\"itemcnt\":2,\"reqcode\":\"b\"},{\"itemid\":4,\"itemcnt\":28,\"reqcode\":\"c\"}]");
        GameManager game = Game(host);
        int addReset = game.gamedata.AddReset;

        host.Run("send GameManager ButtonClickCallBackByAndroid closeSDK");
        host.Wait(0.5f);
        Assert.Equal(25, game.gamedata.gem);
        Assert.Equal(addReset + 2, game.gamedata.AddReset);
        Assert.Equal(1000m, Math.Round(game.gamedata.TotalMoney));
        Assert.Empty(Scenes.Server(save).Properties().Single().Value["listmsg"]);

        host.Run("send GameManager ClickIncreaseSecretary");
        host.Wait(0.1f);
        Assert.Equal(1m, Stat("AssiCnt"));
    }

    [Fact]
    public void PlayersSignInAndOutOnBothPhones()
    {
        Host host = Scenes.Open("play");
        host.Frame();
        GameManager game = Game(host);
        game.LogoutGPGS();
        Assert.Null(game.GetNameGPGS());
        GamecenterSocial gamecenter = Scenes.Field<GamecenterSocial>(game, "platformSocial");
        // A logged-out Game Center reports an empty string, not null.
        Assert.Equal(string.Empty, gamecenter.GetUserId());

        game.LoginGPGS();
        Assert.True(game.bLogin);
        Assert.NotNull(game.GetNameGPGS());
        Assert.NotEqual(string.Empty, gamecenter.GetUserId());

        game.LogoutGPGS();
        Assert.False(game.bLogin);
        Assert.Null(game.GetNameGPGS());
        // Authenticate on its own restores the Game Center id while the game stays logged out.
        gamecenter.Authenticate();
        Assert.NotEqual(string.Empty, gamecenter.GetUserId());
    }

    [Fact]
    public void PausingTheAppSavesTheGame()
    {
        Host host = Scenes.Open("play");
        host.Wait(0.5f);
        string saved = EncryptedPlayerPrefs.GetString("SaveData", "");
        // The 2 s let the game state move on, so a save made at pause differs from the one read
        // before it.
        host.Wait(2);
        host.Run("send GameManager OnApplicationPause");
        Assert.NotEqual(saved, EncryptedPlayerPrefs.GetString("SaveData", ""));
    }
}
