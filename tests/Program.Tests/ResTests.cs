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
using Xunit;

namespace Program.Tests
{
    [Collection("Ctx")]
    public class ResTests : IDisposable
    {
        string mDir, mOldRoot, mOldData, mOldVersion;
        HttpListener mHttp;
        Dictionary<string, string> mWebFiles = new Dictionary<string, string>();

        public ResTests()
        {
            mDir = Path.Combine(Path.GetTempPath(), "res-test-" + Guid.NewGuid().ToString("N"));
            mOldRoot = Resources.rootPath;
            mOldData = Application.dataFolder;
            mOldVersion = Application.version;
            Application.dataFolder = Path.Combine(mDir, "data");
            PlayerPrefs.DeleteKey(VersionSys.WebResUrlKey);
            FrameLoop.reset();
        }

        public void Dispose()
        {
            if (mHttp != null) mHttp.Close();
            PlayerPrefs.DeleteKey(VersionSys.WebResUrlKey);
            Resources.rootPath = mOldRoot;
            Application.dataFolder = mOldData;
            Application.version = mOldVersion;
            FrameLoop.reset();
            Directory.Delete(mDir, true);
        }

        void start()
        {
            Ctx.mInstance = new Ctx();
            Ctx.mInstance.init();
        }

        static bool runFramesUntil(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); ++i)
            {
                FrameLoop.runFrame(0.02f);
                Thread.Sleep(2);
            }
            return done();
        }

        [Fact]
        public void AutoClear_EmptiesPersistentFolderOnFirstStartOnly()
        {
            string junk = Path.Combine(Application.persistentDataPath, "old", "cache.bytes");
            Directory.CreateDirectory(Path.GetDirectoryName(junk));
            File.WriteAllText(junk, "x");
            Application.version = "2.0";
            start();
            Assert.False(Directory.Exists(Path.GetDirectoryName(junk)));
            Assert.Equal("2.0", File.ReadAllText(Path.Combine(Application.persistentDataPath, "InstallFlagFile.txt")));

            Directory.CreateDirectory(Path.GetDirectoryName(junk));
            File.WriteAllText(junk, "x");
            start();
            Assert.True(File.Exists(junk));

            Application.version = "2.1";
            start();
            Assert.False(File.Exists(junk));
        }

        void serve()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            mHttp = new HttpListener();
            mHttp.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            mHttp.Start();
            PlayerPrefs.SetString(VersionSys.WebResUrlKey, string.Format("http://127.0.0.1:{0}/", port));
            HttpListener http = mHttp;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext c = http.GetContext();
                        string text;
                        c.Response.StatusCode = mWebFiles.TryGetValue(c.Request.Url.AbsolutePath.TrimStart('/'), out text) ? 200 : 404;
                        byte[] body = Encoding.UTF8.GetBytes(text ?? "not found");
                        c.Response.OutputStream.Write(body, 0, body.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }

        AutoUpdateErrorCode runUpdate(List<string> progress)
        {
            File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "Version_Mini.txt"), "1.0.0.100");
            File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "Version_P.txt"), "Map/a.bytes|a.bytes|aaa1|3\nMap/b.bytes|b.bytes|bbb1|2\n");
            serve();
            start();
            bool ended = false;
            Ctx.mInstance.mAutoUpdateSys.getUpdateEndDispatch().addEventHandle(null, (d, id) => ended = true, 0, null, null, 0);
            FileGroup group = Ctx.mInstance.mAutoUpdateSys.getFileGroup();
            group.addProgressHandle(null, (d, id) => progress.Add(group.getProgress() + " " + group.getProgressDesc()));
            Assert.True(runFramesUntil(() => ended));
            return Ctx.mInstance.mAutoUpdateSys.getAutoUpdateErrorCode();
        }

        [Fact]
        public void Update_DownloadsChangedFilesFromTheWeb_WithProgress()
        {
            mWebFiles["Version_Mini.txt"] = "1.0.1.200";
            mWebFiles["Version_P.txt"] = "Map/a.bytes|a.bytes|aaa2|1048576\nMap/b.bytes|b.bytes|bbb1|2\nMap/c.bytes|c.bytes|ccc1|524288\n";
            mWebFiles["a.bytes"] = "new a";
            mWebFiles["c.bytes"] = "new c";
            List<string> progress = new List<string>();
            Assert.Equal(AutoUpdateErrorCode.eErrorNo, runUpdate(progress));
            VersionSys versionSys = Ctx.mInstance.mVersionSys;
            Assert.Equal("1.0.1.200", versionSys.mMiniVer);
            Assert.True(versionSys.mIsNeedUpdateVerFile);
            Assert.False(versionSys.mIsNeedUpdateApp);
            Assert.Equal(2, progress.Count);
            Assert.Equal("100 1.50M/1.50M", progress[1]);
            Assert.Equal("new a", File.ReadAllText(Path.Combine(Application.persistentDataPath, "a.bytes")));
            Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "b.bytes")));
            Assert.Equal("aaa2", versionSys.getFileVer("Map/a.bytes"));
            Assert.Equal("1.0.1.200", versionSys.getVersionString());
            Assert.Equal("1.0.1 200", versionSys.getDetailVersionString());
        }

        [Fact]
        public void Update_FailedDownloads_GiveTheirErrorCodes()
        {
            mWebFiles["Version_Mini.txt"] = "1.0.1.200";
            mWebFiles["Version_P.txt"] = "Map/a.bytes|a.bytes|aaa2|3\n";
            List<string> progress = new List<string>();
            Assert.Equal(AutoUpdateErrorCode.eErrorDownloadWebResFailed, runUpdate(progress));
            Assert.Equal("1.0.0.100", Ctx.mInstance.mVersionSys.getVersionString());

            mHttp.Close();
            mWebFiles.Remove("Version_P.txt");
            Assert.Equal(AutoUpdateErrorCode.eErrorDownloadWebVersionPFailed, runUpdate(progress));

            mHttp.Close();
            mWebFiles.Clear();
            Assert.Equal(AutoUpdateErrorCode.eErrorDownloadWebVersionMiniFailed, runUpdate(progress));
        }
    }
}
