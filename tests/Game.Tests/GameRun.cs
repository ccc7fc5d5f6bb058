using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Game.Tests
{
    // ユーザーが動かすのと同じゲーム (Program の開始とホスト、標準入力のコマンド)。セーブの場所とサーバのポートはテストごとに別
    public sealed class GameRun : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "arcade-test-" + Guid.NewGuid().ToString("N"));
        public readonly StringBuilder Log = new StringBuilder();
        public readonly System.Collections.Generic.Dictionary<string, string> Env = new System.Collections.Generic.Dictionary<string, string>();
        readonly int port_;
        Process p_;

        public GameRun()
        {
            // エフェメラルポートより下: サーバが待ち受ける前に、ほかのテストの接続がこのポートを取らないように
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

        // 起動してタイトルを待つ (その前にサーバへの登録がある)
        public void Boot()
        {
            Start();
            Until("スタート", "wait 20", 400);
        }

        public void Send(string commands)
        {
            foreach (string c in commands.Split('\n')) p_.StandardInput.WriteLine(c);
        }

        // 最後のフレームの文字 (ホストの `screen` の出力)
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

        // 画面に text が出るまで keys を送り (tries 回まで)、その画面を返す
        public string Until(string text, string keys, int tries = 40)
        {
            for (int i = 0; ; i++)
            {
                string s = Screen();
                if (s.Contains(text)) return s;
                if (i == tries) throw new Exception("no \"" + text + "\" on the screen:\n" + s + "\n" + Log);
                Send(keys);
                // フレームはゲームの時計で進む。本物のスレッドで動くもの (サーバの返事) には実時間を待つ
                if (i >= 20) System.Threading.Thread.Sleep(50);
            }
        }

        // ゲームがひとりでに終わったら true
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
