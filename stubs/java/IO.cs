// Stand-in for the maker's Java-compatibility framework: java.io streams (InputStream, OutputStream, byte-array streams, DataInputStream)
using System;
using System.IO;

namespace java.io
{
    public abstract class InputStream
    {
        // Next byte 0..255, or -1 at the end.
        public abstract int Read();
        public virtual int Read(byte[] b) { return Read(b, 0, b.Length); }
        public virtual int Read(byte[] b, int off, int len)
        {
            if (len == 0) return 0;
            int c = Read();
            if (c < 0) return -1;
            b[off] = (byte)c;
            int n = 1;
            for (; n < len; n++)
            {
                c = Read();
                if (c < 0) break;
                b[off + n] = (byte)c;
            }
            return n;
        }
        public virtual int Available() { return 0; }
        public virtual void Close() { }
    }

    public abstract class OutputStream
    {
        // Writes the low 8 bits of b.
        public abstract void Write(int b);
        public virtual void Write(byte[] b) { Write(b, 0, b.Length); }
        public virtual void Write(byte[] b, int off, int len)
        {
            for (int i = 0; i < len; i++) Write(b[off + i]);
        }
        public virtual void Close() { }
    }

    public class ByteArrayInputStream : InputStream
    {
        protected byte[] buf_;
        protected int pos_;
        protected int count_;
        public ByteArrayInputStream(byte[] buf) { buf_ = buf; pos_ = 0; count_ = buf.Length; }
        public override int Read() { return pos_ < count_ ? buf_[pos_++] : -1; }
        public override int Read(byte[] b, int off, int len)
        {
            if (len == 0) return 0;
            if (pos_ >= count_) return -1;
            int n = System.Math.Min(len, count_ - pos_);
            Array.Copy(buf_, pos_, b, off, n);
            pos_ += n;
            return n;
        }
        public override int Available() { return count_ - pos_; }
    }

    public class ByteArrayOutputStream : OutputStream
    {
        private readonly MemoryStream buf_ = new MemoryStream();
        public override void Write(int b) { buf_.WriteByte((byte)b); }
        public override void Write(byte[] b, int off, int len) { buf_.Write(b, off, len); }
        public byte[] ToByteArray() { return buf_.ToArray(); }
    }

    // Big-endian, as in Java.
    public class DataInputStream : InputStream
    {
        protected InputStream in_;
        public DataInputStream(InputStream input) { in_ = input; }
        public override int Read() { return in_.Read(); }
        public override int Read(byte[] b, int off, int len) { return in_.Read(b, off, len); }
        public override int Available() { return in_.Available(); }
        public override void Close() { in_.Close(); }
        public int ReadInt()
        {
            int v = 0;
            for (int i = 0; i < 4; i++)
            {
                int c = in_.Read();
                if (c < 0) throw new EndOfStreamException();
                v = (v << 8) | c;
            }
            return v;
        }
    }
}
