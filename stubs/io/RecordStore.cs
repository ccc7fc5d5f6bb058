// Stand-in for the maker's framework bririlin.unity.io (RecordStore, Storage, ScratchPad): records kept in files.
// Store 0 = the game's saves: <save dir>/0_<n>.rec, save dir = $ARCADE_SAVE_DIR or <out>/save.
// Store 1 = the app's own resources, read-only: <out>/res/1/<n>.
using System;
using System.IO;

namespace bririlin.unity.io
{
    public class RecordStore
    {
        private readonly int id_;

        private RecordStore(int id) { id_ = id; }

        public static string SaveDir
        {
            get
            {
                string d = Environment.GetEnvironmentVariable("ARCADE_SAVE_DIR");
                return string.IsNullOrEmpty(d) ? Path.Combine(AppContext.BaseDirectory, "save") : d;
            }
        }

        private static string RecordPath(int store, int n)
        {
            if (store == 1) return Path.Combine(AppContext.BaseDirectory, "res", "1", n.ToString());
            return Path.Combine(SaveDir, store + "_" + n + ".rec");
        }

        // Creates the save store (store 0) with its first record, 0 (the system data), when it is not there yet.
        public static void CreateRecordStore()
        {
            Directory.CreateDirectory(SaveDir);
            string p = RecordPath(0, 0);
            if (!File.Exists(p)) File.WriteAllBytes(p, new byte[0]);
        }

        public static RecordStore OpenRecordStore(int id)
        {
            return new RecordStore(id);
        }

        public static byte[] ReadRecord(int store, int n)
        {
            string p = RecordPath(store, n);
            if (!File.Exists(p)) throw new FileNotFoundException("no record " + n + " in store " + store, p);
            return File.ReadAllBytes(p);
        }

        // The game passes null only (no listener is told about changes here).
        public static void SetListener(object listener) { }

        public byte[] ReadRecord(int n) { return ReadRecord(id_, n); }

        // Adds a record of size zero bytes after the last one; returns its number.
        public int AddRecord(int size)
        {
            WritableCheck();
            Directory.CreateDirectory(SaveDir);
            int n = 0;
            while (File.Exists(RecordPath(id_, n))) n++;
            File.WriteAllBytes(RecordPath(id_, n), new byte[size]);
            return n;
        }

        public void WriteRecord(int n, byte[] data)
        {
            WritableCheck();
            Directory.CreateDirectory(SaveDir);
            string p = RecordPath(id_, n);
            File.WriteAllBytes(p + ".tmp", data);
            File.Move(p + ".tmp", p, true);
        }

        // Store 1 ships with the program and is not removed.
        public void RemoveAllRecord()
        {
            if (id_ == 1 || !Directory.Exists(SaveDir)) return;
            foreach (string f in Directory.GetFiles(SaveDir, id_ + "_*.rec")) File.Delete(f);
        }

        public void CloseRecordStore() { }

        private void WritableCheck()
        {
            if (id_ == 1) throw new IOException("record store 1 (resources) is read-only");
        }
    }

    public static class Storage
    {
        // Kind 3: a file shipped with the program, <out>/res/<name>.
        public static byte[] Read(int kind, bool unused, string name)
        {
            if (kind != 3) throw new IOException("storage kind " + kind + " is not available");
            return File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "res", name));
        }
    }

    // Scratch pads: the data of the record stores (pad n = store n: 0 the saves, 1 the app's resources), record by
    // record from 0 to the last one, each as its size (4 bytes, big-endian) and its bytes (size 0: no such record).
    public static class ScratchPad
    {
        private static byte[] Pad(int pad)
        {
            string dir = pad == 1 ? Path.Combine(AppContext.BaseDirectory, "res", "1") : RecordStore.SaveDir;
            string prefix = pad == 1 ? "" : pad + "_";
            int last = -1;
            if (Directory.Exists(dir))
                foreach (string f in Directory.GetFiles(dir, prefix + "*"))
                    if (int.TryParse(Path.GetFileName(f).Substring(prefix.Length).Replace(".rec", ""), out int n)) last = Math.Max(last, n);
            MemoryStream o = new MemoryStream();
            for (int n = 0; n <= last; n++)
            {
                byte[] r;
                try { r = RecordStore.ReadRecord(pad, n); }
                catch (FileNotFoundException) { r = new byte[0]; }
                o.Write(new byte[] { (byte)(r.Length >> 24), (byte)(r.Length >> 16), (byte)(r.Length >> 8), (byte)r.Length }, 0, 4);
                o.Write(r, 0, r.Length);
            }
            return o.ToArray();
        }

        public static int GetSPSize(int pad) { return Pad(pad).Length; }

        public static byte[] ReadByteArray(int pad, int offset, int length)
        {
            byte[] r = new byte[length];
            byte[] all = Pad(pad);
            if (offset < all.Length) Array.Copy(all, offset, r, 0, Math.Min(length, all.Length - offset));
            return r;
        }
    }
}
