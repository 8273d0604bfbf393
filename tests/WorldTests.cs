/*
 * Moves the play scene's game days by setting GameManager fields and waiting, then checks what
 * each day's step did to companies, countries and cities, the illuminati, the auction button and
 * secretary events. Tests pick a day number before a Wait so that day's rule runs on the next
 * step, and set private counters through Set by reflection. Each test ends by checking that the
 * engine logged no errors.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Scenes;

// The game day's companies, countries and land, illuminati, auction and story events.
public class WorldTests : SceneTest
{
    // A play scene after its first day (day 2); each Wait(1) then passes one more day.
    static GameManager Start(out Host host)
    {
        host = Scenes.Open("play");
        host.Wait(0.1f);
        return Game(host);
    }

    /// <summary>
    /// Writes a non-public instance field of GameManager by name; GetField returns null for a name
    /// it cannot find, so a wrong name fails with a null reference.
    /// </summary>
    static void Set(GameManager game, string field, object value)
    {
        typeof(GameManager).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, value);
    }

    [Fact]
    public void CompaniesOpenMoveHalveTryAnMASellBackAndPayTheOwnedOnes()
    {
        GameManager game = Start(out Host host);
        // With the day set to 6, company 1's MA button stays hidden at 99,999,999 and appears at
        // 100,000,000, so that sum is the threshold; company 2's stays hidden.
        game.gamedata.TotalMoney = 99999999;
        game.gamedata.Day = 6;
        host.Wait(1);
        Assert.False(host.Find("CompanyTab_Panel/CompanyListGrid/CompanyListBox_1/MA").activeSelf);
        game.gamedata.TotalMoney = 100000000;
        game.gamedata.Day = 6;
        host.Wait(1);
        Assert.True(host.Find("CompanyTab_Panel/CompanyListGrid/CompanyListBox_1/MA").activeSelf);
        Assert.False(host.Find("CompanyTab_Panel/CompanyListGrid/CompanyListBox_2/MA").activeSelf);

        // After this day each company i earns between 8,000,000·i³ and 12,000,000·i³ a month and
        // is priced at 110 times that; company 2, for example, earns between 64,000,000 and
        // 96,000,000.
        game.npc_5.GemOpen_2 = 1;
        host.Wait(1);
        for (int i = 1; i <= 24; i++)
        {
            Assert.InRange(game.company[i].MonthProfitPrice, 8000000m * i * i * i, 12000000m * i * i * i);
            Assert.Equal(game.company[i].MonthProfitPrice * 110, game.company[i].TotalPrice);
        }

        // Every company gets the same profit, so the day-11 step's pick shows as the one value
        // that changed.
        foreach (Company c in game.company.Skip(1))
        {
            c.MonthProfitPrice = 1000001;
        }
        game.gamedata.Day = 11;
        host.Wait(1);
        // Exactly one company is halved: 1,000,001 comes out as a whole 500,000, and its price as
        // 110 times that, 55,000,000.
        Company weak = Assert.Single(game.company.Skip(1), c => c.MonthProfitPrice != 1000001);
        Assert.Equal(500000m, weak.MonthProfitPrice);
        Assert.Equal(55000000m, weak.TotalPrice);

        // MATry set to 3 makes an attempt on company 3: its panel is up after 2.5 seconds and gone
        // a second later, the counter is back to 0, and the company ends at 0 or 10 percent, with
        // the success panel only for 10 and its cooldown shown.
        Set(game, "MATry", 3);
        host.Wait(2.5f);
        Assert.True(game.CompanyMA_Panel.activeSelf);
        host.Wait(1);
        Assert.False(game.CompanyMA_Panel.activeSelf);
        Assert.Equal(0, Scenes.Field<int>(game, "MATry"));
        Assert.Contains(game.company[3].MAPer, new[] { 0, 10 });
        Assert.Equal(game.company[3].MAPer == 10, game.CompanyMASuccess_Panel.activeSelf);
        Assert.True(host.Find("CompanyTab_Panel/CompanyListGrid/CompanyListBox_3/MA/MA_Btn/Cooltime").activeSelf);

        // Selling back pays 35 percent of the company's price, for example 35,000,000 on a price
        // of 100,000,000, and sets its share to 0.
        game.company[3].MAPer = 50;
        decimal money = game.gamedata.TotalMoney;
        Set(game, "CompanyGiveUpIndex", 3);
        host.Run("send GameManager Confirm_Btn2 9");
        host.Run("send GameManager ConfirmBTN2_ConfirmBtn");
        Assert.Equal(money + game.company[3].TotalPrice * 0.35m, game.gamedata.TotalMoney);
        Assert.Equal(0, game.company[3].MAPer);

        // A company in hand opens again whatever the money; the pay comes at the day's end.
        game.company[2].MAPer = 100;
        game.gamedata.TotalMoney = 0;
        game.gamedata.Day = 6;
        host.Wait(1);
        // Company 3 stays closed because the sale left it at 0 percent.
        Assert.True(host.Find("CompanyTab_Panel/CompanyListGrid/CompanyListBox_2/MA").activeSelf);
        Assert.False(host.Find("CompanyTab_Panel/CompanyListGrid/CompanyListBox_3/MA").activeSelf);
        // From 0 money, the owned company pays a sixtieth of its monthly profit: a profit of
        // 60,000,000 would give 1,000,000.
        Assert.Equal(game.company[2].MonthProfitPrice / 60, game.gamedata.TotalMoney);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AnOpenCountryGetsLandPricesItsAutoBuyBuysLandAndItsGoldAndProfitRise()
    {
        GameManager game = Start(out Host host);
        // Country 1 is opened with two auto-buys and 1,000,000,000 in hand; three days on, its
        // cities have gold gains and land prices, with city 6 near 100,000,000 and city 7
        // unpriced.
        game.country[1].Open = 1;
        game.country[1].LandAutoBuy = 2;
        game.gamedata.TotalMoney = 1000000000;
        game.gamedata.Day = 3;
        host.Wait(3);
        Assert.Equal(1.1m, game.city[1].GoldGain);
        Assert.Equal(2m, game.city[7].GoldGain);
        Assert.InRange(game.city[6].LandPrice, 90000000m, 110000000m);
        Assert.Equal(0m, game.city[7].LandPrice);

        // The prices are kept before the buys so the money spent and the profit can be checked.
        decimal[] price = { game.city[1].LandPrice, game.city[2].LandPrice };
        game.gamedata.Day = 7;
        host.Wait(6);
        // The two auto-buys take 10 each of cities 1 and 2 in turn, and city 3 gets none once the
        // count reaches 0.
        Assert.Equal(new[] { 10, 10, 0 }, new[] { game.city[1].CityLandBuy, game.city[2].CityLandBuy, game.city[3].CityLandBuy });
        Assert.Equal(1000000000m - price[0] - price[1], game.gamedata.TotalMoney);
        // Estate profit is a hundredth of each price, scaled by city 1's gold gain of 1.1 but not
        // scaled for city 2.
        Assert.Equal(price[0] / 100 * 1.1m + price[1] / 100, game.country[1].EstateProfit);
        Assert.Equal(0, game.country[1].LandAutoBuy);

        // The day's end.
        Assert.Equal(4, game.city[1].Cooltime);
        game.CountrySubTabList.SetActive(true);
        host.Wait(1);
        Assert.Equal("3%", Label(host, "CountrySubTabList/CountryListGrid/CountryListBox_1/LandBuy_Label"));

        // City 2's own panel shows its 10 percent, while country 1's list box showed 3 percent.
        host.Run("send GameManager CountryInfo_Panel_Info 1 2");
        Assert.Equal("10%", Label(host, "Country_Panel/LandBuy_Label"));
        // Confirming this choice sets the auto-buy count to 15 and shows it on the label.
        host.Run("send GameManager Confirm_Btn3 4");
        host.Run("send GameManager ConfirmBTN3_ConfirmBtn1");
        Assert.Equal(15, game.country[1].LandAutoBuy);
        Assert.Equal("15 T4766", Label(host, "Country_Panel/AutoBuy_Label"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheNextIlluminatiOpensTheThreatHitsAnOpenOneGoldComesAndInvestmentsGrow()
    {
        GameManager game = Start(out Host host);
        // On day 13 with no illuminati open, no attack result appears.
        game.gamedata.Day = 13;
        host.Wait(1);
        Assert.False(game.Illumi_AttackResult_Paenl.activeSelf);

        game.Illuminati[1].Open = 1;
        game.Illuminati[1].LeveragePercent = 100;
        game.Illuminati[1].InvestNum = 2;
        game.Illuminati[2].InvestNum = 3;
        game.Illuminati[2].CooltimeNow = 1;
        // With illuminati 1 open at an investment of 2, and illuminati 2 holding 3 with a cooldown
        // of 1, the next day opens only 2 while 3 stays closed.
        game.gamedata.Day = 2;
        host.Wait(1);
        Assert.Equal(1, game.Illuminati[2].Open);
        Assert.Equal(0, game.Illuminati[3].Open);
        Assert.Equal("Illuminati_2", Label(host, "IllumiInfo_Panel/Name_Label"));

        // Day 8 pays 100 gold.
        game.gamedata.Day = 8;
        host.Wait(1);
        Assert.Equal(100, game.gamedata.gold);

        game.gamedata.Day = 13;
        host.Wait(1);
        // The attack hits one open illuminati, found by the result panel's name; it loses one of
        // its starting 2 or 3 investments (picked by Index) unless DefenceState is 1, and only
        // then the defence icon shows.
        Illuminati hit = game.Illuminati.Single(x => x != null && Label(host, "Illumi_AttackResult_Paenl/Name_Label") == x.Name);
        Assert.Equal(new[] { 2, 3 }[hit.Index - 1] - 1 + hit.DefenceState, hit.InvestNum);
        Assert.Equal(hit.DefenceState == 1, host.Find("Illumi_AttackResult_Paenl/Defence_Success").activeSelf);
        Assert.Equal("attack", game.audio.played.Last().name);

        // Each day's end.
        Assert.Equal(6, game.Illuminati[2].LeveragePercent);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheAuctionButtonShowsForTenDaysFromDayThreeOnlyBeforeAnyCountry()
    {
        GameManager game = Start(out Host host);
        // With reputation 400 at grade 2 and no country open, the button appears counting 10 days
        // and the auction sound plays.
        game.gamedata.Reputation = 400;
        game.gamedata.ReputationGrade = 2;
        game.gamedata.Day = 2;
        host.Wait(1);
        Assert.True(game.Auction_Btn.activeSelf);
        Assert.Equal("10T2", Label(host, "Auction_Btn/Time_Label"));
        Assert.Equal("auction", game.audio.played.Last().name);
        // Nine days later it shows 1, and the next day it is gone.
        host.Wait(9);
        Assert.Equal("1T2", Label(host, "Auction_Btn/Time_Label"));
        host.Wait(1);
        Assert.False(game.Auction_Btn.activeSelf);

        // Once a country is open, the same day brings no button.
        game.country[1].Open = 1;
        game.gamedata.Day = 2;
        host.Wait(1);
        Assert.False(game.Auction_Btn.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void OwningASecretarysHouseStartsHerNextEventWhichEndsAndRestsAMonth()
    {
        GameManager game = Start(out Host host);
        Assert.False(game.Event_Panel.activeSelf);
        int step = game.npc_1.eventStep;
        // Owning house 1 starts secretary 1's next event on the next day: the step counts up and
        // the panel shows her text and first image.
        game.house[1].Num = 1;
        host.Wait(1);
        Assert.Equal(step + 1, game.npc_1.eventStep);
        Assert.True(game.Event_Panel.activeSelf);
        Assert.Equal(game.npc_1.desc, Label(host, "Dialog_Text"));
        Assert.Equal(game.npc_1.image_1, game.Character_Center.spriteName);

        // The dialog is still up four days later and gone two days after that.
        host.Wait(4);
        Assert.True(game.Dialog_Panel.activeSelf);
        host.Wait(2);
        Assert.False(game.Dialog_Panel.activeSelf);
        // The next step is held for 33 days after the event opened and comes by day 36.
        host.Wait(27);
        Assert.Equal(step + 1, game.npc_1.eventStep);
        host.Wait(3);
        Assert.Equal(step + 2, game.npc_1.eventStep);
        Assert.Empty(Engine.Errors);
    }
}
