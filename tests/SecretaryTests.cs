/*
 * Drives the play scene through its GameManager message handlers to check how secretaries are
 * shown, hired with gems, graded up, moved between buildings and companies, and how they act over
 * time. Each test opens a scene, sends handler messages by object path, waits for the server reply
 * or for game time to pass, then reads labels, sprites, stats and GameManager fields. Info and
 * Hire are used in that order: hiring presses the gem button on the panel Info opened.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class SecretaryTests : SceneTest
{
    // Opens the info panel for secretary n, as the house panel's button does.
    static void Info(Host host, int n)
    {
        // SecretaryInfo reads the secretary number from this label, so the label has to be set
        // before the message on the next line is sent.
        host.Run("set House_Panel/NpcNum_Label " + n);
        host.Run("send GameManager SecretaryInfo House_Panel");
    }

    // Unlocks secretary n's first look for gems and waits for the server's reply.
    static void Hire(Host host, int n)
    {
        Info(host, n);
        host.Run("send GameManager Secretary_GemOpen SecretaryInfo_Panel");
        host.Wait(0.1f);
    }

    [Fact]
    public void InfoPanelShowsTheSecretaryItsLabelNamesAndHowToGetIt()
    {
        Host host = Scenes.Open("play");
        host.Wait(0.1f);
        Info(host, 3);
        Assert.True(host.Find("SecretaryInfo_Panel").activeSelf);
        Assert.Equal("Nick_3_1 - Npc_3", Label(host, "SecretaryInfo_Panel/SecretaryName_Label"));
        Assert.Equal("T279 : NpcWork_3 (12.00T280)", Label(host, "SecretaryInfo_Panel/Work_Label"));
        Assert.Equal("char_3_1", host.Find("SecretaryInfo_Panel/Character/CharImage").GetComponent<UISprite>().spriteName);
        // The look buttons and the grade-up dialog read the number from their own labels.
        Assert.Equal("3", Label(host, "SecretaryInfo_Panel/NpcNum_Label"));
        Assert.Equal("3", Label(host, "SecretaryUpConfirmObj/NpcNum_Label"));
        // Secretary 3 is not hired yet, so the panel shows how to get her and hides the dismissal
        // button.
        Assert.True(host.Find("SecretaryInfo_Panel/GetGuideLabel").activeSelf);
        Assert.False(host.Find("SecretaryInfo_Panel/Dismissal_Button").activeSelf);
    }

    [Fact]
    public void FirstLookForGemsHiresAndMakesTheManagerASecondLookWithTooFewGemsOnlySaysSo()
    {
        Host host = Scenes.Play(150);
        GameManager game = Game(host);
        // From Play(150) the hire leaves 50 gems both in game data and in the server's Diamond
        // stat, so the first look costs 100 here; it also sets secretary to 1 and makes secretary
        // 3 the manager.
        Hire(host, 3);
        Assert.Equal(1, game.npc_3.secretary);
        Assert.Equal(3, game.gamedata.Manager);
        Assert.Equal("char_3_1", host.Find("CharacterImage").GetComponent<UISprite>().spriteName);
        Assert.Equal("Nick_3_1 - Npc_3", Label(host, "CharacterImage/Name_Label"));
        Assert.Equal(50, game.gamedata.gem);
        Assert.Equal(50, Stat("Diamond"));
        Assert.Equal(1, Stat("AssiCnt"));
        // Hiring raises the house cap from a base of 5 by this secretary's houseNumPlus.
        Assert.Equal(5 + game.npc_3.houseNumPlus, game.gamedata.HouseMaxNum);

        host.Run("send GameManager SecretaryImage_change SecretaryInfo_Panel/CharImage_Button_2");
        Assert.True(host.Find("SecretaryInfo_Panel/GemOpen_Button").activeSelf);
        // With only 50 gems left the second look is refused: the system message appears, GemOpen_2
        // stays 0, the shown look stays 1 and the server still holds 50.
        host.Run("send GameManager Secretary_GemOpen SecretaryInfo_Panel");
        Assert.Equal("T3761", Label(host, "SystemMessageText"));
        host.Wait(0.1f);
        Assert.Equal(0, game.npc_3.GemOpen_2);
        Assert.Equal(1, game.npc_3.representNum);
        Assert.Equal(50, Stat("Diamond"));
    }

    [Fact]
    public void GradeUpRaisesTheGradeAndItsBonusesWhenTheServerTakesTheGemsAndNotWhenItRefuses()
    {
        Host host = Scenes.Play(120);
        GameManager game = Game(host);
        // Play(120) less the 100 for the hire leaves 20; the first grade costs 10, leaving the
        // server's Diamond at 10.
        Hire(host, 3);
        host.Run("send GameManager SecreGradeUpConfirm_Confirm_Btn SecretaryUpConfirmObj");
        host.Wait(0.1f);
        Assert.Equal(1, game.npc_3.Grade);
        Assert.True(host.Find("SecretaryUpSuccessObj").activeSelf);
        Assert.Equal("Npc_3 T281 : 1 T282", Label(host, "SecretaryUpSuccessObj/Grade_Label"));
        // Grade 1 sets TradeTimeReduce to 7.2 and cuts the 12-second work time by half a percent,
        // to 11.94.
        Assert.Equal(7.2f, game.npc_3.TradeTimeReduce, 3);
        Assert.Equal(12 * 199 / 200f, game.npc_3.workTime, 3);
        Assert.Equal(10, Stat("Diamond"));
        Assert.Equal(1, Stat("AssiMaxLv"));

        // The next grade costs 20: the server has too few and refuses.
        host.Run("send GameManager SecreGradeUpConfirm_Confirm_Btn SecretaryUpConfirmObj");
        host.Wait(0.1f);
        // The refusal shows UpdateFail_Panel and leaves both the grade and the local gem count
        // unchanged.
        Assert.Equal(1, game.npc_3.Grade);
        Assert.True(host.Find("UpdateFail_Panel").activeSelf);
        Assert.Equal(10, game.gamedata.gem);
    }

    [Fact]
    public void ArrangingMovesASecretaryAndItsIconAndCountsEachPlaceWhileTimeStops()
    {
        Host host = Scenes.Play(200);
        GameManager game = Game(host);
        Hire(host, 3);
        Hire(host, 4);
        host.Run("send GameManager SecretaryArrange_Open");
        Assert.Equal("T1006 2T200", Label(host, "SecretaryArrange_Panel/Building_Label"));
        int day = game.gamedata.Day;
        // Pressing secretary 3's face in the first group moves her to WorkPosition 1, so the
        // building count drops from 2 to 1 and the company count rises to 1.
        host.Run("send GameManager SecretaryArrangeSwitch_Btn SecretaryArrange_Panel/Secretary_Icon_Group_1/charFace_3");
        // The day stays the same through two seconds because the open arrange panel stops game
        // time.
        host.Wait(2);
        Assert.Equal(day, game.gamedata.Day);
        Assert.Equal(1, game.npc_3.WorkPosition);
        Assert.Equal("T1006 1T200", Label(host, "SecretaryArrange_Panel/Building_Label"));
        Assert.Equal("T1007 1T200", Label(host, "SecretaryArrange_Panel/Company_Label"));

        // The same message closes the panel; the house tab then shows the new company count, and
        // each icon sits in the group numbered one above its WorkPosition.
        host.Run("send GameManager SecretaryArrange_Open");
        Assert.False(host.Find("SecretaryArrange_Panel").activeSelf);
        Assert.Equal("T1007 1T200", Label(host, "Tab3_Panel/Secretary_Grid/Company_Label"));
        Assert.True(host.Find("SecretaryIcon_Group/Secretary_Icon_Group_2/charFace_3").activeSelf);
        Assert.True(host.Find("SecretaryIcon_Group/Secretary_Icon_Group_1/charFace_4").activeSelf);
        // Time runs again once the panel is closed, so the day moves on.
        host.Wait(2);
        Assert.True(game.gamedata.Day > day);
    }

    [Fact]
    public void AfterItsWorkTimeASecretarySettlesAHouseRequestThenAtCompaniesCutsAnMACooldown()
    {
        Host host = Scenes.Play(100);
        GameManager game = Game(host);
        House house = game.house[6];
        house.Num = 2;
        house.HouseRepair = 1;
        Hire(host, 3);
        // The work time is 12 seconds: at 11 the repair request is still open, and by 13 it is
        // settled and the effect label names the secretary and the house.
        host.Wait(11);
        Assert.True(house.HouseRepair >= 1);
        host.Wait(2);
        Assert.Equal(0, house.HouseRepair);
        Assert.Equal("Npc_3 : House_6", Label(host, "SecretaryEffectObj"));

        // Placed at companies, the manager acts on MA cooldowns instead; the assertion counts
        // company 1's progress from 40 and company 2's from 50, and demands more than one extra
        // second for company 1.
        game.npc_3.WorkPosition = 1;
        host.Run("send GameManager Cooltime_MA 1");
        host.Run("send GameManager Cooltime_MA 2");
        host.Wait(13);
        // Both count down alike; the first running one also loses the secretary's 7 %.
        Assert.True(40 - game.company[1].CooltimeNow > 50 - game.company[2].CooltimeNow + 1);
    }

    [Fact]
    public void TheManagerSaysALineFromItsOwnRangeOfTheTextTableAndNoManagerSaysNothing()
    {
        Host host = Scenes.Play(100);
        host.Wait(1);
        // With no manager hired, the talk bubble stays hidden after a second.
        Assert.False(host.Find("ManagerTalk_Obj").activeSelf);
        Hire(host, 3);
        host.Wait(1);
        Assert.True(host.Find("ManagerTalk_Obj").activeSelf);
        // The label holds a T followed by a text-table number; dropping the first character leaves
        // the number, which must be one of the 15 entries from 3797 to 3811.
        int line = int.Parse(Label(host, "ManagerTalk_Text").Substring(1));
        Assert.InRange(line, 3797, 3811);
    }
}
