using System;
using System.IO;
using bririlin.unity.host;

namespace Game.Tests
{
    // ゲーム自身の開始 (main.Main.Start とホスト) で動かし、テスト用のコマンドを1つ足す: `setup NAME` はフレームの合間に
    // Setups.NAME を呼び、先の状態 (お金、ポイント、満たした条件) をゲームのクラスで用意する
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
