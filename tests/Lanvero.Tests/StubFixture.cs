using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

using LanveroServer;

namespace Lanvero.Tests
{
    /// <summary>The stand-in platform server from stubs/, on a free port of 127.0.0.1, fresh from its seed.</summary>
    public static class StubFixture
    {
        public static string BinFolder => AppDomain.CurrentDomain.BaseDirectory;

        public static StubServer StartServer()
        {
            var server = new StubServer(FreePort(), Path.Combine(BinFolder, "seed.json")) { Log = _ => { }, WebSocketPorts = new int[0] };
            server.Start();
            return server;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "lanvero-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
