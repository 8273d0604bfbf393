using UnityEngine;
using Xunit;

public class StartSceneTests
{
    [Fact]
    public void StartSceneReadsTheTextTableAndShowsTheStartButtonAfterThreeSeconds()
    {
        Host host = Scenes.Open("start");
        host.Wait(2);
        Assert.Equal("T1035", host.Find("GameStartManager").GetComponent<GameStartManager>().TextData[0]);
        Assert.False(host.Find("StartBtn").activeSelf);
        host.Wait(2);
        Assert.True(host.Find("StartBtn").activeSelf);
        Assert.Empty(Engine.Errors);
    }
}
