using UnityEngine;
using System;
using UnityEngine.Purchasing;

public partial class GameManager : Nas.EventHandler, IStoreListener
{
    void DataInit()
    {
        throw new NotImplementedException("issue 4");
    }

    void UIText()
    {
        throw new NotImplementedException("issue 4");
    }

    void GameInit()
    {
        throw new NotImplementedException("issue 4");
    }

    void SaveData()
    {
        throw new NotImplementedException("issue 4");
    }

    void LoadData()
    {
        throw new NotImplementedException("issue 4");
    }

    void LoadDataEncrypted()
    {
        throw new NotImplementedException("issue 4");
    }

    void CLoudLoadData(byte[] data)
    {
        throw new NotImplementedException("issue 4");
    }

    void ReputationGradePrint()
    {
        throw new NotImplementedException("issue 4");
    }

    void SystemMessage(string text)
    {
        throw new NotImplementedException("issue 4");
    }

    void SoundEffect_Select(int index)
    {
        throw new NotImplementedException("issue 4");
    }

    string moneyPrintString(decimal money)
    {
        throw new NotImplementedException("issue 4");
    }

    string goldPrintString(decimal gold)
    {
        throw new NotImplementedException("issue 4");
    }

    void houseSumNum()
    {
        throw new NotImplementedException("issue 4");
    }

    void InfoPanel()
    {
        throw new NotImplementedException("issue 4");
    }

    void InitializePurchasing()
    {
        throw new NotImplementedException("issue 4");
    }

    void GameBack()
    {
        throw new NotImplementedException("issue 4");
    }

    void ResetPanel()
    {
        throw new NotImplementedException("issue 4");
    }

    int ResetBonusHouse()
    {
        throw new NotImplementedException("issue 4");
    }

    void LeftCompany()
    {
        throw new NotImplementedException("issue 4");
    }
}
