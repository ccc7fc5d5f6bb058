/** デバッグメニュー */
using bririlin.unity;
using bririlin.unity.ui;
using bririlin.unity.surface;
using bririlin;
using main;
using game;

namespace form
{
public partial class DebugForm : MyFormBase
{
	/// <summary>
	/// Draw fills a 240×240 gray background, then draws the page chosen by mode: modes 0 to 2 go to
	/// their own draw methods and mode 3 is drawn here. After that it registers the touch buttons
	/// and the 決定 button, and finally prints mode.
	/// </summary>
	public override void Draw(Graphics g)
	{
		{
			g.SetColor(Graphics.GetColorOfRGB(100, 100, 100));
			g.FillRect(0, 0, 240, 240);
		}
		if(mode==0){
			Draw_param(g);
		}else if(mode == 1){
			Draw_gameParam(g);
		}else if(mode == 2){
			Draw_window(g);
		}else if(mode == 3){
			// Each branch compares state_ with k and then increments k, so the first page is
			// state_ 0 and the second is state_ 1; inserting a page renumbers every page after it.
			int k = 0;
			if(state_==k++){
				if(TEXT_P0 != null){
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					// At most 16 rows are drawn, starting at scrollValue_. For example,
					// scrollValue_ 20 shows rows 20 to 35 at y values 10 to 220.
					for(int i = scrollValue_;i < TEXT_P0.Length;i++){
						int i_ = i - scrollValue_;
						if(i_ >= 16) break;
						int y = 10 + i_ * 14;
						g.DrawString(TEXT_P0[i][0], 20, y);
						// Rows 51 and 52 draw their value at font size 9 and x 100. PushFontSize
						// and BackFontSize must stay paired so later rows keep the normal size.
						if(i==51 || i==52){
							PushFontSize(g, 9);
							g.DrawString(TEXT_P0[i][1], 100, y);
							BackFontSize(g);
						}else	g.DrawString(TEXT_P0[i][1], 120, y);
						if(select_ == i) g.DrawString("○", 5, y);
					}
				}else{
					g.SetColor(Graphics.GetColorOfRGB(255,255,255));
					g.DrawString("ERROR_TEXT_P0が生成されていません", 20, 10);
				}
			}else if(state_==k++){
				// Each row's index is the value select_ uses for the ○ cursor, so reordering rows
				// changes which entry the cursor marks.
				string[][] a = {
					new string[]{"<< 次のページへ" + state_ + " >> ","   "},
					new string[]{"大会モードstart(決定)", "　　　　" + TMMODE_STR[ch_tmMode]},
					new string[]{"キャラ1P", "　　　　" + apdat_.actChara_[TournamentManager.DEBUG_CHARACHANGE_DATA[0]].name_},
					new string[]{"キャラ2P", "　　　　" + apdat_.actChara_[TournamentManager.DEBUG_CHARACHANGE_DATA[1]].name_},
					new string[]{"key_1", "　　"},
					new string[]{"key_2", "　　"},
					new string[]{"key_3", "　　"},
					new string[]{"表示ﾓｰﾄﾞ","　　"},
					new string[]{"操作ﾓｰﾄﾞ","　　"},
					new string[]{"ｵｰﾄｶﾞｰﾄﾞﾓｰﾄﾞ","　　" + on_off[TournamentManager.autoGuardMode]},
					new string[]{"フキダシ", "" + (fukiIndex_ + 1) + "/" + Human.FUKIDASHI_END},
				};
				Human.Draw_charaFukidasi_cpos_debug(g, 190, 148, fukiIndex_);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for(int i = 0;i < a.Length;i++){
					g.DrawString(a[i][0], 20, 10 + i * 14);
					g.DrawString(a[i][1], 120, 10 + i * 14);
					if(select_ == i) g.DrawString("○", 5, 10 + i * 14);
				}
			}
		}
		int GW = surface.GameView.GetInstance().GetGameWidth();
		int GH = surface.GameView.GetInstance().GetGameHeight() - 20;
		surface.GameView.AddTouch(g, 18, 20, GH, apdat_.resCom_.seb[1], 0, 16,
			TouchOption.Create().Margin(20,5,10,10)
		);
		surface.GameView.AddTouch(g, 26, 60, GH, apdat_.resCom_.seb[1], 0, 17,
			TouchOption.Create().Margin(20,20,20,24)
		);
		surface.GameView.AddTouch(g, 26, 100, GH-10, apdat_.resCom_.seb[1], 1, 19,
			TouchOption.Create().Margin(20,20,24,20)
		);
		surface.GameView.AddTouch(g, 18, 140, GH, apdat_.resCom_.seb[1], 1, 18,
			TouchOption.Create().Margin(5,20,10,10)
		);
		// The render mode is changed only for the button fill and is reset before the label is
		// drawn.
		g.SetRenderMode(1, 100);
		g.SetColor(SubForm.SC_WINDOW_GRAY);
		g.FillRect(GW - 60, GH - 20, 60, 30);
		g.SetRenderMode();
		g.SetColor(SubForm.SC_WINDOW_WHITE);
		g.DrawString("決定", GW - 30, GH + 9 - 20, 2);
		// This touch area uses the same 60×30 rectangle as the fill above, so the drawn button and
		// its hit area line up.
		surface.GameView.AddTouch(g, 5, GW - 60, GH - 20, 60, 30);
		////debug
		g.SetColor(Graphics.GetColorOfRGB(255,255,255));
		g.DrawString("debugｷｰ:" + mode, 184, 10);
	}
}
}
