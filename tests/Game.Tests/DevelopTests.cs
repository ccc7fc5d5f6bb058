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
            run.Until("挑戦するジャンル", "key SELECT\nwait 10"); // 初めてのﾊｲｽｺｱﾁｬﾚﾝｼﾞは会話の後で
            run.Send("key SELECT\nwait 20");
            run.Until("挑戦する!", "wait 5");
            run.Send("key SELECT\nwait 20");
            return run.Screen();
        }

        // 挑戦するの行で満足ポイントを払って3人が挑戦し、目標に届けばﾊｲｽｺｱ更新と達成ﾎﾞｰﾅｽ。払ったので次の挑戦の分は足りず、挑戦できない
        [Fact]
        public void HighScoreChallengePaidInPointsGivesItsBonus()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            RankUpTests.RankUp(run);
            run.Send("setup StrongGuests\nsetup Heart20\nwait 5");
            ToMap(run);
            string members = Challenge(run);
            Assert.Contains("挑戦する3人", members);
            Assert.Contains("目標 50", members);
            Assert.Contains("満足 20", members);
            // 3人の行で決定しても始まらず、払いもしない。挑戦するの行で始まる
            run.Send("key SELECT\nwait 20");
            Assert.Contains("満足 20", run.Until("挑戦する3人", "wait 5"));
            run.Send("key UP\nwait 2\nkey SELECT\nwait 20");
            Assert.Contains("やりました", run.Until("ﾊｲｽｺｱ更新", "key SELECT\nwait 50", 20));
            string bonus = run.Until("達成ﾎﾞｰﾅｽ", "key SELECT\nwait 50");
            Assert.Contains("パズルゲーム", bonus);
            Assert.Contains("満足 10", bonus);
            ToMap(run);
            string refused = Challenge(run);
            Assert.Contains("満足ポイントが足りません", refused);
            Assert.DoesNotContain("挑戦する3人", refused);
            run.Quit();
            Assert.DoesNotContain("[exception]", run.Log.ToString());
        }
        // (カーソルが select の行から) アイテムを選んで開発 > 進み具合 > 開発が終わる (ﾛｹｰｼｮﾝﾃｽﾄを待つところまで)。開発が終わった画面を返す
        static string Develop(GameRun run, int select)
        {
            for (int i = select; i < 2; i++) run.Send("key DOWN\nwait 1");
            run.Send("key SELECT\nwait 20");
            run.Until("アイテムの選択", "wait 5");
            run.Send("key SELECT\nwait 10\ntouch 120 262\nwait 5\ntouch 120 262\nwait 20");
            run.Until("開発する!", "wait 5");
            run.Send("key DOWN\nwait 1\nkey SELECT\nwait 20");
            string done = run.Until("の開発が終わりました", "wait 20");
            Assert.Contains("を改良中", done);
            run.Until("ﾛｹｰｼｮﾝﾃｽﾄを実行", "key SELECT\nwait 30", 20);
            return done;
        }

        // 行動 > ゲーム開発: 開発者とアイテムを選んで開発し、ﾛｹｰｼｮﾝﾃｽﾄの台を置き、期間が過ぎると完成して
        // 元のゲームの値にアイテムの分が加わった、名前を付けて設置できるゲーム機になる。同じゲームをもう一度開発する(ﾊﾞｰｼﾞｮﾝｱｯﾌﾟ)こともできる
        [Fact]
        public void DevelopedGameBecomesAMachineAfterItsLocationTest()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            for (int i = 0; i < 3; i++) RankUpTests.RankUp(run);
            run.Send("setup DevelStock\nsetup Money1M\nwait 5");
            ToMap(run);
            Action(run, 0);
            Assert.Contains("店長", run.Until("新しいゲームを開発", "key SELECT\nwait 10")); // 初めてのゲーム開発の会話の後で
            run.Send("key DOWN\nwait 1\nkey SELECT\nwait 20");
            run.Until("開発者を選択", "wait 5");
            run.Send("key DOWN\nwait 1\nkey SELECT\nwait 20");
            string start = run.Until("新しいゲームを開発", "wait 5");
            Assert.Contains("サナエ", start);
            string done = Develop(run, 1);
            run.Send("key SELECT\nwait 20");
            long before = GameTests.Money(run.Until("どこに設置しますか", "wait 5"));
            run.Send("key SELECT\nwait 20");
            Assert.True(GameTests.Money(ToMap(run)) < before);

            // ﾛｹｰｼｮﾝﾃｽﾄの期間 (4週) が過ぎると結果
            ServiceTests.Reach(run, "ﾛｹｰｼｮﾝﾃｽﾄ");
            string product = run.Until("ﾛｹｰｼｮﾝﾃｽﾄが完了しました", "key SELECT\nwait 30", 20);
            Assert.Contains("ジャンプマン", product);
            int added = 0;
            foreach (string p in new[] { "1ﾌﾟﾚｲ", "面白さ", "難しさ", "魅力" })
            {
                Assert.Equal(MenuJobsTests.Value(start, p) + MenuJobsTests.Value(done, p), MenuJobsTests.Value(product, p));
                added += MenuJobsTests.Value(done, p);
            }
            Assert.True(added > 0, done);
            // 名前変更して了解
            run.Send("key DOWN\nwait 2\nkey SELECT\nwait 10\ntext ジャンプマン2\nwait 10");
            run.Until("ジャンプマン2", "wait 5");
            run.Send("key UP\nwait 2\nkey SELECT\nwait 20");
            ToMap(run);

            // 設置 > ｹﾞｰﾑ機: 元のジャンプマンと開発したジャンプマン2。開発した方を置く
            run.Send("key SOFT1\nwait 5\nkey SELECT\nwait 20");
            string list = run.Until("ｹﾞｰﾑ機", "wait 5");
            Assert.Contains(" ジャンプマン\n", list);
            Assert.Contains(" ジャンプマン2\n", list);
            run.Send("key DOWN\nwait 1\nkey DOWN\nwait 1\nkey RIGHT\nwait 1\nkey SELECT\nwait 20");
            before = GameTests.Money(run.Until("どこに設置しますか", "wait 5"));
            run.Send("key DOWN\nwait 2\nkey DOWN\nwait 2\nkey SELECT\nwait 20");
            Assert.True(GameTests.Money(run.Screen()) < before);
            ToMap(run);

            // もう一度開発 (ﾊﾞｰｼﾞｮﾝｱｯﾌﾟ)
            Action(run, 0);
            run.Until("新しいゲームを開発", "wait 5");
            Develop(run, 0);
            run.Quit();
            Assert.DoesNotContain("[exception]", run.Log.ToString());
        }
    }
}
