// Stand-in for the game server's client component (MiniServerRequester), with the server itself:
// accounts with their stats and message lists live in miniserver.json in the save folder. The
// requests are served one at a time in the order sent, each reply reaching its callback on the
// next frame at the soonest; a refused update holds the ones sent after it until its retry is
// accepted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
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

    // Error codes: 1 unknown account or ticket after login, 2 id or name taken, 3 unknown id or
    // wrong key at login, 4 too few diamonds, 5 no such message.
    class Account
    {
        public string key;
        public string name;
        public string ticket;
        public Dictionary<string, decimal> stats = new Dictionary<string, decimal>();
        public List<Message> listmsg = new List<Message>();
    }

    // A reward waiting for the account: itemid is a StatType number, itemcnt is added to it.
    class Message
    {
        public int itemid;
        public int itemcnt;
        public string reqcode;
    }

    // A request waiting its turn; an update also keeps its stat and how to send it again.
    class Request
    {
        public Func<Dictionary<string, Account>, MiniServerResult> work;
        public Action<MiniServerResult> callback;
        public StatType stat;
        public Action<string, string, Action<MiniServerResult>> again;
    }

    // Requests not yet served, in the order they are served.
    readonly List<Request> queue = new List<Request>();
    // The update whose reply came last; while it stands refused, the requests after it wait.
    Request previous;
    bool held;

    public void RequestRegister(string deviceId, string userId, string userName, Action<MiniServerResult> callback)
    {
        Serve(callback, accounts =>
        {
            if (accounts.ContainsKey(userId) || accounts.Values.Any(a => a.name == userName))
            {
                return Result(2, null);
            }
            Account account = new Account { key = GenerateHash(32), name = userName };
            foreach (StatType statType in Enum.GetValues(typeof(StatType)))
            {
                account.stats[Key(statType)] = 0;
            }
            accounts[userId] = account;
            return Result(0, new JObject { { "usrkey", account.key }, { "usrID", userId }, { "usrName", userName } });
        });
    }

    public void RequestLogin(string userId, string userKey, Action<MiniServerResult> callback)
    {
        Serve(callback, accounts =>
        {
            Account account;
            if (!accounts.TryGetValue(userId, out account) || account.key != userKey)
            {
                return Result(3, null);
            }
            account.ticket = GenerateHash(32);
            return Result(0, new JObject { { "ticket", account.ticket }, { "usrID", userId } });
        });
    }

    public void RequestLoadData(string userId, string ticket, Action<MiniServerResult> callback)
    {
        Serve(userId, ticket, callback, account =>
            Result(0, new JObject { { "data", new JObject(account.stats.Select(s => new JProperty(s.Key, Text(s.Value)))) } }));
    }

    public void RequestGetMessageList(string userId, string ticket, Action<MiniServerResult> callback)
    {
        Serve(userId, ticket, callback, account => Result(0, new JObject { { "listmsg", JArray.FromObject(account.listmsg) } }));
    }

    // Applies the message the query's reqcode names to the stats and takes it off the list.
    public void RequestProcMsg(string userId, string query, string ticket, Action<MiniServerResult> callback)
    {
        string reqcode = JSON.Parse(query)["reqcode"];
        Serve(userId, ticket, callback, account =>
        {
            Message message = account.listmsg.FirstOrDefault(m => m.reqcode == reqcode);
            if (message == null)
            {
                return Result(5, null);
            }
            JObject data = Change(account, (StatType)message.itemid, message.itemcnt, true);
            if (data == null)
            {
                return Result(4, null);
            }
            account.listmsg.Remove(message);
            string key = Key((StatType)message.itemid);
            JObject sync = new JObject { { key, new JObject { { "keyname", key }, { "newval", data["newval"] } } } };
            return Result(0, new JObject { { "sync", sync }, { "data", data } });
        });
    }

    // Sets the stat to the value.
    public void RequestUpdate(string userId, string ticket, StatType statType, decimal value, Action<MiniServerResult> callback)
    {
        UpdateStat(userId, ticket, statType, value, false, callback, (u, t, cb) => RequestUpdate(u, t, statType, value, cb));
    }

    // Adds the change to the stat (the server's own value, not oldValue).
    public void RequestUpdate(string userId, string ticket, StatType statType, decimal oldValue, decimal change, Action<MiniServerResult> callback, int calcid = 0, int arg1 = 0, int arg2 = 0, int arg3 = 0)
    {
        UpdateStat(userId, ticket, statType, change, true, callback, (u, t, cb) => RequestUpdate(u, t, statType, oldValue, change, cb, calcid, arg1, arg2, arg3));
    }

    public string GenerateHash(int length)
    {
        return RandomNumberGenerator.GetHexString(length, true);
    }

    // Whether the update whose reply came last changed Diamond.
    public bool IsDiamondUpdatePrevious()
    {
        return Key(previous.stat) == "Diamond";
    }

    // Sends the update whose reply came last again, ahead of the requests it holds.
    public void RetryPreviousUpdate(string userId, string ticket, Action<MiniServerResult> callback)
    {
        previous.again(userId, ticket, callback);
        queue.Insert(0, queue[queue.Count - 1]);
        queue.RemoveAt(queue.Count - 1);
        held = false;
    }

    void UpdateStat(string userId, string ticket, StatType statType, decimal value, bool add, Action<MiniServerResult> callback, Action<string, string, Action<MiniServerResult>> again)
    {
        Serve(userId, ticket, callback, account =>
        {
            JObject data = Change(account, statType, value, add);
            return data == null ? Result(4, null) : Result(0, new JObject { { "data", data } });
        }, new Request { stat = statType, again = again });
    }

    // UseDiamond and AdDiamond change Diamond, which may not go below 0; stats are whole numbers.
    static JObject Change(Account account, StatType statType, decimal value, bool add)
    {
        string key = Key(statType);
        decimal old;
        account.stats.TryGetValue(key, out old);
        decimal now = decimal.Truncate(add ? old + value : value);
        if (key == "Diamond" && now < 0)
        {
            return null;
        }
        account.stats[key] = now;
        return new JObject { { "keyname", statType.ToString() }, { "oldval", Text(old) }, { "newval", Text(now) }, { "change", Text(now - old) } };
    }

    static string Key(StatType statType)
    {
        return statType == StatType.UseDiamond || statType == StatType.AdDiamond ? "Diamond" : statType.ToString();
    }

    static string Text(decimal value)
    {
        return decimal.Truncate(value).ToString(CultureInfo.InvariantCulture);
    }

    static MiniServerResult Result(int errorCode, JObject content)
    {
        return new MiniServerResult { errorCode = errorCode, content = content == null ? null : new JSONNode(content) };
    }

    // A request after login: served for the account whose ticket it carries.
    void Serve(string userId, string ticket, Action<MiniServerResult> callback, Func<Account, MiniServerResult> work, Request request = null)
    {
        Serve(callback, accounts =>
        {
            Account account;
            return userId != null && accounts.TryGetValue(userId, out account) && ticket != null && account.ticket == ticket ? work(account) : Result(1, null);
        }, request);
    }

    void Serve(Action<MiniServerResult> callback, Func<Dictionary<string, Account>, MiniServerResult> work, Request request = null)
    {
        request = request ?? new Request();
        request.work = work;
        request.callback = callback;
        queue.Add(request);
        StartCoroutine(Reply(request));
    }

    // From the next frame on, once the requests before it are answered: the server reads its
    // file, does the work, writes the file back and replies.
    IEnumerator Reply(Request request)
    {
        do
        {
            yield return null;
        }
        while (held || queue[0] != request);
        queue.RemoveAt(0);
        string file = Path.Combine(Engine.SaveFolder, "miniserver.json");
        Dictionary<string, Account> accounts = File.Exists(file)
            ? JsonConvert.DeserializeObject<Dictionary<string, Account>>(File.ReadAllText(file))
            : new Dictionary<string, Account>();
        MiniServerResult result = request.work(accounts);
        Directory.CreateDirectory(Engine.SaveFolder);
        File.WriteAllText(file, JsonConvert.SerializeObject(accounts, Formatting.Indented));
        if (request.again != null)
        {
            previous = request;
            held = result.errorCode != 0;
        }
        request.callback(result);
    }
}
