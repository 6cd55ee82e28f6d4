/*
 * Runs the updater Patcher.exe under mono as its own process in a fresh folder and checks what it
 * leaves on disk. InstallPatcher copies the updater's files, points the updater at a port through
 * Patcher.local.config, records the installed version 1.0.1|1 and writes a marker executable named
 * LANVERO_POS.exe. RunPatcher then waits for the process to end and for the marker file that the
 * started program writes. The three tests use a newer version, the same version and no server at
 * all, and each expects the program to be started.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

using Xunit;

namespace Lanvero.Tests
{
    /// <summary>The updater (002_Lanvero) run as its own process against the stub server.</summary>
    public class PatcherTests
    {
        /// <summary>
        /// The updater and the assemblies it loads, copied from the test's bin folder so the
        /// process runs entirely from its own folder.
        /// </summary>
        private static readonly string[] PatcherFiles =
        {
            "Patcher.exe", "Patcher.exe.config", "log4net.dll", "Newtonsoft.Json.dll", "ICSharpCode.SharpZipLib.dll",
            "System.Buffers.dll", "System.Memory.dll", "System.Numerics.Vectors.dll",
            "System.Runtime.CompilerServices.Unsafe.dll", "System.Threading.Tasks.Extensions.dll",
        };

        private static string InstallPatcher(int port)
        {
            string folder = StubFixture.NewFolder();
            foreach (var file in PatcherFiles)
                File.Copy(Path.Combine(StubFixture.BinFolder, file), Path.Combine(folder, file));
            File.WriteAllText(Path.Combine(folder, "Patcher.local.config"),
                $"<appSettings><add key=\"Server.Patch.Url\" value=\"http://127.0.0.1:{port}/real/lanvero_pos/\" /></appSettings>");
            // The installed version is written as version|code, here 1.0.1 with code 1, and the
            // tests compare against this exact text.
            File.WriteAllText(Path.Combine(folder, "version.txt"), "1.0.1|1");
            StubFixture.WriteMarkerExe(Path.Combine(folder, "LANVERO_POS.exe"));
            return folder;
        }

        private static void RunPatcher(string folder)
        {
            // The install folder is the working directory, and it holds the config, version file
            // and program the updater works on.
            using (var process = Process.Start(new ProcessStartInfo("mono", "Patcher.exe") { WorkingDirectory = folder, UseShellExecute = false }))
            {
                // Allows up to 60 s for the check, download, unpacking and start.
                Assert.True(process.WaitForExit(60000), "the updater did not end");
            }
            string marker = Path.Combine(folder, "LANVERO_POS.exe.started");
            // The program the updater starts may write its marker after the updater has exited, so
            // this polls up to 100 times at 100 ms, 10 s in all.
            for (int i = 0; i < 100 && !File.Exists(marker); i++) Thread.Sleep(100);
            Assert.True(File.Exists(marker), "LANVERO_POS.exe was not started");
        }

        [Fact]
        public void NewerVersionIsDownloadedUnpackedAndStarted()
        {
            var server = StubFixture.StartServer();
            try
            {
                string update = StubFixture.NewFolder();
                Directory.CreateDirectory(Path.Combine(update, "sub"));
                File.WriteAllText(Path.Combine(update, "sub", "new.txt"), "new file");
                StubFixture.WriteMarkerExe(Path.Combine(update, "LANVERO_POS.exe"));
                // The stub serves this folder as the update, and version 1.0.2 with code 2 is
                // newer than the installed 1.0.1|1.
                server.UpdateFolder = update;
                server.State.version = "1.0.2";
                server.State.versionCode = "2";

                string folder = InstallPatcher(server.Port);
                RunPatcher(folder);

                // The file in the subfolder shows the update was unpacked with its folder layout,
                // and version.txt now holds the server's version and code.
                Assert.Equal("new file", File.ReadAllText(Path.Combine(folder, "sub", "new.txt")));
                Assert.Equal("1.0.2|2", File.ReadAllText(Path.Combine(folder, "version.txt")));
            }
            finally { server.Stop(); }
        }

        [Fact]
        public void SameVersionChangesNothingAndStillStarts()
        {
            var server = StubFixture.StartServer();
            try
            {
                server.State.version = "1.0.1";
                server.State.versionCode = "1";
                string folder = InstallPatcher(server.Port);
                RunPatcher(folder);

                Assert.Equal("1.0.1|1", File.ReadAllText(Path.Combine(folder, "version.txt")));
                // A missing sub folder shows that nothing was downloaded or unpacked.
                Assert.False(Directory.Exists(Path.Combine(folder, "sub")));
            }
            finally { server.Stop(); }
        }

        [Fact]
        public void ServerDownStillStarts()
        {
            // A free port with nothing listening makes the update check fail, yet the updater
            // still starts the program and leaves the installed version unchanged.
            string folder = InstallPatcher(StubFixture.FreePort());
            RunPatcher(folder);
            Assert.Equal("1.0.1|1", File.ReadAllText(Path.Combine(folder, "version.txt")));
        }
    }
}
