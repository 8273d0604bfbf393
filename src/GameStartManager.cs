/*
 * Runs the start screen. Start loads the text rows and shows the start button after three seconds.
 * GameStart either asks for a name or logs in with saved credentials, and the callbacks then chain
 * register, login and data load before switching to the play scene. The id, key and name returned
 * by registration are kept in PlayerPrefs, and the login ticket is kept in both a field and
 * PlayerPrefs. Any server error shows FailWindow with a fixed message and stops the chain there.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using SimpleJSON;


public class GameStartManager : MonoBehaviour 
{
    /// <summary>
    /// Only indexes 0 to 41 are filled by Start; the rest stay null.
    /// </summary>
    public string[] TextData = new string[100];
    public UILabel ScriptLable;

    public GameObject StartBtn;
    public GameObject LoadingImage;


    public UILabel gg_Lable;
    public UILabel GuideLable;


    public GameObject Logo;
    public GameObject Logo_Japan;
    public GameObject GameFont;
    public Font Nanum;

    public GameObject InputName;
    public GameObject FailWindow;
	string deviceId;
	string ticket;

	MiniServerRequester miniServerRequester;
    string sysLanguage;

    void Start()
	{

        InputName.SetActive(false);
        FailWindow.SetActive(false);

        sysLanguage = "Korean";
        switch (sysLanguage)
        {
            case "Korean":
                sysLanguage = "Korean";
                GameFont.GetComponent<UIFont>().dynamicFont = Nanum;
                break;
        }

        List<Dictionary<string, object>> data = CSVReader.Read("TextData");

        // Copies 42 rows, always from the Taiwan column: TextData[0] comes from data row 1035 and
        // TextData[41] from row 1076.
        for (int i = 0; i <= 41; i++)
        {
            
            TextData[i] = data[i + 1035]["Taiwan"].ToString();

            // An '@' in the CSV text stands for a line break.
            TextData[i] = TextData[i].Replace("@", "\n");
        }
        
		// Startbtn runs three seconds later and sets miniServerRequester, so the start button only
		// appears once GameStart and NickSubmit can use it.
		Invoke("Startbtn",3f);
	}

	void GameStart()
	{
        StartBtn.SetActive(false);
		// A missing UserId means no account is saved yet, so the name form is shown instead of
		// logging in.
		if (!PlayerPrefs.HasKey("UserId") ) 
        {
            InputName.SetActive(true);
		}
		else 
        {
		// 로그인 화면으로 넘어가기 

             string userId = PlayerPrefs.GetString("UserId", string.Empty);
			 string userName = PlayerPrefs.GetString("UserName", string.Empty);
			 string userKey = PlayerPrefs.GetString("UserKey", string.Empty);

			 miniServerRequester.RequestLogin(userId,userKey,LoginCallBack);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
    void Startbtn()
    {
		miniServerRequester = GetComponent<MiniServerRequester>();
		deviceId = SystemInfo.deviceUniqueIdentifier;
        StartBtn.SetActive(true);
    }

    public void NickSubmit()
    {
		string userName = InputName.GetComponent<UIInput>().text;
		// A fresh 32-length hash is sent as the key, but the key saved afterwards is the one the
		// server returns in usrkey.
		string userKey = miniServerRequester.GenerateHash(32);
		miniServerRequester.RequestRegister(deviceId, userKey, userName,RegistCallBack);
    }

	void RegistCallBack(MiniServerRequester.MiniServerResult result)
	{
		if(result.errorCode == 0)
        {
			string userKey = (string)result.content["usrkey"];
			string userId = (string)result.content["usrID"];
			string userName = (string)result.content["usrName"];

			// Saving before login lets GameStart log in directly on the next launch.
			PlayerPrefs.SetString("UserId", userId);
			PlayerPrefs.SetString("UserKey", userKey);
			PlayerPrefs.SetString("UserName", userName);

			InputName.SetActive(false);
			miniServerRequester.RequestLogin(userId,userKey,LoginCallBack);

		}
		else
        {
            FailWindow.SetActive(true);
            FailWindow.gameObject.transform.FindChild("Close_Btn").FindChild("Label").GetComponent<UILabel>().text = string.Format("{0}", "關閉");
            FailWindow.gameObject.transform.FindChild("GuideLabel").GetComponent<UILabel>().text = string.Format("{0}", "該用戶名已被使用，請重新輸入。");

		}
	}
	
	void LoginCallBack(MiniServerRequester.MiniServerResult result)
	{
		if( result.errorCode == 0 )
        {
			ticket = (string)result.content["ticket"];
			PlayerPrefs.SetString("Ticket", ticket);

			string userID = (string)result.content["usrID"];

			// The user id comes from the login response, and the new ticket is sent with the data
			// request.
			miniServerRequester.RequestLoadData(userID,ticket,LoadDataCallBack);
            LoadingImage.SetActive(true);
		}
		else
        {
            FailWindow.SetActive(true);
            FailWindow.gameObject.transform.FindChild("Close_Btn").FindChild("Label").GetComponent<UILabel>().text = string.Format("{0}", "關閉");
            FailWindow.gameObject.transform.FindChild("GuideLabel").GetComponent<UILabel>().text = string.Format("{0}", "連接失敗！");
		}
	}
	
	void LoadDataCallBack(MiniServerRequester.MiniServerResult result)
	{
		if(result.errorCode == 0)
        {
			// Server keys map onto different PlayerPrefs names: Diamond to gem, RemoveAd to UpAdd,
			// AutoAd to AddAuto and CoolTimeAd to AddReset. int.Parse throws on non-numeric text,
			// which stops the chain before the scene loads.
			PlayerPrefs.SetInt("gem", int.Parse((string)result.content["data"]["Diamond"]) );
			PlayerPrefs.SetInt("UpAdd", int.Parse((string)result.content["data"]["RemoveAd"]) );
			PlayerPrefs.SetInt("AddAuto", int.Parse((string)result.content["data"]["AutoAd"]) );
			PlayerPrefs.SetInt("AddReset", int.Parse((string)result.content["data"]["CoolTimeAd"]) );
			PlayerPrefs.SetInt("SubJobCnt", int.Parse((string)result.content["data"]["SubJobCnt"]) );
			PlayerPrefs.SetInt("RentAdCnt", int.Parse((string)result.content["data"]["RentAdCnt"]) );

			StartCoroutine(LoadYourAsyncScene());
		}
		else
        {
            FailWindow.SetActive(true);
            FailWindow.gameObject.transform.FindChild("Close_Btn").FindChild("Label").GetComponent<UILabel>().text = string.Format("{0}", "關閉");
            FailWindow.gameObject.transform.FindChild("GuideLabel").GetComponent<UILabel>().text = string.Format("{0}", "玩家數據獲取失敗！");
		}
	}

	/// <summary>
	/// Yields once per frame until LoadSceneAsync reports done.
	/// </summary>
	IEnumerator LoadYourAsyncScene ()
	{
		// The Application loads the Scene in the background as the current Scene runs.
		// This is particularly good for creating loading screens.
		// You could also load the Scene by build number.
		AsyncOperation asyncLoad = SceneManager.LoadSceneAsync("play");

		// Wait until the asynchronous scene fully loads
		while (!asyncLoad.isDone) 
		{
			yield return null;
		}
	}

	void UpdateCallBack(MiniServerRequester.MiniServerResult result)
	{
	}
    
    public void FailWindowClose()
    {
        FailWindow.SetActive(false);
    }

}
