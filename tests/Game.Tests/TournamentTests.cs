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

        // 画面の日付を週で数える
        static int Week(string screen)
        {
            var d = Regex.Match(screen, @"(\d+)年(\d+)月(\d)週").Groups;
            return (int.Parse(d[1].Value) * 12 + int.Parse(d[2].Value)) * 4 + int.Parse(d[3].Value);
        }

        // description の大会に name で出場し、試合を見届けてマップに戻る。開催の画面、その後マップまでに出た画面、
        // マップの前の最後の画面 (マップで時が進み、お客が払う前のお金) を返す
        static (string opening, string seen, string last) Fight(GameRun run, string description, string name)
        {
            Choose(run, EntryList(run, description), name);
            Assert.Contains(name + "選手で", run.Until("選手で", "wait 5", 5));
            string opening = run.Until("を開催します", "key SELECT\nwait 10"), seen = "", last = opening;
            for (int i = 0; ; i++)
            {
                run.Send("key SELECT\nwait 20");
                string s = run.Screen();
                if (s.Contains("[soft1] ﾒﾆｭｰ")) return (opening, seen, last);
                seen += last = s;
                Assert.True(i < 300, run.Log.ToString());
            }
        }

        // 画面上の満足
        static int Heart(string screen)
        {
            return int.Parse(Regex.Match(screen, @"満足 (\d+)").Groups[1].Value);
        }

        // ランク1 > 大会: 鍛え抜かれたユミは町内ゲーム大会で優勝し、賞金がそのまま入る。何も鍛えていないタロウは
        // レベルアップを重ねた学生ゲーム選手権で負け、お金は変わらず、満足は見せた参加賞だけ一度上がる。
        // 出場したお客は休養に入り、3週で戻る
        [Fact]
        public void ATournamentIsFoughtPaysItsPrizeAndTheGuestRests()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            RankUpTests.RankUp(run);
            run.Send("setup Money1M\nsetup TmEntrants\nsetup TmLevelledUp");
            var won = Fight(run, "町内の腕自慢", "ユミ");
            Assert.Contains("ユミ選手の勝利です!", won.seen);
            Assert.Contains("優勝賞金として", won.seen);
            Assert.Equal(GameTests.Money(won.opening) + 10000, GameTests.Money(won.last));
            var lost = Fight(run, "子供と学生", "タロウ");
            Assert.Contains("試合に敗北", lost.seen);
            Assert.DoesNotContain("優勝賞金として", lost.seen);
            Assert.Equal(GameTests.Money(lost.opening), GameTests.Money(lost.last));
            int prize = int.Parse(Regex.Match(lost.seen, @"参加賞\n\d+,\d+ \+(\d+)").Groups[1].Value);
            Assert.Equal(Heart(lost.opening) + prize, Heart(lost.last));
            Assert.DoesNotContain("[exception]", run.Log.ToString());

            // 休養中: 選んでも出場できない
            string[] names = EntryList(run, "子供と学生");
            Choose(run, names, "ユミ");
            string s;
            Assert.DoesNotContain("選手で", s = run.Screen());
            for (int i = 0; i < 5 && s.Contains("会話ウィンドウ"); i++)
            {
                run.Send("key SELECT\nwait 10");
                s = run.Screen();
            }
            // 3週たつと戻る
            run.Until("[soft1] ﾒﾆｭｰ", "key SOFT2\nwait 5");
            for (int i = 0; Week(run.Screen()) < Week(won.opening) + 3; i++)
            {
                Assert.True(i < 40, run.Log.ToString());
                run.Send("wait 100\nkey SELECT\nwait 5\nkey SOFT2\nwait 5");
            }
            names = EntryList(run, "子供と学生");
            Choose(run, names, "ユミ");
            Assert.Contains("ユミ選手で", run.Until("選手で", "wait 5", 5));
            run.Quit();
        }
    }
}
