using main;

namespace Game.Tests
{
    public static partial class Setups
    {
        // 1年12月4週: 次の週で年が明ける
        public static void YearEnd()
        {
            int[] ints = AppData.GetInstance().save_.ints;
            ints[1] = 0;
            ints[2] = 11;
            ints[3] = 3;
        }

        // 目標フレームレート (ｽﾋﾟｰﾄﾞの設定) をログに出す
        public static void PrintTargetFps() { System.Console.WriteLine("[fps] " + form.FormManager.GetInstance().GetTargetFps()); }
    }
}
