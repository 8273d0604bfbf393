/*
 * Runs the house market's periodic events and the ad and reward boosts. The price swing, its
 * reset, the overdue check and daily rent are separate steps, each walking houses 1 to HouseMax.
 * The boost methods change money, gems, timers and day counters and toggle their icons and
 * buttons.
 */
using UnityEngine;
using System;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;

public partial class GameManager : Nas.EventHandler, IStoreListener
{
    // 2일: 집값과 임대료가 1~10% 오르거나 내린다
    void HousePriceUpDown()
    {
        for (int i = 1; i <= HouseMax; i++)
        {
            // Each house draws its own rate of ±1% to ±10% in whole percents. Price and RentPrice
            // move together, and swings compound until the reset: 100,000,000 at −3% becomes
            // 97,000,000.
            decimal rate = UnityEngine.Random.Range(1, 11) * (UnityEngine.Random.Range(0, 2) == 0 ? -0.01m : 0.01m);
            house[i].Price += house[i].Price * rate;
            house[i].RentPrice += house[i].RentPrice * rate;
        }
    }

    // 25일: 원래 값으로 돌아간다
    void HousePriceUpDownBal()
    {
        for (int i = 1; i <= HouseMax; i++)
        {
            house[i].Price = house[i].StandardPrice;
            house[i].RentPrice = house[i].StandardRentPrice;
        }
    }

    // 29일: 소지금이 마이너스면 가진 집마다 이번 달 대출 상환분이 연체된다
    void HouseOverdueCount()
    {
        if (gamedata.TotalMoney < 0)
        {
            for (int i = 1; i <= HouseMax; i++)
            {
                if (house[i].Num >= 1)
                {
                    // For each loan the house holds, Loan/480 is added to Overdue.
                    house[i].Overdue += house[i].Loan / 480 * house[i].HouseLoanMoney.Count;
                    house[i].OverdueCount++;
                }
            }
            SystemMessage(TextData[3754]);
        }
    }

    // 매일 입주한 방의 월세(MonthMoney 와 같은 셈)를 30으로 나눠 받는다
    void HouseMiniMoney()
    {
        for (int i = 1; i <= HouseMax; i++)
        {
            // Occupied units times rent over 30: three units with one empty at rent 960,000 give
            // 64,000 a day, and houses with no occupied units add nothing.
            decimal money = (house[i].Num - house[i].HouseEmpty) * house[i].RentPrice / 30;
            if (money > 0)
            {
                gamedata.TotalMoney += money;
                // Money is added either way; the rising label appears only while the mini view is
                // shown.
                if (HouseMini.activeSelf)
                {
                    GameObject HouseMoneyAdd = (GameObject)Instantiate(HouseMoneyUpObj, transform.position, Quaternion.identity);
                    HouseMoneyAdd.transform.parent = HouseMini.transform.FindChild("HouseMini_" + i);
                    HouseMoneyAdd.GetComponent<UILabel>().text = string.Format("+{0} {1}", TextData[4], moneyPrintString(money));
                    HouseMoneyAdd.transform.localScale = new Vector3(1f, 1f, 1f);
                    HouseMoneyAdd.transform.localPosition = new Vector3(0, 30, 0);
                    HouseMoneyAdd.GetComponent<TweenPosition>().from = new Vector3(0, 30, 0);
                    HouseMoneyAdd.GetComponent<TweenPosition>().to = new Vector3(0, 60, 0);
                }
            }
        }
    }

    // 서버에 광고 보석을 청하고 (UpdateCallBack 이 더한다) 쿨타임을 건다, 받을수록 하루씩 길어진다
    void GemGet_Btn()
    {
        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.AdDiamond, gamedata.gem, 1, UpdateCallBack);
        // The first claim waits 30, the next 31, and so on.
        GemGetCoolTime = 30 + GemGetCoolTimePlus;
        GemGetCoolTimePlus++;
    }

    // 보상 광고를 끝까지 보면 보석을 받는다
    void AlbaButtonClick()
    {
        Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = AlbaResult });
    }

    void AlbaResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            GemGet_Btn();
        }
    }

    // 부업: 부업창(Confirm_Btn3(1))에 나오는 하루치를 받는다
    void AlbaUp()
    {
        // With Company 0 the pay is 50,000. Otherwise it is 80,000 + (grade − 3)² · 10,000, so
        // grade 5 gives 120,000.
        decimal SubjobPayMoney = gamedata.Company == 0 ? 50000 : 80000.0m + ((gamedata.ReputationGrade - 3) * (gamedata.ReputationGrade - 3)) * 10000;
        // From grade 20, when MonthMoney / 0.7 exceeds thirty days of that pay, the day's pay
        // becomes MonthMoney · 0.021 instead.
        if (gamedata.ReputationGrade >= 20 && (gamedata.MonthMoney / 0.7m) > (SubjobPayMoney * 30))
        {
            SubjobPayMoney = gamedata.MonthMoney * 0.7m * 0.030m;
        }
        gamedata.TotalMoney += SubjobPayMoney;
        AlbaDay--;

        Alba_Icon.SetActive(true);
        AlbaBtn.SetActive(false);
        AdListBox_1.transform.FindChild("Add_Cool").gameObject.SetActive(true);
        (Alba_Icon.transform.FindChild("Label")).GetComponent<UILabel>().text = string.Format("{0} {1}", AlbaDay, TextData[2]);
    }

    // 배속: 남은 날 동안 하루가 두 배 빨리 간다
    void speedup()
    {
        TimeScaleSpeedUpFactor = 2f;
        SpeedDay--;

        TimeUp.SetActive(true);
        SpeedUpBtn.SetActive(false);
        AdListBox_3.transform.FindChild("Add_Cool").gameObject.SetActive(true);
        (TimeUp.transform.FindChild("Label")).GetComponent<UILabel>().text = string.Format("{0} {1}", SpeedDay, TextData[2]);
    }

    // 집 광고: 빈 방이 모두 찬다
    void advertiseHouse()
    {
        for (int i = 1; i <= HouseMax; i++)
        {
            // Both the empty count and its counter are cleared for every house, and each empty
            // marker is hidden.
            house[i].HouseEmpty = 0;
            house[i].HouseEmptyCount = 0;
            HouseMini.transform.FindChild("HouseMini_" + i).FindChild("HouseMini_Empty").gameObject.SetActive(false);
        }
        GameInit();
    }
}
