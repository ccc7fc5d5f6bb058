using main;

namespace Game.Tests
{
    // States that take game months or years to reach, set through the game's own classes (`setup NAME`).
    public static partial class Setups
    {
        public static void Money1M() { AppData.GetInstance().save_.lngs[0] += 1000000; }
    }
}
