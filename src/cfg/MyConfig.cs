using System;

namespace cfg
{
	// ゲーム独自の設定
	// デバッグ用の切り替えはリリース版ではすべて off。DEBUG_CMD は bririlin.common.cfg.Config.DEBUG_CMD に従う
	// (-p:DefineConstants=GAME_DEBUG でビルドすると on になり、デバッグメニューが使える)
	public static class MyConfig
	{
		public const bool DEBUG_CMD = bririlin.common.cfg.Config.DEBUG_CMD;

		// デバッグ版の表示文字列
		public const string PTW_DEBUGVER_STR = "DEBUG VER";

		// デバッグメニューを開いた時に50番目の項目から始める
		public const bool DEBUG_DEBUGMODE_SHORTCUT = false;
		// サウンドを鳴らさない
		public const bool DEBUG_SOUND_STOP = false;
		// クレーンゲームで必ず景品が取れる
		public const bool DEBUG_CREAN_MUST_GET = false;
		// クレーンゲームのボーナスを最大に
		public const bool DEBUG_CREAN_GETBONUS_AURAMAX = false;
		// ゲーム交流会の特別ボーナスを全て出す
		public const bool DEBUG_GAMEROOM_SPBONUS = false;
		// 新規ゲームで全てのバトルキャラを選べる
		public const bool DEBUG_NEWGAME_BATTLECHARA = false;
		// 大会で必ずリベンジが発生
		public const bool DEBUG_REVENGE_TRUE = false;
		// デバッグメニューでテスト用の開発データを追加
		public const bool DEBUG_TEST_ADD_DEVELDATA = false;

		// ゲームサーバ(環境変数 ARCADE_SERVER、既定 http://127.0.0.1:18080/)
		public static readonly string URL_SERVER = GetServerUrl();

		// 自社サイト情報の取得("pid=" を続ける)
		public static readonly string URL_GETSELFSITE = URL_SERVER + "selfsite.php?";

		private static string GetServerUrl()
		{
			string url = Environment.GetEnvironmentVariable("ARCADE_SERVER");
			if (string.IsNullOrEmpty(url))
			{
				url = "http://127.0.0.1:18080/";
			}
			return url.EndsWith("/") ? url : url + "/";
		}
	}
}
