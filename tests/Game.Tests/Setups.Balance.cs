using data;
using game;
using main;

namespace Game.Tests
{
    public static partial class Setups
    {
        // 今のランクのランクアップ条件を、満たしていない条件から順に、その条件が読む値だけで満たす
        // (ゲーム機は 設置 と同じく BaseGameData.Build で空いた床に置き、お客は来店するようになる)
        public static void RankUpTermsMet()
        {
            AppData apdat = AppData.GetInstance();
            UserData udat = UserData.GetInstance();
            RankUpTerm term = apdat.rankUpTerm_[udat.nowRank_];
            while (!RankUpTerm.ChRankUpTerm(udat.nowRank_))
            {
                int i = System.Array.IndexOf(RankUpTerm.rankUpTerm_ch, false), value = term.termValues_[i];
                switch (term.terms_[i])
                {
                    case RankUpTerm.TERMTYPE_MONTHSELL: udat.monthSellTop = value; break;
                    case RankUpTerm.TERMTYPE_TENANTNUM: Build(0); break;
                    case RankUpTerm.TERMTYPE_TENANT: Build(value); break;
                    case RankUpTerm.TERMTYPE_CHARANUM:
                        System.Array.Find(apdat.guestData_, g => g.state_ == GuestData.STATE_UNFINDED && g.charaType_ == GuestData.CHARATYPE_GUEST).ChangeState(GuestData.STATE_FINDED);
                        break;
                    case RankUpTerm.TERMTYPE_TOWNPOPULAR: udat.AddPopularActBonus(value - RankUpTerm.rankUpTerm_value[i]); break;
                    case RankUpTerm.TERMTYPE_TM_VICTORYNUM: udat.tmTotalData_[1] = value; break;
                    case RankUpTerm.TERMTYPE_HSC_ACHIEVENUM: udat.hscAchieveNum_ = value; break;
                    default: throw new System.NotSupportedException("rank-up term " + term.terms_[i]);
                }
            }
        }

        // 持っているゲーム機 baseGameId を空いた床に置く (設置のあとと同じく専門ｺｰﾅｰを数え直す)
        static void Build(int baseGameId)
        {
            foreach (Mapchip[] row in AppData.GetInstance().mapchip_)
            {
                foreach (Mapchip chip in row)
                {
                    if (chip.GetGameMachine() != null || (chip.flag_ & Mapchip.FLAG_BUILDAREA) == 0) continue;
                    BaseGameData.Build(chip.address_, GameData.GetPlainGameData(baseGameId), SpCornerData.GetSetMathDirectInfo(chip), false, false);
                    SpCornerData.Update_spCornerAll();
                    return;
                }
            }
            throw new System.InvalidOperationException("no free floor");
        }
    }
}
