using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    // 行動 > ﾊｲｽｺｱﾁｬﾚﾝｼﾞ と ゲーム開発 (お店のﾗﾝｸｱｯﾌﾟで開く)
    public class DevelopTests
    {
        // 会話と窓を閉じてマップへ
        static string ToMap(GameRun run)
        {
            for (int i = 0; ; i++)
            {
                string s = run.Screen();
                if (s.Contains("[soft1] ﾒﾆｭｰ")) return s;
                Assert.True(i < 40, "not back on the map:\n" + s);
                run.Send(s.Contains("[soft2] 戻る") ? "key SOFT2\nwait 10" : "key SELECT\nwait 20");
            }
        }

        // メニュー > 行動 > 上から n 番目
        static void Action(GameRun run, int n)
        {
            run.Send("key SOFT1\nwait 5\nkey DOWN\nwait 1\nkey DOWN\nwait 1\nkey DOWN\nwait 1\nkey SELECT\nwait 10");
            for (int i = 0; i < n; i++) run.Send("key DOWN\nwait 1");
            run.Send("key SELECT\nwait 20");
        }

        // ﾊｲｽｺｱﾁｬﾚﾝｼﾞ > ジャンル > 挑戦する!
        static string Challenge(GameRun run)
        {
            Action(run, 0);
            run.Until("挑戦するジャンル", "wait 5");
            run.Send("key SELECT\nwait 20");
            run.Until("挑戦する!", "wait 5");
            run.Send("key SELECT\nwait 20");
            return run.Screen();
        }

        // 満足ポイントを払って3人が挑戦し、目標に届けばﾊｲｽｺｱ更新と達成ﾎﾞｰﾅｽ。払ったので次の挑戦の分は足りない
        [Fact]
        public void HighScoreChallengePaidInPointsGivesItsBonus()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Send("setup Rank1\nsetup StrongGuests\nsetup Heart20\nwait 5");
            ToMap(run);
            string members = Challenge(run);
            Assert.Contains("挑戦する3人", members);
            Assert.Contains("目標 50", members);
            run.Send("key SELECT\nwait 20");
            Assert.Contains("やりました", run.Until("ﾊｲｽｺｱ更新", "key SELECT\nwait 50", 20));
            Assert.Contains("パズルゲーム", run.Until("達成ﾎﾞｰﾅｽ", "key SELECT\nwait 50"));
            ToMap(run);
            Assert.Contains("満足ポイントが足りません", Challenge(run));
            run.Quit();
            Assert.DoesNotContain("[exception]", run.Log.ToString());
        }

        // 満足ポイントが費用に足りなければ挑戦できない
        [Fact]
        public void HighScoreChallengeRefusedWithTooFewPoints()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Send("setup Rank1\nsetup NoHeart\nwait 5");
            ToMap(run);
            string refused = Challenge(run);
            Assert.Contains("満足ポイントが足りません", refused);
            Assert.DoesNotContain("挑戦する3人", refused);
            run.Quit();
        }
    }
}
