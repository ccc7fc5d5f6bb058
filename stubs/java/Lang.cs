// Stand-in for the maker's Java-compatibility framework: java.lang (Integer, Long, String, System, Math, Thread, Runnable)
using System;
using System.Globalization;
using System.Text;
using System.Threading;

namespace java.lang
{
    public interface JRunnable
    {
        void Run();
    }

    public sealed class JInteger
    {
        private readonly int value_;
        public JInteger(int value) { value_ = value; }
        public int IntValue() { return value_; }
        public static int ParseInt(string s)
        {
            return int.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
        }
        public override bool Equals(object o) { return o is JInteger i && i.value_ == value_; }
        public override int GetHashCode() { return value_; }
        public override string ToString() { return value_.ToString(CultureInfo.InvariantCulture); }
    }

    public static class JLong
    {
        public static long ParseLong(string s)
        {
            return long.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
        }
    }

    public static class JString
    {
        public static string New(byte[] b) { return Encoding.UTF8.GetString(b); }
        public static string New(string s) { return new string(s); }
        public static string ValueOf(long v) { return v.ToString(CultureInfo.InvariantCulture); }
    }

    public static class JSystem
    {
        // The host may run the game on a clock of its own (as fast as it can): time then passes only as the game
        // sleeps, so the frames it paces by this clock keep their length in game time.
        static long virtualNow_ = -1;
        public static void UseVirtualClock() { virtualNow_ = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
        internal static bool Sleep(long millis)
        {
            if (virtualNow_ < 0) return false;
            Interlocked.Add(ref virtualNow_, System.Math.Max(millis, 1));
            return true;
        }
        public static long CurrentTimeMillis()
        {
            return virtualNow_ >= 0 ? Interlocked.Read(ref virtualNow_) : DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
        public static void Gc() { GC.Collect(); }
        public static void Arraycopy(Array src, int srcPos, Array dest, int destPos, int length)
        {
            Array.Copy(src, srcPos, dest, destPos, length);
        }
    }

    public static class JMath
    {
        public static int Abs(int a) { return a < 0 ? -a : a; }
        public static double Sqrt(double a) { return System.Math.Sqrt(a); }
    }

    public class JThread
    {
        private readonly Thread thread_;
        public JThread(JRunnable target) : this(new ThreadStart(target.Run)) { }
        public JThread(ThreadStart start) { thread_ = new Thread(start) { IsBackground = true }; }
        public void Start() { thread_.Start(); }
        public static void Sleep(long millis)
        {
            if (!JSystem.Sleep(millis)) Thread.Sleep((int)millis);
            else if (millis > 0) Thread.Sleep(1);
            else Thread.Yield();
        }
        public static void Yield() { Thread.Yield(); }
    }
}
