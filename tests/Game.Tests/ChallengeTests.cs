using Xunit;

namespace Game.Tests
{
    // 行動 > ﾊｲｽｺｱﾁｬﾚﾝｼﾞ > 挑戦する3人の画面
    public class ChallengeTests
    {
        // 3人の行で決定しても始まらず満足ポイントも減らない。挑戦するの行で決定すると払って始まる
        [Fact]
        public void ChallengeStartsOnlyFromItsRow()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Send("setup Rank1\nsetup Heart20\nwait 5");
            run.Until("[soft1] ﾒﾆｭｰ", "key SELECT\nwait 20");
            run.Send("key SOFT1\nwait 5\nkey DOWN\nkey DOWN\nkey DOWN\nkey SELECT\nwait 10\nkey SELECT\nwait 20");
            run.Until("挑戦するジャンル", "wait 5");
            run.Send("key SELECT\nwait 20");
            run.Until("挑戦する!", "wait 5");
            run.Send("key SELECT\nwait 20");
            run.Until("挑戦する3人", "wait 5");
            run.Send("key SELECT\nwait 20");
            string row = run.Screen();
            Assert.Contains("挑戦する3人", row);
            Assert.Contains("満足 20", row);
            run.Send("key UP\nwait 2\nkey SELECT\nwait 20");
            Assert.Contains("満足 10", run.Until("プレイ中", "wait 5"));
            run.Quit();
        }
    }
}
