using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SDK.Lib;
using UnityEngine;
using UnityEngine.Internal;

namespace Program.Tests
{
    // 各测试共用：跑帧直到条件成立；127.0.0.1 上给出网上文件的 HTTP（地址记入 VersionSys.WebResUrlKey）
    static class TestUtil
    {
        public static bool runUntil(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); ++i)
            {
                FrameLoop.runFrame(0.02f);
                Thread.Sleep(2);
            }
            return done();
        }

        public static HttpListener serveWeb(Dictionary<string, string> files)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener http = new HttpListener();
            http.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            http.Start();
            PlayerPrefs.SetString(VersionSys.WebResUrlKey, string.Format("http://127.0.0.1:{0}/", port));
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext c = http.GetContext();
                        string text;
                        c.Response.StatusCode = files.TryGetValue(c.Request.Url.AbsolutePath.TrimStart('/'), out text) ? 200 : 404;
                        byte[] body = Encoding.UTF8.GetBytes(text ?? "not found");
                        c.Response.OutputStream.Write(body, 0, body.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
            return http;
        }
    }
}
