using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class PlaySceneTests : SceneTest
{
    // A start whose first frame presses Escape: the quit dialog stops the clock before the first
    // day, so the values stand as loaded.
    static GameManager StartStopped(string save)
    {
        Host host = Scenes.Open("play", save);
        host.Run("key Escape");
        return Game(host);
    }

    static JObject SaveText()
    {
        return JObject.Parse(PlayerPrefs.GetString("SaveData", ""));
    }

    [Fact]
    public void StartRunsToItsEndAndTheFirstDayMakesItDayTwoWithTheLabelsFilled()
    {
        Host host = Scenes.Open("play");
        host.Wait(0.5f);
        // Half a second is enough for Start to finish and the first day to run.
        Assert.Equal(2, Game(host).gamedata.Day);
        Assert.StartsWith("1T1 ", Label(host, "dayText"));
        Assert.Equal("1T0", Label(host, "yearText"));
        Assert.Equal("T4 140,000", Label(host, "moneyText"));
        Assert.Equal("0 / 5", Label(host, "HouseMaxNum_Text"));
        Assert.Equal("T100", Label(host, "ReputationGradeText"));
        Assert.Equal("T5", Label(host, "Tab1_Button/Label"));
        Assert.Equal(22, host.Find("HouseListGrid").transform.Count());
        Assert.Equal(1, PlayerPrefs.GetInt("init"));
        // A set store controller shows that in-app purchasing was initialised during Start.
        Assert.NotNull(typeof(GameManager).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ASecondStartWithTheSameSaveGoesOnWithTheSameDayMoneyAndHouses()
    {
        string save = Scenes.NewSaveFolder();
        GameManager game = StartStopped(save);
        game.gamedata.Day = 20;
        game.gamedata.TotalMoney = 1234567;
        game.house[3].Num = 2;
        game.npc_4.Grade = 7;
        // Pausing is what writes the save; without it the second start would find the old values.
        Engine.Send(game.gameObject, "OnApplicationPause", new object[0]);

        game = StartStopped(save);
        Assert.Equal(20, game.gamedata.Day);
        Assert.Equal(1234567m, game.gamedata.TotalMoney);
        Assert.Equal(2, game.gamedata.HouseSumNum);
        Assert.Equal(7, game.npc_4.Grade);
        Assert.Equal("T4 34,568", game.moneyText.text);
    }

    [Fact]
    public void APlainSaveIsLoadedAndRewrittenEncryptedAndAnEditedEncryptedValueIsRefused()
    {
        string save = Scenes.NewSaveFolder();
        StartStopped(save);
        JObject text = SaveText();
        text["gamedata_"]["Day"] = 15;
        PlayerPrefs.SetString("SaveData", text.ToString());
        // SaveChange 0 marks SaveData as plain text, so the load reads it as it is and rewrites it
        // encrypted, setting SaveChange to 1.
        PlayerPrefs.SetInt("SaveChange", 0);

        Assert.Equal(15, StartStopped(save).gamedata.Day);
        Assert.Equal(1, PlayerPrefs.GetInt("SaveChange"));
        Assert.Equal(15, (int)JObject.Parse(EncryptedPlayerPrefs.GetString("SaveData", ""))["gamedata_"]["Day"]);

        text["gamedata_"]["Day"] = 25;
        // SaveChange is now 1, so the plain text is refused and the game starts afresh at day 1.
        PlayerPrefs.SetString("SaveData", text.ToString());
        Assert.Equal(1, StartStopped(save).gamedata.Day);
    }

    [Fact]
    public void EscapeClosesTheOpenPanelOrAsksToQuitAndConfirmingSavesAndQuits()
    {
        Host host = Scenes.Open("play");
        host.Wait(0.1f);
        GameManager game = Game(host);
        host.Run("send GameManager GameGuidePanel");
        // The first Escape closes the open panel and must not also ask to quit.
        host.Run("key Escape");
        Assert.False(game.GameGuide_Panel.activeSelf);
        Assert.False(game.ConfirmBtn2_Panel.activeSelf);

        host.Run("key Escape");
        Assert.Equal("T964", Label(host, "ConfirmBtn2_Title_Label"));
        host.Run("send GameManager ConfirmBTN2_CancelBtn");
        // After Cancel the dialog is closed, so Confirm must not quit.
        host.Run("send GameManager ConfirmBTN2_ConfirmBtn");
        Assert.False(Application.quit);

        game.gamedata.Day = 9;
        host.Run("key Escape");
        host.Run("send GameManager ConfirmBTN2_ConfirmBtn");
        Assert.True(Application.quit);
        Assert.Equal(9, (int)SaveText()["gamedata_"]["Day"]);
        Assert.Equal("ui_normal", game.audio.played.Last().name);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void BonusHousesCostFifteenGemsEachAndTheResetKeepsThemWithFreshDataSaved()
    {
        Host host = Scenes.Open("play");
        host.Wait(0.1f);
        GameManager game = Game(host);
        game.gamedata.gem = 299;
        // 299 gems are one short of 20 houses at 15 each; the refusal keeps the dialog open.
        host.Run("send GameManager Confirm_Btn2 11");
        host.Run("send GameManager ConfirmBTN2_ConfirmBtn");
        Assert.Equal("T3752", Label(host, "SystemMessageText"));
        Assert.True(game.ConfirmBtn2_Panel.activeSelf);
        game.gamedata.gem = 300;
        host.Run("send GameManager ConfirmBTN2_ConfirmBtn");
        Assert.Equal(20, game.gamedata.ResetHouseBonus);
        Assert.Equal(0, game.gamedata.gem);
        Assert.Equal("+20T11", Label(host, "Tab5_Panel/ResetHouseBonus_Label"));

        game.house[1].Num = 1;
        game.house[5].Num = 2;
        // The reset is refused while any house is owned.
        host.Run("send GameManager Confirm_Btn2 8");
        Assert.Equal("T979 6T980", Label(host, "ConfirmBtn2_Desc1_Label"));
        host.Run("send GameManager ConfirmBTN2_CancelBtn");
        game.house[1].Num = 0;
        game.house[5].Num = 0;
        host.Run("send GameManager Confirm_Btn2 8");
        host.Run("send GameManager ConfirmBTN2_ConfirmBtn");
        Assert.True(game.Reset_Panel.activeSelf);
        Assert.Equal(1, game.gamedata.ResetOn);

        // Money set before the reset must not be saved; the new data starts at 5,000,000.
        game.gamedata.TotalMoney = 1;
        host.Run("send GameManager GameReset");
        host.Wait(0.1f);
        Assert.Equal("start", host.Scene);
        JObject data = (JObject)SaveText()["gamedata_"];
        Assert.Equal(5000000m, (decimal)data["TotalMoney"]);
        // Bonus houses outlive the reset.
        Assert.Equal(20, (int)data["ResetHouseBonus"]);
        Assert.Equal(0, (int)data["ResetOn"]);
        Assert.Empty(Engine.Errors);
    }
}
