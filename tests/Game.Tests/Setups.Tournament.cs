using data;
using main;

namespace Game.Tests
{
    public static partial class Setups
    {
        static GuestData Guest(string name) { return System.Array.Find(AppData.GetInstance().guestData_, g => g.name_ == name); }

        // 大会の出場者: ユミは鍛え抜かれ (ｹﾞｰﾑ 10000: 試合の強さが最高)、タロウは何も鍛えていない (ﾊﾟﾗﾒｰﾀがみな 0)
        public static void TmEntrants()
        {
            Guest("ユミ").param_[GuestData.PARAM_GAME] = 10000;
            System.Array.Clear(Guest("タロウ").param_);
        }

        // 学生ゲーム選手権はリベンジのたびにレベルアップを重ね、相手の強さに 1000 が乗っている
        public static void TmLevelledUp() { AppData.GetInstance().tmData_[1].tm_[TMData.TM_LVUP_ADD_SUM] = 1000; }
    }
}
