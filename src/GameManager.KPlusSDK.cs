using UnityEngine.UI;
using UnityEngine;
using SimpleJSON;
using System;
using UnityEngine.Purchasing;


#if UNITY_ANDROID
using UnityEngine.Advertisements.Android;
#else
using UnityEngine.Advertisements;
#endif



public partial class GameManager : Nas.EventHandler , IStoreListener
{
    private static string kProductIDConsumable_1 = "gem.1";
    private static string kProductIDConsumable_2 = "gem.2";
    private static string kProductIDConsumable_3 = "gem.3";
    private static string kProductIDConsumable_4 = "gem.4";
    private static string kProductIDConsumable_5 = "gem.5";
    private static string kProductIDConsumable_6 = "gem.6";
    private static string kProductIDConsumable_7 = "gem.7";
    private static string kProductIDConsumable_8 = "gem.8";

    private static string kProductIDNonConsumable = "nonconsumable";
    private static string kProductIDSubscription = "subscription";

    private static string kProductNameAppleConsumable    = "com.unity3d.test.services.purchasing.consumable";
    private static string kProductNameAppleNonConsumable = "com.unity3d.test.services.purchasing.nonconsumable";
    private static string kProductNameAppleSubscription  = "com.unity3d.test.services.purchasing.subscription";

    private static string kProductNameGooglePlayConsumable_1 = "gem.1";
    private static string kProductNameGooglePlayConsumable_2 = "gem.2";
    private static string kProductNameGooglePlayConsumable_3 = "gem.3";
    private static string kProductNameGooglePlayConsumable_4 = "gem.4";
    private static string kProductNameGooglePlayConsumable_5 = "gem.5";
    private static string kProductNameGooglePlayConsumable_6 = "gem.6";
    private static string kProductNameGooglePlayConsumable_7 = "gem.7";
    private static string kProductNameGooglePlayConsumable_8 = "gem.8";

    private static string kProductNameGooglePlayNonConsumable = "com.unity3d.test.services.purchasing.nonconsumable";
    private static string kProductNameGooglePlaySubscription = "com.unity3d.test.services.purchasing.subscription";

    public void ClickSDKEventCoupon()
    {
        string campaignCode = "1007";
        kPlusSdk.OpenCustom(userId, campaignCode);
	}
	
    public void ClickSDKOpenNotice()
    {
		kPlusSdk.OpenNotice(userId);
    }

	public void ClickSDKGetTips()
	{
		kPlusSdk.GetTips(GetTipsCallBackByAndroid);
	}

	public void ClickSDKLogin()
	{
	}

	public void LoginCallBackByAndroid(string code)
	{
        kPlusSdk.OpenWindow();
		kPlusSdk.GetTips(GetTipsCallBackByAndroid);
    }

	public void GetTipsCallBackByAndroid(string jsonData)
	{
		JSONNode root =  JSON.Parse(jsonData);
		int coupon = int.Parse((string)root["1002"]);
		bool flagCoupon = (coupon > 0);

		int event_ = int.Parse((string)root["1003"]);
		bool flag_event = (event_ > 0);

		int mycenter = int.Parse((string)root["1004"]);
		bool flag_mycenter = (mycenter > 0);

		int free = int.Parse((string)root["1005"]);
		bool flag_free = (free > 0);
		
		int advertise = int.Parse((string)root["1006"]);
		bool flagAdvertise = (advertise > 0);

		if (flag_event)
		{
			Tab4_Panel.transform.FindChild("AddGrid").FindChild("GemBox_2").FindChild("Tab_RedDot").gameObject.SetActive(true);
		}
		else
		{
			Tab4_Panel.transform.FindChild("AddGrid").FindChild("GemBox_2").FindChild("Tab_RedDot").gameObject.SetActive(false);
		}

		if (flagAdvertise)
		{
			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Invest").FindChild("Tab_RedDot").gameObject.SetActive(true);
		}
		else
		{
			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Invest").FindChild("Tab_RedDot").gameObject.SetActive(false);
		}

		if (flag_free)
		{
			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Sing").FindChild("Tab_RedDot").gameObject.SetActive(true);
		}
		else
		{
			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Sing").FindChild("Tab_RedDot").gameObject.SetActive(false);
		}

		if (flagCoupon)
		{
			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Achieve").FindChild("Tab_RedDot").gameObject.SetActive(true);
		}
		else
		{
			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Achieve").FindChild("Tab_RedDot").gameObject.SetActive(false);
		}

		// 나의 센터
		if (flag_mycenter)
		{
			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Rank").FindChild("Tab_RedDot").gameObject.SetActive(true);
		}
		else
		{
			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Rank").FindChild("Tab_RedDot").gameObject.SetActive(false);
		}
	}




	public void ButtonClickCallBackByAndroid(string jsonData)
	{
		if (jsonData.Contains("seeAd"))
        {
			int targetIndex = jsonData.IndexOf("target=");
			if (targetIndex == -1)
				return;

			lastKPlusAdvNumber = int.Parse(jsonData.Substring(targetIndex + 7, 1));

			if (lastKPlusAdvNumber > 0)
            {
                Loading_Panel.SetActive(true);
				mintegralSDK.ShowVideo(MintegralShowVideoCloseEvent);
			} 
		}
        else if (jsonData.Contains("closeSDK"))
        {
			miniServerRequester.RequestGetMessageList(userId,ticket,GetMessageListCallback);
		}
	}

	void MintegralShowVideoCloseEvent()
	{
		Debug.Log("MintegralShowVideoCloseEvent..." + lastKPlusAdvNumber);
		miniServerRequester.RequestUpdate(userId,ticket,MiniServerRequester.StatType.KPlusAdCnt,0,1,UpdateCallBack,8,lastKPlusAdvNumber,0,0);

		Loading_Panel.SetActive(false);
	}


    void GetMessageListCallback(MiniServerRequester.MiniServerResult result)
    {
		if (result.errorCode == 0)
		{
            // {"reqcode":10032,"listmsg":[{"itemid":"11","itemcnt":3}]}
            Debug.Log("MiniServer ListMsg Success..");
            Debug.Log(result.content.ToString());
            foreach (JSONNode msg in result.content["listmsg"])
            {
                sdkRewardMessageQueue.Enqueue(msg);
            }

            ProcessNextSDKRewardMessage();
			
		}

        
    }

    void ProcessNextSDKRewardMessage()
    {
        if (sdkRewardMessageQueue.Count == 0)
            return;

        JSONObject query = new JSONObject();
        JSONNode msg = sdkRewardMessageQueue.Dequeue();
        MiniServerRequester.StatType statType = (MiniServerRequester.StatType)int.Parse((string)msg["itemid"]);
        int calcid = statType == MiniServerRequester.StatType.Diamond ? 2 : 10;

        query.Add("keyname", statType.ToString());
        query.Add("reqcode", msg["reqcode"]);
        query.Add("oldval", 0);
        query.Add("newval", msg["itemcnt"]);
        query.Add("change", msg["itemcnt"]);
        query.Add("calcid", calcid);
        query.Add("arg1", msg["itemid"]);
        query.Add("arg2", 0);
        query.Add("arg3", 0);

        miniServerRequester.RequestProcMsg(userId, query.ToString(), ticket, ProcMsgCallBack);
    }

    void ProcMsgCallBack(MiniServerRequester.MiniServerResult result)
    {
        if (result.errorCode == 0)
        {
	        foreach (JSONNode itemSync in result.content["sync"].Values)
	        {
		        if (itemSync["keyname"] == "Gold")
		        {
                    gamedata.gold = itemSync["newval"];
                    GameInit();
		        }
		        else if (itemSync["keyname"] == "Diamond")
		        {
			        int temp = itemSync["newval"];
			        UnityEngine.Debug.Log("currentDiamond" + temp);
                    gamedata.gem = temp;
                    GameInit();
		        }
		        else if (itemSync["keyname"] == "GameMoney")
		        {
			        gamedata.TotalMoney = (decimal)(((double)itemSync["newval"]) * 35.714285);
                    GameInit();
		        }
                else if (itemSync["keyname"] == "BuildMaxLimit")
                {
                    gamedata.ResetHouseBonus = itemSync["newval"];
                    GameInit();
                }
                else if (itemSync["keyname"] == "RemoveAd")
                {
                    gamedata.UpAdd = int.Parse((string)result.content["data"]["change"]);
                    GameInit();
                }
                else if (itemSync["keyname"] == "AutoAd")
                {
                    gamedata.AddAuto = int.Parse((string)result.content["data"]["change"]);
                    GameInit();
                }
                else if (itemSync["keyname"] == "CoolTimeAd")
                {
					gamedata.AddReset += int.Parse((string)result.content["data"]["change"]);
                    GameInit();
		        }
	        }

            ProcessNextSDKRewardMessage();
        }
    }

    public void AndroidLog(string str)
    {
    }

	public void ClickIncreaseSecretary()
	{

		miniServerRequester.RequestUpdate(userId,ticket,MiniServerRequester.StatType.AssiCnt,1,UpdateCallBack);
    }

	public void ClickGetSDKReward()
	{
		miniServerRequester.RequestGetMessageList(userId,ticket,GetMessageListCallback);
    }

     void OnApplicationQuit()
    {
    }

    void OnApplicationPause()
    {
		SaveData();
    }

}
