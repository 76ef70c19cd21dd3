// Stand-in for UnityEngine.WWW and WWWForm: a GET, or a POST of the form's fields, over HttpClient; a coroutine waits on it.
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public partial class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> mFields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            mFields.Add(new KeyValuePair<string, string>(fieldName, value));
        }
    }

    public partial class WWW : CustomYieldInstruction
    {
        private static readonly HttpClient sClient = new HttpClient();
        private readonly Task<string> mTask;

        public WWW(string url)
        {
            mTask = load(sClient.GetAsync(url));
        }

        public WWW(string url, WWWForm form)
        {
            mTask = load(sClient.PostAsync(url, new FormUrlEncodedContent(form.mFields)));
        }

        private static async Task<string> load(Task<HttpResponseMessage> request)
        {
            HttpResponseMessage response = await request;
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync();
        }

        public bool isDone { get { return mTask.IsCompleted; } }
        public override bool keepWaiting { get { return !isDone; } }
        public string error { get { return mTask.IsFaulted ? mTask.Exception.GetBaseException().Message : null; } }
        public string text { get { return mTask.IsCompletedSuccessfully ? mTask.Result : ""; } }
    }
}
