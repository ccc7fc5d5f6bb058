using bririlin.unity.ui;
using main;

namespace form
{
	// サポート用のデータ送信画面(タイトルで # キーを長押し)
	// 選んだデータを AppData.SendSaveData でサーバへ送る
	public class SpForm : MyFormBase
	{
		// 送るデータ(SendSaveData の type と同じ並び)
		private static readonly string[] MENU_STR = new string[] { "ｾｰﾌﾞﾃﾞｰﾀ", "ｼｽﾃﾑﾃﾞｰﾀ", "全ﾃﾞｰﾀ" };

		private const int TOUCHTYPE_SELECT = 131072;

		private static readonly int SC_BLACK = Graphics.GetColorOfRGB(0, 0, 0);
		private static readonly int SC_SELECT = Graphics.GetColorOfRGB(255, 255, 255);

		private int select_;

		public SpForm() : base(3)
		{
		}

		public override string ToString()
		{
			return "SpForm:" + this.select_;
		}

		public override bool Init()
		{
			base.Init();
			this.SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
			this.select_ = 0;
			return true;
		}

		public override bool Update()
		{
			base.Update();
			if (this.canvas_.CheckKeyRepeat(131072))
			{
				this.select_ = (this.select_ - 1 + MENU_STR.Length) % MENU_STR.Length;
			}
			if (this.canvas_.CheckKeyRepeat(524288))
			{
				this.select_ = (this.select_ + 1) % MENU_STR.Length;
			}
			if (this.canvas_.CheckKeyPulse(1048576))
			{
				this.apdat_.SendSaveData(LT(MENU_STR[this.select_]), this.select_);
				return this.Pop();
			}
			if (this.apdat_.IsPushSoftLabel(3))
			{
				return this.Pop();
			}
			return true;
		}

		public override bool CheckMainWindow()
		{
			return false;
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			g.SetOrigin((this.view_.GetGameWidth() - 240) / 2, (this.view_.GetGameHeight() - 240) / 2);
			this.apdat_.DrawWindow(g, 200, 130, 0, LT("データ送信"));
			g.SetColor(SC_BLACK);
			g.DrawString(LT("送るデータを選んで下さい"), 120, 84, 2);
			for (int i = 0; i < MENU_STR.Length; i++)
			{
				int y = 108 + i * 20;
				if (i == this.select_)
				{
					g.SetColor(SC_SELECT);
					g.FillRect(40, y - 2, 160, 16);
				}
				g.SetColor(SC_BLACK);
				g.DrawString(LT(MENU_STR[i]), 120, y, 2);
				surface.GameView.AddTouch(g, 10, 40, y - 2, 160, 16, TOUCHTYPE_SELECT | i);
			}
			g.SetOrigin(0, 0);
		}

		public override int GetTouchValue(int type, int index)
		{
			if (type == TOUCHTYPE_SELECT)
			{
				return this.select_;
			}
			return base.GetTouchValue(type, index);
		}

		public override void SetTouchValue(int type, int value)
		{
			if (type == TOUCHTYPE_SELECT)
			{
				this.select_ = value;
				return;
			}
			base.SetTouchValue(type, value);
		}
	}
}
