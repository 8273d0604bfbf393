using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing;

public partial class GameManager : Nas.EventHandler, IStoreListener
{
    // 기업 i 의 기준 월 수익
    static decimal CompanyProfit(int i)
    {
        return 10000000m * i * i * i;
    }

    // 다음 기업: 10% 를 살 돈이 되면 줄의 인수(MA) 칸을 연다; 인수 중인 기업은 다시 연다
    void CompanyOpen()
    {
        for (int i = 1; i <= CompanyMax; i++)
        {
            GameObject ma = CompanyListObj[i].transform.FindChild("MA").gameObject;
            if (ma.activeSelf || company[i].MAPer > 0)
            {
                ma.SetActive(true);
                continue;
            }
            ma.SetActive(gamedata.TotalMoney >= company[i].TotalPrice * 0.1m);
            return;
        }
    }

    // 월 수익이 기준값의 80~120% 로 움직이고 값이 따라간다
    void Company_Rate()
    {
        for (int i = 1; i <= CompanyMax; i++)
        {
            company[i].MonthProfitPrice = CompanyProfit(i) * UnityEngine.Random.Range(80, 121) / 100;
        }
        Company_Price();
    }

    // 다 인수한 기업의 지점수입: MonthMoney 처럼 월 수익의 반을 30일에 나눠 받는다
    void Company_MonthProfit()
    {
        for (int i = 1; i <= CompanyMax; i++)
        {
            if (company[i].MAPer >= 100)
            {
                gamedata.TotalMoney += company[i].MonthProfitPrice / 2 / 30;
            }
        }
    }

    // 기업 하나의 지점(월 수익)이 반으로, 홀수면 1 빼고
    void CompanyWeak()
    {
        Company weak = company[UnityEngine.Random.Range(1, CompanyMax + 1)];
        weak.MonthProfitPrice = (weak.MonthProfitPrice - weak.MonthProfitPrice % 2) / 2;
        Company_Price();
    }

    // 값은 월 수익의 100배, 5번과 8번 비서의 두 번째 모습이 10% 씩 올린다
    void Company_Price()
    {
        decimal bonus = 1m + 0.1m * (npc_5.GemOpen_2 + npc_8.GemOpen_2);
        for (int i = 1; i <= CompanyMax; i++)
        {
            company[i].TotalPrice = company[i].MonthProfitPrice * 100 * bonus;
        }
    }

    // MATry 번 기업의 인수: 3초 뒤 반반으로 10% 더 갖고, 인수 버튼은 쿨타임에 든다
    void Company_MA_Progress()
    {
        CompanyMA_Panel.SetActive(true);
        MATime += Time.deltaTime;
        if (MATime < 3f)
        {
            return;
        }
        MAResult = UnityEngine.Random.Range(0, 2);
        if (MAResult == 1)
        {
            company[MATry].MAPer = Math.Min(100, company[MATry].MAPer + 10);
            CompanyMASuccess_Panel.SetActive(true);
        }
        CompanyMA_Panel.SetActive(false);
        Cooltime_MA(MATry);
        MATry = 0;
        MATime = 0f;
        GameInit();
    }

    // 인수를 포기하면 값 × 70% × 인수 비율을 돌려받는다 (Confirm_Btn2(9) 가 보인 값)
    void Company_MAGiveUp()
    {
        Company sold = company[CompanyGiveUpIndex];
        gamedata.TotalMoney += sold.TotalPrice * 0.7m * sold.MAPer * 0.01m;
        sold.MAPer = 0;
        GameInit();
    }

    int[] OpenCountries()
    {
        List<int> open = new List<int>();
        for (int i = 1; i <= CountryMax; i++)
        {
            if (country[i].Open == 1) { open.Add(i); }
        }
        return open.ToArray();
    }

    int RandomOpenCountry()
    {
        int[] open = OpenCountries();
        return open[UnityEngine.Random.Range(0, open.Length)];
    }

    // 열린 나라 도시들의 이달 부지 가격 (10% 값): 나라 번호 × 1억의 90~110%; 값이 있어야 살 수 있다
    void LandRate()
    {
        foreach (int c in OpenCountries())
        {
            for (int j = 6 * c - 5; j <= 6 * c; j++)
            {
                city[j].LandPrice = 100000000m * c * UnityEngine.Random.Range(90, 111) / 100;
            }
        }
    }

    // 자동구매가 남은 나라마다 살 수 있는 첫 도시의 부지 10% 를 산다; 그 도시는 10일 쉬고 땅값의 1% 가 월 이자로 붙는다
    void LandAutoBuy()
    {
        for (int c = 1; c <= CountryMax; c++)
        {
            for (int j = 6 * c - 5; j <= 6 * c && country[c].LandAutoBuy > 0; j++)
            {
                City land = city[j];
                if (land.CityLandBuy < 100 && land.LandPrice > 0 && land.Cooltime == 0 && gamedata.TotalMoney >= land.LandPrice)
                {
                    gamedata.TotalMoney -= land.LandPrice;
                    land.CityLandBuy += 10;
                    land.Cooltime = 10;
                    country[c].EstateProfit += land.LandPrice / 100;
                    country[c].LandAutoBuy--;
                    break;
                }
            }
        }
    }

    void LandCooltime()
    {
        for (int j = 1; j <= CityMax; j++)
        {
            if (city[j].Cooltime > 0)
            {
                city[j].Cooltime--;
            }
        }
    }

    // 열린 나라 하나의 도시 골드가 10% 오른다
    void CountryGoldRise()
    {
        int c = RandomOpenCountry();
        for (int j = 6 * c - 5; j <= 6 * c; j++)
        {
            city[j].GoldGain *= 1.1m;
        }
    }

    // 열린 나라 하나의 부동산 이자가 10% 오른다
    void CountryMoneyRise()
    {
        country[RandomOpenCountry()].EstateProfit *= 1.1m;
    }

    // 열린 나라마다 줄 하나: 이름과 부지 매입 비율
    void CountryList()
    {
        foreach (int c in OpenCountries())
        {
            if (CountryListObj[c] == null)
            {
                CountryListObj[c] = ListRow(CountryListBox, CountrySubTabList.transform.FindChild("CountryListGrid"), c);
            }
            CountryListObj[c].transform.FindChild("Name_Label").GetComponent<UILabel>().text = country[c].CountryName;
            int LandBuy = 0;
            for (int j = 6 * c - 5; j <= 6 * c; j++)
            {
                LandBuy += city[j].CityLandBuy;
            }
            CountryListObj[c].transform.FindChild("LandBuy_Label").GetComponent<UILabel>().text = string.Format("{0}%", LandBuy / 6);
        }
    }

    // 나라와 도시(전체 번호)의 부지 정보와 자동구매 남은 횟수; 두 번호는 자동구매 확인창이 다시 읽는다
    void CountryInfo_Panel_Info(int CountryNum, int CityNum)
    {
        string[] labels = { "CountryID_Label", "CityID_Label", "CountryName_Label", "LandBuy_Label", "LandPrice_Label", "AutoBuy_Label" };
        string[] texts = { CountryNum.ToString(), CityNum.ToString(), country[CountryNum].CountryName, city[CityNum].CityLandBuy + "%",
            string.Format("{0} {1}", TextData[4], moneyPrintString(city[CityNum].LandPrice)), string.Format("{0} {1}", country[CountryNum].LandAutoBuy, TextData[4766]) };
        for (int i = 0; i < labels.Length; i++)
        {
            Country_Panel.transform.FindChild(labels[i]).GetComponent<UILabel>().text = texts[i];
        }
    }

    void IllumiPanel(GameObject panel, int i)
    {
        panel.SetActive(true);
        panel.transform.FindChild("Name_Label").GetComponent<UILabel>().text = Illuminati[i].Name;
    }

    // 앞 일루미가 완성(100%)되면 다음 일루미가 열린다
    void Illumi_Event()
    {
        for (int i = 2; i <= IllumiMax; i++)
        {
            if (Illuminati[i].Open == 0)
            {
                if (Illuminati[i - 1].LeveragePercent >= 100)
                {
                    Illuminati[i].Open = 1;
                    IllumiPanel(IllumiInfo_Panel, i);
                }
                return;
            }
        }
    }

    // 위협: 열린 일루미 하나가 공격받고, 막지 못하면(DefenceState 0) 투자 하나를 잃는다
    void Illumi_Defence()
    {
        int open = 0;
        for (int i = 1; i <= IllumiMax; i++)
        {
            if (Illuminati[i].Open == 1) { open++; }
        }
        if (open == 0)
        {
            return;
        }
        Illuminati target = Illuminati[UnityEngine.Random.Range(1, open + 1)];
        target.DefenceState = UnityEngine.Random.Range(0, 2);
        if (target.DefenceState == 0 && target.InvestNum > 0)
        {
            target.InvestNum--;
        }
        SoundEffect_Select(16);
        IllumiPanel(Illumi_AttackResult_Paenl, target.Index);
        Illumi_AttackResult_Paenl.transform.FindChild("Defence_Success").gameObject.SetActive(target.DefenceState == 1);
    }

    // 투자한 일루미는 쿨타임(일)마다 투자 수 × 레버리지 배율 % 씩 완성에 다가간다
    void Illumi_Cooltime()
    {
        for (int i = 1; i <= IllumiMax; i++)
        {
            Illuminati illumi = Illuminati[i];
            if (illumi.Open == 1 && illumi.InvestNum > 0 && illumi.LeveragePercent < 100 && --illumi.CooltimeNow <= 0)
            {
                illumi.CooltimeNow = illumi.Cooltime;
                illumi.LeveragePercent = Math.Min(100, illumi.LeveragePercent + (int)(illumi.InvestNum * illumi.LeveragePercentGold));
                if (illumi.LeveragePercent >= 100)
                {
                    IllumiPanel(Illumi_Complete_Panel, i);
                }
            }
        }
    }

    // 보름치 골드 (MonthGold 의 범위의 반): 다 산 도시 골드의 2.5~50% 와 완성된 일루미의 투자 × 획득 배율
    void IllumiWorldmap_Gold()
    {
        decimal land = 0;
        for (int j = 1; j <= CityMax; j++)
        {
            if (city[j].CityLandBuy >= 100) { land += city[j].GoldGain; }
        }
        decimal illumi = 0;
        for (int i = 1; i <= IllumiMax; i++)
        {
            if (Illuminati[i].LeveragePercent >= 100) { illumi += Illuminati[i].InvestNum * Illuminati[i].GetGold; }
        }
        int gold = (int)((land * (decimal)UnityEngine.Random.Range(0.025f, 0.5f) + illumi) / 2);
        gamedata.gold += gold;
        if (Global_World.activeSelf)
        {
            GameObject GoldUp = (GameObject)Instantiate(GoldUpObj, transform.position, Quaternion.identity);
            GoldUp.transform.parent = Global_World.transform;
            GoldUp.GetComponent<UILabel>().text = string.Format("+{0}", goldPrintString(gold));
        }
    }

    // 경매는 3일부터 열흘 동안 버튼이 뜬다
    void AuctionEvent()
    {
        SoundEffect_Select(15);
        Auction_Btn.SetActive(true);
    }

    void AuctionEventBtnState()
    {
        int left = 13 - gamedata.Day;
        Auction_Btn.transform.FindChild("Time_Label").GetComponent<UILabel>().text = string.Format("{0}{1}", left, TextData[2]);
        Auction_Btn.SetActive(left > 0);
    }

    // Secretaries() 차례로 채용에 필요한 단계 (SecretaryInfo_Update 의 EventStepNeed)
    static readonly int[] EventStepMax = { 5, 6, 6, 7, 6, 6, 5, 4, 5, 5, 5, 5, 3, 5, 5 };

    // 쉬는 중이 아니면, 담당 부동산을 가진 비서 중 단계가 남은 첫 비서의 다음 이벤트를 연다
    void Event_Check(string type)
    {
        if (ActionCoolTimeNow > 0 || GradeUpCoolTimeNow > 0)
        {
            return;
        }
        Npc[] npcs = Secretaries();
        for (int k = 0; k < npcs.Length; k++)
        {
            Npc npc = npcs[k];
            if (npc.eventStep < EventStepMax[k] && house[npc.houseId].Num >= 1)
            {
                npc.eventStep++;
                Event_Panel.SetActive(true);
                Event_Image.spriteName = npc.imagePortrait;
                Event_Text.text = npc.name;
                Dialog_Panel.SetActive(true);
                Character_Center.spriteName = npc.image_1;
                DialogTalker_Text.text = npc.name;
                Dialog_Text.text = npc.desc;
                GradeUpCoolTimeNow = 5;
                return;
            }
        }
    }

    // 이벤트 쿨타임은 1초에 하나씩 준다 (보이는 시간, 그다음 쉬는 시간이 차례로 돈다)
    bool EventSecond()
    {
        EventCoolTimeTic += Time.deltaTime;
        if (EventCoolTimeTic <= 1f)
        {
            return false;
        }
        EventCoolTimeTic = 0f;
        return true;
    }

    // 이벤트가 5초 보이면 닫고, 다음 이벤트까지 30초 쉰다
    void EventEnd()
    {
        if (EventSecond() && --GradeUpCoolTimeNow <= 0)
        {
            Event_Panel.SetActive(false);
            Dialog_Panel.SetActive(false);
            ActionCoolTimeNow = 30;
        }
    }

    void ActionCooltime()
    {
        if (EventSecond())
        {
            ActionCoolTimeNow--;
        }
    }
}
