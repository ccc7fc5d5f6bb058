using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    // ｼｮｯﾌﾟ、交流 > ゲーム交流会、行動 > 設定変更とクレーンの景品、情報、ｼｽﾃﾑ > 設定変更、タイトルの削除する
    public class MenuJobsTests
    {
        // メニュー(設置 [大会] 交流 行動 [ｼｮｯﾌﾟ] 情報 ｼｽﾃﾑ)の項目を選ぶ: 設置から上へ up 回(ｼｽﾃﾑが1)
        static void MenuUp(GameRun run, int up)
        {
            run.Send("key SOFT1\nwait 5");
            for (int i = 0; i < up; i++) run.Send("key UP\nwait 2");
            run.Send("key SELECT\nwait 10");
        }

        static void CloseTalks(GameRun run) { run.Until("[soft1] ﾒﾆｭｰ", "wait 10\nkey SELECT"); }

        // 設置 > ｹﾞｰﾑ機 の down 個目を置き、マップに戻る
        static void Place(GameRun run, int down)
        {
            run.Send("key SOFT1\nwait 5\nkey SELECT\nwait 10\nkey SELECT\nwait 20");
            run.Until("ｹﾞｰﾑ機", "wait 5");
            for (int i = 0; i < down; i++) run.Send("key DOWN\nwait 3");
            run.Send("key SELECT\nwait 20");
            run.Until("どこに設置しますか", "wait 5");
            run.Send("key SELECT\nwait 20");
            run.Until("[soft1] ﾒﾆｭｰ", "key SOFT2\nwait 10");
        }

        static Dictionary<string, int[]> Guests(GameRun run)
        {
            int from = run.Log.Length;
            run.Send("setup PrintGuests");
            run.Screen();
            var d = new Dictionary<string, int[]>();
            foreach (Match m in Regex.Matches(run.Log.ToString(from, run.Log.Length - from), @"\[guest\] (\S+) (\d+) (\d+)"))
                d[m.Groups[1].Value] = new[] { int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value) };
            return d;
        }

        // ｼｮｯﾌﾟ(ランク4で開く): 買うと代金が減り、アイテム一覧に載る。お金が足りなければ買えない
        [Fact]
        public void ShopSellsAnItemForItsPriceAndRefusesWithoutMoney()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Send("setup Money1M\nsetup Rank4\nwait 5");
            CloseTalks(run);
            MenuUp(run, 3);
            run.Until("ｱｲﾃﾑの購入", "wait 5\nkey SELECT");
            run.Send("key SELECT\nwait 10");
            long before = GameTests.Money(run.Until("くまのぬいぐるみ", "wait 5"));
            run.Send("key SELECT\nwait 10");
            run.Until("購入数を決めてね", "wait 5");
            run.Send("key RIGHT\nwait 3\nkey SELECT\nwait 10");
            Assert.Equal(before - 2 * 300, GameTests.Money(run.Until("まいどあり", "wait 5")));
            run.Send("key SOFT2\nwait 10\nkey SOFT2\nwait 10");
            MenuUp(run, 2);
            run.Send("key DOWN\nwait 2\nkey DOWN\nwait 2\nkey DOWN\nwait 2\nkey DOWN\nwait 2\nkey SELECT\nwait 10");
            Assert.Contains("くまのぬいぐるみ", run.Until("アイテム一覧", "wait 5"));
            run.Send("key SOFT2\nwait 10");

            run.Send("setup Money100");
            MenuUp(run, 3);
            run.Until("ｱｲﾃﾑの購入", "wait 5\nkey SELECT");
            run.Send("key SELECT\nwait 10\nkey DOWN\nwait 2\nkey SELECT\nwait 10");
            string refused = run.Screen();
            Assert.DoesNotContain("購入数を決めてね", refused);
            Assert.Equal(100, GameTests.Money(refused));
            run.Quit();
        }
    }
}
