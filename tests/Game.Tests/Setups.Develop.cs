using main;
using game;

namespace Game.Tests
{
    // ﾊｲｽｺｱﾁｬﾚﾝｼﾞ・ゲーム開発
    public static partial class Setups
    {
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

        // どのジャンルにも開発ポイント (ﾊｲｽｺｱﾁｬﾚﾝｼﾞや交流会で貯まるもの) と、開発に使う攻略本がもう1冊
        public static void DevelStock()
        {
            AppData apdat = AppData.GetInstance();
            foreach (data.BaseGameData bgd in apdat.baseGameData_) bgd.AddDataParam(0, 100);
            apdat.itemData_[4].AddItem();
        }
    }
}
