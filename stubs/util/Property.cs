// Stand-in for the maker's framework bririlin.unity.util.Property: the save container (sub-properties, ints, longs,
// strings, byte arrays) and its byte form.
using System;
using System.Text;
using java.io;

namespace bririlin.unity.util
{
    public class Property
    {
        public Property[] pros;
        public int[] ints;
        public long[] lngs;
        public string[] strs;
        public byte[][] bins;

        // Sizes of the five arrays; sub-properties start empty.
        public Property(int proNum, int intNum, int lngNum, int strNum, int binNum)
        {
            pros = new Property[proNum];
            for (int i = 0; i < proNum; i++) pros[i] = new Property(0, 0, 0, 0, 0);
            ints = new int[intNum];
            lngs = new long[lngNum];
            strs = new string[strNum];
            bins = new byte[binNum][];
        }

        public byte[] ToByteArray()
        {
            ByteArrayOutputStream o = new ByteArrayOutputStream();
            Write(o);
            return o.ToByteArray();
        }

        // Reads what ToByteArray wrote; each array keeps at least its size (entries not stored keep their values).
        public void Load(byte[] data)
        {
            Read(new ByteArrayInputStream(data));
        }

        private void Write(OutputStream o)
        {
            StreamUtil.WriteInt(o, pros.Length);
            foreach (Property p in pros) p.Write(o);
            StreamUtil.WriteInt(o, ints.Length);
            foreach (int v in ints) StreamUtil.WriteInt(o, v);
            StreamUtil.WriteInt(o, lngs.Length);
            foreach (long v in lngs) { StreamUtil.WriteInt(o, (int)(v >> 32)); StreamUtil.WriteInt(o, (int)v); }
            StreamUtil.WriteInt(o, strs.Length);
            foreach (string v in strs) WriteBytes(o, v == null ? null : Encoding.UTF8.GetBytes(v));
            StreamUtil.WriteInt(o, bins.Length);
            foreach (byte[] v in bins) WriteBytes(o, v);
        }

        private static void WriteBytes(OutputStream o, byte[] b)
        {
            StreamUtil.WriteInt(o, b == null ? -1 : b.Length);
            if (b != null) o.Write(b, 0, b.Length);
        }

        private static byte[] ReadBytes(InputStream s)
        {
            int n = StreamUtil.ReadInt(s);
            if (n < 0) return null;
            byte[] b = new byte[n];
            int off = 0;
            while (off < n)
            {
                int r = s.Read(b, off, n - off);
                if (r <= 0) throw new System.IO.EndOfStreamException();
                off += r;
            }
            return b;
        }

        private static T[] Fit<T>(T[] a, int n)
        {
            if (a.Length < n) Array.Resize(ref a, n);
            return a;
        }

        private void Read(InputStream s)
        {
            int n = StreamUtil.ReadInt(s);
            pros = Fit(pros, n);
            for (int i = 0; i < n; i++)
            {
                if (pros[i] == null) pros[i] = new Property(0, 0, 0, 0, 0);
                pros[i].Read(s);
            }
            n = StreamUtil.ReadInt(s);
            ints = Fit(ints, n);
            for (int i = 0; i < n; i++) ints[i] = StreamUtil.ReadInt(s);
            n = StreamUtil.ReadInt(s);
            lngs = Fit(lngs, n);
            for (int i = 0; i < n; i++) lngs[i] = ((long)StreamUtil.ReadInt(s) << 32) | (uint)StreamUtil.ReadInt(s);
            n = StreamUtil.ReadInt(s);
            strs = Fit(strs, n);
            for (int i = 0; i < n; i++) { byte[] b = ReadBytes(s); strs[i] = b == null ? null : Encoding.UTF8.GetString(b); }
            n = StreamUtil.ReadInt(s);
            bins = Fit(bins, n);
            for (int i = 0; i < n; i++) bins[i] = ReadBytes(s);
        }
    }
}
