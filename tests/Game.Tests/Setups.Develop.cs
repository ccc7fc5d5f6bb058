using main;
using game;

namespace Game.Tests
{
    // ﾊｲｽｺｱﾁｬﾚﾝｼﾞ・ゲーム開発: お店のﾗﾝｸｱｯﾌﾟで開くところまで (ランクとそのイベント)
    public static partial class Setups
    {
        static void RankTo(int rank)
        {
            AppData apdat = AppData.GetInstance();
            UserData udat = UserData.GetInstance();
            while (udat.nowRank_ < rank)
            {
                data.RankUpTerm.UpRank();
                apdat.ExecEvent(48 + udat.nowRank_, apdat.save_.strs[0] + "\t" + udat.nowRank_, null);
            }
        }

        // ランク1: ﾊｲｽｺｱﾁｬﾚﾝｼﾞが開く
        public static void Rank1() { RankTo(1); }

        // ランク3: ゲーム開発が開く
        public static void Rank3() { RankTo(3); }

        // お客がみな鍛えられている (ﾊｲｽｺｱﾁｬﾚﾝｼﾞの目標に届く)
        public static void StrongGuests()
        {
            foreach (data.GuestData guest in AppData.GetInstance().guestData_)
            {
                for (int i = 0; i < guest.param_.Length; i++) guest.param_[i] = 500;
            }
        }

        // 満足ポイントが20: 難度1 (費用10) を払うと、難度2 (費用20) の分は残らない
        public static void Heart20() { UserData.GetInstance().heartNum_ = 20; }

        // 満足ポイントを使い切っている
        public static void NoHeart() { UserData.GetInstance().heartNum_ = 0; }

        // どのジャンルにも開発ポイント (ﾊｲｽｺｱﾁｬﾚﾝｼﾞや交流会で貯まるもの) と、開発に使う攻略本がもう1冊
        public static void DevelStock()
        {
            AppData apdat = AppData.GetInstance();
            foreach (data.BaseGameData bgd in apdat.baseGameData_) bgd.AddDataParam(0, 100);
            apdat.itemData_[4].AddItem();
        }
    }
}
