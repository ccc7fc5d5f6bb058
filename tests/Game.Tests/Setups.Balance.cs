using main;

namespace Game.Tests
{
    public static partial class Setups
    {
        // 月間収入の最高額をランクアップ条件(rankUpTerm 0 の 月間収入)に届かせる。ほかの条件は開店時の店が満たしている
        public static void RankUpSellMet()
        {
            game.UserData.GetInstance().monthSellTop = AppData.GetInstance().rankUpTerm_[0].termValues_[0];
        }
    }
}
