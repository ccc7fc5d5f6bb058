using main;

namespace Game.Tests
{
    public static partial class Setups
    {
        public static void NoMoney() { AppData.GetInstance().save_.lngs[0] = 0; }
    }
}
