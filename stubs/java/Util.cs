// Stand-in for the maker's Java-compatibility framework: java.util (Vector, Calendar, Date, Random, JTool array helper)
using System;
using System.Collections;
using System.Collections.Generic;

namespace java.util
{
    public class Vector<T> : IEnumerable<T>
    {
        private readonly List<T> items_ = new List<T>();
        public int Size() { return items_.Count; }
        public T ElementAt(int index) { return items_[index]; }
        public void AddElement(T o) { items_.Add(o); }
        public bool Add(T o) { items_.Add(o); return true; }
        public void InsertElementAt(T o, int index) { items_.Insert(index, o); }
        public void SetElementAt(T o, int index) { items_[index] = o; }
        public void RemoveElementAt(int index) { items_.RemoveAt(index); }
        public bool RemoveElement(T o) { return items_.Remove(o); }
        public void RemoveAllElements() { items_.Clear(); }
        public int IndexOf(T o) { return items_.IndexOf(o); }
        public IEnumerator<T> GetEnumerator() { return items_.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items_.GetEnumerator(); }
    }

    public class Vector : Vector<object> { }

    public static class JTool
    {
        // Jagged array of the given dimensions, e.g. MakeArray<int[][]>(3, 4) is new int[3][4] in Java.
        public static T MakeArray<T>(params int[] dims) where T : class
        {
            return (T)(object)Make(typeof(T), dims, 0);
        }
        private static Array Make(Type t, int[] dims, int d)
        {
            Type elem = t.GetElementType();
            Array a = Array.CreateInstance(elem, dims[d]);
            if (d + 1 < dims.Length && elem.IsArray)
                for (int i = 0; i < dims[d]; i++) a.SetValue(Make(elem, dims, d + 1), i);
            return a;
        }
    }

    public class JDate
    {
        public readonly long time_;
        public JDate(long millis) { time_ = millis; }
    }

    public class JCalendar
    {
        private DateTime t_ = DateTime.Now;
        public static JCalendar GetInstance() { return new JCalendar(); }
        public void SetTime(JDate d) { t_ = DateTimeOffset.FromUnixTimeMilliseconds(d.time_).LocalDateTime; }
        // Java field numbers: 1 YEAR, 2 MONTH (0-based), 5 DAY_OF_MONTH, 11 HOUR_OF_DAY, 12 MINUTE, 13 SECOND
        public int Get(int field)
        {
            switch (field)
            {
                case 1: return t_.Year;
                case 2: return t_.Month - 1;
                case 5: return t_.Day;
                case 11: return t_.Hour;
                case 12: return t_.Minute;
                case 13: return t_.Second;
                default: throw new ArgumentException("JCalendar field " + field);
            }
        }
    }

    public class JRandom
    {
        private readonly System.Random r_ = new System.Random();
        public int NextInt() { byte[] b = new byte[4]; r_.NextBytes(b); return BitConverter.ToInt32(b, 0); }
    }
}
