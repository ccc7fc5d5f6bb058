// Stand-in for the maker's framework bririlin.unity.util: string and bit helpers (StringUtil, StringEx, BitUtil).
using System;
using System.Collections.Generic;
using System.Text;

namespace bririlin.unity.util
{
    public static class StringUtil
    {
        // Splits at every occurrence of sep; empty pieces are kept.
        public static string[] Split(string s, string sep)
        {
            return Split(s, sep, false, false, false);
        }

        // trim: trims each piece; skipEmpty: leaves out empty pieces; last flag unused by the game (always false).
        public static string[] Split(string s, string sep, bool trim, bool skipEmpty, bool unused)
        {
            if (s == null) return new string[0];
            List<string> list = new List<string>();
            foreach (string p in s.Split(sep))
            {
                string t = trim ? p.Trim() : p;
                if (skipEmpty && t.Length == 0) continue;
                list.Add(t);
            }
            return list.ToArray();
        }

        public static int[] SplitIntegers(string s, string sep)
        {
            string[] a = Split(s, sep);
            int[] r = new int[a.Length];
            for (int i = 0; i < a.Length; i++) r[i] = int.Parse(a[i].Trim());
            return r;
        }

        public static string Replace(string s, string from, string to)
        {
            return s.Replace(from, to);
        }

        // Fills <0>, <1>, ... with the tab-separated pieces of args.
        public static string Replace(string s, string args)
        {
            if (s == null) return null;
            if (string.IsNullOrEmpty(args)) return s;
            string[] a = args.Split('\t');
            for (int i = 0; i < a.Length; i++) s = s.Replace("<" + i + ">", a[i]);
            return s;
        }

        // Pads s with c to len characters; padLeft=true puts the padding before s (right-aligned).
        public static string FormatString(string s, int len, char c)
        {
            return FormatString(s, len, c, true);
        }

        public static string FormatString(string s, int len, char c, bool padLeft)
        {
            return padLeft ? s.PadLeft(len, c) : s.PadRight(len, c);
        }

        // Lines of a UTF-8 text file in the jar; CR and empty lines are dropped.
        public static string[] LoadStringArray(JarInflater jar, string name)
        {
            string text = Encoding.UTF8.GetString(jar.GetData(name)).TrimStart('\uFEFF');
            List<string> list = new List<string>();
            foreach (string l in text.Split('\n'))
            {
                string t = l.TrimEnd('\r');
                if (t.Length > 0) list.Add(t);
            }
            return list.ToArray();
        }
    }

    public static class StringEx
    {
        public static int Length(string s) { return s.Length; }
        public static char CharAt(string s, int i) { return s[i]; }
        // Java substring(begin, end).
        public static string SubstringJ(string s, int begin, int end) { return s.Substring(begin, end - begin); }
        public static string SubstringJ(string s, int begin) { return s.Substring(begin); }
        public static byte[] GetBytes(string s) { return Encoding.UTF8.GetBytes(s); }
    }

    public static class BitUtil
    {
        public static bool Check(int v, int bits) { return (v & bits) != 0; }
        public static bool Check(long v, long bits) { return (v & bits) != 0; }
        public static int On(int v, int bits) { return v | bits; }
        public static int Off(int v, int bits) { return v & ~bits; }
    }
}
