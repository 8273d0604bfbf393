using UnityEngine;
using System;
using UnityEngine.Purchasing;

public partial class GameManager : Nas.EventHandler, IStoreListener
{
    void CompanyOpen()
    {
        throw new NotImplementedException("issue 6");
    }

    void Company_Rate()
    {
        throw new NotImplementedException("issue 6");
    }

    void Company_MonthProfit()
    {
        throw new NotImplementedException("issue 6");
    }

    void CompanyWeak()
    {
        throw new NotImplementedException("issue 6");
    }

    void Company_Price()
    {
        throw new NotImplementedException("issue 6");
    }

    void Company_MA_Progress()
    {
        throw new NotImplementedException("issue 6");
    }

    void Company_MAGiveUp()
    {
        throw new NotImplementedException("issue 6");
    }

    void LandRate()
    {
        throw new NotImplementedException("issue 6");
    }

    void LandAutoBuy()
    {
        throw new NotImplementedException("issue 6");
    }

    void LandCooltime()
    {
        throw new NotImplementedException("issue 6");
    }

    void CountryGoldRise()
    {
        throw new NotImplementedException("issue 6");
    }

    void CountryMoneyRise()
    {
        throw new NotImplementedException("issue 6");
    }

    void CountryList()
    {
        throw new NotImplementedException("issue 6");
    }

    void CountryInfo_Panel_Info(int CountryNum, int CityNum)
    {
        throw new NotImplementedException("issue 6");
    }

    void Illumi_Event()
    {
        throw new NotImplementedException("issue 6");
    }

    void Illumi_Defence()
    {
        throw new NotImplementedException("issue 6");
    }

    void Illumi_Cooltime()
    {
        throw new NotImplementedException("issue 6");
    }

    void IllumiWorldmap_Gold()
    {
        throw new NotImplementedException("issue 6");
    }

    void AuctionEvent()
    {
        throw new NotImplementedException("issue 6");
    }

    void AuctionEventBtnState()
    {
        throw new NotImplementedException("issue 6");
    }

    void Event_Check(string type)
    {
        throw new NotImplementedException("issue 6");
    }

    void EventEnd()
    {
        throw new NotImplementedException("issue 6");
    }

    void ActionCooltime()
    {
        throw new NotImplementedException("issue 6");
    }
}
