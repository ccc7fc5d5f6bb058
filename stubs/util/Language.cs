// Stand-in for the maker's framework bririlin.unity.util: Language (text lookup; Japanese is the language here) and Log (console).
using System;

namespace bririlin.unity.util
{
    public static class Language
    {
        // The game's texts are written in Japanese, so the text is its own translation.
        public static string LT(string text)
        {
            return text;
        }

        // Fills <0>, <1>, ... from the tab-separated args; an empty text shows args itself.
        public static string LT(string text, string args)
        {
            if (string.IsNullOrEmpty(text)) return args ?? string.Empty;
            return StringUtil.Replace(text, args);
        }

        public static string LT(string text, long arg)
        {
            return LT(text, string.Empty + arg);
        }

        public static string GetLanguageCode() { return "ja-JP"; }
        public static bool Japanese() { return true; }
        public static bool English() { return false; }
    }

    public static class Log
    {
        public static void Info(string msg) { Console.WriteLine(msg); }
        public static void Info(Exception e) { Console.WriteLine(e); }
        public static void Info(string msg, Exception e)
        {
            Console.WriteLine(msg);
            if (e != null) Console.WriteLine(e);
        }
    }
}
