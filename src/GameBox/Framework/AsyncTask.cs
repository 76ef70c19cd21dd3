/*
 * Polling wrapper for background work. The WWWLoadTask constructor starts an HTTP request at once
 * on a shared HttpClient, and callers check IsDone, then read Error, Bytes or Text. The timeout
 * cancels the request through a CancellationTokenSource, and a non-success status code faults the
 * task.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace GameBox.Framework {
    /// <summary>Work that finishes later; poll IsDone from the main thread.</summary>
    public abstract class AsyncTask {
        public abstract bool IsDone { get; }
        public abstract string Error { get; }
    }

    /// <summary>Loads a URL (GET, or POST when given a body); Text and Bytes hold the answer.</summary>
    public class WWWLoadTask : AsyncTask {
        /// <summary>
        /// One client is shared by every load, so connections can be reused.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();
        private readonly Task<byte[]> task;

        public WWWLoadTask(string url, float timeout) : this(url, null, timeout) {
        }

        public WWWLoadTask(string url, byte[] post, float timeout) {
            // Either infinity means no time limit. For example, 5 gives 5 seconds.
            task = Load(url, post, float.IsInfinity(timeout) ? System.Threading.Timeout.InfiniteTimeSpan : TimeSpan.FromSeconds(timeout));
        }

        private static async Task<byte[]> Load(string url, byte[] post, TimeSpan timeout) {
            using(var cancel = new System.Threading.CancellationTokenSource(timeout)) {
                HttpResponseMessage response = post == null ? await client.GetAsync(url, cancel.Token)
                    : await client.PostAsync(url, new ByteArrayContent(post) { Headers = { { "Content-Type", "application/x-www-form-urlencoded" } } }, cancel.Token);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsByteArrayAsync();
            }
        }

        public override bool IsDone {
            get { return task.IsCompleted; }
        }

        public override string Error {
            // A faulted task gives the inner exception's message, such as from
            // EnsureSuccessStatusCode. A task cancelled by the timeout gives "timeout". The value
            // is null while running or after success.
            get { return task.IsFaulted ? task.Exception.InnerException.Message : task.IsCanceled ? "timeout" : null; }
        }

        public byte[] Bytes {
            // Null until the task succeeds, so Text is null too.
            get { return task.IsCompletedSuccessfully ? task.Result : null; }
        }

        public string Text {
            get { return Bytes == null ? null : System.Text.Encoding.UTF8.GetString(Bytes); }
        }
    }
}
