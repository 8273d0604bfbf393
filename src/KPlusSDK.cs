/*
 * Bridges to the Android activity: Awake takes UnityPlayer.currentActivity, and each public call
 * invokes a Java method on it by name. OpenNotice and OpenCustom first record which window to show
 * and then call loginSDK. OpenWindow later opens the recorded window, so a reservation must come
 * before OpenWindow is called.
 */
using UnityEngine;
using System;

public class KPlusSDK : MonoBehaviour
{
	AndroidJavaObject activity;
    public enum OpenType
    {
        NOTICE, CUSTOM
    }
	OpenType openType = OpenType.NOTICE;

	/// <summary>
	/// Read only when openType is CUSTOM; it stays "0" until ReserveCustom sets it.
	/// </summary>
	string reservedCustomId = "0";

	string message = string.Empty;

	void Awake()
	{
		AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity = jo.GetStatic<AndroidJavaObject>("currentActivity");
	}

	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void AndroidLog(string str)
	{
	}

	public void OpenWindow()
    {
        if (openType == OpenType.NOTICE)
        {
            OpenNoticeInternal();
        }
        else if (openType == OpenType.CUSTOM)
        {
			OpenCustomInternal(reservedCustomId);
        }
	}

	public void Login(string userId)
	{
		activity.Call("loginSDK", new object[] { userId });
        Debug.Log("Try login Sdk...");
	}

	void OpenNoticeInternal()
    {
		activity.Call("OpenNotice", new object[] { });
	}

	void OpenCustomInternal(string eventId)
    {
		activity.Call("OpenCustom", new object[] { eventId });
	}

	public void OpenCustom(string userId, string eventId)
    {
		ReserveCustom(eventId);
		Login(userId);
    }

	public void OpenNotice(string userId)
    {
		ReserveNotice();
		Login(userId);
    }

	public void ReserveNotice()
	{
        openType = OpenType.NOTICE;
	}

	public void ReserveCustom(string eventId)
	{
		reservedCustomId = eventId;
		openType = OpenType.CUSTOM;
	}

	public void GetTips(Action<string> callBack)
    {
		activity.Call("GetTips", new object[] { });
	}
}
