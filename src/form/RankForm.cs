using bririlin.common.cfg;
using bririlin.unity.ui;
using bririlin.unity.util;
using java.lang;
using main;

namespace form
{
	// ハイスコア画面(タイトルとメニューの「ハイスコア」)
	// 自分の記録(ｽｺｱ、最高所持金)を表示し、サーバに登録済みの記録より良ければ登録する
	public class RankForm : MyFormBase, JRunnable
	{
		private const int STATE_SEND = 0;
		private const int STATE_VIEW = 1;
		private const int STATE_ERROR = 2;

		// スコアの種類(サーバの kind)
		private const int KIND_SCORE = 0;
		private const int KIND_MONEY = 1;

		private static readonly string[] KIND_NAME = new string[] { "ｽｺｱ", "最高所持金" };

		private static readonly int SC_BLACK = Graphics.GetColorOfRGB(0, 0, 0);
		private static readonly int SC_BLUE = Graphics.GetColorOfRGB(0, 70, 255);

		private int state_;
		private int frame_;
		private string error_;
		private JThread th_;

		public RankForm() : base(2)
		{
		}

		public override string ToString()
		{
			return "RankForm:" + this.state_;
		}

		public override bool Init()
		{
			base.Init();
			this.SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
			this.frame_ = 0;
			this.error_ = null;
			this.state_ = STATE_SEND;
			this.th_ = new JThread(this);
			this.th_.Start();
			return true;
		}

		// 記録の登録(別スレッド)
		public void Run()
		{
			try
			{
				if (this.apdat_.GetHighScore() > this.apdat_.GetNetHighScore())
				{
					this.apdat_.CgiSetScore(KIND_SCORE, this.apdat_.GetHighScore());
					this.apdat_.SetNetHighScore(this.apdat_.GetHighScore());
				}
				if (this.apdat_.GetMoneyHighScore() > this.apdat_.GettMoneyNetHighScore())
				{
					this.apdat_.CgiSetScore(KIND_MONEY, this.apdat_.GetMoneyHighScore());
					this.apdat_.SettMoneyNetHighScore(this.apdat_.GetMoneyHighScore());
				}
				this.apdat_.SaveSystem();
				this.state_ = STATE_VIEW;
			}
			catch (System.Exception e)
			{
				if (Config.PRINT)
				{
					Log.Info(e);
				}
				this.error_ = this.apdat_.GetHttpErrorText();
				this.state_ = STATE_ERROR;
			}
			finally
			{
				this.th_ = null;
			}
		}

		public override bool Update()
		{
			base.Update();
			this.frame_++;
			if (this.state_ == STATE_SEND)
			{
				return true;
			}
			if (this.canvas_.CheckKeyPulse(1048576) || this.apdat_.IsPushSoftLabel(3))
			{
				return this.Pop();
			}
			return true;
		}

		// 下の画面の上に重ねて描く
		public override bool CheckMainWindow()
		{
			return false;
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			g.SetOrigin((this.view_.GetGameWidth() - 240) / 2, (this.view_.GetGameHeight() - 240) / 2);
			this.apdat_.DrawWindow(g, 220, 150, 0, LT("ハイスコア"));
			int y = 82;
			for (int kind = 0; kind < KIND_NAME.Length; kind++)
			{
				long value = (kind == KIND_SCORE) ? this.apdat_.GetHighScore() : this.apdat_.GetMoneyHighScore();
				long net = (kind == KIND_SCORE) ? this.apdat_.GetNetHighScore() : this.apdat_.GettMoneyNetHighScore();
				string name = this.apdat_.sysSave_.strs[kind];
				g.SetColor(SC_BLACK);
				g.DrawString(LT(KIND_NAME[kind]), 24, y);
				g.SetColor(SC_BLUE);
				if (kind == KIND_SCORE)
				{
					g.DrawString(AppData.CommaSeparate(value), 216, y, 4);
				}
				else
				{
					g.DrawString(YEN(Jp() ? LT("円") : LT("G"), value), 216, y, 4);
				}
				g.SetColor(SC_BLACK);
				if (name != null && StringEx.Length(name) > 0)
				{
					g.DrawString(name, 216, y + 16, 4);
				}
				if (this.state_ == STATE_VIEW && value > 0 && net >= value)
				{
					g.DrawString(LT("登録済み"), 24, y + 16);
				}
				y += 40;
			}
			g.SetColor(SC_BLACK);
			if (this.state_ == STATE_SEND)
			{
				string text = LT("通信中");
				for (int i = 0; i < this.frame_ % 16 / 4; i++)
				{
					text += ".";
				}
				g.DrawString(text, 120, y, 2);
			}
			else if (this.state_ == STATE_ERROR)
			{
				TextLayout.Draw(g, this.error_, 24, y, 192, 40, SC_BLACK, 2, 17);
			}
			surface.GameView.AddTouch(2);
			g.SetOrigin(0, 0);
		}
	}
}
