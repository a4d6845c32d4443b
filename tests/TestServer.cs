using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Before any test, starts the game server stand-in on a free loopback port and points the
/// client's setting, Tables/Router.json of this output, at it. Each test writes its data file.
/// </summary>
static class TestServer
{
    static readonly string s_strData = Path.Combine(AppContext.BaseDirectory, "server-data.json");

    [ModuleInitializer]
    internal static void Start()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "Tables", "Router.json"), $"[{{ \"name\": \"game\", \"dev\": \"http://127.0.0.1:{port}/\" }}]");
        new GameServer(port, s_strData).Start();
    }

    public static void Data(object data) => File.WriteAllText(s_strData, Newtonsoft.Json.JsonConvert.SerializeObject(data));

    /// <summary>The server answers 500 until the next Data.</summary>
    public static void Fail() => File.Delete(s_strData);

    /// <summary>Runs frames for a second of real time, long enough for any answer.</summary>
    public static void Wait()
    {
        var clock = Stopwatch.StartNew();
        Scene.RunUntil(() => clock.ElapsedMilliseconds > 1000);
    }
}
