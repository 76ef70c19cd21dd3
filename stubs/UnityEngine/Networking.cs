// Stand-in for UnityEngine.Networking's UnityWebRequest and DownloadHandler, over HttpClient; a request completes through the frame loop.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public partial class UnityWebRequest : IDisposable
    {
        /// <summary>
        /// Requests here give up after 30 seconds and end as a network error, while Unity's
        /// UnityWebRequest has no timeout unless its timeout property is set.
        /// </summary>
        private static readonly HttpClient sClient = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private Task<HttpResponseMessage> mTask;
        private bool mIsDone;

        public string url { get; set; }
        public string method { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get { return responseCode >= 400; } }
        /// <summary>
        /// Progress in this stub is only 0 before completion and 1 after, while Unity reports
        /// partial progress as data arrives.
        /// </summary>
        public float downloadProgress { get { return isDone ? 1f : 0f; } }

        // 请求在线程池上进行，结果在主线程（帧循环）查看 isDone 时取回
        public bool isDone
        {
            get
            {
                if (!mIsDone && mTask != null && mTask.IsCompleted)
                {
                    if (mTask.IsCompletedSuccessfully)
                    {
                        responseCode = (long)mTask.Result.StatusCode;
                        byte[] data = mTask.Result.Content.ReadAsByteArrayAsync().Result;
                        if (downloadHandler != null) downloadHandler.receive(data);
                        if (isHttpError) error = "HTTP/1.1 " + responseCode + " " + mTask.Result.ReasonPhrase;
                    }
                    else
                    {
                        isNetworkError = true;
                        Exception e = mTask.Exception == null ? null : mTask.Exception.GetBaseException();
                        error = e == null ? "Request canceled" : e.Message;
                    }
                    mIsDone = true;
                }
                return mIsDone;
            }
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest { url = uri, method = "GET", downloadHandler = new DownloadHandlerBuffer() };
        }

        public UnityWebRequestAsyncOperation Send() { return SendWebRequest(); }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            try
            {
                mTask = sClient.SendAsync(new HttpRequestMessage(new HttpMethod(method), url));
            }
            catch (Exception e)
            {
                mTask = Task.FromException<HttpResponseMessage>(e);
            }
            return new UnityWebRequestAsyncOperation { webRequest = this };
        }

        /// <summary>
        /// Dispose does nothing in this stub, while Unity's releases the request's native resources
        /// and aborts a request still in flight.
        /// </summary>
        public void Dispose() { }
    }

    public partial class DownloadHandler
    {
        private byte[] mData;

        internal void receive(byte[] data) { mData = data; }

        public bool isDone { get { return mData != null; } }
        public byte[] data { get { return mData; } }
        public string text { get { return mData == null ? null : Encoding.UTF8.GetString(mData); } }
    }

    public sealed partial class DownloadHandlerBuffer : DownloadHandler { }

    public partial class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
        public override bool isDone { get { return webRequest.isDone; } }
    }
}
