using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    public class GameTests
    {
        internal static long Money(string screen) { return long.Parse(Regex.Match(screen, @"([\d,]+)円").Groups[1].Value.Replace(",", "")); }

        // タイトル > スタート > 最初から(店名を入れる) > メインの画面
        internal static string NewGame(GameRun run)
        {
            run.Boot();
            run.Send("key SELECT\nwait 5\nkey SELECT\nwait 20");
            run.Until("お店の名前", "wait 5");
            run.Send("key SELECT\nwait 3\ntext ゲーセン\nwait 3\nkey DOWN\nkey DOWN\nkey DOWN\nkey DOWN\nkey SELECT");
            return run.Until("[soft1] ﾒﾆｭｰ", "wait 20\nkey SOFT2\nwait 20\nkey SELECT");
        }

        // 日が経ち客が来てお金が動く > メニュー > ｼｽﾃﾑ > セーブ > 終了 > 再起動 > 続きから で同じ店に戻る
        [Fact]
        public void NewGamePlaySaveQuitAndContinue()
        {
            using var run = new GameRun();
            string map = NewGame(run);
            Assert.Contains("ゲーセン", map);
            string later = run.Until("1年2月", "wait 200\nkey SOFT2");
            Assert.NotEqual(Money(map), Money(later));
            run.Until("[soft1] ﾒﾆｭｰ", "wait 20\nkey SELECT\nwait 20\nkey SOFT2");
            run.Send("key SOFT1\nwait 5\nkey DOWN\nkey DOWN\nkey DOWN\nkey DOWN\nkey SELECT\nwait 5\nkey SELECT");
            string saved = run.Until("ゲームセーブ完了", "wait 5");
            long money = Money(saved);
            run.Quit();

            run.Boot();
            run.Send("key SELECT\nwait 5\nkey SELECT\nwait 10");
            run.Until("続きから", "wait 5");
            run.Send("key SELECT");
            string back = run.Until("[soft1] ﾒﾆｭｰ", "wait 20");
            Assert.Contains("ゲーセン", back);
            Assert.Equal(money, Money(back));
            run.Quit();

            // ゲーム機の一覧が途中で切れたセーブは、ゲーム機のない店で始めず、読み込みの失敗を出す
            string slot = System.IO.Path.Combine(run.Dir, "save", "0_1.rec");
            var save = new bririlin.unity.util.Property(0, 0, 0, 0, 0);
            save.Load(System.IO.File.ReadAllBytes(slot));
            save.bins[17] = new byte[1];
            System.IO.File.WriteAllBytes(slot, save.ToByteArray());
            run.Boot();
            run.Send("key SELECT\nwait 5\nkey SELECT\nwait 10");
            run.Until("続きから", "wait 5");
            run.Send("key SELECT");
            run.Until("ロードに失敗しました", "wait 20");
            run.Quit();
        }

        // 開店の日、最初の所持金で メニュー > 設置 > ゲーム機の一覧(2列)で2行目の右を選んで置くと、一覧に出ていたその値段だけ減る
        [Fact]
        public void PlacingAMachineCostsMoney()
        {
            using var run = new GameRun();
            NewGame(run);
            run.Send("key SOFT1\nwait 5\nkey SELECT\nwait 10");
            var items = Regex.Matches(run.Until("ｹﾞｰﾑ機", "key SELECT\nwait 10"), @"(?m)^\d+,\d+ (\S+)\r?\n\d+,\d+ ([\d,]+)\r?$");
            long price = long.Parse(items[3].Groups[2].Value.Replace(",", ""));
            run.Send("key RIGHT\nkey DOWN\nkey SELECT\nwait 10");
            long before = Money(run.Until("どこに設置しますか", "wait 5"));
            run.Send("key SELECT\nwait 10");
            string placed = run.Screen();
            Assert.Contains("1年1月1週", placed);
            Assert.DoesNotContain("お金が足りません", placed);
            Assert.Equal(before - price, Money(placed));
            run.Quit();
        }

        // サーバが新しいバージョンを知らせると、読み込みの後でバージョンアップを告げ、ゲームは閉じる
        [Fact]
        public void NewerAppVersionOnTheServerEndsTheGame()
        {
            using var run = new GameRun();
            run.Env["ARCADE_SERVER_APPVER"] = "99";
            run.Start();
            run.Until("ｱﾌﾟﾘのﾊﾞｰｼﾞｮﾝｱｯﾌﾟを行います", "wait 1", 400);
            run.Send("key SELECT\nwait 5");
            Assert.True(run.Ended());
            Assert.DoesNotContain("スタート", run.Log.ToString());
        }
    }
}
