using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    public class IncomeTests
    {
        // label の行に描かれた数 (情報 > お店情報 3/4)
        static long Row(string screen, string label)
        {
            int y = int.Parse(Regex.Match(screen, @"^\d+,(\d+) " + label + "$", RegexOptions.Multiline).Groups[1].Value);
            Match m = Regex.Match(screen, @"^\d+," + (y + 1) + @" ([\d,]+)$", RegexOptions.Multiline);
            Assert.True(m.Success, "no number on the row of " + label + ":\n" + screen);
            return long.Parse(m.Groups[1].Value.Replace(",", ""));
        }

        // 開店の入金、ゲーム機の購入、プレイ料金 > 情報 > お店情報 3/4 今年の収支: 収入と支出はお店の記録すべての合計で、
        // その差は始めてから増えた所持金
        [Fact]
        public void YearBalanceSumsTheShopsRecords()
        {
            using var run = new GameRun();
            long start = GameTests.Money(GameTests.NewGame(run));
            run.Until("1年1月2週", "wait 20");
            run.Until("[soft1] ﾒﾆｭｰ", "wait 20\nkey SELECT\nwait 20\nkey SOFT2");
            MenuJobsTests.Place(run, "ジャンプマン");
            run.Send("wait 200");
            run.Until("[soft1] ﾒﾆｭｰ", "key SOFT2\nwait 10");
            run.Send("key SOFT1\nwait 10\nkey DOWN\nkey DOWN\nkey DOWN\nkey SELECT\nwait 10\nkey SELECT\nwait 10\nkey RIGHT\nwait 5\nkey RIGHT\nwait 5");
            string s = run.Until("今年の収支", "wait 5");
            long income = Row(s, "収入"), expense = Row(s, "支出");
            Assert.True(expense > 0, s);
            Assert.Equal(GameTests.Money(s) - start, income - expense);
            run.Quit();
        }
    }
}
