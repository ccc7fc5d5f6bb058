using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    public class TournamentTests
    {
        // 大会選択で description の大会を選び、出場者の選択の画面 (名前の列) を返す
        static string[] EntryList(GameRun run, string description)
        {
            run.Until("[soft1] ﾒﾆｭｰ", "key SELECT\nwait 10");
            run.Send("key SOFT1\nwait 5\nkey DOWN\nwait 3\nkey SELECT\nwait 20");
            run.Until(description, "key DOWN\nwait 3");
            run.Send("key SELECT\nwait 10");
            run.Until("出場する", "wait 5");
            run.Send("key SELECT\nwait 10");
            return Names(run.Until("出場者の選択", "key SELECT\nwait 10"));
        }

        static string[] Names(string list)
        {
            return Regex.Matches(list, @"^48,\d+ (.+)$", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToArray();
        }

        // 出場者の選択で name にカーソルを合わせて選ぶ (先のページはカーソルが一番下の行で送られる)
        static void Choose(GameRun run, string[] names, string name)
        {
            int i = System.Array.IndexOf(names, name);
            for (int k = 0; k < (i < 0 ? names.Length - 1 : i); k++) run.Send("key DOWN\nwait 2");
            for (int k = 0; i < 0 && k < 20 && names.Last() != name; k++)
            {
                run.Send("key DOWN\nwait 2");
                names = Names(run.Screen());
            }
            run.Send("key SELECT\nwait 10");
        }

        // ランク1 > 大会 > 町内ゲーム大会 > お客を選んで出場 > 試合 > 勝敗・賞金 > マップ。そのお客は休養に入り、3週で戻る
        [Fact]
        public void ATournamentIsFoughtPaysItsPrizeAndTheGuestRests()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Send("setup Money1M\nsetup TmRank1");
            string[] names = EntryList(run, "町内の腕自慢");
            Choose(run, names, "ユミ");
            Assert.Contains("ユミ選手で", run.Until("選手で", "wait 5", 5));
            long joined = GameTests.Money(run.Until("を開催します", "key SELECT\nwait 10"));

            // 試合を見届け、マップに戻るまで (優勝賞金のダイアログの前後でお金を見る)
            string s;
            long prizeBefore = -1, prizeAfter = -1;
            for (int i = 0; ; i++)
            {
                run.Send("key SELECT\nwait 20");
                s = run.Screen();
                if (prizeBefore >= 0 && prizeAfter < 0 && !s.Contains("優勝賞金として")) prizeAfter = GameTests.Money(s);
                if (s.Contains("優勝賞金として")) prizeBefore = GameTests.Money(s);
                if (s.Contains("[soft1] ﾒﾆｭｰ")) break;
                Assert.True(i < 300, run.Log.ToString());
            }
            string log = run.Log.ToString();
            Assert.DoesNotContain("[exception]", log);
            // 勝敗は試合の結果: 決勝で勝てば優勝して賞金、負ければ敗北で賞金なし
            if (log.Contains("優勝おめでとう!"))
            {
                Assert.Contains("ユミ選手の勝利です!", log);
                Assert.Equal(10000, prizeAfter - prizeBefore);
            }
            else
            {
                Assert.Contains("試合に敗北", log);
                Assert.Equal(-1, prizeBefore);
                Assert.Equal(joined, GameTests.Money(s));
            }

            // 休養中: 選んでも出場できない
            names = EntryList(run, "子供と学生");
            Choose(run, names, "ユミ");
            Assert.DoesNotContain("選手で", s = run.Screen());
            for (int i = 0; i < 5 && s.Contains("会話ウィンドウ"); i++)
            {
                run.Send("key SELECT\nwait 10");
                s = run.Screen();
            }
            // 3週たつと戻る
            run.Until("[soft1] ﾒﾆｭｰ", "key SOFT2\nwait 5");
            run.Until("4週", "wait 100\nkey SELECT\nwait 5\nkey SOFT2\nwait 5");
            names = EntryList(run, "子供と学生");
            Choose(run, names, "ユミ");
            Assert.Contains("ユミ選手で", run.Until("選手で", "wait 5", 5));
            run.Quit();
        }
    }
}
