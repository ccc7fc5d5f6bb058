using Xunit;

namespace Game.Tests
{
    public class RemoveMachineTests
    {
        // 設置 > ゲーム機を置く > 撤去・移動 > 撤去 > そのゲーム機を撤去すると、マップから消えて日付が進む
        [Fact]
        public void RemovingAPlacedMachineAndTheGameGoesOn()
        {
            using var run = new GameRun();
            GameTests.NewGame(run);
            run.Send("setup Money1M");
            MenuJobsTests.Place(run, "ジャンプマン");
            MenuJobsTests.Menu(run, "設置");
            run.Until("撤去・移動", "wait 5");
            run.Send("key LEFT\nwait 3\nkey LEFT\nwait 5\nkey SELECT\nwait 10");
            run.Until("を撤去します", "wait 5", 5);
            run.Send("key SELECT\nwait 10");
            Assert.Contains("どこを撤去しますか", run.Screen());
            run.Send("key SOFT2\nwait 5\nkey SOFT2\nwait 5");
            run.Until("1年1月2週", "wait 20");
            run.Quit();
            Assert.DoesNotContain("[exception]", run.Log.ToString());
        }
    }
}
