// Stand-in for the game server: the console entry (--port N, 0 = any free port; --script FILE).
using System;
using System.Threading;

public static class Program
{
    public static int Main(string[] args)
    {
        int port = 0;
        string script = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
            else if (args[i] == "--script") script = args[i + 1];
        }
        Console.WriteLine("Game-server stand-in (replaces the arena game's server for the client)");
        GameServer server = new GameServer(port, script, Console.Out);
        server.Start();
        Console.WriteLine("listening on 127.0.0.1:" + server.Port);
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }
}
