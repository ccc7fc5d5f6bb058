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

        // 開店の日、最初の所持金で一番安いゲーム機が置ける
        [Fact]
        public void FirstMachineCanBePlacedOnTheFirstDay()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Send("key SOFT1\nwait 5\nkey SELECT\nwait 10");
            run.Until("ｹﾞｰﾑ機", "key SELECT\nwait 10");
            run.Send("key RIGHT\nkey DOWN\nkey SELECT\nwait 10");
            long before = GameTests.Money(run.Until("どこに設置しますか", "wait 5"));
            run.Send("key SELECT\nwait 10");
            string placed = run.Screen();
            Assert.Contains("1年1月1週", placed);
            Assert.DoesNotContain("お金が足りません", placed);
            Assert.True(GameTests.Money(placed) < before);
            run.Quit();
        }
    }
}
