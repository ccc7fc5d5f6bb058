using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Game.Tests
{
    // The game as a user runs it (its start and host in Program, commands on standard input), with its own save folder and server port.
    public sealed class GameRun : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "arcade-test-" + Guid.NewGuid().ToString("N"));
        public readonly StringBuilder Log = new StringBuilder();
        public readonly System.Collections.Generic.Dictionary<string, string> Env = new System.Collections.Generic.Dictionary<string, string>();
        readonly int port_;
        Process p_;

        public GameRun()
        {
            // below the ephemeral ports, so that no connection of another test takes it before the server listens
            var random = new Random();
            for (;;)
            {
                port_ = random.Next(20000, 30000);
                try
                {
                    var l = new TcpListener(IPAddress.Loopback, port_);
                    l.Start();
                    l.Stop();
                    return;
                }
                catch (SocketException) { }
            }
        }

        public void Start()
        {
            var psi = new ProcessStartInfo("dotnet", "\"" + typeof(GameRun).Assembly.Location + "\"")
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, StandardOutputEncoding = Encoding.UTF8
            };
            psi.Environment["ARCADE_SAVE_DIR"] = Path.Combine(Dir, "save");
            psi.Environment["ARCADE_SERVER_DATA"] = Path.Combine(Dir, "server");
            psi.Environment["ARCADE_SERVER"] = "http://127.0.0.1:" + port_ + "/";
            psi.Environment["ARCADE_FRAME_MS"] = "0";
            foreach (var e in Env) psi.Environment[e.Key] = e.Value;
            p_ = Process.Start(psi);
            p_.ErrorDataReceived += (sender, e) => { if (e.Data != null) lock (Log) Log.AppendLine("[stderr] " + e.Data); };
            p_.BeginErrorReadLine();
            p_.StandardInput.AutoFlush = true;
        }

        // Start, and wait for the title (registration with the server comes first)
        public void Boot()
        {
            Start();
            Until("スタート", "wait 20", 400);
        }

        public void Send(string commands)
        {
            foreach (string c in commands.Split('\n')) p_.StandardInput.WriteLine(c);
        }

        // The text of the last frame (the host's `screen` block).
        public string Screen()
        {
            Send("screen");
            StringBuilder s = null;
            string line;
            while ((line = p_.StandardOutput.ReadLine()) != null)
            {
                lock (Log) Log.AppendLine(line);
                if (line.StartsWith("--- screen")) s = new StringBuilder();
                else if (s != null && line == "---") return s.ToString();
                else s?.AppendLine(line);
            }
            throw new Exception("the game ended:\n" + Log);
        }

        // Sends `keys` until the screen shows `text` (at most `tries` times); returns that screen.
        public string Until(string text, string keys, int tries = 40)
        {
            for (int i = 0; ; i++)
            {
                string s = Screen();
                if (s.Contains(text)) return s;
                if (i == tries) throw new Exception("no \"" + text + "\" on the screen:\n" + s + "\n" + Log);
                Send(keys);
                // the frames run on the game's own clock; what runs on a real thread (the server's replies) gets real time
                if (i >= 20) System.Threading.Thread.Sleep(50);
            }
        }

        // true when the game has ended by itself
        public bool Ended()
        {
            bool ended = p_.WaitForExit(20000);
            if (!ended) p_.Kill();
            string rest = p_.StandardOutput.ReadToEnd();
            lock (Log) Log.Append(rest);
            return ended;
        }

        public void Quit()
        {
            Send("quit");
            string rest = p_.StandardOutput.ReadToEnd();
            lock (Log) Log.Append(rest);
            p_.WaitForExit();
            p_.Dispose();
            p_ = null;
        }

        public void Dispose()
        {
            if (p_ != null) { p_.Kill(); p_.Dispose(); }
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
        }
    }
}
