// Stand-in for the maker's framework bririlin.unity.util.JarInflater: reads entries of a zip (jar) held in a byte[].
using System.IO;
using System.IO.Compression;

namespace bririlin.unity.util
{
    public class JarInflater
    {
        private ZipArchive zip_;

        public JarInflater(byte[] data)
        {
            zip_ = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read);
        }

        public byte[] GetData(string name)
        {
            ZipArchiveEntry e = zip_.GetEntry(name);
            if (e == null) throw new FileNotFoundException("not in jar: " + name);
            using (Stream s = e.Open())
            {
                MemoryStream m = new MemoryStream();
                s.CopyTo(m);
                return m.ToArray();
            }
        }

        public java.io.InputStream GetInputStream(string name)
        {
            return new java.io.ByteArrayInputStream(GetData(name));
        }

        public void Close()
        {
            if (zip_ != null) zip_.Dispose();
            zip_ = null;
        }
    }
}
