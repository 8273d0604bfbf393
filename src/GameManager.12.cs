using UnityEngine;
using System;
using UnityEngine.Purchasing;

public partial class GameManager : Nas.EventHandler, IStoreListener
{
    void HousePriceUpDown()
    {
        throw new NotImplementedException("issue 5");
    }

    void HousePriceUpDownBal()
    {
        throw new NotImplementedException("issue 5");
    }

    void HouseOverdueCount()
    {
        throw new NotImplementedException("issue 5");
    }

    void HouseMiniMoney()
    {
        throw new NotImplementedException("issue 5");
    }

    void GemGet_Btn()
    {
        throw new NotImplementedException("issue 5");
    }

    void AlbaButtonClick()
    {
        throw new NotImplementedException("issue 5");
    }

    void AlbaUp()
    {
        throw new NotImplementedException("issue 5");
    }

    void speedup()
    {
        throw new NotImplementedException("issue 5");
    }

    void advertiseHouse()
    {
        throw new NotImplementedException("issue 5");
    }
}
