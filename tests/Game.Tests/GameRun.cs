using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Game.Tests
{
    // Runs the game as a user does (dotnet Game.dll, commands on standard input) with its own save folder and server port.
    public sealed class GameRun : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "arcade-test-" + Guid.NewGuid().ToString("N"));
        readonly int port_;

        public GameRun()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port_ = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
        }

        public string Play(string script)
        {
            var psi = new ProcessStartInfo("dotnet", "\"" + typeof(main.Main).Assembly.Location + "\"")
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
            };
            psi.Environment["ARCADE_SAVE_DIR"] = Path.Combine(Dir, "save");
            psi.Environment["ARCADE_SERVER_DATA"] = Path.Combine(Dir, "server");
            psi.Environment["ARCADE_SERVER"] = "http://127.0.0.1:" + port_ + "/";
            psi.Environment["ARCADE_FRAME_MS"] = "0";
            using var p = Process.Start(psi);
            var err = p.StandardError.ReadToEndAsync();
            p.StandardInput.Write(script.Replace("\r", "") + "\nquit\n");
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd();
            if (!p.WaitForExit(120000)) p.Kill();
            return output + err.Result;
        }

        public void Dispose()
        {
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
        }
    }
}
