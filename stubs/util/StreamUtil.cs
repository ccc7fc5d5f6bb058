// Stand-in for the maker's framework bririlin.unity.util.StreamUtil: big-endian reads/writes on java.io streams.
using System;
using System.IO;
using System.Text;
using java.io;
using bririlin.unity.m3d4.util3d;

namespace bririlin.unity.util
{
    public static class StreamUtil
    {
        // All bytes up to the end of the stream.
        public static byte[] Read(InputStream s)
        {
            MemoryStream m = new MemoryStream();
            byte[] buf = new byte[8192];
            int n;
            while ((n = s.Read(buf, 0, buf.Length)) > 0) m.Write(buf, 0, n);
            return m.ToArray();
        }

        private static int Byte(InputStream s)
        {
            int c = s.Read();
            if (c < 0) throw new EndOfStreamException();
            return c;
        }

        public static sbyte ReadByte(InputStream s) { return (sbyte)Byte(s); }
        public static bool ReadBoolean(InputStream s) { return Byte(s) != 0; }
        public static short ReadShort(InputStream s) { return (short)((Byte(s) << 8) | Byte(s)); }
        public static int ReadInt(InputStream s) { return (Byte(s) << 24) | (Byte(s) << 16) | (Byte(s) << 8) | Byte(s); }
        public static float ReadFloat(InputStream s) { return BitConverter.Int32BitsToSingle(ReadInt(s)); }

        // Length (short) then UTF-8 bytes; length -1 is null.
        public static string ReadString(InputStream s)
        {
            int len = ReadShort(s);
            if (len < 0) return null;
            byte[] b = new byte[len];
            for (int i = 0; i < len; i++) b[i] = (byte)Byte(s);
            return Encoding.UTF8.GetString(b);
        }

        public static Vector3D ReadVector3D(InputStream s)
        {
            Vector3D v = new Vector3D();
            v.x_ = ReadFloat(s);
            v.y_ = ReadFloat(s);
            v.z_ = ReadFloat(s);
            return v;
        }

        public static void WriteByte(OutputStream o, int v) { o.Write(v & 0xFF); }
        public static void WriteBoolean(OutputStream o, bool v) { o.Write(v ? 1 : 0); }
        public static void WriteShort(OutputStream o, int v) { o.Write((v >> 8) & 0xFF); o.Write(v & 0xFF); }
        public static void WriteInt(OutputStream o, int v)
        {
            o.Write((v >> 24) & 0xFF); o.Write((v >> 16) & 0xFF); o.Write((v >> 8) & 0xFF); o.Write(v & 0xFF);
        }
        public static void WriteFloat(OutputStream o, float v) { WriteInt(o, BitConverter.SingleToInt32Bits(v)); }

        public static void WriteString(OutputStream o, string v)
        {
            if (v == null) { WriteShort(o, -1); return; }
            byte[] b = Encoding.UTF8.GetBytes(v);
            WriteShort(o, b.Length);
            o.Write(b, 0, b.Length);
        }

        public static void WriteVector3D(OutputStream o, Vector3D v)
        {
            WriteFloat(o, v.x_);
            WriteFloat(o, v.y_);
            WriteFloat(o, v.z_);
        }
    }
}
