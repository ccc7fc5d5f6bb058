using bririlin.unity.surface;
using bririlin.unity.ui;

namespace surface
{
	// ゲーム画面(画面サイズ、タッチ領域、タッチエフェクト)
	public class GameView
	{
		// 画面サイズ(ゲームは幅240を基準に描画)
		public const int GAME_WIDTH = 240;
		public const int GAME_HEIGHT = 320;

		// 値を指定しないタッチ領域の値(決定キー)
		public const int TOUCHVALUE_DECIDE = 65556;

		// 背景のタッチ領域(TouchOption の種類)
		public const int TOUCHOPTION_BACK = 2;

		// タイトルのメニューボタン(種類 0)は値がメニュー番号
		public const int TOUCHKIND_MENU = 0;
		public const int TOUCHTYPE_MENU = 196608;

		private static GameView instance_;

		public static GameView GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new GameView();
			}
			return instance_;
		}

		public int GetGameWidth()
		{
			return GAME_WIDTH;
		}

		public int GetGameHeight()
		{
			return GAME_HEIGHT;
		}

		// タッチ領域の登録(描画中の原点からの矩形)
		// value: 上位16bitが種類(0 または 1 はキー)、下位16bitが値。種類付きの値は画面の SetTouchValue へ渡る
		public static void AddTouch(Graphics g, int kind, int x, int y, int w, int h, int value, TouchOption option)
		{
			if (kind == TOUCHKIND_MENU)
			{
				value = TOUCHTYPE_MENU | value;
			}
			Canvas.GetInstance().GetSurfaceManager().AddTouch(x + g.GetOriginX(), y + g.GetOriginY(), w, h, value, option);
		}

		public static void AddTouch(Graphics g, int kind, int x, int y, int w, int h, int value)
		{
			AddTouch(g, kind, x, y, w, h, value, null);
		}

		public static void AddTouch(Graphics g, int kind, int x, int y, int w, int h)
		{
			AddTouch(g, kind, x, y, w, h, TOUCHVALUE_DECIDE, null);
		}

		// スプライトの frame の矩形をタッチ領域にする
		public static void AddTouch(Graphics g, int kind, int x, int y, Seb seb, int frame, int value, TouchOption option)
		{
			int[] sp = seb.GetSprite(frame, 0);
			AddTouch(g, kind, x + sp[6], y + sp[7], sp[4], sp[5], value, option);
		}

		public static void AddTouch(Graphics g, int kind, int x, int y, Seb seb, int frame, int value)
		{
			AddTouch(g, kind, x, y, seb, frame, value, null);
		}

		// 画面全体をタッチ領域にする(背景扱い: 他の領域に当たらなかった時だけ)
		public static void AddTouch(int kind, int value, TouchOption option)
		{
			if (option == null)
			{
				option = TouchOption.Create(TOUCHOPTION_BACK);
			}
			Canvas.GetInstance().GetSurfaceManager().AddTouch(0, 0, GAME_WIDTH, GAME_HEIGHT, value, option);
		}

		public static void AddTouch(int kind, int value)
		{
			AddTouch(kind, value, null);
		}

		public static void AddTouch(int kind, TouchOption option)
		{
			AddTouch(kind, TOUCHVALUE_DECIDE, option);
		}

		public static void AddTouch(int kind)
		{
			AddTouch(kind, TOUCHVALUE_DECIDE, null);
		}

		// この画面で登録したタッチ領域を消す
		public void ClearTouchComponent()
		{
			Canvas.GetInstance().GetSurfaceManager().ClearTouch();
		}

		// タッチエフェクトの追加(time が負なら既定の時間)
		public TouchEffect AddEffect(int kind, int x, int y, int time, object obj)
		{
			return TouchEffectManager.GetInstance().Add(kind, x, y, time, obj);
		}
	}
}
