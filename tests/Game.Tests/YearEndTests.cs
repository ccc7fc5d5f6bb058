using System.Globalization;
using Xunit;

namespace Game.Tests
{
    public class YearEndTests
    {
        // 1年目の終わりにｸﾘｱﾎﾟｲﾝﾄ発表 (お店の所持金から計算、ハイスコアと称号)、ゲームは続き、ｽﾋﾟｰﾄﾞが変えられ、再起動後も効く
        [Fact]
        public void YearEndShowsClearPointsThenSpeedCanBeChangedAndStays()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Until("1年1月2週", "wait 50");
            run.Until("[soft1] ﾒﾆｭｰ", "wait 20\nkey SOFT2");
            run.Send("setup YearEnd");
            run.Until("ｸﾘｱﾎﾟｲﾝﾄ発表", "wait 50", 10);
            // 所持金は… お店の所持金 (上の帯と同じ額)、その W_MONEY 倍が最初の点
            run.Until("所持金は…", "wait 10\nkey SELECT");
            string shown = run.Until(",167 ", "wait 5");
            long money = GameTests.Money(shown);
            Assert.Matches(@"\d+,167 " + money.ToString("N0", CultureInfo.InvariantCulture) + "円", shown);
            string first = run.Until("つづきまして…", "wait 10\nkey SELECT");
            Assert.Matches(@"\d+,118 " + ((long)(money * 0.005f)).ToString("N0", CultureInfo.InvariantCulture) + "点", first);
            run.Until("ハイスコア更新！", "wait 10\nkey SELECT", 200);
            run.Until("銅のﾄﾛﾌｨｰ", "key SELECT\nwait 20");
            Assert.Contains("2年1月", run.Until("[soft1] ﾒﾆｭｰ", "wait 20\nkey SELECT"));

            // ｼｽﾃﾑ > 設定変更 > ｽﾋﾟｰﾄﾞ
            run.Send("key SOFT1\nwait 5\nkey DOWN\nkey DOWN\nkey DOWN\nkey DOWN\nkey SELECT\nwait 5\nkey DOWN\nkey SELECT\nwait 10");
            Assert.Matches(@"ｽﾋﾟｰﾄﾞ\n\d+,142 普通", run.Until("ｽﾋﾟｰﾄﾞ", "wait 5"));
            run.Send("key DOWN\nwait 2\nkey RIGHT\nwait 5");
            Assert.Matches(@"ｽﾋﾟｰﾄﾞ\n\d+,142 高速", run.Screen());
            run.Send("key SOFT2\nwait 5");
            run.Until("[soft1] ﾒﾆｭｰ", "wait 5");
            run.Quit();

            run.Boot();
            run.Send("setup PrintTargetFps");
            run.Screen();
            Assert.Contains("[fps] 30", run.Log.ToString());
            run.Quit();
        }
    }
}
