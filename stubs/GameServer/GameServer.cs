// Stand-in for the game server: the client's RPC wire on 127.0.0.1, replies and pushes from a script.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Threading;
using ProtoBuf;

/// <summary>
/// Listens on 127.0.0.1. Each client first gets rpc.FirstMsg with a token; every later frame (4-byte
/// big-endian length, then an rpc.RpcPackage XORed with the token) is a call, answered with a new
/// instance of the return type of that method of the service interface ("plane.Team" is
/// plane.ITeam), filled from the script's "reply", followed by the script's "pushes".
/// Script: {"token": "...", "calls": {"rpc.Login/Login": {"reply": {...}, "pushes": [{"service":
/// "plane.ObjectPush", "method": "NotifyAllMoneyInfo", "message": {...}}]}}}.
/// </summary>
public class GameServer : IDisposable
{
    public class Received
    {
        public string Service;
        public string Method;
        public object Message;
        public bool IsAck;
    }

    private class Client
    {
        public Socket Socket;
        public byte[] Token;
        public Dictionary<uint, string> Pushes = new Dictionary<uint, string>();
    }

    private static readonly JsonSerializerOptions json = new JsonSerializerOptions
    {
        PropertyNameCaseInsensitive = true,
        PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
        Converters = { new JsonStringEnumConverter() },
    };

    private readonly TcpListener listener;
    private readonly JsonObject script;
    private readonly TextWriter log;
    private readonly Dictionary<string, Type> services;
    private readonly List<Client> clients = new List<Client>();
    private readonly List<Received> received = new List<Received>();
    private int lastPushId;

    public GameServer(int port, string scriptFile = null, TextWriter log = null)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        script = scriptFile == null ? new JsonObject() : JsonNode.Parse(File.ReadAllText(scriptFile)).AsObject();
        this.log = log ?? TextWriter.Null;
        services = typeof(rpc.ILogin).Assembly.GetTypes()
            .Where(t => t.IsInterface && (t.Namespace == "rpc" || t.Namespace == "plane") && t.Name.StartsWith("I"))
            .ToDictionary(t => t.Namespace + "." + t.Name.Substring(1));
    }

    public int Port
    {
        get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
    }

    public void Start()
    {
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
    }

    /// <summary>What the clients sent so far: calls and push acknowledgements.</summary>
    public List<Received> ReceivedCalls
    {
        get { lock (received) return received.ToList(); }
    }

    /// <summary>Waits for a call (or, with ack, an acknowledgement) of service/method; null on timeout.</summary>
    public Received WaitFor(string service, string method, bool ack = false, int timeoutMs = 5000)
    {
        DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
        do
        {
            Received found = ReceivedCalls.FirstOrDefault(r => r.Service == service && r.Method == method && r.IsAck == ack);
            if (found != null) return found;
            Thread.Sleep(5);
        } while (DateTime.UtcNow < end);
        return null;
    }

    /// <summary>Sends a push to every connected client.</summary>
    public void Push(string service, string method, IExtensible message)
    {
        foreach (Client client in Clients()) SendPush(client, service, method, message);
    }

    /// <summary>Closes every client connection, as a server going down does.</summary>
    public void DropClients()
    {
        foreach (Client client in Clients()) client.Socket.Close();
    }

    public void Dispose()
    {
        listener.Stop();
        DropClients();
    }

    private List<Client> Clients()
    {
        lock (clients) return clients.ToList();
    }

    private void Accept()
    {
        try
        {
            while (true)
            {
                Client client = new Client { Socket = listener.AcceptSocket() };
                client.Token = script["token"] != null ? System.Text.Encoding.UTF8.GetBytes((string)script["token"]) : Guid.NewGuid().ToByteArray();
                lock (clients) clients.Add(client);
                log.WriteLine("connect " + client.Socket.RemoteEndPoint);
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }
        catch (Exception) { }
    }

    private void Serve(Client client)
    {
        try
        {
            Send(client, Serialize(new rpc.FirstMsg { version = 1, time = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds(), token = client.Token }), false);
            while (true)
            {
                byte[] header = Read(client.Socket, 4);
                byte[] body = Read(client.Socket, header[0] << 24 | header[1] << 16 | header[2] << 8 | header[3]);
                rpc.RpcPackage package = Serializer.Deserialize<rpc.RpcPackage>(new MemoryStream(Crypt(client, body)));
                if (package.request != null) Answer(client, package.request);
                else if (package.response != null) Acknowledged(client, package.response);
            }
        }
        catch (Exception) { }
        lock (clients) clients.Remove(client);
        client.Socket.Close();
        log.WriteLine("disconnect");
    }

    private void Answer(Client client, rpc.RpcRequest request)
    {
        MethodInfo method = Method(request.service, request.method);
        object message = method == null ? null : Deserialize(method.GetParameters()[0].ParameterType, request.content, null);
        Record(new Received { Service = request.service, Method = request.method, Message = message });
        log.WriteLine("call " + request.service + "/" + request.method + " " + (message == null ? "" : JsonSerializer.Serialize(message, message.GetType(), json)));

        JsonNode entry = script["calls"]?[request.service + "/" + request.method];
        object reply = method == null ? null : Deserialize(method.ReturnType, null, entry?["reply"]);
        Send(client, Serialize(new rpc.RpcPackage { response = new rpc.RpcResponse { id = request.id, content = reply == null ? new byte[0] : Serialize(reply) } }), true);
        foreach (JsonNode push in (entry?["pushes"] as JsonArray) ?? new JsonArray())
        {
            string service = (string)push["service"], name = (string)push["method"];
            MethodInfo pushMethod = Method(service, name);
            SendPush(client, service, name, (IExtensible)Deserialize(pushMethod.GetParameters()[0].ParameterType, null, push["message"]));
        }
    }

    private void Acknowledged(Client client, rpc.RpcResponse response)
    {
        string name;
        lock (client.Pushes)
        {
            if (!client.Pushes.Remove(response.id, out name)) return;
        }
        string[] parts = name.Split('/');
        Record(new Received { Service = parts[0], Method = parts[1], IsAck = true });
        log.WriteLine("ack " + name);
    }

    private void SendPush(Client client, string service, string method, IExtensible message)
    {
        uint id = (uint)Interlocked.Increment(ref lastPushId);
        lock (client.Pushes) client.Pushes[id] = service + "/" + method;
        Send(client, Serialize(new rpc.RpcPackage { request = new rpc.RpcRequest { id = id, service = service, method = method, content = Serialize(message) } }), true);
        log.WriteLine("push " + service + "/" + method);
    }

    private MethodInfo Method(string service, string method)
    {
        Type contract;
        return services.TryGetValue(service, out contract) ? contract.GetMethod(method) : null;
    }

    private void Record(Received call)
    {
        lock (received) received.Add(call);
    }

    private static object Deserialize(Type type, byte[] bytes, JsonNode node)
    {
        if (node != null) return node.Deserialize(type, json);
        return bytes == null ? Activator.CreateInstance(type) : Serializer.NonGeneric.Deserialize(type, new MemoryStream(bytes));
    }

    private static byte[] Serialize(object message)
    {
        MemoryStream stream = new MemoryStream();
        Serializer.NonGeneric.Serialize(stream, message);
        return stream.ToArray();
    }

    private byte[] Crypt(Client client, byte[] bytes)
    {
        for (int i = 0; i < bytes.Length; i++) bytes[i] ^= client.Token[i % client.Token.Length];
        return bytes;
    }

    private void Send(Client client, byte[] body, bool crypt)
    {
        if (crypt) body = Crypt(client, body);
        byte[] frame = new byte[4 + body.Length];
        frame[0] = (byte)(body.Length >> 24); frame[1] = (byte)(body.Length >> 16); frame[2] = (byte)(body.Length >> 8); frame[3] = (byte)body.Length;
        Buffer.BlockCopy(body, 0, frame, 4, body.Length);
        lock (client) client.Socket.Send(frame);
    }

    private static byte[] Read(Socket socket, int count)
    {
        byte[] bytes = new byte[count];
        for (int read = 0; read < count;)
        {
            int n = socket.Receive(bytes, read, count - read, SocketFlags.None);
            if (n == 0) throw new EndOfStreamException();
            read += n;
        }
        return bytes;
    }
}
