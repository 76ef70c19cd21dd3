/*
 * Builds HTTP requests as WWWLoadTask objects with no timeout. Data is encoded as URL-escaped
 * key=value pairs, placed in the query string for GET and sent as a UTF-8 body for POST.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using GameBox.Framework;

namespace GameBox.Service.NetworkManager {
    internal class HttpChannel : NetworkChannel, IHttpChannel {
        public HttpChannel() {
        }

        /// <summary>
        /// Method names are compared case-sensitively, and anything other than exactly GET or POST
        /// returns null. Values are turned into text with ToString, so a null value throws.
        /// </summary>
        public AsyncTask Request(string url, string method = "GET", IDictionary<string, object> data = null) {
			if(method.Equals("GET")) {

				if(data != null) {
					StringBuilder urlBuilder = new System.Text.StringBuilder(url);
					urlBuilder.Append("?");

					foreach(string key in data.Keys) {
						urlBuilder.Append(key);
						urlBuilder.Append("=");
						urlBuilder.Append(Uri.EscapeDataString(data[key].ToString()));
						urlBuilder.Append("&");
					}
					// The current millisecond is appended after the last '&', so {a:1} gives
					// something like url?a=1&437.
					urlBuilder.Append(DateTime.Now.Millisecond);
					url = urlBuilder.ToString();
				}

				return new WWWLoadTask(url, float.PositiveInfinity);

			} else if(method.Equals("POST")) {
				StringBuilder urlBuilder = new StringBuilder();
				if(data != null) {
					foreach(string key in data.Keys) {
						urlBuilder.Append(key);
						urlBuilder.Append("=");
						urlBuilder.Append(Uri.EscapeDataString(data[key].ToString()));
						urlBuilder.Append("&");
					}
				}
				// The body keeps a trailing '&', so {a:1,b:2} becomes a=1&b=2&. With no data, the
				// body is empty.
				byte[] myData = System.Text.Encoding.UTF8.GetBytes(urlBuilder.ToString());
				return new WWWLoadTask(url, myData, float.PositiveInfinity);
			}

			return null;
        }
    }
} // end namespace GameBox.Service.NetworkManager
