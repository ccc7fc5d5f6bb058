using data;
using main;

namespace Game.Tests
{
    public static partial class Setups
    {
        // ランク4まで上げ、ランクアップのイベント(49-52: ｼｮｯﾌﾟなどの解放)をゲームと同じく起こす
        public static void Rank4()
        {
            AppData apdat = AppData.GetInstance();
            for (int rank = 1; rank <= 4; rank++)
            {
                RankUpTerm.UpRank();
                apdat.ExecEvent(48 + rank, apdat.save_.strs[0] + "\t" + rank, null);
            }
        }

        public static void NoMoney() { AppData.GetInstance().save_.lngs[0] = 0; }
    }
}
