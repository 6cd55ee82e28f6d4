// LanveroServer: a stand-in for the Lanvero platform server, which cannot be had on this machine.
// It is a small working replacement for runs and tests here, bound to 127.0.0.1 only:
// the updater's version check and update zip (real/lanvero_pos/…). Its state starts from seed.json.
//
//   mono LanveroServer.exe [--port 18080] [--data seed.json] [--update-dir <folder>]
//                          [--version 1.0.2 --version-code 2]
using System;
using System.IO;
using System.Threading;

namespace LanveroServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 18080;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            string updateDir = null, version = null, versionCode = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": data = args[i + 1]; break;
                    case "--update-dir": updateDir = Path.GetFullPath(args[i + 1]); break;
                    case "--version": version = args[i + 1]; break;
                    case "--version-code": versionCode = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return;
                }
            }

            var server = new StubServer(port, data) { UpdateFolder = updateDir };
            if (version != null) server.State.version = version;
            if (versionCode != null) server.State.versionCode = versionCode;
            server.Start();
            Console.WriteLine($"LanveroServer on http://127.0.0.1:{port}/ holding version {server.State.version} ({server.State.versionCode})");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") { server.Stop(); return; }
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
