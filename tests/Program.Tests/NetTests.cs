using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameBox.Framework;
using GameBox.Service.GiantLightServer;
using GameBox.Service.NetworkManager;
using SDK.Lib;
using UnityEngine.Internal;
using Xunit;

namespace Program.Tests
{
    [Collection("Ctx")]
    public class NetTests : IDisposable
    {
        readonly List<string> mFiles = new List<string>();
        readonly List<IDisposable> mServers = new List<IDisposable>();
        readonly int mMainThread = Environment.CurrentManagedThreadId;

        public NetTests()
        {
            FrameLoop.reset();
            Ctx.mInstance = new Ctx();
            Ctx.mInstance.init();
        }

        public void Dispose()
        {
            foreach (IDisposable server in mServers) server.Dispose();
            foreach (string file in mFiles) File.Delete(file);
        }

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

        static bool runUntil(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); ++i)
            {
                FrameLoop.runFrame(0.02f);
                Thread.Sleep(2);
            }
            return done();
        }

        // The light server from the ServiceCenter, wired as LoginNetNotify.init_GB does, connected to the settings' ip and port.
        IGiantLightServer connect(Giant.GiantLightServerHandler handler = null)
        {
            IGiantLightServer server = ServiceCenter.GetService<IGiantLightServer>();
            server.Channel.BufferSize = 256;
            handler = handler ?? new Giant.GiantLightServerHandler(server);
            server.Connect(Ctx.mInstance.mSystemSetting.getString("ip"), Ctx.mInstance.mSystemSetting.getInt("port"), handler);
            Assert.True(runUntil(() => server.Connected));
            return server;
        }

        [Fact]
        public void Login_HandshakeXorFramesReplyAndPushAck()
        {
            List<string> objects = new List<string>();
            for (int i = 0; i < 20; ++i) objects.Add("{\"uid\": " + (i + 1) + ", \"baseid\": 3, \"name\": \"object with a long name " + i + "\"}");
            GameServer server = startServer("{\"calls\": {\"rpc.Login/Login\": {\"reply\": {\"result\": \"NONE\", \"uid\": 7, \"short_url\": \"http://127.0.0.1/s\"}, " +
                "\"pushes\": [{\"service\": \"plane.ObjectPush\", \"method\": \"BatchAddObjects\", \"message\": {\"addobjs\": [" + string.Join(",", objects) + "]}}]}}}");
            IGiantLightServer client = ServiceCenter.GetService<IGiantLightServer>();
            rpc.LoginResponse reply = null;
            plane.BatchAddObjectsMsg pushed = null;
            int handlerThread = -1;
            Ctx.mInstance.mProxyPull_GB[0] = client.CreateProxy<rpc.ILogin>("rpc.Login", ServiceType.PULL);
            Ctx.mInstance.mProxyPull_GB[0].Register("Login", (method, obj) => { reply = obj as rpc.LoginResponse; handlerThread = Environment.CurrentManagedThreadId; });
            Ctx.mInstance.mProxyPush_GB[2] = client.CreateProxy<plane.IObjectPush>("plane.ObjectPush", ServiceType.PUSH);
            Ctx.mInstance.mProxyPush_GB[2].Register("BatchAddObjects", (method, obj) => { pushed = obj as plane.BatchAddObjectsMsg; Ctx.mInstance.mProxyPush_GB[2].Call(method, new rpc.EmptyMsg()); });
            connect();

            Ctx.mInstance.mProxyPull_GB[0].Call("Login", new rpc.LoginRequest { account = "uuid-1", password = "1111111" });

            Assert.True(runUntil(() => pushed != null));
            Assert.Equal(7u, reply.uid);
            Assert.Equal(rpc.LoginResponse.LoginResult.NONE, reply.result);
            Assert.Equal(mMainThread, handlerThread);
            Assert.Equal(20, pushed.addobjs.Count);
            Assert.Equal("object with a long name 19", pushed.addobjs[19].name);
            Assert.Equal("uuid-1", ((rpc.LoginRequest)server.WaitFor("rpc.Login", "Login").Message).account);
            Assert.NotNull(server.WaitFor("plane.ObjectPush", "BatchAddObjects", true));
        }

        [Fact]
        public void ServerClosing_DisconnectHandlerOnMainThreadMayDisconnect_ThenReconnect()
        {
            GameServer server = startServer("{}");
            IGiantLightServer client = ServiceCenter.GetService<IGiantLightServer>();
            Giant.GiantLightServerHandler handler = new Giant.GiantLightServerHandler(client);
            int disconnects = 0, connects = 0, handlerThread = -1;
            handler.OnDisconnectHandler = () => { disconnects++; handlerThread = Environment.CurrentManagedThreadId; client.Disconnect(); };
            connect(handler);
            handler.OnConnectHandler = () => connects++;

            server.DropClients();

            Assert.True(runUntil(() => disconnects == 1));
            Assert.False(client.Connected);
            Assert.Equal(mMainThread, handlerThread);
            connect(handler);
            Assert.Equal(1, connects);
            Assert.Equal(1, disconnects);
        }

        [Fact]
        public void ConnectRefused_CallsDisconnectHandler()
        {
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            IGiantLightServer client = ServiceCenter.GetService<IGiantLightServer>();
            Giant.GiantLightServerHandler handler = new Giant.GiantLightServerHandler(client);
            bool disconnected = false, connected = false;
            handler.OnDisconnectHandler = () => disconnected = true;
            handler.OnConnectHandler = () => connected = true;

            client.Connect("127.0.0.1", port, handler);

            Assert.True(runUntil(() => disconnected));
            Assert.False(connected);
            Assert.False(client.Connected);
        }

        [Fact]
        public void Ping_PongPush_AndHeartBeatAck()
        {
            GameServer server = startServer("{\"calls\": {\"plane.Team/Ping\": {\"pushes\": [{\"service\": \"plane.TeamPush\", \"method\": \"Pong\", \"message\": {}}]}}}");
            IGiantLightServer client = ServiceCenter.GetService<IGiantLightServer>();
            int pongs = 0, heartBeats = 0;
            Ctx.mInstance.mProxyPull_GB[4] = client.CreateProxy<plane.ITeam>("plane.Team", ServiceType.PULL);
            Ctx.mInstance.mProxyPull_GB[4].Register("Ping");
            Ctx.mInstance.mProxyPush_GB[4] = client.CreateProxy<plane.ITeamPush>("plane.TeamPush", ServiceType.PUSH);
            Ctx.mInstance.mProxyPush_GB[4].Register("Pong", (method, obj) => { pongs++; Ctx.mInstance.mProxyPush_GB[4].Call(method, new rpc.EmptyMsg()); });
            Ctx.mInstance.mProxyPush_GB[4].Register("HeartBeat", (method, obj) => { heartBeats++; Ctx.mInstance.mProxyPush_GB[4].Call(method, new rpc.EmptyMsg()); });
            connect();

            Ctx.mInstance.mProxyPull_GB[4].Call("Ping", new rpc.EmptyMsg());
            server.Push("plane.TeamPush", "HeartBeat", new rpc.EmptyMsg());

            Assert.True(runUntil(() => pongs == 1 && heartBeats == 1));
            Assert.NotNull(server.WaitFor("plane.Team", "Ping"));
            Assert.NotNull(server.WaitFor("plane.TeamPush", "HeartBeat", true));
            Assert.NotNull(server.WaitFor("plane.TeamPush", "Pong", true));
        }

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
                        byte[] answer = System.Text.Encoding.UTF8.GetBytes(context.Request.HttpMethod + " " + context.Request.Url.Query + " " + body);
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return http;
        }

        static WWWLoadTask await(AsyncTask task)
        {
            Assert.True(runUntil(() => task.IsDone));
            return (WWWLoadTask)task;
        }

        [Fact]
        public void HttpChannel_GetAndPost()
        {
            string url;
            HttpListener http = startHttp(out url);
            mServers.Add(http);
            IHttpChannel channel = ServiceCenter.GetService<IHttpChannel>();

            WWWLoadTask get = await(channel.Request(url + "rank", "GET", new Dictionary<string, object> { { "openid", "1-0" } }));
            WWWLoadTask post = await(channel.Request(url + "rank", "POST", new Dictionary<string, object> { { "openid", "1-0" } }));

            Assert.Null(get.Error);
            Assert.StartsWith("GET ?openid=1-0&", get.Text);
            Assert.Equal("POST  openid=1-0&", post.Text);
        }

        [Fact]
        public void HttpChannel_ErrorStatusAndUnknownMethod()
        {
            string url;
            HttpListener http = startHttp(out url);
            mServers.Add(http);
            IHttpChannel channel = ServiceCenter.GetService<IHttpChannel>();

            WWWLoadTask missing = await(channel.Request(url + "missing"));

            Assert.NotNull(missing.Error);
            Assert.Null(missing.Text);
            Assert.Null(channel.Request(url, "PUT"));
        }
    }
}
