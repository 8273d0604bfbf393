using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

public class SdkTests
{
    // What the scripts print through Debug.Log while the action runs.
    static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    [Fact]
    public void ExampleSceneRunsTheServerFlowAndASecondRunFailsToRegisterTheTakenName()
    {
        string save = Scenes.NewSaveFolder();
        Host host = Scenes.Open("example", save);
        host.Frame();
        JObject server = Scenes.Server(save);
        server["111111"]["listmsg"] = JArray.Parse("[{\"itemid\":3,\"itemcnt\":7,\"reqcode\":\"r1\"}]");
        File.WriteAllText(Path.Combine(save, "miniserver.json"), server.ToString());
        string log = Printed(() => host.Wait(1));
        Assert.Contains("MiniServer Proc Msg Success..", log);
        Assert.Contains("MiniServer Load Success..", log);
        JToken account = Scenes.Server(save)["111111"];
        Assert.Equal(3000m, (decimal)account["stats"]["GameMoney"]);
        Assert.Equal(7m, (decimal)account["stats"]["Diamond"]);
        Assert.Empty(account["listmsg"]);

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
}
