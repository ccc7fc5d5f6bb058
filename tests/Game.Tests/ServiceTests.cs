using Xunit;

namespace Game.Tests
{
    public class ServiceTests
    {
        // メニュー > 行動 > サービス (最初の週: 行動はサービスと設定変更)
        static string OpenServices(GameRun run)
        {
            run.Send("key SOFT1\nwait 5\nkey DOWN\nkey DOWN\nkey SELECT\nwait 10\nkey SELECT\nwait 10");
            return run.Until("サービスの提供", "wait 5");
        }

        // 時間を進めて text が出るまで: 会話は SELECT、戻るのある画面は SOFT2 で閉じる
        static string Reach(GameRun run, string text)
        {
            for (int i = 0; ; i++)
            {
                string s = run.Screen();
                if (s.Contains(text)) return s;
                Assert.True(i < 100, "no \"" + text + "\" on the screen:\n" + s);
                run.Send(s.Contains("[soft2] 戻る") ? "key SOFT2\nwait 5" : s.Contains("[soft1] ﾒﾆｭｰ") ? "wait 20" : "key SELECT\nwait 5");
            }
        }

        // サービスの一覧に活動が並び、チラシ配りは費用を払って準備し、1週後にお店の人気が上がる
        [Fact]
        public void ServicesAreListedAndFlyersRaisePopularity()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Send("setup Money1M");
            string list = OpenServices(run);
            Assert.Contains("チラシ配り", list);
            Assert.Contains("店員募集", list);
            run.Send("key SELECT\nwait 10");
            long before = GameTests.Money(run.Until("実行する", "wait 5"));
            run.Send("key SELECT\nwait 10");
            Assert.Equal(before - 1000, GameTests.Money(run.Screen()));
            Reach(run, "お店の人気が10ｱｯﾌﾟしました");
            Reach(run, "ｻｰﾋﾞｽの提供でお店の人気が10上昇");
            run.Quit();
            Assert.DoesNotContain("[exception]", run.Log.ToString());
        }

        // 店員募集が終わると雇用していない店員から選んで雇え、その店員は店員一覧に並び、ﾌﾟﾛﾌｨｰﾙで左右を押せる
        [Fact]
        public void TheRecruitServiceHiresAClerk()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Send("setup Money1M");
            OpenServices(run);
            run.Send("key DOWN\nkey DOWN\nkey SELECT\nwait 10");
            run.Until("新しい店員を募集します", "wait 5");
            run.Send("key SELECT\nwait 10");
            Assert.Contains("ケンジ", Reach(run, "雇用する"));
            run.Send("key SELECT\nwait 10");
            run.Until("ケンジさんを", "wait 5");
            run.Send("key SELECT\nwait 10");
            Reach(run, "ケンジさんを雇用しました");
            run.Send("key SOFT1\nwait 5\nkey DOWN\nkey DOWN\nkey DOWN\nkey SELECT\nwait 10\nkey DOWN\nkey DOWN\nkey SELECT\nwait 10");
            Assert.Contains("ケンジ", run.Until("店員編成", "wait 5"));
            run.Send("key DOWN\nkey DOWN\nkey SELECT\nwait 10\nkey LEFT\nwait 3\nkey RIGHT\nwait 3");
            Assert.Contains("ケンジさんのﾌﾟﾛﾌｨｰﾙ", run.Screen());
            run.Quit();
            Assert.DoesNotContain("[exception]", run.Log.ToString());
        }
    }
}
