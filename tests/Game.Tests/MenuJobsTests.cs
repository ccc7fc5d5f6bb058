using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    // ｼｮｯﾌﾟ、交流 > ゲーム交流会、行動 > 設定変更とクレーンの景品、情報、ｼｽﾃﾑ > 設定変更、タイトルの削除する
    public class MenuJobsTests
    {
        // 画面の文字(x, y, 文字)
        static List<(int x, int y, string t)> Texts(string screen)
        {
            return Regex.Matches(screen, @"(?m)^(\d+),(\d+) (.+?)\r?$").Select(m => (int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), m.Groups[3].Value)).ToList();
        }

        static int Num(string t) { return int.Parse(t.Replace(",", "").Replace("+", "")); }

        // 一覧の行(y 125-235)を上から、各行の文字を左から
        static List<List<string>> Rows(string screen)
        {
            var rows = new List<List<(int x, int y, string t)>>();
            foreach (var t in Texts(screen).Where(t => t.y >= 125 && t.y < 235).OrderBy(t => t.y))
            {
                if (rows.Count == 0 || t.y - rows[rows.Count - 1][0].y > 3) rows.Add(new List<(int x, int y, string t)>());
                rows[rows.Count - 1].Add(t);
            }
            return rows.Select(r => r.OrderBy(t => t.x).Select(t => t.t).ToList()).ToList();
        }

        // 名前 label と同じ行で右にある数字
        internal static int Value(string screen, string label)
        {
            var texts = Texts(screen);
            var l = texts.Last(t => t.t == label);
            return Num(texts.Where(t => t.x > l.x && System.Math.Abs(t.y - l.y) <= 2 && Regex.IsMatch(t.t, @"^[+\d,]+$")).OrderBy(t => t.x).First().t);
        }

        // 開いた一覧で項目 label を選ぶ: カーソルは先頭なので、同じ列で上にある項目の数だけ DOWN
        static void Pick(GameRun run, string label)
        {
            var texts = Texts(run.Until(label, "wait 5"));
            var l = texts.Last(t => t.t == label);
            int down = texts.Where(t => t.x == l.x && t.y > 40 && t.y < l.y).Select(t => t.y).Distinct().Count();
            for (int i = 0; i < down; i++) run.Send("key DOWN\nwait 2");
            run.Send("key SELECT\nwait 10");
        }

        // ﾒﾆｭｰ > menu > item
        internal static void Menu(GameRun run, string menu, string item = null)
        {
            run.Send("key SOFT1\nwait 5");
            Pick(run, menu);
            if (item != null) Pick(run, item);
        }

        static void CloseTalks(GameRun run) { run.Until("[soft1] ﾒﾆｭｰ", "wait 10\nkey SELECT"); }

        // 設置 > ｹﾞｰﾑ機 で name を置き、マップに戻る(マップではそのゲーム機が選ばれている)
        internal static void Place(GameRun run, string name)
        {
            Menu(run, "設置");
            run.Send("key SELECT\nwait 20");
            var texts = Texts(run.Until(name, "wait 5"));
            var l = texts.Last(t => t.t == name);
            var grid = texts.Where(t => t.y > 60 && (t.x == 26 || t.x == 124) && !Regex.IsMatch(t.t, @"^[\d,]+$")).ToList();
            int down = grid.Where(t => t.y < l.y).Select(t => t.y).Distinct().Count();
            int right = grid.Where(t => t.y == l.y && t.x < l.x).Count();
            for (int i = 0; i < down; i++) run.Send("key DOWN\nwait 3");
            for (int i = 0; i < right; i++) run.Send("key RIGHT\nwait 3");
            run.Send("key SELECT\nwait 20");
            run.Until("どこに設置しますか", "wait 5");
            run.Send("key SELECT\nwait 20");
            Assert.Contains(name, run.Until("[soft1] ﾒﾆｭｰ", "key SOFT2\nwait 10"));
        }

        // 交流 > ゲーム交流会: 選んだ参加者で開くと満足ポイントを払い、参加者のﾊﾟﾗﾒｰﾀ(ゲームごとに違うものがその量だけ)と仲良しが上がる。外した人は上がらない。ポイントが足りなければ開けない
        [Fact]
        public void GameMeetingRaisesTheGuestsAndNeedsPoints()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            Menu(run, "交流");
            string card = run.Until("開催する", "key SELECT\nwait 10"); // 初めての交流会の会話を閉じると交流会の画面
            string param = Regex.Match(card, @"(\S+)ﾊﾟﾗﾒｰﾀがアップ").Groups[1].Value;
            run.Send("key DOWN\nwait 3\nkey SELECT\nwait 10");
            // 参加希望者: 1ﾍﾟｰｼﾞ目の名前と4ﾍﾟｰｼﾞ目のﾊﾟﾗﾒｰﾀ
            var names = Rows(run.Until("参加希望者 1/4", "wait 5")).Select(r => r[0]).ToList();
            run.Send("key RIGHT\nwait 3\nkey RIGHT\nwait 3\nkey RIGHT\nwait 3");
            string page4 = run.Until("参加希望者 4/4", "wait 5");
            int col = Texts(page4).Where(t => t.y == 104).OrderBy(t => t.x).Select(t => t.t).ToList().IndexOf(param);
            var before = new Dictionary<string, int>();
            var rows = Rows(page4);
            for (int i = 0; i < names.Count; i++) before[names[i]] = Num(rows[i][col]);
            // 先頭の1人を外して開く
            run.Send("key LEFT\nwait 3\nkey LEFT\nwait 3\nkey LEFT\nwait 3");
            run.Until("参加希望者 1/4", "wait 5");
            string left = names[0];
            run.Send("key SOFT1\nwait 5");
            Assert.DoesNotContain(left, run.Screen());
            run.Send("key SOFT2\nwait 10");
            run.Until("開催する", "wait 5");
            run.Send("key DOWN\nwait 3\nkey SELECT\nwait 10");
            run.Until("開催中", "wait 5");
            // 参加者一覧 1/2: 名前、上がったﾊﾟﾗﾒｰﾀ、上昇
            string list = run.Until("参加者一覧 1/2", "wait 40\nkey SELECT");
            Assert.Contains(param, list);
            var joined = Rows(list);
            Assert.True(joined.Count >= 2, list);
            foreach (var r in joined)
            {
                Assert.NotEqual(left, r[0]);
                // ジャンプマンは ｹﾞｰﾑ を 12 (tenantData) の 7～13割 ±1
                Assert.InRange(Num(r[2]), 7, 16);
                Assert.Equal(before[r[0]] + Num(r[2]), Num(r[1]));
            }

            // 同じ顔ぶれでもう一度(カーソルは 開催する のまま): 満足ポイントが足りない
            run.Send("key SOFT2\nwait 10");
            run.Until("開催する", "wait 5\nkey SELECT");
            run.Send("key SELECT\nwait 10");
            Assert.Contains("満足ポイントが足りません", run.Screen());
            run.Send("key SELECT\nwait 10");
            Assert.DoesNotContain("開催中", run.Until("開催する", "wait 5"));

            // ひらめきクイズでは別のﾊﾟﾗﾒｰﾀ(頭脳 15 の 7～13割 ±1)が上がる。2人だけなら残りのポイントで開ける
            run.Send("key UP\nwait 3\nkey UP\nwait 3\nkey SELECT\nwait 20");
            run.Until("ひらめきクイズ", "key SELECT\nwait 10"); // 初めてのゲーム選びの会話を閉じるとゲームの一覧
            Pick(run, "ひらめきクイズ");
            string param2 = Regex.Match(run.Until("開催する", "key SELECT\nwait 10"), @"(\S+)ﾊﾟﾗﾒｰﾀがアップ").Groups[1].Value;
            Assert.NotEqual(param, param2);
            run.Send("key DOWN\nwait 3\nkey SELECT\nwait 10");
            run.Until("参加希望者 1/4", "wait 5");
            run.Send("key SOFT1\nwait 5\nkey SOFT1\nwait 5\nkey SOFT2\nwait 10");
            run.Until("開催する", "wait 5");
            run.Send("key DOWN\nwait 3\nkey SELECT\nwait 10");
            string list2 = run.Until("参加者一覧 1/2", "wait 40\nkey SELECT");
            Assert.Contains(param2, list2);
            var two = Rows(list2);
            Assert.Equal(2, two.Count);
            foreach (var r in two) Assert.InRange(Num(r[2]), 9, 20);
            run.Send("key SOFT2\nwait 10");
            run.Until("開催する", "wait 5\nkey SELECT");
            run.Send("key SOFT2\nwait 10");
            CloseTalks(run);

            // 参加したお客の仲良しﾘｽﾄ: ほかの参加者とは仲良しが上がり、外した人とは 0 のまま
            string guest = joined.Select(r => r[0]).First(n => n != "店長");
            Menu(run, "情報", "お客一覧");
            Pick(run, guest);
            run.Until("仲良しﾘｽﾄ", "key DOWN\nwait 5", 5);
            run.Send("key SELECT\nwait 10");
            var friends = Rows(run.Until(guest + "さんと仲良しな人達", "wait 5")).ToDictionary(r => r[0], r => Num(r[1]));
            foreach (var r in joined)
                if (r[0] != guest) Assert.True(friends[r[0]] > 0, r[0]);
            Assert.Equal(0, friends[left]);
            run.Quit();
        }

        // ｼｮｯﾌﾟ(ランク4で開く): 買うと代金が減り、アイテム一覧に載る。お金が足りなければ買えない
        [Fact]
        public void ShopSellsAnItemForItsPriceAndRefusesWithoutMoney()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            for (int i = 0; i < 4; i++) RankUpTests.RankUp(run);
            run.Send("setup Money1M\nwait 5");
            Menu(run, "ｼｮｯﾌﾟ");
            run.Until("ｱｲﾃﾑの購入", "wait 5\nkey SELECT");
            Pick(run, "ｱｲﾃﾑの購入");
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
            Menu(run, "情報", "アイテム一覧");
            Assert.Contains(item, run.Until("アイテム一覧", "wait 5"));
            run.Send("key SOFT2\nwait 10");

            run.Send("setup NoMoney");
            Menu(run, "ｼｮｯﾌﾟ");
            Pick(run, "ｱｲﾃﾑの購入");
            run.Send("key SELECT\nwait 10");
            string refused = run.Screen();
            Assert.DoesNotContain("購入数を決めてね", refused);
            Assert.Equal(0, GameTests.Money(refused));
            run.Quit();
        }

        // クレーンゲーム機: ゲーム機情報 > 景品変更 で景品が変わり(1ﾌﾟﾚｲと難しさに景品の分が乗る)、設定の変更を戻すと元のまま、行動 > 設定変更 でアームを強くすると難しさが下がる
        [Fact]
        public void CranePrizeAndArmStrengthChangeTheMachine()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Send("setup Money1M");
            Place(run, "ぬいぐるみキャッチャー");
            run.Send("key SELECT\nwait 10");
            string info = run.Until("景品変更", "wait 5");
            Assert.Contains("ぬいぐるみキャッチャー", info);
            int play = Value(info, "1ﾌﾟﾚｲ"), hard = Value(info, "難しさ");

            // 景品の選択: カーソルは今の景品(先頭)。1ﾍﾟｰｼﾞ目は 1ﾌﾟﾚｲ、2ﾍﾟｰｼﾞ目は 難しさ の上乗せ
            run.Send("key SELECT\nwait 10");
            string first = run.Until("景品の選択 1/2", "key SELECT\nwait 10"); // 初めての景品変更の会話を閉じると景品の選択
            var plays = Rows(first);
            run.Send("key RIGHT\nwait 3");
            var hards = Rows(run.Until("景品の選択 2/2", "wait 5"));
            run.Send("key LEFT\nwait 3\nkey DOWN\nwait 3");
            string second = run.Screen();
            string gives = second.Substring(second.IndexOf("景品GETで"));
            Assert.NotEqual(first.Substring(first.IndexOf("景品GETで")), gives);
            run.Send("key SELECT\nwait 10");
            info = run.Until("景品変更", "wait 5\nkey SELECT");
            Assert.Equal(play - Num(plays[0][2]) + Num(plays[1][2]), Value(info, "1ﾌﾟﾚｲ"));
            int prized = Value(info, "難しさ");
            Assert.Equal(hard - Num(hards[0][1]) + Num(hards[1][1]), prized);
            // 開き直すと、カーソルは新しい景品(景品GETで もらえるもの)にある
            run.Send("key SELECT\nwait 10");
            string again = run.Until("景品の選択 1/2", "wait 5");
            Assert.Equal(gives, again.Substring(again.IndexOf("景品GETで")));
            // ゲーム機情報 > 設定を変更する: アームの強さを変えて 戻る と、難しさは元のまま
            run.Send("key SOFT2\nwait 10\nkey RIGHT\nwait 3\nkey SELECT\nwait 10");
            run.Until("の設定変更", "key SELECT\nwait 10");
            run.Send("key RIGHT\nwait 3\nkey SOFT2\nwait 10");
            Assert.Equal(prized, Value(run.Until("景品変更", "wait 5"), "難しさ"));
            run.Send("key SOFT2\nwait 10");

            // 行動 > 設定変更: クレーンの行でアームの強さを 普通 から 最高 に
            run.Until("[soft1] ﾒﾆｭｰ", "wait 5");
            Menu(run, "行動", "設定変更");
            run.Until("設定の変更", "wait 5\nkey SELECT");
            Assert.Contains("普通", run.Until("アームの強さ", "key DOWN\nwait 3", 10));
            run.Send("key RIGHT\nwait 3\nkey RIGHT\nwait 3");
            Assert.Contains("最高", run.Screen());
            run.Send("key SOFT2\nwait 10");
            run.Until("[soft1] ﾒﾆｭｰ", "wait 5");
            run.Send("key SELECT\nwait 10");
            info = run.Until("景品変更", "wait 5");
            Assert.True(Value(info, "難しさ") < prized, info);
            run.Quit();
        }

        // 情報: 置いたゲーム機がゲーム機一覧に、来店するようになったお客がお客一覧に出る
        [Fact]
        public void InfoScreensShowThePlacedMachineAndTheGuests()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Send("setup Money1M");
            Menu(run, "情報", "ゲーム機一覧");
            Assert.DoesNotContain("ぬいぐるみキャッチャー", run.Until("ｹﾞｰﾑ機一覧", "wait 5"));
            run.Send("key SOFT2\nwait 10");
            Place(run, "ぬいぐるみキャッチャー");
            run.Until("ｱﾐｭｰｽﾞﾒﾝﾄ通信", "wait 50");
            // 1月2週: ｱﾐｭｰｽﾞﾒﾝﾄ通信とニュースを閉じると、来店するようになったお客のﾌﾟﾛﾌｨｰﾙ
            string guest = Regex.Match(run.Until("さんのﾌﾟﾛﾌｨｰﾙ", "key SELECT\nwait 10"), @"(\S+)さんのﾌﾟﾛﾌｨｰﾙ").Groups[1].Value;
            CloseTalks(run);
            Menu(run, "情報", "ゲーム機一覧");
            run.Until("ｹﾞｰﾑ機一覧", "wait 5");
            run.Until("ぬいぐるみキャッチャー", "key DOWN\nwait 2", 10);
            run.Send("key SOFT2\nwait 10");
            Menu(run, "情報", "お客一覧");
            run.Until("お客一覧", "wait 5");
            run.Until(guest, "key DOWN\nwait 2", 10);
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
            Menu(run, "ｼｽﾃﾑ", "設定変更");
            string before = run.Until("設定", "wait 5");
            Assert.Equal("速度優先", Setting(before, "画面"));
            Assert.Equal("3", Setting(before, "BGM"));
            run.Send("key RIGHT\nwait 3\nkey DOWN\nwait 2\nkey DOWN\nwait 2\nkey LEFT\nwait 3");
            string changed = run.Screen();
            Assert.Equal("描画優先", Setting(changed, "画面"));
            Assert.Equal("2", Setting(changed, "BGM"));
            run.Send("key SOFT2\nwait 10");
            Menu(run, "ｼｽﾃﾑ", "セーブ");
            run.Until("ゲームセーブ完了", "wait 5");
            run.Quit();

            run.Boot();
            run.Send("key SELECT\nwait 5\nkey SELECT\nwait 10");
            run.Until("続きから", "wait 5");
            run.Send("key SELECT");
            run.Until("[soft1] ﾒﾆｭｰ", "wait 20");
            Menu(run, "ｼｽﾃﾑ", "設定変更");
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
            Menu(run, "ｼｽﾃﾑ", "セーブ");
            run.Until("ゲームセーブ完了", "wait 5");
            run.Quit();

            run.Boot();
            run.Send("key SELECT\nwait 5\nkey SELECT\nwait 10");
            Assert.Contains("ゲーセン", run.Until("削除する", "wait 5"));
            Pick(run, "削除する");
            run.Until("はい", "wait 5");
            run.Send("key LEFT\nwait 2\nkey SELECT\nwait 10");
            string slot = run.Until("空きスロット", "wait 5");
            Assert.DoesNotContain("ゲーセン", slot);
            run.Quit();

            run.Boot();
            run.Send("key SELECT\nwait 5");
            Assert.DoesNotContain("ゲーセン", run.Until("空きスロット", "wait 5"));
            run.Quit();
        }
    }
}
