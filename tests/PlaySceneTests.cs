using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PlaySceneTests
{
    internal static GameManager Game(Host host)
    {
        return host.Find("GameManager").GetComponent<GameManager>();
    }

    internal static string Label(Host host, string path)
    {
        return host.Find(path).GetComponent<UILabel>().text;
    }

    // Only members of the issues still open (the day's, the companies', the secretaries') may throw.
    static void NoOtherErrors()
    {
        Assert.All(Engine.Errors, e => Assert.Matches("^issue [567]$", e.Message));
    }

    [Fact]
    public void StartRunsToItsEndAndTheFirstDayMakesItDayTwoWithTheLabelsFilled()
    {
        Host host = Scenes.Open("play");
        host.Wait(0.5f);
        Assert.Equal(2, Game(host).gamedata.Day);
        Assert.StartsWith("1T1 ", Label(host, "dayText"));
        Assert.Equal("1T0", Label(host, "yearText"));
        Assert.Equal("T4 140,000", Label(host, "moneyText"));
        Assert.Equal("0 / 5", Label(host, "HouseMaxNum_Text"));
        Assert.Equal("T100", Label(host, "ReputationGradeText"));
        Assert.Equal("T5", Label(host, "Tab1_Button/Label"));
        Assert.Equal(22, host.Find("HouseListGrid").transform.Count());
        Assert.Equal(1, PlayerPrefs.GetInt("init"));
        Assert.NotNull(typeof(GameManager).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        NoOtherErrors();
    }
}
