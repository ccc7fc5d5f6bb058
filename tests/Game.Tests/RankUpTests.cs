using Xunit;

namespace Game.Tests
{
    public class RankUpTests
    {
        // 開店の資金が届いた後(1月2週から) > ﾒﾆｭｰ > 行動 > お店のﾗﾝｸｱｯﾌﾟ の画面。setup があれば開く前に条件をそれで満たす
        static string RankUpScreen(GameRun run, string setup)
        {
            if (run.Screen().Contains("1年1月1週")) run.Until("2週", "wait 50");
            if (setup != null) run.Send("setup " + setup + "\nwait 2");
            run.Until("[soft1] ﾒﾆｭｰ", "key SELECT\nwait 10\nkey SOFT2\nwait 10");
            MenuJobsTests.Menu(run, "行動", "お店のﾗﾝｸｱｯﾌﾟ");
            return run.Until("のランクアップ条件", "wait 5");
        }

        // 今のランクの条件を満たして 申請する でランクを1つ上げ、ランクアップの会話と演出を閉じてマップに戻る
        internal static void RankUp(GameRun run)
        {
            Assert.Contains("ランクアップする!", RankUpScreen(run, "RankUpTermsMet"));
            run.Send("key SELECT\nwait 20");
            run.Until("[soft1] ﾒﾆｭｰ", "key SELECT\nwait 20");
        }

        // 条件を満たした店は 申請する でランクが上がり、ﾒﾆｭｰに 大会 が出る
        [Fact]
        public void ShopMeetingTheTermsRanksUpAndTournamentsOpen()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            RankUp(run);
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
            GameTests.NewGame(run);
            Assert.Contains("申請する", RankUpScreen(run, null));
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
