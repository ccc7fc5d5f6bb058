using Xunit;

namespace Game.Tests
{
    public class GameTests
    {
        // タイトル > スタート > はじめから > 店名 > ゲームを開始する
        const string NewGame = "wait 100\nkey SELECT\nwait 5\nkey SELECT\nwait 5\nkey SELECT\nwait 3\ntext ゲーセン\nwait 3\n"
            + "key DOWN\nkey DOWN\nkey DOWN\nkey DOWN\nkey SELECT\nwait 440\n";

        [Fact]
        public void BootShowsTitleAndNewGameReachesTheMap()
        {
            using var run = new GameRun();
            string o = run.Play("wait 100\nscreen\n" + NewGame.Substring("wait 100\n".Length) + "screen\n");
            Assert.Contains("スタート", o);
            Assert.Contains("ゲーセン", o);
            Assert.Contains("1年1月", o);
        }
    }
}
