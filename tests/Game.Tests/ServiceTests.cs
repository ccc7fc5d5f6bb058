using Xunit;

namespace Game.Tests
{
    public class ServiceTests
    {
        // メニュー > 行動 > サービス
        static string OpenServices(GameRun run)
        {
            MenuJobsTests.Menu(run, "行動", "サービス");
            return run.Until("サービスの提供", "wait 5");
        }

        // 時間を進めて text が出るまで: 会話は SELECT、戻るのある画面は SOFT2 で閉じる
        internal static string Reach(GameRun run, string text)
        {
            for (int i = 0; ; i++)
            {
                string s = run.Screen();
                if (s.Contains(text)) return s;
                Assert.True(i < 100, "no \"" + text + "\" on the screen:\n" + s);
                run.Send(s.Contains("[soft2] 戻る") ? "key SOFT2\nwait 5" : s.Contains("[soft1] ﾒﾆｭｰ") ? "wait 20" : "key SELECT\nwait 5");
            }
        }

        // 地図から 行動 > サービス の一覧を見て地図に戻る
        static string ListServices(GameRun run)
        {
            Reach(run, "[soft1] ﾒﾆｭｰ");
            string list = OpenServices(run);
            run.Send("key SOFT2\nwait 5\nkey SOFT2\nwait 5\nkey SOFT2\nwait 5");
            return list;
        }

        // サービスの一覧に活動が並び、チラシ配りは費用を払って準備し、1週後にお店の人気が上がる。
        // 終わったチラシ配りは一覧から消え、ACTIVITYPLAN_INTERVAL (3) 週後にまた並ぶ
        // (1月1週の半ばに始めると1月2週の半ばに終わり、2月1週の半ばに戻る)
        [Fact]
        public void ServicesAreListedAndFlyersRaisePopularity()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Send("setup Money1M\nwait 150");
            string list = OpenServices(run);
            Assert.Contains("チラシ配り", list);
            Assert.Contains("店員募集", list);
            run.Send("key SELECT\nwait 10");
            long before = GameTests.Money(run.Until("実行する", "wait 5"));
            run.Send("key SELECT\nwait 10");
            Assert.Equal(before - 1000, GameTests.Money(run.Screen()));
            Reach(run, "お店の人気が10ｱｯﾌﾟしました");
            Reach(run, "ｻｰﾋﾞｽの提供でお店の人気が10上昇");
            Reach(run, "1年2月1週");
            Assert.DoesNotContain("チラシ配り", ListServices(run));
            Reach(run, "1年2月2週");
            Assert.Contains("チラシ配り", ListServices(run));
            run.Quit();
            Assert.DoesNotContain("[exception]", run.Log.ToString());
        }

        // 店員募集が終わると雇用していない店員から選んで雇え、その店員は店員一覧に並び、ﾌﾟﾛﾌｨｰﾙで左右を押せる。
        // 店員一覧からのﾌﾟﾛﾌｨｰﾙには解雇があり、解雇した店員は店員一覧から外れる
        [Fact]
        public void TheRecruitServiceHiresAClerkAndTheClerkListFiresHim()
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
            const string clerks = "key SOFT1\nwait 5\nkey DOWN\nkey DOWN\nkey DOWN\nkey SELECT\nwait 10\nkey DOWN\nkey DOWN\nkey SELECT\nwait 10";
            run.Send(clerks);
            Assert.Contains("ケンジ", run.Until("店員編成", "wait 5"));
            run.Send("key DOWN\nkey DOWN\nkey SELECT\nwait 10\nkey LEFT\nwait 3\nkey RIGHT\nwait 3");
            string profile = run.Screen();
            Assert.Contains("ケンジさんのﾌﾟﾛﾌｨｰﾙ", profile);
            Assert.Contains("[soft1] 解雇", profile);
            run.Send("key SOFT1\nwait 10");
            run.Until("解雇しますか", "wait 5");
            run.Send("key SELECT\nwait 10");
            // 解雇した店員の別れの会話の後でマップへ
            Assert.Matches(@"(?m)^\d+,\d+ ケンジ$", run.Until("会話ウィンドウ", "wait 5"));
            run.Until("[soft1] ﾒﾆｭｰ", "key SELECT\nwait 10");
            run.Send(clerks);
            Assert.DoesNotMatch(@"(?m)^\d+,\d+ ケンジ$", run.Until("店員編成", "wait 5"));
            run.Quit();
            Assert.DoesNotContain("[exception]", run.Log.ToString());
        }
    }
}
