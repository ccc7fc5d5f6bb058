using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.util;
using game;
using java.lang;
using main;
using surface;

namespace form
{
	// 全画面(BootForm, TitleForm, GameForm, SubForm, DebugForm ...)の基底クラス
	public class MyFormBase : FormBase
	{
		public const string BUTTONSTR_HAI_IIE = "はい\tいいえ";

		// 設定画面の値の種類(タッチ値の上位16bit)
		public const int TOUCHTYPE_CONFIG_SCREEN = 393216;
		public const int TOUCHTYPE_CONFIG_SPEED = 458752;
		public const int TOUCHTYPE_CONFIG_BGM = 524288;
		public const int TOUCHTYPE_CONFIG_SE = 589824;

		// システムセーブ ints[1] のフラグ
		public const int SYSFLAG_CONFIG_SCREEN = 2;
		public const int SYSFLAG_CONFIG_SPEED = 4;

		// フォントサイズの退避用
		private static readonly int[] fontSizeStack_ = new int[16];
		private static int fontSizeNum_;

		protected AppData apdat_;
		protected UserData udat_;
		protected GameView view_;

		public MyFormBase(int id) : base(id)
		{
			this.apdat_ = AppData.GetInstance();
			this.udat_ = UserData.GetInstance();
			this.view_ = GameView.GetInstance();
		}

		// 文字列の変換
		public static string LT(string text)
		{
			return Language.LT(text, string.Empty);
		}

		public static string LT(string text, string args)
		{
			return Language.LT(text, args);
		}

		public static string LT(string text, int arg)
		{
			return Language.LT(text, string.Empty + arg);
		}

		public static string LT(string text, long arg)
		{
			return Language.LT(text, string.Empty + arg);
		}

		// 日本語以外(英語レイアウト)
		public static bool En()
		{
			return !Language.Japanese();
		}

		public static bool Jp()
		{
			return Language.Japanese();
		}

		// フォントサイズを変更し、元のサイズを退避
		public static void PushFontSize(Graphics g, int size)
		{
			Font font = g.GetFont(null);
			fontSizeStack_[fontSizeNum_++] = font.GetSize();
			font.SetSize(size, true);
			g.SetFont(font);
		}

		// PushFontSize で退避したサイズに戻す
		public static void BackFontSize(Graphics g)
		{
			Font font = g.GetFont(null);
			font.SetSize(fontSizeStack_[--fontSizeNum_], true);
			g.SetFont(font);
		}

		// 言語ごとの表示調整 "フォントサイズ,X補正,Y補正"(空欄は変更なし)。日本語では調整しない
		public static int[] LF(string spec)
		{
			int[] lf = new int[3];
			if (En())
			{
				string[] v = StringUtil.Split(spec, ",");
				for (int i = 0; i < v.Length && i < lf.Length; i++)
				{
					if (StringEx.Length(v[i]) > 0)
					{
						lf[i] = JInteger.ParseInt(v[i]);
					}
				}
			}
			return lf;
		}

		// 金額の文字列(3桁区切り + 単位)
		public static string YEN(string unit, long value)
		{
			return AppData.CommaSeparate(value) + unit;
		}

		// 設定値の取得(画面, ｽﾋﾟｰﾄﾞ, BGM, 効果音)
		public override int GetTouchValue(int type, int index)
		{
			int[] ints = this.apdat_.sysSave_.ints;
			switch (type)
			{
			case TOUCHTYPE_CONFIG_SCREEN:
				return BitUtil.Check(ints[1], SYSFLAG_CONFIG_SCREEN) ? 1 : 0;
			case TOUCHTYPE_CONFIG_SPEED:
				return BitUtil.Check(ints[1], SYSFLAG_CONFIG_SPEED) ? 1 : 0;
			case TOUCHTYPE_CONFIG_BGM:
				return ints[3];
			case TOUCHTYPE_CONFIG_SE:
				return ints[4];
			}
			return base.GetTouchValue(type, index);
		}

		// 設定値の変更
		public override void SetTouchValue(int type, int value)
		{
			int[] ints = this.apdat_.sysSave_.ints;
			SoundPlayer sp = SoundPlayer.GetInstance();
			switch (type)
			{
			case TOUCHTYPE_CONFIG_SCREEN:
				ints[1] = value != 0 ? BitUtil.On(ints[1], SYSFLAG_CONFIG_SCREEN) : BitUtil.Off(ints[1], SYSFLAG_CONFIG_SCREEN);
				break;
			case TOUCHTYPE_CONFIG_SPEED:
				ints[1] = value != 0 ? BitUtil.On(ints[1], SYSFLAG_CONFIG_SPEED) : BitUtil.Off(ints[1], SYSFLAG_CONFIG_SPEED);
				FormManager.GetInstance().SetTargetFps(value != 0 ? 30 : 20);
				break;
			case TOUCHTYPE_CONFIG_BGM:
				ints[3] = value;
				sp.SetVolume(0, value * 51);
				sp.SetMute(0, value == 0);
				break;
			case TOUCHTYPE_CONFIG_SE:
				ints[4] = value;
				sp.SetVolume(1, value * 51);
				sp.SetMute(1, value == 0);
				break;
			default:
				base.SetTouchValue(type, value);
				break;
			}
		}
	}

	// LF で調整した文字列描画
	public static class MyGraphicsEx
	{
		public static void DrawString(this Graphics g, int[] lf, string str, int x, int y)
		{
			if (lf[0] > 0)
			{
				MyFormBase.PushFontSize(g, lf[0]);
			}
			g.DrawString(str, x + lf[1], y + lf[2]);
			if (lf[0] > 0)
			{
				MyFormBase.BackFontSize(g);
			}
		}
	}
}
