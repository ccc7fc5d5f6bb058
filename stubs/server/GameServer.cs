// Stand-in for the maker's game server (the CGIs the game calls), run inside the host on this machine.
// Address: $ARCADE_SERVER (default http://127.0.0.1:18080/); newest app version: $ARCADE_SERVER_APPVER (default 1);
// what it keeps: $ARCADE_SERVER_DATA (default <out>/server); with $ARCADE_SERVER_OFF=1 it is not started (a stopped
// server: the game's requests get no reply). Paths are matched by their last part:
//   regist.php?uid=ID            -> "0\n<newest version>\n<id>\n"   (ID -1 or unknown: a new id is given)
//   setscore.php?uid=ID&kind=K&score=S -> "0\n"                       (keeps score S of kind K for ID)
//   getscore.php?uid=ID&kinds=K1,K2 -> "0\n<S1>,<S2>\n"              (empty where nothing is kept)
//   save.php?uid=ID&file=F&index=I&date=D  (POST body) -> "0\n"      (keeps the part; an upload = all parts with one date)
//   selfsite.php?pid=P           -> the lines of <data>/sites/P.txt joined by '@' (each "id~on~url"; empty if none)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace bririlin.unity.server
{
    public static class GameServer
    {
        private static readonly object lock_ = new object();
        private static TcpListener listener_;

        public static string Prefix
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("ARCADE_SERVER");
                if (string.IsNullOrEmpty(p)) p = "http://127.0.0.1:18080/";
                return p.EndsWith("/") ? p : p + "/";
            }
        }

        private static string DataDir
        {
            get
            {
                string d = Environment.GetEnvironmentVariable("ARCADE_SERVER_DATA");
                return string.IsNullOrEmpty(d) ? Path.Combine(AppContext.BaseDirectory, "server") : d;
            }
        }

        private static int AppVersion
        {
            get
            {
                int v;
                return int.TryParse(Environment.GetEnvironmentVariable("ARCADE_SERVER_APPVER"), out v) ? v : 1;
            }
        }

        public static void Start()
        {
            lock (lock_)
            {
                if (listener_ != null || Environment.GetEnvironmentVariable("ARCADE_SERVER_OFF") == "1") return;
                Uri u = new Uri(Prefix);
                TcpListener l = new TcpListener(IPAddress.TryParse(u.Host, out IPAddress a) ? a : IPAddress.Loopback, u.Port);
                try
                {
                    l.Start();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("GameServer: cannot listen on " + Prefix + ": " + e.Message);
                    return;
                }
                listener_ = l;
                new Thread(Loop) { IsBackground = true, Name = "GameServer" }.Start();
            }
        }

        // One request a connection (HTTP/1.1, Connection: close): the request line, the headers, a body of
        // Content-Length bytes; the reply is the CGI's answer.
        private static void Loop()
        {
            while (true)
            {
                TcpClient c;
                try { c = listener_.AcceptTcpClient(); }
                catch (Exception) { return; }
                using (c)
                using (NetworkStream st = c.GetStream())
                {
                    byte[] reply;
                    int status = 200;
                    try
                    {
                        string[] head = ReadHead(st).Split("\r\n");
                        string target = head[0].Split(' ')[1];
                        int length = 0;
                        foreach (string h in head)
                            if (h.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(h.Substring(15).Trim());
                        byte[] body = new byte[length];
                        for (int n = 0; n < length; ) n += Math.Max(st.Read(body, n, length - n), 1);
                        int qi = target.IndexOf('?');
                        string path = qi < 0 ? target : target.Substring(0, qi);
                        lock (lock_) reply = Answer(path, HttpUtility.ParseQueryString(qi < 0 ? string.Empty : target.Substring(qi + 1)), body, ref status);
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine("GameServer: " + e);
                        status = 500;
                        reply = new byte[0];
                    }
                    try
                    {
                        byte[] h = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + (status == 200 ? " OK" : " Error") + "\r\nContent-Type: application/octet-stream\r\nContent-Length: " + reply.Length + "\r\nConnection: close\r\n\r\n");
                        st.Write(h, 0, h.Length);
                        st.Write(reply, 0, reply.Length);
                    }
                    catch (Exception) { }
                }
            }
        }

        private static string ReadHead(Stream st)
        {
            StringBuilder b = new StringBuilder();
            int ch;
            while (!b.ToString().EndsWith("\r\n\r\n") && (ch = st.ReadByte()) >= 0) b.Append((char)ch);
            return b.ToString();
        }

        private static byte[] Text(string s) { return Encoding.UTF8.GetBytes(s); }

        // Only digits and letters go into file names.
        private static string Safe(string s)
        {
            return new string((s ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());
        }

        private static byte[] Answer(string path, NameValueCollection q, byte[] body, ref int status)
        {
            string cgi = path.Substring(path.LastIndexOf('/') + 1);
            string uid = Safe(q["uid"]);
            Directory.CreateDirectory(DataDir);
            switch (cgi)
            {
                case "regist.php":
                    return Text("0\n" + AppVersion + "\n" + Register(q["uid"] ?? string.Empty) + "\n");
                case "setscore.php":
                {
                    Dictionary<string, string> s = Scores(uid);
                    s[Safe(q["kind"])] = long.Parse(q["score"]).ToString();
                    Directory.CreateDirectory(Path.Combine(DataDir, "scores"));
                    File.WriteAllLines(ScorePath(uid), s.Select(kv => kv.Key + "=" + kv.Value));
                    return Text("0\n");
                }
                case "getscore.php":
                {
                    Dictionary<string, string> s = Scores(uid);
                    string[] kinds = (q["kinds"] ?? string.Empty).Split(',');
                    return Text("0\n" + string.Join(",", kinds.Select(k => s.TryGetValue(Safe(k), out string v) ? v : string.Empty)) + "\n");
                }
                case "save.php":
                {
                    string dir = Path.Combine(DataDir, "saves", uid, Safe(q["date"]));
                    Directory.CreateDirectory(dir);
                    File.WriteAllBytes(Path.Combine(dir, Safe(q["file"]) + "_" + int.Parse(q["index"] ?? "0")), body);
                    return Text("0\n");
                }
                case "selfsite.php":
                {
                    string p = Path.Combine(DataDir, "sites", Safe(q["pid"]) + ".txt");
                    return Text(File.Exists(p) ? string.Join("@", File.ReadAllLines(p).Where(l => l.Length > 0)) : string.Empty);
                }
            }
            status = 404;
            return Text("not found\n");
        }

        // Known ids stay; -1, empty or unknown ids get the next free one.
        private static string Register(string uid)
        {
            string path = Path.Combine(DataDir, "users.txt");
            List<string> users = File.Exists(path) ? File.ReadAllLines(path).Where(l => l.Length > 0).ToList() : new List<string>();
            if (uid.Length > 0 && users.Contains(uid)) return uid;
            string id = (users.Count + 1).ToString();
            File.AppendAllText(path, id + "\n");
            return id;
        }

        private static string ScorePath(string uid) { return Path.Combine(DataDir, "scores", uid + ".txt"); }

        private static Dictionary<string, string> Scores(string uid)
        {
            Dictionary<string, string> s = new Dictionary<string, string>();
            if (File.Exists(ScorePath(uid)))
                foreach (string l in File.ReadAllLines(ScorePath(uid)))
                {
                    int i = l.IndexOf('=');
                    if (i > 0) s[l.Substring(0, i)] = l.Substring(i + 1);
                }
            return s;
        }
    }
}
