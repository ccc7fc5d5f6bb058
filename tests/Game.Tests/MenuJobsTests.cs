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

        // 交流 > ゲーム交流会: ゲーム機と選んだ参加者で開くと満足ポイントを払い、参加者のﾊﾟﾗﾒｰﾀと仲良しが上がる。ポイントが足りなければ開けない
        [Fact]
        public void GameMeetingRaisesTheGuestsAndNeedsPoints()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            var before = Guests(run);
            run.Send("key SOFT1\nwait 5\nkey DOWN\nwait 2\nkey SELECT\nwait 10\nkey SELECT\nwait 10");
            run.Until("使うゲーム機を選びましょう", "wait 5");
            run.Send("key SELECT\nwait 10");
            run.Until("開催する", "wait 5\nkey SELECT");
            // 参加希望者から先頭の1人を外して開く
            run.Send("key DOWN\nwait 3\nkey SELECT\nwait 10");
            string left = Regex.Match(run.Until("参加希望者", "wait 5"), @"(?m)^48,\d+ (\S+)").Groups[1].Value;
            run.Send("key SOFT1\nwait 5");
            Assert.DoesNotContain(left, run.Screen());
            run.Send("key SOFT2\nwait 10\nkey DOWN\nwait 3\nkey SELECT\nwait 10");
            run.Until("開催中", "wait 5");
            string list = run.Until("参加者一覧", "wait 40\nkey SELECT");
            var after = Guests(run);
            int raised = 0;
            foreach (Match m in Regex.Matches(list, @"\d+,\d+ (\S+)"))
            {
                if (!before.ContainsKey(m.Groups[1].Value)) continue;
                Assert.True(after[m.Groups[1].Value][0] > before[m.Groups[1].Value][0], m.Groups[1].Value);
                Assert.True(after[m.Groups[1].Value][1] > before[m.Groups[1].Value][1], m.Groups[1].Value);
                raised++;
            }
            Assert.True(raised >= 2, list);
            Assert.DoesNotContain(left, list);
            Assert.Equal(before[left][0], after[left][0]);

            // 同じ顔ぶれでもう一度: 満足ポイントが足りない
            run.Send("key SELECT\nwait 10");
            run.Until("開催する", "wait 5\nkey SELECT");
            run.Send("key SELECT\nwait 10");
            string refused = run.Screen();
            Assert.DoesNotContain("開催中", refused);
            var again = Guests(run);
            foreach (var g in after) Assert.Equal(g.Value[0], again[g.Key][0]);
            run.Quit();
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
            string shop = run.Until("価格", "wait 5");
            long before = GameTests.Money(shop);
            string item = Regex.Match(shop, @"(?m)^50,137 (\S+)$").Groups[1].Value;
            Assert.NotEqual("", item);
            // 1個、続けて2個買う: 1個の値段の1倍と2倍が減る
            run.Send("key SELECT\nwait 10");
            run.Until("購入数を決めてね", "wait 5");
            run.Send("key SELECT\nwait 10");
            long one = GameTests.Money(run.Until("まいどあり", "wait 5"));
            run.Send("key SELECT\nwait 10");
            run.Until("購入数を決めてね", "wait 5\nkey SELECT");
            run.Send("key RIGHT\nwait 3\nkey SELECT\nwait 10");
            long three = GameTests.Money(run.Until("まいどあり", "wait 5"));
            Assert.True(before > one);
            Assert.Equal(2 * (before - one), one - three);
            run.Send("key SOFT2\nwait 10\nkey SOFT2\nwait 10");
            MenuUp(run, 2);
            run.Send("key DOWN\nwait 2\nkey DOWN\nwait 2\nkey DOWN\nwait 2\nkey DOWN\nwait 2\nkey SELECT\nwait 10");
            Assert.Contains(item, run.Until("アイテム一覧", "wait 5"));
            run.Send("key SOFT2\nwait 10");

            run.Send("setup NoMoney");
            MenuUp(run, 3);
            run.Until("ｱｲﾃﾑの購入", "wait 5\nkey SELECT");
            run.Send("key SELECT\nwait 10\nkey SELECT\nwait 10");
            string refused = run.Screen();
            Assert.DoesNotContain("購入数を決めてね", refused);
            Assert.Equal(0, GameTests.Money(refused));
            run.Quit();
        }

        static string[] Crane(GameRun run)
        {
            int from = run.Log.Length;
            run.Send("setup PrintCranes");
            run.Screen();
            return Regex.Match(run.Log.ToString(from, run.Log.Length - from), @"\[crane\] (.*)").Groups[1].Value.Split(' ');
        }

        // クレーンゲーム機: ゲーム機情報 > 景品変更 で景品(取れたときにもらえるもの)が、行動 > 設定変更 でアームの強さ(取れやすさ)が変わる
        [Fact]
        public void CranePrizeAndArmStrengthChangeWhatAPlayGives()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Send("setup Money1M");
            Place(run, 2);
            string[] before = Crane(run);

            run.Send("key SELECT\nwait 10");
            run.Until("景品変更", "wait 5");
            run.Send("key SELECT\nwait 10");
            string first = run.Until("景品の選択", "wait 5");
            Assert.Contains(before[3], first);
            run.Send("key DOWN\nwait 3");
            string second = run.Screen();
            run.Send("key SELECT\nwait 10");
            run.Until("景品変更", "wait 5\nkey SELECT");
            run.Send("key SOFT2\nwait 10");
            string[] prize = Crane(run);
            Assert.NotEqual(before[3], prize[3]);
            Assert.Contains(prize[3], second);
            // 景品の説明(景品GETで何がもらえるか)は景品ごと
            Assert.Equal(before[4] == prize[4], first.Substring(first.IndexOf("景品GETで")) == second.Substring(second.IndexOf("景品GETで")));

            run.Send("key SOFT1\nwait 5\nkey DOWN\nwait 2\nkey DOWN\nwait 2\nkey SELECT\nwait 10\nkey DOWN\nwait 2\nkey SELECT\nwait 10");
            run.Until("設定の変更", "wait 5\nkey SELECT");
            Assert.Contains("普通", run.Until("アームの強さ", "key DOWN\nwait 3", 10));
            run.Send("key RIGHT\nwait 3\nkey RIGHT\nwait 3");
            Assert.Contains("最高", run.Screen());
            run.Send("key SOFT2\nwait 10");
            string[] strong = Crane(run);
            Assert.Equal("4", strong[0]);
            Assert.True(int.Parse(strong[1]) < int.Parse(prize[1]), "catching is easier with the strongest arm");
            Assert.NotEqual(prize[2], strong[2]);
            run.Quit();
        }

        // 情報: 置いたゲーム機がゲーム機一覧に、店に来たお客がお客一覧に出る
        [Fact]
        public void InfoScreensShowThePlacedMachineAndTheGuests()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Send("setup Money1M");
            run.Send("key SOFT1\nwait 5\nkey UP\nwait 2\nkey UP\nwait 2\nkey SELECT\nwait 10\nkey DOWN\nwait 2\nkey DOWN\nwait 2\nkey DOWN\nwait 2\nkey SELECT\nwait 10");
            Assert.DoesNotContain("ぬいぐるみキャッチャー", run.Until("ｹﾞｰﾑ機一覧", "wait 5"));
            run.Send("key SOFT2\nwait 10");
            Place(run, 2);
            run.Send("wait 400");
            CloseTalks(run);
            MenuUp(run, 2);
            run.Send("key DOWN\nwait 2\nkey DOWN\nwait 2\nkey DOWN\nwait 2\nkey SELECT\nwait 10");
            run.Until("ｹﾞｰﾑ機一覧", "wait 5");
            run.Until("ぬいぐるみキャッチャー", "key DOWN\nwait 2", 10);
            run.Send("key SOFT2\nwait 10");
            MenuUp(run, 2);
            run.Send("key DOWN\nwait 2\nkey SELECT\nwait 10");
            var guests = Guests(run);
            string list = run.Until("お客一覧", "wait 5");
            Assert.Contains("タロウ", list);
            foreach (Match m in Regex.Matches(list, @"^48,\d+ (\S+)", RegexOptions.Multiline))
                Assert.True(guests.ContainsKey(m.Groups[1].Value), m.Groups[1].Value);
            run.Quit();
        }

        // 設定画面で名前 name と同じ行に書かれた値
        static string Setting(string screen, string name)
        {
            string y = Regex.Match(screen, @"(?m)^\d+,(\d+) " + name + "$").Groups[1].Value;
            return Regex.Match(screen, @"(?m)^\d+," + y + @" (?!" + name + @"$)(\S+)$").Groups[1].Value;
        }

        // ｼｽﾃﾑ > 設定変更: 変えた設定はセーブして再起動しても同じ
        [Fact]
        public void SystemSettingIsKeptAfterRestart()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            MenuUp(run, 1);
            run.Send("key DOWN\nwait 2\nkey SELECT\nwait 10");
            string before = run.Until("設定", "wait 5");
            Assert.Equal("速度優先", Setting(before, "画面"));
            Assert.Equal("3", Setting(before, "BGM"));
            run.Send("key RIGHT\nwait 3\nkey DOWN\nwait 2\nkey DOWN\nwait 2\nkey LEFT\nwait 3");
            string changed = run.Screen();
            Assert.Equal("描画優先", Setting(changed, "画面"));
            Assert.Equal("2", Setting(changed, "BGM"));
            run.Send("key SOFT2\nwait 10");
            MenuUp(run, 1);
            run.Send("key SELECT\nwait 5");
            run.Until("ゲームセーブ完了", "wait 5");
            run.Quit();

            run.Start();
            run.Until("スタート", "wait 20");
            run.Send("key SELECT\nwait 5\nkey SELECT\nwait 10");
            run.Until("続きから", "wait 5");
            run.Send("key SELECT");
            run.Until("[soft1] ﾒﾆｭｰ", "wait 20");
            MenuUp(run, 1);
            run.Send("key DOWN\nwait 2\nkey SELECT\nwait 10");
            string after = run.Until("設定", "wait 5");
            Assert.Equal("描画優先", Setting(after, "画面"));
            Assert.Equal("2", Setting(after, "BGM"));
            run.Quit();
        }

        // タイトル > スタート > セーブのあるスロット > 削除する > はい で、スロットが空く
        [Fact]
        public void DeleteOnTheTitleEmptiesTheSlot()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            MenuUp(run, 1);
            run.Send("key SELECT\nwait 5");
            run.Until("ゲームセーブ完了", "wait 5");
            run.Quit();

            run.Start();
            run.Until("スタート", "wait 20");
            run.Send("key SELECT\nwait 5\nkey SELECT\nwait 10");
            Assert.Contains("ゲーセン", run.Until("削除する", "wait 5"));
            run.Send("key DOWN\nwait 2\nkey DOWN\nwait 2\nkey SELECT\nwait 5");
            run.Until("はい", "wait 5");
            run.Send("key LEFT\nwait 2\nkey SELECT\nwait 10");
            string slot = run.Until("空きスロット", "wait 5");
            Assert.DoesNotContain("ゲーセン", slot);
            run.Quit();

            run.Start();
            run.Until("スタート", "wait 20");
            run.Send("key SELECT\nwait 5");
            Assert.DoesNotContain("ゲーセン", run.Until("空きスロット", "wait 5"));
            run.Quit();
        }
    }
}
