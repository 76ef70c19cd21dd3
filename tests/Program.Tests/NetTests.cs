/*
 * Covers the client's network layer against local servers: the login hand-over, frame reassembly,
 * disconnects and reconnects, room and heartbeat pushes, the HTTP channel, and how pushes reach
 * Lua. Each test gets a fresh AppRoot from the constructor. startServer writes a JSON script,
 * starts a GameServer on a free port and points the settings at it, and handOver then runs init_GB
 * and loginGiant. Servers, HTTP listeners and script files are collected in lists and released in
 * Dispose. Checks poll with runUntil, and network callbacks must run on the thread that built the
 * test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameBox.Framework;
using GameBox.Service.NetworkManager;
using Game.Login;
using SDK.Lib;
using UnityEngine.Internal;
using Xunit;

namespace Program.Tests
{
    using static TestUtil;

    [Collection("Ctx")]
    public class NetTests : IDisposable
    {
        readonly List<string> mFiles = new List<string>();
        readonly List<IDisposable> mServers = new List<IDisposable>();
        /// <summary>
        /// The id of the thread that constructed the test, used to prove that dispatch handlers run
        /// on that thread.
        /// </summary>
        readonly int mMainThread = Environment.CurrentManagedThreadId;

        public NetTests()
        {
            FrameLoop.reset();
            new UnityEngine.GameObject("root").AddComponent<AppRoot>();
        }

        public void Dispose()
        {
            // Holds both GameServers and HttpListeners, since each is disposable.
            foreach (IDisposable server in mServers) server.Dispose();
            foreach (string file in mFiles) File.Delete(file);
        }

        /// <summary>
        /// Port 0 makes GameServer pick a free port, and the port it chose is copied into the
        /// client settings.
        /// </summary>
        GameServer startServer(string script)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, script);
            mFiles.Add(file);
            GameServer server = new GameServer(0, file);
            server.Start();
            mServers.Add(server);
            Ctx.mInstance.mSystemSetting.setString("ip", "127.0.0.1");
            Ctx.mInstance.mSystemSetting.setInt("port", server.Port);
            return server;
        }

        [Fact]
        public void FramesLongerThanBufferSize_Reassembled_PushAcknowledged()
        {
            List<string> objects = new List<string>();
            // Twenty objects with long names make the push much longer than the 256-byte channel
            // buffer checked below, so it must be put back together from several reads.
            for (int i = 0; i < 20; ++i) objects.Add("{\"uid\": " + (i + 1) + ", \"baseid\": 1001, \"name\": \"object with a long name " + i + "\"}");
            GameServer server = startServer("{\"calls\": {\"rpc.Login/Login\": {\"reply\": {\"result\": \"NONE\", \"uid\": 7, \"short_url\": \"http://127.0.0.1/s\"}, " +
                "\"pushes\": [{\"service\": \"plane.ObjectPush\", \"method\": \"BatchAddObjects\", \"message\": {\"addobjs\": [" + string.Join(",", objects) + "]}}]}}}");
            int handlerThread = -1;
            // Records the thread the login-result handler runs on.
            Ctx.mInstance.mGlobalDelegate.mLoginResultDispatch.addEventHandle(null, (dispObj, id) => handlerThread = Environment.CurrentManagedThreadId);

            handOver();

            Assert.True(runUntil(() => Ctx.mInstance.mPlayerData.mPackData.getObjectByThisId(20) != null));
            Assert.Equal(256, Ctx.mInstance.mLightServer_GB.Channel.BufferSize);
            Assert.Equal(7u, Ctx.mInstance.mShareData.getLoginResult().uid);
            Assert.Equal(mMainThread, handlerThread);
            Assert.All(Enumerable.Range(1, 20), uid => Assert.NotNull(Ctx.mInstance.mPlayerData.mPackData.getObjectByThisId((ulong)uid)));
            // The last object, uid 20, keeps its full name, so no part of the frame was lost.
            Assert.Equal("object with a long name 19", Ctx.mInstance.mPlayerData.mPackData.getObjectByThisId(20).getSvrItem().name);
            Assert.NotNull(server.WaitFor("plane.ObjectPush", "BatchAddObjects", true));
        }

        [Fact]
        public void ConnectRefused_CallsDisconnectHandler()
        {
            // Binding to port 0 and stopping right away leaves a port with no listener, so the
            // connection is refused.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            Ctx.mInstance.mSystemSetting.setString("ip", "127.0.0.1");
            Ctx.mInstance.mSystemSetting.setInt("port", port);

            handOver();

            Assert.True(runUntil(() => Ctx.mInstance.mCommonData.getIsDisConnect()));
            // A refused connection takes the same path as a dropped one: disconnected, net
            // handling stopped, no login result.
            Assert.True(Ctx.mInstance.mNetCmdNotify.isStopNetHandle);
            Assert.False(Ctx.mInstance.mLightServer_GB.Connected);
            Assert.Null(Ctx.mInstance.mShareData.getLoginResult());
        }

        /// <summary>
        /// finish_guide 1 keeps the guide from starting. A Ping call is answered with a Pong push.
        /// </summary>
        const string LoginOk = "{\"calls\": {\"rpc.Login/Login\": {\"reply\": {\"result\": \"NONE\", \"uid\": 7, \"short_url\": \"http://127.0.0.1/s\", \"finish_guide\": 1}}, " +
            "\"plane.Team/Ping\": {\"pushes\": [{\"service\": \"plane.TeamPush\", \"method\": \"Pong\", \"message\": {}}]}}}";

        // What the loading screen does when it hands over (UIGameLoadingPanel.onExit): init_GB, then loginGiant.
        static LoginNetNotify handOver()
        {
            // Calls init_GB before loginGiant, in that order, and returns the notifier so tests
            // can send more requests.
            LoginNetNotify notify = ((LoginModule)Ctx.mInstance.mLoginModule).mLoginNetNotify;
            notify.init_GB();
            notify.loginGiant();
            return notify;
        }

        [Fact]
        public void LoginJob_ConnectsLogsInStoresReplyAndDispatchesResult()
        {
            GameServer server = startServer(LoginOk);
            int results = 0;
            Ctx.mInstance.mGlobalDelegate.mLoginResultDispatch.addEventHandle(null, (dispObj, id) => results++);
            // Both flags are set in advance so the checks below can show that a successful login
            // clears them.
            Ctx.mInstance.mNetCmdNotify.isStopNetHandle = true;
            Ctx.mInstance.mCommonData.setIsDisConnect(true);

            handOver();

            Assert.True(runUntil(() => results == 1));
            Assert.Equal(7u, Ctx.mInstance.mShareData.getLoginResult().uid);
            Assert.Equal("http://127.0.0.1/s", Ctx.mInstance.mShareData.getShortLink());
            Assert.Equal(rpc.LoginResponse.LoginResult.NONE, Ctx.mInstance.mCommonData.getLoginResult());
            Assert.False(Ctx.mInstance.mNetCmdNotify.isStopNetHandle);
            Assert.False(Ctx.mInstance.mCommonData.getIsDisConnect());
            // The account in the login request is the stored uuid setting.
            Assert.Equal(Ctx.mInstance.mSystemSetting.getString("uuid"), ((rpc.LoginRequest)server.WaitFor("rpc.Login", "Login").Message).account);
        }

        [Fact]
        public void FailedLogin_LeavesClientLoggedOut()
        {
            GameServer server = startServer("{\"calls\": {\"rpc.Login/Login\": {\"reply\": {\"result\": \"ERR_MULTI_LOGIN\"}}}}");
            int results = 0;
            Ctx.mInstance.mGlobalDelegate.mLoginResultDispatch.addEventHandle(null, (dispObj, id) => results++);
            Ctx.mInstance.mNetCmdNotify.isStopNetHandle = true;

            handOver();

            // A failed login result is still recorded, but nothing is dispatched, no reply is
            // stored and net handling stays stopped.
            Assert.True(runUntil(() => Ctx.mInstance.mCommonData.getLoginResult() == rpc.LoginResponse.LoginResult.ERR_MULTI_LOGIN));
            Assert.Equal(0, results);
            Assert.Null(Ctx.mInstance.mShareData.getLoginResult());
            Assert.True(Ctx.mInstance.mNetCmdNotify.isStopNetHandle);
        }

        [Fact]
        public void ServerClosing_NetEventHandleMarksDisconnect_EnterRoomReconnects()
        {
            GameServer server = startServer(LoginOk);
            LoginNetNotify notify = handOver();
            Assert.True(runUntil(() => Ctx.mInstance.mShareData.getLoginResult() != null));

            // Closing the server's side of the connection must be seen by the client and marked as
            // a disconnect.
            server.DropClients();

            Assert.True(runUntil(() => Ctx.mInstance.mCommonData.getIsDisConnect()));
            Assert.True(Ctx.mInstance.mNetCmdNotify.isStopNetHandle);
            Assert.False(Ctx.mInstance.mLightServer_GB.Connected);
            notify.enterRoom(1);
            Assert.True(runUntil(() => !Ctx.mInstance.mCommonData.getIsDisConnect()));
            // enterRoom opened a new connection and logged in again, which is why the server saw
            // two Login calls.
            Assert.Equal(2, server.ReceivedCalls.Count(call => call.Method == "Login"));
            Assert.Empty(FrameLoop.exceptions);
        }

        [Fact]
        public void JoinRoomRequest_EnterRoomPushFillsHeroRoomInfo()
        {
            GameServer server = startServer(LoginOk);
            LoginNetNotify notify = handOver();
            Assert.True(runUntil(() => Ctx.mInstance.mShareData.getLoginResult() != null));

            notify.JoinRoom(5, "nick");
            plane.EnterRoomResponse room = new plane.EnterRoomResponse { id = 7, mode = 1 };
            room.players.Add(new plane.AOIPlayerInfo { id = 7 });
            // The room push carries id 7, and it must end up in the hero's mMyInfo.
            server.Push("plane.TeamPush", "NotifyEnterRoomResponse", room);

            // The call is repeated inside runUntil until the client has taken the push.
            Assert.True(runUntil(() => server.WaitFor("plane.TeamPush", "NotifyEnterRoomResponse", true, 0) != null));
            Assert.Equal(5u, ((plane.JoinRoomMsg)server.WaitFor("plane.Plane", "JoinRoom").Message).uid);
            Assert.Equal(7u, Ctx.mInstance.mPlayerData.mHeroData.mMyInfo.id);
        }

        [Fact]
        public void HeartBeatAnswered_PingTimerGetsPong()
        {
            GameServer server = startServer(LoginOk);
            handOver();
            Assert.True(runUntil(() => Ctx.mInstance.mShareData.getLoginResult() != null));

            server.Push("plane.TeamPush", "HeartBeat", new rpc.EmptyMsg());

            Assert.True(runUntil(() => server.WaitFor("plane.TeamPush", "HeartBeat", true, 0) != null));
            // The client answers a HeartBeat push with a HeartBeatResponse call.
            Assert.NotNull(server.WaitFor("plane.Team", "HeartBeatResponse"));
            Assert.True(runUntil(() => server.WaitFor("plane.TeamPush", "Pong", true, 0) != null));   // the ping timer (5 s) sent Ping
            Assert.NotNull(server.WaitFor("plane.Team", "Ping"));
        }

        /// <summary>
        /// Finds a free port with the port-0 trick and serves it from a background thread. /missing
        /// answers 404, /index.php answers a fixed two-entry rank list, and any other path echoes
        /// the method, query and body. The loop ends when GetContext throws, and IsBackground keeps
        /// the thread from holding the process open.
        /// </summary>
        static HttpListener startHttp(out string url)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            HttpListener http = new HttpListener();
            http.Prefixes.Add(url);
            http.Start();
            HttpListener listener = http;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                        context.Response.StatusCode = context.Request.Url.AbsolutePath == "/missing" ? 404 : 200;
                        string text = context.Request.Url.AbsolutePath == "/index.php" ? "[{\"rank\": 1, \"name\": \"first\", \"score\": \"30\"}, {\"rank\": 2}]" : context.Request.HttpMethod + " " + context.Request.Url.Query + " " + body;
                        byte[] answer = System.Text.Encoding.UTF8.GetBytes(text);
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return http;
        }

        /// <summary>
        /// Waits until the task reports IsDone and returns it as a WWWLoadTask so its Error and
        /// Text can be read.
        /// </summary>
        static WWWLoadTask await(AsyncTask task)
        {
            Assert.True(runUntil(() => task.IsDone));
            return (WWWLoadTask)task;
        }

        [Fact]
        public void HttpChannel_GetAndPost_ValuesUrlEncoded()
        {
            string url;
            HttpListener http = startHttp(out url);
            mServers.Add(http);
            IHttpChannel channel = ServiceCenter.GetService<IHttpChannel>();

            WWWLoadTask get = await(channel.Request(url + "rank", "GET", new Dictionary<string, object> { { "openid", "1-0" }, { "name", "a b&c=d" } }));
            WWWLoadTask post = await(channel.Request(url + "rank", "POST", new Dictionary<string, object> { { "openid", "1-0" }, { "name", "a b&c=d" } }));

            Assert.Null(get.Error);
            // GET puts the values into the query string, percent-encoding space, & and = (%20,
            // %26, %3D), and ends each pair with &. StartsWith leaves room for anything after it.
            Assert.StartsWith("GET ?openid=1-0&name=a%20b%26c%3Dd&", get.Text);
            // POST sends no query, which leaves two spaces in the echo, and puts the same encoded
            // pairs into the body.
            Assert.Equal("POST  openid=1-0&name=a%20b%26c%3Dd&", post.Text);
        }

        [Fact]
        public void HttpChannel_ErrorStatusAndUnknownMethod()
        {
            string url;
            HttpListener http = startHttp(out url);
            mServers.Add(http);
            IHttpChannel channel = ServiceCenter.GetService<IHttpChannel>();

            WWWLoadTask missing = await(channel.Request(url + "missing"));

            // A 404 fills Error and leaves Text null.
            Assert.NotNull(missing.Error);
            Assert.Null(missing.Text);
            // A method other than GET or POST gives no task at all.
            Assert.Null(channel.Request(url, "PUT"));
        }
        [Fact]
        public void HistoryRank_FromRankUrlToLua_AndErrorMessage()
        {
            string url;
            mServers.Add(startHttp(out url));
            // These globals record what the client passes to Lua: the form id opened, the rank
            // count, and the message shown.
            Ctx.mInstance.mLuaSystem.mLuaState.DoString("function openForm(id) form = id end function notifyHistoryRankInfoList(list, n) count = n end function notifySomeMessage(m) message = m end");
            LoginNetNotify notify = ((LoginModule)Ctx.mInstance.mLoginModule).mLoginNetNotify;

            Ctx.mInstance.mSystemSetting.setString("rankUrl", url + "index.php");
            notify.getHttpHistoryRank();
            Assert.True(runUntil(() => Ctx.mInstance.mLuaSystem.mLuaState.DoString("return count")[0] != null));
            Ctx.mInstance.mSystemSetting.setString("rankUrl", url + "missing");
            notify.getHttpHistoryRank();
            Assert.True(runUntil(() => Ctx.mInstance.mLuaSystem.mLuaState.DoString("return message")[0] != null));

            // Convert.ToInt64 accepts the number whether Lua returns it as a long or a double. The
            // two-entry list gives a count of 2, and form 10004 is opened.
            Assert.Equal(10004L, Convert.ToInt64(Ctx.mInstance.mLuaSystem.mLuaState.DoString("return form")[0]));
            Assert.Equal(2L, Convert.ToInt64(Ctx.mInstance.mLuaSystem.mLuaState.DoString("return count")[0]));
            Assert.Contains("数据处理繁忙", (string)Ctx.mInstance.mLuaSystem.mLuaState.DoString("return message")[0]);
        }

        /// <summary>
        /// Starts the LoginOk server, logs in and waits for the reply before returning the Lua
        /// state.
        /// </summary>
        LuaInterface.LuaState loggedIn(out GameServer server)
        {
            server = startServer(LoginOk);
            handOver();
            Assert.True(runUntil(() => Ctx.mInstance.mShareData.getLoginResult() != null));
            return Ctx.mInstance.mLuaSystem.mLuaState;
        }

        [Fact]
        public void SkinPushWith300Skins_ReachesLuaWithEveryArgument()
        {
            GameServer server;
            LuaInterface.LuaState L = loggedIn(out server);
            L.DoString("function onOnlineSendAllSkins(...) count = select('#', ...) last = select(count, ...) end");
            plane.OnlineSendSkinMsg msg = new plane.OnlineSendSkinMsg { cur_skinindex = 4 };
            for (int i = 0; i < 300; ++i) msg.allskins.Add(new plane.OneSkinMsg());

            server.Push("plane.ObjectPush", "OnlineSendAllSkins", msg);

            Assert.True(runUntil(() => server.WaitFor("plane.ObjectPush", "OnlineSendAllSkins", true, 0) != null));
            // The 300 skins arrive as 302 arguments, and the last one is not nil, so none was
            // dropped.
            Assert.Equal(new object[] { 302.0, true }, L.DoString("return count, last ~= nil"));
        }

        [Fact]
        public void StrictGlobals_MissingLuaFunctionIsSkipped()
        {
            GameServer server;
            LuaInterface.LuaState L = loggedIn(out server);
            // After this, reading any undefined global raises an error, so a missing handler has
            // to be skipped rather than fail the push.
            L.DoString("setmetatable(_G, { __index = function(_, k) error('undefined global ' .. k) end })");

            server.Push("plane.ObjectPush", "AddOneObject", new plane.AddOneObjectMsg { addobj = new plane.ObjectMsg { uid = 5, baseid = 1001 } });

            Assert.True(runUntil(() => server.WaitFor("plane.ObjectPush", "AddOneObject", true, 0) != null));
            // The C# side of AddOneObject still ran, because the object is in the pack.
            Assert.NotNull(Ctx.mInstance.mPlayerData.mPackData.getObjectByThisId(5));
        }

        [Fact]
        public void HandlerThrowing_IsLogged_ConnectionStaysUp()
        {
            GameServer server;
            loggedIn(out server);
            List<string> errors = new List<string>();
            // Collects only Error-level log lines.
            UnityEngine.Application.LogCallback onLog = (text, stack, type) => { if (type == UnityEngine.LogType.Error) errors.Add(text); };
            UnityEngine.Application.logMessageReceived += onLog;
            try
            {
                // Base id 99999 makes the handler throw. The HeartBeat pushed after it shows that
                // later messages are still handled.
                server.Push("plane.ObjectPush", "AddOneObject", new plane.AddOneObjectMsg { addobj = new plane.ObjectMsg { uid = 6, baseid = 99999 } });
                server.Push("plane.TeamPush", "HeartBeat", new rpc.EmptyMsg());

                Assert.True(runUntil(() => server.WaitFor("plane.TeamPush", "HeartBeat", true, 0) != null));
            }
            finally { UnityEngine.Application.logMessageReceived -= onLog; }
            Assert.True(Ctx.mInstance.mLightServer_GB.Connected);
            // The exception is logged with its type and the method it came from, while the
            // connection stays open.
            Assert.Contains(errors, e => e.Contains("NullReferenceException") && e.Contains("PackData.addObjectById"));
        }
    }
}
