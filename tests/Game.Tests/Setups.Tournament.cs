using main;

namespace Game.Tests
{
    public static partial class Setups
    {
        // お店のランク1 (イベント49: 大会とﾊｲｽｺｱﾁｬﾚﾝｼﾞが開く)、ランクアップの画面と同じ順で
        public static void TmRank1()
        {
            AppData apdat = AppData.GetInstance();
            data.RankUpTerm.UpRank();
            apdat.ExecEvent(49, apdat.save_.strs[0] + "\t" + game.UserData.GetInstance().nowRank_, null);
        }
    }
}
