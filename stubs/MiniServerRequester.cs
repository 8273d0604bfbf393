// Stand-in for the game server's client component (MiniServerRequester), with the server itself.
using System;
using SimpleJSON;
using UnityEngine;

public class MiniServerRequester : MonoBehaviour
{
    public enum StatType
    {
        AssiCnt,
        AssiMaxLv,
        BuildCnt,
        Diamond,
        GameMoney,
        KPlusAdCnt,
        MogAmount,
        RentAdCnt,
        SubJobCnt,
        TotalAsset,
        UseDiamond,
        AdDiamond,
        Gold,
        BuildMaxLimit,
        RemoveAd,
        AutoAd,
        CoolTimeAd,
        UniNatianCnt
    }

    public class MiniServerResult
    {
        public int errorCode;
        public JSONNode content;
    }

    public void RequestRegister(string deviceId, string userId, string userName, Action<MiniServerResult> callback)
    {
        throw new NotImplementedException("issue 3");
    }

    public void RequestLogin(string userId, string userKey, Action<MiniServerResult> callback)
    {
        throw new NotImplementedException("issue 3");
    }

    public void RequestLoadData(string userId, string ticket, Action<MiniServerResult> callback)
    {
        throw new NotImplementedException("issue 3");
    }

    public void RequestGetMessageList(string userId, string ticket, Action<MiniServerResult> callback)
    {
        throw new NotImplementedException("issue 3");
    }

    public void RequestProcMsg(string userId, string query, string ticket, Action<MiniServerResult> callback)
    {
        throw new NotImplementedException("issue 3");
    }

    public void RequestUpdate(string userId, string ticket, StatType statType, decimal value, Action<MiniServerResult> callback)
    {
        throw new NotImplementedException("issue 3");
    }

    public void RequestUpdate(string userId, string ticket, StatType statType, decimal oldValue, decimal change, Action<MiniServerResult> callback, int calcid = 0, int arg1 = 0, int arg2 = 0, int arg3 = 0)
    {
        throw new NotImplementedException("issue 3");
    }

    public string GenerateHash(int length)
    {
        throw new NotImplementedException("issue 3");
    }

    public bool IsDiamondUpdatePrevious()
    {
        throw new NotImplementedException("issue 3");
    }

    public void RetryPreviousUpdate(string userId, string ticket, Action<MiniServerResult> callback)
    {
        throw new NotImplementedException("issue 3");
    }
}
