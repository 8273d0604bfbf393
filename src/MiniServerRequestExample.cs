/*
 * Runs a sample sequence against a MiniServerRequester on the same GameObject. Start registers a
 * test identity, and the register callback stores the returned usrkey and logs in. The login
 * callback stores the ticket and uses it for three requests: message list, stat update and data
 * load. Each message in the returned list is rebuilt into a JSON object and posted back through
 * RequestProcMsg. Every callback treats errorCode 0 as success and otherwise only logs the code,
 * so a failed step ends the chain there.
 */
using UnityEngine;
using SimpleJSON;

public class MiniServerRequestExample : MonoBehaviour
{
    MiniServerRequester miniServerMgr;
    string userKey;
    string ticket;

    string deviceId = "testDevice";
    string userId = "111111";
    string userName = "testUser";


    // Use this for initialization
    void Start()
    {
        // GetComponent returns null when no MiniServerRequester sits on this GameObject, and the
        // next line would then throw.
        miniServerMgr = GetComponent<MiniServerRequester>();

        miniServerMgr.RequestRegister(deviceId, userId, userName, RegistCallBack);

        // The hash from GenerateHash(32) is only logged; nothing later reads it.
        string hash = miniServerMgr.GenerateHash(32);
        Debug.Log("hash" + hash);
    }

    // Register CallBack
    private void RegistCallBack(MiniServerRequester.MiniServerResult result)
    {
        if (result.errorCode == 0)
        {
            Debug.Log("MiniServer regist Success..");
            // userKey is set only after a successful registration, and RequestLogin needs it.
            userKey = (string)result.content["usrkey"];
            miniServerMgr.RequestLogin(userId, userKey, LoginCallBack);
        }
        else
        {
            Debug.LogError("MiniServer Regist Fail.. ErrorCode is " + result.errorCode);
        }
    }

    // Login CallBack
    void LoginCallBack(MiniServerRequester.MiniServerResult result)
    {
        if (result.errorCode == 0)
        {
            Debug.Log("MiniServer Login Success..");

            // The ticket from the login response is passed to each later request.
            ticket = (string)result.content["ticket"];

            // These three requests go out back to back with the same ticket, and none of their
            // callbacks depends on another.
            miniServerMgr.RequestGetMessageList(userId, ticket, GetMessageListCallback);

            int gameMoney = 1000;
            int watchCount = 3000;
            miniServerMgr.RequestUpdate(userId, ticket, MiniServerRequester.StatType.GameMoney, gameMoney, watchCount, UpdateCallBack);

            miniServerMgr.RequestLoadData(userId, ticket, LoadDataCallBack);
        }
        else
        {
            Debug.LogError("MiniServer Login Fail.. ErrorCode is " + result.errorCode);
        }

    }

    // Get Message List CallBack
    void GetMessageListCallback(MiniServerRequester.MiniServerResult result)
    {
        if (result.errorCode == 0)
        {
            Debug.Log("MiniServer ListMsg Success..");

            Debug.Log(result.content.ToString());


            // calcid numbers the messages of this one list, starting at 1 and rising by one per
            // RequestProcMsg call.
            int calcid = 1;

            foreach (JSONNode js in result.content["listmsg"])
            {
                JSONObject json = new JSONObject();

                // itemid arrives as a string and is parsed to an int, so a non-numeric itemid
                // throws here. A number with no matching StatType member still casts, and its
                // ToString then gives the number as text.
                MiniServerRequester.StatType statType = (MiniServerRequester.StatType)int.Parse((string)js["itemid"]);
                json.Add("keyname", statType.ToString());
                json.Add("reqcode", js["reqcode"]);
                json.Add("oldval", 0);
                // oldval is sent as 0, so newval and change carry the same itemcnt.
                json.Add("newval", js["itemcnt"]);
                json.Add("change", js["itemcnt"]);
                json.Add("calcid", calcid);

                json.Add("arg1", js["itemid"]);
                json.Add("arg2", 0);
                json.Add("arg3", 0);

                Debug.Log("datastr" + json.ToString());

                // Each message in the list triggers its own request, and all of them share
                // ProcMsgCallBack.
                miniServerMgr.RequestProcMsg(userId, json.ToString(), ticket, ProcMsgCallBack);
                calcid++;
            }

        }
        else
        {
            Debug.LogError("MiniServer LisgMsg Fail.. ErrorCode is " + result.errorCode);
        }
    }

    void UpdateCallBack(MiniServerRequester.MiniServerResult result)
    {
        if (result.errorCode == 0)
        {
            Debug.Log("MiniServer Update(stat) Success..");
            Debug.Log(result.content.ToString());
        }
        else
        {
            Debug.LogError("MiniServer Update Fail.. ErrorCode is " + result.errorCode);
        }
    }

    void ProcMsgCallBack(MiniServerRequester.MiniServerResult result)
    {
        if (result.errorCode == 0)
        {
            Debug.Log("MiniServer Proc Msg Success..");
            Debug.Log(result.content.ToString());
        }
        else
        {
            Debug.LogError("MiniServer Proc Msg Fail.. ErrorCode is " + result.errorCode);
        }
    }

    void UpdateTest()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    void LoadDataCallBack(MiniServerRequester.MiniServerResult result)
    {
        if (result.errorCode == 0)
        {
            Debug.Log("MiniServer Load Success..");
            Debug.Log(result.content.ToString());
            JSONNode node = result.content["data"];
#pragma warning disable 219
            int gameMoney = (int)node["GameMoney"];
            int diamond = (int)node["Diamond"];
            int uniNatianCnt = (int)node["UniNatianCnt"];
            int assiMaxLv = (int)node["AssiMaxLv"];
#pragma warning restore 219
        }
        else
        {
            Debug.LogError("MiniServer Load Fail.. ErrorCode is " + result.errorCode);
        }
    }

}
