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
        public static long CurrentTimeMillis() { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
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
        public static void Sleep(long millis) { Thread.Sleep((int)millis); }
        public static void Yield() { Thread.Yield(); }
    }
}
