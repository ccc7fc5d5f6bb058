using System;
using System.IO;
using bririlin.unity.host;

namespace Game.Tests
{
    // The game as its own start runs it (main.Main.Start and the host), with one more command for the tests:
    // `setup NAME` calls Setups.NAME between frames, to set up a late state (a rank, money, flags) through the game's classes.
    public static class Program
    {
        public static void Main(string[] args)
        {
            Host.Run(main.Main.Start(), new SetupReader(Console.In), Console.Out);
        }

        sealed class SetupReader : TextReader
        {
            readonly TextReader in_;
            public SetupReader(TextReader input) { in_ = input; }

            public override string ReadLine()
            {
                string line;
                while ((line = in_.ReadLine()) != null && line.StartsWith("setup "))
                {
                    typeof(Setups).GetMethod(line.Substring(6).Trim()).Invoke(null, null);
                }
                return line;
            }
        }
    }
}
