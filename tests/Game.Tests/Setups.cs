using main;

namespace Game.Tests
{
    // ゲームでは何か月、何年もかかる状態を、ゲーム自身のクラスで用意する (`setup NAME`)
    public static partial class Setups
    {
        public static void Money1M() { AppData.GetInstance().save_.lngs[0] += 1000000; }
    }
}
