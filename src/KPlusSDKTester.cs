/*
 * Debug OnGUI panel with buttons for the SDK, where only the Tips button acts, calling
 * sdk.GetTips.
 */
using UnityEngine;

public class KPlusSDKTester : MonoBehaviour
{
	public KPlusSDK sdk;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnGUI()
	{
		GUI.skin.textArea.fontSize = 12;
		GUI.skin.button.fontSize = 12;


		// The buttons are chained with else-if, so at most one is handled per OnGUI pass, and
		// later buttons are drawn only when no earlier one was clicked.
		if (GUI.Button(new Rect(100, 100, 100, 50), "Login"))
		{
		}
		else if( GUI.Button(new Rect(100, 200, 100, 50), "OpenCustom-1002"))
		{
		}
		else if( GUI.Button(new Rect(200, 200, 100, 50), "OpenCustom-1003"))
		{
		}
		else if( GUI.Button(new Rect(300, 200, 100, 50), "OpenCustom-1004"))
		{
		}
		else if( GUI.Button(new Rect(400, 200, 100, 50), "OpenCustom-1005"))
		{
		}
		else if( GUI.Button(new Rect(100, 300, 100, 50), "OpenNotice"))
		{
		}
		else if( GUI.Button(new Rect(100, 400, 100, 50), "Tips"))
		{
			sdk.GetTips(GetTipsCallBack);
		}

	}
	void LoginCallBack(string code)
	{
        // Only code "100000" is logged as success; other codes are ignored.
        if (code == "100000")
        {
		    Debug.Log("Sdk login success..");
        }
	}

	void GetTipsCallBack(string jsonData)
	{
		Debug.Log("Sdk GetTips Success..." + jsonData);
	}
}
