// 配信先ごとの定義
public static class GameDefines
{
	// 海外版(1)なら起動時に解析SDKへ通知する
	public const int IsForeign = 0;

	// サーバで使うゲームID
	public const int GAME_ID = 88;

	// 終了時にSDKの終了処理を呼ぶ
	public const bool B_NeedCallSDKQuit = false;

	// セーブデータを外部にも書き出す
	public const bool ISSaveOut = false;

	// 言語切替ボタンを出さない
	public const bool NoLanguageFrom = false;

	// メニューにSDKボタンを出す
	public const bool isshowbutton = false;

	// 公式サイト
	public static readonly string URL_SITE = cfg.MyConfig.URL_SERVER;

	// 自社サイト情報 { ID, 有効("1"), URL } (起動時にサーバから取得)
	public static string[] siteArr = new string[] { "0", "0", string.Empty };

	// メニューの自社サイトボタンのURL
	public static string ButtonsURL_SeltSite = string.Empty;
}
