/*
 * Holds the helpers the game tests share: a frame driver that stops on a condition, a loopback
 * HTTP server for the game's web files, and a fixture base that boots the game from AppRoot with
 * its own prefs file and Lua entry script. All of them work through static shared state
 * (FrameLoop, PlayerPrefs and MacroDef), so callers run in the one Ctx collection and undo their
 * changes on disposal.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
            // At most 1000 frames of 0.02 s, 20 simulated seconds; the 2 ms sleep lets background
            // threads such as the HTTP server and game server answer between frames. If done is
            // already true, no frame runs.
            for (int i = 0; i < 1000 && !done(); ++i)
            {
                FrameLoop.runFrame(0.02f);
                Thread.Sleep(2);
            }
            return done();
        }

        public static HttpListener serveWeb(Dictionary<string, string> files)
        {
            // Binding port 0 lets the system pick a free port, which is read back and released for
            // HttpListener to take.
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
                    // Serves one request at a time until GetContext throws, as it does once the
                    // caller closes the listener; the catch lets the thread end quietly.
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

    // 引导和对战测试共用：从 AppRoot 启动，入口 Lua 脚本为 luaScript；结束时关掉游戏服务器和离线世界，删掉临时文件
    public abstract class GameFixture : IDisposable
    {
        protected readonly List<string> mFiles = new List<string>();
        protected GameServer mServer;

        protected GameFixture(string luaScript)
        {
            FrameLoop.reset();
            PlayerPrefs.filePath = Path.Combine(Path.GetTempPath(), "game-prefs-" + Guid.NewGuid().ToString("N"));
            mFiles.Add(PlayerPrefs.filePath);
            // Every setting is made before the AppRoot component is added, which starts the game.
            PlayerPrefs.SetString("luaEntry", tempFile(luaScript));
            MacroDef.DEBUG_NOTNET = false;
            new GameObject("AppRoot").AddComponent<AppRoot>();
        }

        public void Dispose()
        {
            if (mServer != null) mServer.Dispose();
            if (Singleton<Game.Server.Server>.isValid()) Singleton<Game.Server.Server>.getSingleton().dispose();
            MacroDef.DEBUG_NOTNET = false;
            foreach (string file in mFiles) File.Delete(file);
        }

        protected string tempFile(string text)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            mFiles.Add(file);
            return file;
        }

        protected static void frames(float seconds)
        {
            for (float t = 0; t < seconds; t += 0.1f) FrameLoop.runFrame(0.1f);
        }
    }
}
