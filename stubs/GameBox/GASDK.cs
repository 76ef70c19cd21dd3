// Stands in for the GameBox GASDK: the platform sign-in (Init, Login, user center) and analytics (OnEvent) service.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace GameBox.Service.GASDK
{
    public enum ResultType
    {
        Init,
        Login,
        Logout,
        File,
    }

    public interface IResult
    {
        ResultType Type { get; }
        int Code { get; }
    }

    public interface ILoginResult : IResult
    {
        IDictionary<string, object> Entity { get; }
        string Sign { get; }
    }

    public interface IGiantMobile
    {
        Action<IResult> OnResult { get; set; }
        void Init();
        void Login(string type, string accountType);
        void EnterUserCenter();
        void OnEvent(string gameId, string eventType, string eventData, int policyType, bool isCollectBasedata);
    }

    /// <summary>
    /// Answers through OnResult: Init with code 0, Login with the entity made from its arguments and the
    /// device account and its signature, EnterUserCenter with a logout. Keeps the analytics events it gets.
    /// </summary>
    public class GiantMobile : IGiantMobile
    {
        class Result : ILoginResult
        {
            public ResultType Type { get; set; }
            public int Code { get; set; }
            public IDictionary<string, object> Entity { get; set; }
            public string Sign { get; set; }
        }

        public string Account = "device_account";
        public bool Initialized;
        public List<string> Events = new List<string>();
        public Action<IResult> OnResult { get; set; }

        public void Init()
        {
            Initialized = true;
            answer(new Result { Type = ResultType.Init });
        }

        public void Login(string type, string accountType)
        {
            if (!Initialized)
            {
                answer(new Result { Type = ResultType.Login, Code = -1 });
                return;
            }
            SortedDictionary<string, object> entity = new SortedDictionary<string, object>(StringComparer.Ordinal);
            entity["account"] = Account;
            entity["account_type"] = accountType;
            entity["openid"] = type + "-" + Account;
            entity["time"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
            entity["type"] = type;
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in entity)
            {
                text.Append(pair.Key).Append('=').Append(pair.Value).Append('&');
            }
            string sign = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text.ToString()))).ToLowerInvariant();
            answer(new Result { Type = ResultType.Login, Entity = new Dictionary<string, object>(entity), Sign = sign });
        }

        public void EnterUserCenter()
        {
            answer(new Result { Type = ResultType.Logout, Code = Initialized ? 0 : -1 });
        }

        public void OnEvent(string gameId, string eventType, string eventData, int policyType, bool isCollectBasedata)
        {
            Events.Add(eventType + " " + eventData);
        }

        void answer(IResult result)
        {
            if (OnResult != null)
            {
                OnResult(result);
            }
        }
    }
}
