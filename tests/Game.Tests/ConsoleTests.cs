using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    public class ConsoleTests
    {
        // 起動 > タイトルで # 長押し > ｻﾎﾟｰﾄ(ｾｰﾌﾞﾃﾞｰﾀ) で keys を押し、タイトルに戻ったら終える
        static void Upload(GameRun run, string keys)
        {
            run.Boot();
            run.Send("hold POUND 90\nwait 5");
            run.Until("ｾｰﾌﾞﾃﾞｰﾀ", "wait 5");
            run.Send(keys);
            run.Until("スタート", "wait 20");
            run.Quit();
        }

        // スロット2で遊んでセーブ > 再起動 > タイトルで # 長押し > ｾｰﾌﾞﾃﾞｰﾀ: スロット2のデータが届く
        [Fact]
        public void SupportUploadSendsTheSlotLastUsed()
        {
            using var run = new GameRun();
            run.Boot();
            run.Send("key SELECT\nwait 5\nkey RIGHT\nwait 3\nkey SELECT\nwait 20");
            run.Until("お店の名前", "wait 5");
            run.Send("key SELECT\nwait 3\ntext ニゴウ\nwait 3\nkey DOWN\nkey DOWN\nkey DOWN\nkey DOWN\nkey SELECT");
            run.Until("[soft1] ﾒﾆｭｰ", "wait 20\nkey SOFT2\nwait 20\nkey SELECT");
            run.Send("key SOFT1\nwait 5\nkey DOWN\nkey DOWN\nkey DOWN\nkey DOWN\nkey SELECT\nwait 5\nkey SELECT");
            run.Until("ゲームセーブ完了", "wait 5");
            run.Quit();

            Upload(run, "key SELECT\nwait 3\nkey SELECT\nwait 20\nkey SELECT\nwait 20");
            Assert.Contains("[dialog] 完了: 送信を完了しました。", run.Log.ToString());
            string sent = Directory.GetFiles(Path.Combine(run.Dir, "server", "saves"), "save_0", SearchOption.AllDirectories).Single();
            Assert.Equal(File.ReadAllBytes(Path.Combine(run.Dir, "save", "0_2.rec")), File.ReadAllBytes(sent));
        }

        // 登録の後でサーバが止まる > # 長押し > ｾｰﾌﾞﾃﾞｰﾀ: 送信エラーでリトライを聞き、はい でもう一度送り、いいえ でタイトルへ
        [Fact]
        public void SupportUploadRetriesWhenChosen()
        {
            using var run = new GameRun();
            run.Boot();
            run.Quit();
            run.Env["ARCADE_SERVER_OFF"] = "1";
            Upload(run, "key SELECT\nwait 3\nkey SELECT\nwait 3\nkey SELECT\nwait 3\nkey SOFT2");
            Assert.Equal(2, run.Log.ToString().Split("リトライしますか").Length - 1);
        }
    }
}
