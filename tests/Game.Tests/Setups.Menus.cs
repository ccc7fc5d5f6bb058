using System;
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

        // 画面の数字は絵(空の代わり)なので、お客のﾊﾟﾗﾒｰﾀの合計と仲良しﾎﾟｲﾝﾄの合計を1行ずつ書き出す
        public static void PrintGuests()
        {
            foreach (GuestData g in AppData.GetInstance().guestData_)
            {
                if (g.state_ != 1) continue;
                int friend = 0;
                foreach (int p in g.goodFriend_) friend += p;
                Console.WriteLine("[guest] " + g.name_ + " " + (g.GetParam(0) + g.GetParam(1) + g.GetParam(2) + g.GetParam(3)) + " " + friend);
            }
        }

        // クレーンゲーム機の設定と、1ﾌﾟﾚｲで使う値(取れやすさを決める難しさの評価、景品とその中身、経験値)を書き出す
        public static void PrintCranes()
        {
            AppData apdat = AppData.GetInstance();
            foreach (game.GameMachine m in game.UserData.GetInstance().gameMachineList_)
            {
                if (m.GetBaseGameData().playHow_ != 4) continue;
                ItemData prize = apdat.itemData_[m.GetUfoItem()];
                Console.WriteLine("[crane] " + m.gameDifficult_ + " " + m.GetGameMachineDifficultEva() + " " + m.GetAddExp() + " " + prize.name_ + " " + prize.ufoItemGetParam_[0]);
            }
        }
    }
}
