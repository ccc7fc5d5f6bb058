using Xunit;

namespace Game.Tests
{
    public class RankUpTests
    {
        // 開店の資金が届いた後(1月2週) > ﾒﾆｭｰ > 行動 > お店のﾗﾝｸｱｯﾌﾟ の画面
        static string RankUpScreen(GameRun run, bool termsMet)
        {
            GameTests.NewGame(run);
            run.Until("2週", "wait 50");
            run.Until("[soft1] ﾒﾆｭｰ", "key SELECT\nwait 10\nkey SOFT2\nwait 10");
            if (termsMet) run.Send("setup RankUpSellMet\nwait 1");
            run.Send("key SOFT1\nwait 5\nkey DOWN\nkey DOWN\nkey SELECT\nwait 10");
            run.Until("お店のﾗﾝｸｱｯﾌﾟ", "wait 5");
            run.Send("key SELECT\nwait 10");
            return run.Until("のランクアップ条件", "wait 5");
        }

        // 条件を満たした店は 申請する でランクが上がり、ﾒﾆｭｰに 大会 が出る
        [Fact]
        public void ShopMeetingTheTermsRanksUpAndTournamentsOpen()
        {
            using var run = new GameRun();
            Assert.Contains("ランクアップする!", RankUpScreen(run, true));
            run.Send("key SELECT\nwait 20");
            run.Until("[soft1] ﾒﾆｭｰ", "key SELECT\nwait 10\nkey SOFT2\nwait 10");
            run.Send("key SOFT1\nwait 5");
            string menu = run.Screen();
            Assert.Contains("大会", menu);
            Assert.DoesNotContain("[exception]", run.Log.ToString());
            run.Quit();
        }

        // 月間収入が足りない店は 申請する で断られ、ﾒﾆｭｰに 大会 は出ない
        [Fact]
        public void ShopShortOfTheTermsIsRefused()
        {
            using var run = new GameRun();
            Assert.Contains("申請する", RankUpScreen(run, false));
            run.Send("key SELECT\nwait 20");
            run.Until("[soft1] ﾒﾆｭｰ", "key SELECT\nwait 10\nkey SOFT2\nwait 10");
            run.Send("key SOFT1\nwait 5");
            string menu = run.Screen();
            Assert.Contains("行動", menu);
            Assert.DoesNotContain("大会", menu);
            run.Quit();
        }
    }
}
