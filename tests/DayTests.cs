using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Scenes;

// The game day: houses, money, gems and the paid boosts, through dayUpdate and the dialogs.
public class DayTests : SceneTest
{
    // Presses the dialog's buttons (GameManager methods with their arguments), then runs one
    // frame for the server's reply.
    static void Press(Host host, params string[] calls)
    {
        foreach (string call in calls)
        {
            host.Run("send GameManager " + call);
        }
        host.Wait(1 / 30f);
    }

    // Confirms the boost's one-gem tier with too few gems: the refusal stops the days until the
    // server's file gives the account 5 gems and the retry is accepted.
    static void RefuseThenRetry(Host host, string save, int boost)
    {
        Press(host, "Confirm_Btn3 " + boost, "ConfirmBTN3_ConfirmBtn1");
        Assert.True(host.Find("UpdateFail_Panel").activeSelf);
        Assert.Equal("T5168", Label(host, "UpdateFail_Panel/GuideText"));
        // With the clock running, the two-second wait would be two days, so an unchanged day shows
        // the refusal stopped time.
        int day = Game(host).gamedata.Day;
        host.Wait(2);
        Assert.Equal(day, Game(host).gamedata.Day);

        // Only after this edit can the retry be accepted.
        Scenes.SetStat(save, "Diamond", 5);
        Press(host, "MiniRetry");
        Assert.False(host.Find("UpdateFail_Panel").activeSelf);
    }

    static int Private(GameManager game, string name)
    {
        return Scenes.Field<int>(game, name);
    }

    // Runs whole days (one a second) until the day of the month is reached.
    static void WaitForDay(Host host, int day)
    {
        // Only goes forward within the month: a day already passed gives a negative wait and the
        // assert fails.
        host.Wait(day - Game(host).gamedata.Day);
        Assert.Equal(day, Game(host).gamedata.Day);
    }

    [Fact]
    public void AMonthEndPaysTheLoanInstalmentAndMakesVacanciesAndAYearEndRecordsTheNetWorth()
    {
        Host host = Scenes.Play();
        GameData data = Game(host).gamedata;
        House house = Game(host).house[1];
        house.Num = 1000;
        // Rent is zero so that only the loan instalment moves the money at the month end.
        house.RentPrice = house.StandardRentPrice = 0;
        house.HouseLoanMoney.Add(house.Loan);

        WaitForDay(host, 30);
        decimal money = data.TotalMoney;
        // Interest at 3% a year plus 1/480 of the loan, e.g. a loan of 480,000 gives 1,200 + 1,000
        // = 2,200 a month.
        Assert.Equal(house.Loan * 0.03m / 12 + house.Loan / 480, data.LoanMonthPay);
        host.Wait(1);

        Assert.Equal(2, data.Month);
        Assert.Equal(1, data.Day);
        Assert.Equal(money - data.LoanMonthPay, data.TotalMoney);
        Assert.Equal(house.Loan - house.Loan / 480, house.HouseLoanMoney.Single());
        // With 1000 units the month end leaves some vacant, never all.
        Assert.InRange(house.HouseEmpty, 1, 999);
        Assert.Equal(house.HouseEmpty, house.HouseEmptyCount);

        // The year that Age reaches 10 records the net worth, the last house type included.
        House last = Game(host).house[22];
        last.Num = 2;
        // Zero rent again, so the recorded net worth uses money that this day leaves unchanged.
        last.RentPrice = last.StandardRentPrice = 0;
        data.Month = 12;
        // Age 9 on the last day of month 12: the next day ends the year and makes it 10.
        data.Age = 9;
        data.Day = 30;
        host.Wait(1);
        Assert.Equal(10, data.Age);
        // Net worth is houses at their current price, less the loan, plus money.
        Assert.Equal(house.Num * house.Price + last.Num * last.Price - data.Loan + data.TotalMoney, data.asset40);
    }

    [Fact]
    public void EachDayPaysTheRentOfOccupiedUnitsAndShowsItForTwoSeconds()
    {
        Host host = Scenes.Play();
        GameData data = Game(host).gamedata;
        House house = Game(host).house[2];
        house.Num = 4;
        // Three of four units are occupied; each pays a thirtieth of the monthly rent a day, e.g.
        // 300,000 rent gives 3 × 10,000.
        house.HouseEmpty = 1;
        // The mini view must be shown, or no floating money label is made.
        host.Run("active HouseMini 1");
        host.Run("active HouseMini/HouseMini_2 1");
        decimal money = data.TotalMoney;

        host.Wait(1);

        Assert.Equal(money + 3 * house.RentPrice / 30, data.TotalMoney);
        Transform mini = host.Find("HouseMini/HouseMini_2").transform;
        Transform shown = mini.Cast<Transform>().Single(t => t.name == "HouseMoneyUpObj(Clone)");
        Assert.StartsWith("+T4 ", shown.GetComponent<UILabel>().text);
        // Just past the two seconds the label stays.
        host.Wait(2.1f);
        Assert.DoesNotContain(mini.Cast<Transform>(), t => t == shown);
    }

    [Fact]
    public void AHouseCooldownPanelCountsDownFromTheHousesCooldownEachSecond()
    {
        Host host = Scenes.Open("play");
        host.Wait(0.1f);
        host.Run("send GameManager Cooltime 4 0");
        string label = "HouseListGrid/HouseListBox_4/Cooltime_Panel/Cooltime_Label";
        Assert.Equal("30T2", Label(host, label));
        // A little over a second, so that exactly one tick has run.
        host.Wait(1.1f);
        Assert.Equal("29T2", Label(host, label));
    }

    [Fact]
    public void PricesMoveOnDayTwoAndGoBackOnDayTwentyFive()
    {
        Host host = Scenes.Play();
        House[] houses = Game(host).house.Skip(1).ToArray();
        foreach (House house in houses)
        {
            decimal rate = house.Price / house.StandardPrice;
            // Each price moves by a rate of 0.9 to 1.1 but never stays at exactly 1, and the rent
            // moves by the same rate.
            Assert.NotEqual(1m, rate);
            Assert.InRange(rate, 0.9m, 1.1m);
            Assert.Equal(rate, house.RentPrice / house.StandardRentPrice);
        }
        decimal[] moved = houses.Select(h => h.Price).ToArray();

        // Day 24 still has the moved prices; day 25 puts them back.
        WaitForDay(host, 24);
        Assert.Equal(moved, houses.Select(h => h.Price));
        host.Wait(1);
        Assert.Equal(houses.Select(h => h.StandardPrice), houses.Select(h => h.Price));
        Assert.Equal(houses.Select(h => h.StandardRentPrice), houses.Select(h => h.RentPrice));
    }

    [Fact]
    public void OnDayTwentyNineOwnedHousesCountAnOverduePaymentWhenMoneyIsBelowZero()
    {
        Host host = Scenes.Play();
        GameManager game = Game(host);
        House owned = game.house[5], sold = game.house[6];
        owned.Num = 1;
        owned.HouseLoanMoney.Add(owned.Loan);
        // A house with a loan but no units must not count an overdue payment.
        sold.HouseLoanMoney.Add(sold.Loan);

        WaitForDay(host, 28);
        // Money goes below zero just before day 29, the day the check is made.
        game.gamedata.TotalMoney = -1;
        host.Wait(1);

        Assert.Equal(1, owned.OverdueCount);
        // The overdue amount is one month's repayment share, Loan / 480.
        Assert.Equal(owned.Loan / 480, owned.Overdue);
        Assert.Equal(0, sold.OverdueCount);
        Assert.Equal("T3754", Label(host, "SystemMessageText"));
    }

    [Fact]
    public void TouchingARepairRequestPaysItGainsReputationAndFillsAVacancy()
    {
        Host host = Scenes.Play();
        GameData data = Game(host).gamedata;
        House house = Game(host).house[3];
        house.Num = 1000;
        host.Run("active HouseMini 1");
        WaitForDay(host, 5);
        GameObject request = host.Find("HouseMini/HouseMini_3/HouseMini_Event_3");
        Assert.True(request.activeSelf);
        // Two vacancies, so that filling one shows as 1 rather than 0.
        house.HouseEmpty = 2;
        // E.g. repair 2 at rent 500,000 costs 100,000 and gives reputation 2, as the division is
        // cut to a whole number.
        decimal fee = house.HouseRepair * house.RentPrice * 0.1m;
        decimal money = data.TotalMoney;

        host.Run("send GameManager HouseEventTouch HouseMini/HouseMini_3/HouseMini_Event_3");

        Assert.Equal(money - fee, data.TotalMoney);
        Assert.Equal((ulong)(fee / 40000m), data.Reputation);
        Assert.Equal(0, house.HouseRepair);
        Assert.Equal(1, house.HouseEmpty);
        Assert.False(request.activeSelf);
        Assert.Contains(host.Find("HouseMini/HouseMini_3").transform.Cast<Transform>(), t => t.name == "HouseRepairObj(Clone)");
    }

    [Fact]
    public void TheAdGemComesAfterTheVideoThenTheCooldownOnlySaysToWaitUntilAResetEndsIt()
    {
        string save = Scenes.NewSaveFolder();
        Host host = Scenes.Play(0, save);
        GameManager game = Game(host);
        // A reset must be available for button 12 to end the cooldown.
        game.gamedata.AddReset = 1;

        Press(host, "Confirm_Btn2 6", "ConfirmBTN2_ConfirmBtn");
        Assert.Equal(1, game.gamedata.gem);
        Assert.Equal(1, Stat("Diamond"));
        Assert.Equal("获得1个宝石。", Label(host, "SystemMessageText"));
        // The range allows for the second that may tick during the frame that Press runs.
        Assert.InRange(Private(game, "GemGetCoolTime"), 29, 30);

        Press(host, "Confirm_Btn2 6", "ConfirmBTN2_ConfirmBtn");
        // During the cooldown the gem is refused and the server stat stays at 1.
        Assert.Equal("T3749", Label(host, "SystemMessageText"));
        Assert.Equal(1, Stat("Diamond"));

        Press(host, "Confirm_Btn2 12", "ConfirmBTN2_ConfirmBtn");
        Assert.Equal(0, Private(game, "GemGetCoolTime"));
        Press(host, "Confirm_Btn2 10", "ConfirmBTN2_ConfirmBtn");
        Assert.Equal(1, Stat("Diamond"));
        Press(host, "Confirm_Btn2 6", "ConfirmBTN2_ConfirmBtn");
        Assert.Equal(2, Stat("Diamond"));
        Assert.Equal(0, game.gamedata.AddReset);
        Assert.InRange(Private(game, "GemGetCoolTime"), 29, 30);
    }

    [Fact]
    public void APartTimeJobBoughtWithGemsPaysEachDayAndTheLargeTierRefusesTooFewGems()
    {
        string save = Scenes.NewSaveFolder();
        Host host = Scenes.Play(12, save);
        GameManager game = Game(host);

        // Tier 2 costs 10 of the 12 gems and runs the job for 4320 days at 50,000 a day.
        Press(host, "Confirm_Btn3 1", "ConfirmBTN3_ConfirmBtn2");
        Assert.Equal(2, game.gamedata.gem);
        Assert.Equal(4320, Private(game, "AlbaDay"));
        decimal money = game.gamedata.TotalMoney;
        host.Wait(1);
        Assert.Equal(money + 50000, game.gamedata.TotalMoney);
        Assert.Equal(4319, Private(game, "AlbaDay"));
        Assert.True(host.Find("Alba_Icon").activeSelf);
        Assert.False(host.Find("AlbaBtn").activeSelf);

        // The large speed-up tier costs more than the 2 gems left, so it is refused and SpeedDay
        // stays 0.
        Press(host, "Confirm_Btn3 3", "ConfirmBTN3_ConfirmBtn2");
        Assert.Equal("T3738", Label(host, "SystemMessageText"));
        Assert.Equal(2, Stat("Diamond"));
        Assert.Equal(0, Private(game, "SpeedDay"));
    }

    [Fact]
    public void ARefusedPartTimeJobHoldsItsCountUntilTheRetryIsAcceptedThenPaysFromTheNextDay()
    {
        string save = Scenes.NewSaveFolder();
        Host host = Scenes.Play(0, save);
        RefuseThenRetry(host, save, 1);
        // The loading panel must close once the retry is accepted.
        Assert.False(host.Find("Loading_Panel").activeSelf);
        Assert.Equal(360, Private(Game(host), "AlbaDay"));
        host.Wait(1);
        Assert.Equal("359 T2", Label(host, "Alba_Icon/Label"));
        // The one-gem tier leaves 4 of the 5 gems the server was given.
        Assert.Equal(4, Stat("Diamond"));
        Assert.Equal(1, Stat("SubJobCnt"));
    }

    [Fact]
    public void AHouseAdvertFillsTheVacanciesAndKeepsNewOnesAwayAtTheMonthEnd()
    {
        Host host = Scenes.Play(1);
        GameManager game = Game(host);
        House house = game.house[1];
        house.Num = 1000;
        house.HouseEmpty = house.HouseEmptyCount = 500;

        Press(host, "Confirm_Btn3 2", "ConfirmBTN3_ConfirmBtn1");
        Assert.Equal(0, house.HouseEmpty);
        Assert.Equal(0, game.gamedata.gem);
        Assert.Equal(720, Private(game, "AdvertiseHouseTime"));

        // A month end normally makes vacancies; while the advert runs it must leave none.
        game.gamedata.Day = 30;
        host.Wait(1);
        Assert.Equal(2, game.gamedata.Month);
        Assert.Equal(0, house.HouseEmpty);
    }

    [Fact]
    public void ARefusedSpeedUpStopsTimeUntilTheRetryIsAcceptedThenDaysRunTwiceAsFastUntilItEnds()
    {
        string save = Scenes.NewSaveFolder();
        Host host = Scenes.Play(1, save);
        GameManager game = Game(host);

        RefuseThenRetry(host, save, 3);
        Assert.Equal(3, Stat("Diamond"));
        Assert.Equal(720, Private(game, "SpeedDay"));
        int day = game.gamedata.Day;
        host.Wait(1);
        // A speed-up runs two days in each second.
        Assert.Equal(day + 2, game.gamedata.Day);
        Assert.True(host.Find("TimeUp").activeSelf);

        // With one day left, the next day ends the speed-up and sets the time scale back to 1.
        typeof(GameManager).GetField("SpeedDay", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, 1);
        host.Wait(1);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(host.Find("TimeUp").activeSelf);
        Assert.True(host.Find("SpeedUpBtn").activeSelf);
    }
}
