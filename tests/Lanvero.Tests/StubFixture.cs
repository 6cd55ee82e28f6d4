/*
 * Helpers for the tests: they start a StubServer on a free loopback port from the seed.json in the
 * test output folder, with logging dropped and no web socket ports. They also compile a tiny
 * program that leaves a marker file beside itself when run, and make an empty temporary folder
 * with a unique name.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Net;
using System.Net.Sockets;

using LanveroServer;
using Microsoft.CSharp;
using Xunit;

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
            // Port 0 makes the system pick an unused port; it is read and then released so the
            // server can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>A stand-in program that, when started, leaves "&lt;its path&gt;.started" beside itself.</summary>
        public static void WriteMarkerExe(string path)
        {
            // CodeDOM compiles the source into an executable at path; when run, the program writes
            // "started" to its own path plus ".started".
            var result = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = path },
                "class P { static void Main() { var exe = System.Reflection.Assembly.GetEntryAssembly().Location; " +
                "System.IO.File.WriteAllText(exe + \".started\", \"started\"); } }");
            Assert.False(result.Errors.HasErrors);
        }

        public static string NewFolder()
        {
            // A GUID in "N" form, 32 hex digits with no dashes, keeps each new folder apart from
            // the others.
            string path = Path.Combine(Path.GetTempPath(), "lanvero-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
