/*
 * Draws one frame of whichever sub-form screen type_ selects, in a single if/else chain. The
 * screens are the paged tenant or machine info window, the machine setting adjuster, the shop top
 * menu, the shop item list, the buy/sell quantity dialog, the new-game setup screen, the
 * object-acquired event, the befriend event, the friend-count milestone, store-wide popularity and
 * a practice report. Every branch reads state held in fields set elsewhere, such as type_, page_,
 * select_, frame_, frame2_, ary1–ary3, workI_, value1_, value2_ and getObjType_. It draws through
 * the apdat_ helpers and registers touch regions with GameView.AddTouch on every call, so touch
 * areas and the arrow positions stored in workI_ are rebuilt each frame. Each PushFontSize needs a
 * matching BackFontSize, and each ClipRect a matching PopClip, inside the same branch.
 */
using System;
using java.lang;
using bririlin.unity.ui;
using bririlin.unity.util;
using bririlin.unity.surface;
using bririlin.common.cfg;
using data;
using game;

namespace form
{
	/// <summary> formを表示する
	/// 
	/// </summary>
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Renders the current frame for the screen chosen by type_. It does not change game state,
		/// apart from the workI_ arrow coordinates, gameDisplayParam and the shared display-human
		/// hand motion written by some branches.
		/// </summary>
		private void  _draw4(Graphics g)
		{
			// Scratch coordinates shared by every section. b mostly holds the current row's
			// baseline y, and a/c/d hold x or y offsets that each block sets before it uses them.
			int a = 0, b = 0, c = 0, d = 0;
			
			// f is the font current at entry. Later width measurements use it even where
			// PushFontSize has changed the drawn size, so measured and drawn widths can differ for
			// en-US text.
			Font f = g.GetFont(null);
			
			//情報画面の描画
			if (type_ == TYPE_TENANT_INFO_NEWVER)
			{
				// page_ is a position in ary3, and page is the page kind stored there. Kind 0 is
				// the basic info page, -1 usage, 1 popularity, 99 development items, and 2 and
				// above are special-corner pages. ary3 must hold JInteger values and page_ must
				// index into it.
				int page = (((JInteger) ary3.ElementAt(page_)).IntValue());
				
				// When a placed machine is shown, its own base and game data are used. Otherwise
				// the baseGameData_ and gameData_ fields supply them. baseData must end up
				// non-null, because the next lines dereference it.
				GameMachine gm = gameMachine_;
				BaseGameData baseData = null;
				GameData gameData = null;
				if (gm != null)
				{
					baseData = gm.GetBaseGameData();
				}
				else
				{
					baseData = baseGameData_;
				}
				if (gm != null)
				{
					gameData = gm.GetGameData();
				}
				else
				{
					gameData = gameData_;
				}
				int infoType = baseData.GetInfoType();
				int infoTypeDispIndex = baseData.GetInfoTypeIndex();
				
				//■ウィンドウ
				string windowTitle = System.String.Empty;
				// A playInfo_ of 1 selects the machine title. Every other value gets the facility
				// title.
				if (baseData.playInfo_ == 1)
				{
					windowTitle = LT("ゲーム機情報");
				}
				else
				{
					windowTitle = LT("設備情報");
				}
				apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, windowTitle);
				// The info box is 110 px tall, and 125 px on popularity pages, so its bottom edge
				// moves from 184 to 199.
				int infoWindowH = 110;
				if (page == 1)
				{
					infoWindowH += 15;
				}
				// The box spans x 17–219. Every page below draws its header row at y 70 and its
				// body inside this box.
				apdat_.DrawBox(g, 17, 74, 219, 74 + infoWindowH); // ビルの情報が表示される枠

				//■基本情報
				b = 70;
				// Header row for the basic page. It shows the name, with or without an icon, and
				// then income and money details that depend on whether a machine exists.
				if (page == 0)
				{
					a = 24;
					g.SetColor(SC_WINDOW_BLACK);
					// en-US shrinks the name to size 10 while it is drawn. The matching
					// BackFontSize below restores it, so both checks must stay in step.
					if (Language.GetLanguageCode() == "en-US")
					{
						MyFormBase.PushFontSize(g,10);
					}
					// buildType_ 0 draws the name flush at x 24. Any other build type draws the
					// icon there and shifts the name 18 px right.
					if (baseData.buildType_ == 0)
					{
						g.DrawString(LT(gameData.name_), a, b);
					}
					else
					{
						Draw_icon(g, a, b - 2, 6, baseData.icon_);
						g.DrawString(LT(gameData.name_), a + 18, b);
					}
					if (Language.GetLanguageCode() == "en-US")
					{
						MyFormBase.BackFontSize(g);
					}
					if (gm != null)
					{
						//年収
						Draw_yearIncome(g, a + 111 - 5, a + 189 + 9, b + 1, gm);
						
						// With a machine, money (parameter 4) is shown beside the income only for
						// playHow_ values other than 0, 2 and 4.
						if (baseData.playHow_ != 0 && baseData.playHow_ != 2 && baseData.playHow_ != 4)
						{
							// 所持金
							c = a + 100; d = b;
							Draw_icon(g, c, d - 2, 18, 8);
							g.SetColor(SC_WINDOW_BLACK);
							if (Language.GetLanguageCode() == "en-US")
							{
								MyFormBase.PushFontSize(g, 6);
								g.DrawString(BaseGameData.PARAM_NAME[4], c + 16 + 2, d + 2);
								MyFormBase.BackFontSize(g);
							}
							else
							{
								g.DrawString(BaseGameData.PARAM_NAME[4], c + 16 + 2, d);
							}
							// Money is drawn at x 216 (24 + 100 + 92) with colour style 14.
							apdat_.Draw_money(g, c + 92, d + 1, gm.GetParam(4), 14);
						}
					}
					else if (baseData.buildTabType_ == 0 && baseData.GetParam(4) > 0)
					{
						// Without a machine, the money column appears only for buildTabType_ 0
						// with a positive parameter 4. Pass 0 draws the icon and label at x 124,
						// and pass 1 draws the amount at x 216 (124 + 92).
						for (int i = 0; i < 2; i++)
						{
							c = a + 100 + 92 * i;
							d = b;
							if (i == 0)
							{
								Draw_icon(g, c, d - 2, 18, 8);
								g.SetColor(SC_WINDOW_BLACK);
								if (Language.GetLanguageCode() == "en-US")
								{
									MyFormBase.PushFontSize(g, 8);
									g.DrawString(BaseGameData.PARAM_NAME[4], c + 16 + 2, d + 2);
									MyFormBase.BackFontSize(g);
								}
								else
								{
									g.DrawString(BaseGameData.PARAM_NAME[4], c + 16 + 2, d);
								}
							}
							else
							{
								apdat_.Draw_money(g, c, d + 1, baseData.GetParam(4), 14);
							}
						}
					}
				}
				else if (page == -1)
				{
					// 利用情報
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("利用情報"), 120, b, Graphics.TOP | Graphics.HCENTER);
				}
				else if (page_ == 1)
				{
					//人気度
					a = 24;
					g.SetColor(SC_WINDOW_BLACK);
					// Popularity header: icon and untranslated name at x 24/42, then the
					// popularity figure. The figure comes from the machine when there is one,
					// otherwise from the game data.
					Draw_icon(g, a, b - 2, 6, baseData.icon_);
					g.DrawString(gameData.name_, a + 18, b);
					c = 144; d = b + 4 - 4 + 1;
					
					int popular = 0;
					if (gm != null)
					{
						popular = gm.GetPopular();
					}
					else
					{
						popular = gameData.GetPopular();
					}
					g.DrawImage(apdat_.resCom_.img[207], c, d);
					// With d = 71, the number image lands at x 212 (144 + 44 + 30 − 6) and y 72
					// (71 + 12 + 4 − 15), just right of the popularity image drawn at (144, 71).
					apdat_.DrawNumImage(g, 9, popular, c + 44 + 30 - 6, d + 12 + 4 - 15, 0, 4);
				}
				else if (page == 99)
				{
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("開発アイテム"), 120, b, Graphics.TOP | Graphics.HCENTER);
				}
				//特殊コーナー
				else if (page >= 2)
				{
					a = 30;
					
					// Three column headers for special-corner pages, at x 30, 120 (30 + 93 − 3)
					// and 168 (30 + 128 + 10). The second and third columns get parameter icons
					// and the names PARAM_NAME[2] and PARAM_NAME[3].
					for (int i = 0; i < 3; i++)
					{
						d = b;
						
						if (i == 0)
						{
							c = a;
						}
						else if (i == 1)
						{
							c = a + 93 - 3;
						}
						else if (i == 2)
						{
							c = a + 128 + 10;
						}
						
						if (i == 0)
						{
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(LT("専門ｺｰﾅｰ"), c, d);
						}
						else if (i == 1)
						{
							Draw_icon(g, c, d - 2, 18, 4);
							g.SetColor(SC_WINDOW_BLACK);
							if (Language.GetLanguageCode() == "en-US")
							{
								MyFormBase.PushFontSize(g, 8);
							}
							g.DrawString(BaseGameData.PARAM_NAME[2], c + 18, d);
							if (Language.GetLanguageCode() == "en-US")
							{
								MyFormBase.BackFontSize(g);
							}
						}
						else if (i == 2)
						{
							Draw_icon(g, c, d - 2, 31, 0);
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(BaseGameData.PARAM_NAME[3], c + 18, d);
						}
					}
				}
				
				//■説明
				if (page == 0)
				{
					// Info type 3 shows a centred preview with an explanation text. All other
					// types show a left-hand preview and a five-row stat list.
					if (infoType != 3)
					{
						// An 81×75 preview box at (30, 88): a one-pixel outline, a fill inset by
						// one pixel, then a clip to the box so the mapchip cannot spill out. The
						// mapchip is centred at (70, 125) and PopClip must follow it.
						int boxW = 81; int boxH = 75;
						a = 30; b = 88;
						g.SetColor(Graphics.GetColorOfRGB(181, 219, 166));
						g.DrawRect(a, b, boxW - 1, boxH - 1);
						g.SetColor(Graphics.GetColorOfRGB(219, 249, 207));
						g.FillRect(a + 1, b + 1, boxW - 2, boxH - 2);
						g.ClipRect(a, b, boxW, boxH, true);
						MapchipData.DrawMapchip2(g, a + boxW / 2, b + boxH / 2, baseData.mapchipDataId_, 0);
						g.PopClip();
						if (gm != null)
						{
							c = 41; d = 151;
							g.DrawImage(apdat_.resCom_.img[385], c + 3, d);
							int WKPX = c + 34 - 2;
							
							g.DrawImage(apdat_.resCom_.img[38], WKPX, d + 2);
							// The stored difficulty is drawn as gameDifficult_ + 1, so a stored 0
							// shows as 1.
							apdat_.DrawNumImage(g, 17, gm.gameDifficult_ + 1, WKPX + 21, d + 1, 0, 2);
						}
						a = 116; b = 96;
						// Five stat rows at y 96, 115, 134, 153 and 172. Each row reads its value
						// from the machine if present, else from the game data. Row i maps to
						// parameters 3, 0, 1, 2 and 4 in turn.
						for (int i = 0; i < 5; i++)
						{
							c = a;
							d = b + 19 * i;
							String paramName = System.String.Empty;
							// ci holds the row value, pgi the icon set (18 unless row 0 changes it
							// to 31) and iconFrame the frame within that set.
							int ci = 0; int pgi = 18; int iconFrame = 0;
							if (i == 0)
							{
								pgi = 31; iconFrame = 0;
								paramName = BaseGameData.PARAM_NAME[3];
								//メダル交換で名称を変える
								if (baseData.playHow_ == 2)
								{
									// For playHow_ 2 the row-0 label is replaced. Its value is
									// then drawn with Draw_medalValue instead of Draw_money
									// further down.
									paramName = "ﾒﾀﾞﾙﾚｰﾄ";
								}
								if (gm != null)
								{
									ci = gm.GetParam(3);
								}
								else
								{
									ci = gameData.GetParam(3);
								}
							}
							else if (i == 1)
							{
								iconFrame = 6;
								paramName = BaseGameData.PARAM_NAME[0];
								if (gm != null)
								{
									ci = gm.GetParam(0);
								}
								else
								{
									ci = gameData.GetParam(0);
								}
							}
							else if (i == 2)
							{
								iconFrame = 5;
								paramName = BaseGameData.PARAM_NAME[1];
								if (gm != null)
								{
									ci = gm.GetParam(1);
								}
								else
								{
									ci = gameData.GetParam(1);
								}
							}
							else if (i == 3)
							{
								iconFrame = 4;
								paramName = BaseGameData.PARAM_NAME[2];
								if (gm != null)
								{
									ci = gm.GetParam(2);
								}
								else
								{
									ci = gameData.GetParam(2);
								}
							}
							else if (i == 4)
							{
								iconFrame = 8;
								paramName = BaseGameData.PARAM_NAME[4];
								// 場所代なら名前が変わる
								if (BitUtil.Check(baseData.flag_, 131072))
								{
									paramName = LT("管理費");
								}
								if (gm != null)
								{
									ci = gm.GetParam(4);
								}
								else
								{
									ci = gameData.GetParam(4);
								}
							}
							// Each row sets a frame of 0 or more, so the icon is drawn on every
							// row here.
							if (iconFrame != -1)
							{
								Draw_icon(g, c, d - 2, pgi, iconFrame);
							}
							g.SetColor(SC_WINDOW_BLACK);
							if (Language.GetLanguageCode() == "en-US")
							{
								MyFormBase.PushFontSize(g, 7);
							}
							g.DrawString(paramName, c + 18, d);
							if (Language.GetLanguageCode() == "en-US")
							{
								MyFormBase.BackFontSize(g);
							}
							// Values all end at x 212 (116 + 96). Row 0 uses colour style 9, the
							// money row style 14, and rows 1–3 plain number images in style 11.
							if (i == 0)
							{
								if (baseData.playHow_ == 2)
								{
									apdat_.Draw_medalValue(g, c + 94 + 2, d + 1, ci, 9, 4);
								}
								else
								{
									apdat_.Draw_money(g, c + 94 + 2, d + 1, ci, 9, 4);
								}
							}
							else if (i == 4)
							{
								apdat_.Draw_money(g, c + 94 + 2, d + 1, ci, 14, 4);
							}
							else
							{
								apdat_.DrawNumImage(g, 11, ci, c + 94 + 2, d + 1, 0, 4);
							}
						}
						//所持枠
						int haveNum = baseData.GetDataParam(0);
						
						c = 24; d = 173;
						g.SetColor(SC_WINDOW_BLACK);
						// The data label DATA_NAME[0] sits at (24, 173) and its count at x 110.
						g.DrawString(BaseGameData.DATA_NAME[0], c, d);
						apdat_.DrawNumImage(g, 11, baseData.GetDataParam(0), c + 86, d + 1, 0, 4);
					}
					else
					{
						int boxW = 81; int boxH = 75;
						// The box's left edge is 120 − 81/2 = 80, so the preview is centred on the
						// 240-wide screen. The explanation text starts at y 172.
						a = 120 - boxW / 2; b = 88;
						g.SetColor(Graphics.GetColorOfRGB(181, 219, 166));
						g.DrawRect(a, b, boxW - 1, boxH - 1);
						g.SetColor(Graphics.GetColorOfRGB(219, 249, 207));
						g.FillRect(a + 1, b + 1, boxW - 2, boxH - 2);
						g.ClipRect(a, b, boxW, boxH, true);
						MapchipData.DrawMapchip2(g, a + boxW / 2, b + boxH / 2, baseData.mapchipDataId_, 0);
						g.PopClip();
						BaseGameData.Draw_explain(g, 172, gm, gameData);
					}
				}
				//施設・自己投資情報：利用情報
				else if (page == -1)
				{
					//■プレイ回数
					a = 48;
					// Usage page. Play and clear counts come from playData_[0] and playData_[1]
					// and show 0 when there is no machine. They are right-aligned at x 186 (48 +
					// 138).
					b = 103;
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("プレイ回数"), a, b);
					int playCount = 0;
					if (gm != null)
					{
						playCount = gm.playData_[0];
					}
					g.DrawString(LT("", playCount), a + 138, b, Graphics.TOP | Graphics.RIGHT);
					//■クリア回数
					b = 124;
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("クリア回数"), a, b);
					int clearCount = 0;
					if (gm != null)
					{
						clearCount = gm.playData_[1];
					}
					g.DrawString(LT("", clearCount), a + 138, b, Graphics.TOP | Graphics.RIGHT);
					//■年利益
					c = 61; d = 173;
					g.DrawString(LT("年利益"), c, d);
					int recIncome = 0;
					if (gm != null)
					{
						recIncome = gm.GetRecordIncome(true);
					}
					// A negative yearly profit is drawn as its absolute value in colour style 14.
					// For example, −500 shows as 500 in style 14, while 500 shows in style 9.
					if (recIncome >= 0)
					{
						apdat_.Draw_money(g, c + 124, d + 1, recIncome, 9);
					}
					else
					{
						apdat_.Draw_money(g, c + 124, d + 1, - recIncome, 14);
					}
				}
				//施設・自己投資情報：ポピュラリティグラフ
				else if (page == 1)
				{
					// Popularity and development-item pages delegate their body to
					// Draw_gameDevelInfoInBody, with mode 1 or 2 respectively.
					Draw_gameDevelInfoInBody(g, type_, 1, gameData);
				}
				//施設・自己投資情報：開発アイテム
				else if (page == 99)
				{
					Draw_gameDevelInfoInBody(g, type_, 2, gameData);
				}
				//施設・自己投資情報：特殊コーナー
				else if (page >= 2)
				{
					a = 30; b = 97;
					if (ary1.Size() == 0)
					{
						//特殊コーナーが空なら
						d = b;
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(LT("ボーナスはありません"), 120, d, Graphics.TOP | Graphics.HCENTER);
					}
					else
					{
						//特殊コーナーの数だけループ
						int zahyoZero = 0 + 5 * (page - 2);
						for (int i = zahyoZero; i < main.AppData.ClampMax(zahyoZero + 5, ary1.Size()); i++)
						{
							SpCornerData sp = (SpCornerData) ary1.ElementAt(i);
							
							// Rows restart at y 97 on every page, because the row offset is taken
							// from the page's first index.
							c = a; d = b + (i - zahyoZero) * 19;
							//名前
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(sp.name_, c, d);
							// efValue1_ is drawn as a plus value at x 155 and efValue2_ as plus
							// money at x 210.
							apdat_.Draw_plusValue(g, c + 125, d + 1, sp.efValue1_, 11, 4);
							apdat_.Draw_plusMoney(g, c + 180, d + 1, sp.efValue2_, 11, 4);
						}
					}
				}
				
				//■スクロールバー
				int ary3Size = ary3.Size();
				// The scroll bar places page_ against ary3Size − 1 positions, one step per page.
				apdat_.DrawVerticalScroll2(g, 221, 85, 4, 110, page_, ary3Size - 1, 1, 917504);
				
				//■ボタン配置
				b = 199;
				// msgDraw is cleared by branches that draw their own buttons. The single bottom
				// message is drawn only when msgDraw is still set and msg is non-empty.
				bool msgDraw = true; String msg;
				msg = System.String.Empty;
				//確認メッセージを見てもらう作りであるとき
				if (isConfirm_)
				{
					if (page == 0)
					{
						msg = LT("了解");
					}
				}
				//施設等の情報であるとき
				else if (infoType == 3)
				{
					if (page == 0)
					{
						msg = LT("閉じる");
					}
				}
				//ゲーム機であるとき
				else if (page == 0 && gm != null)
				{
					// Info type 2 gets two buttons centred at x 70 and 170 (120 − 50 + 100·i).
					// Each highlight box is the label width plus 16 px.
					if (infoType == 2)
					{
						//景品
						msgDraw = false;
						d = b;
						int ufoItemId = gm.GetUfoItem();

						for (int i = 0; i < 2; i++)
						{
							int tbw = 100;
							c = 120 - tbw / 2 + tbw * i;
							
							String buttonLabel = (i == 0) ? LT("景品変更") : LT("設定変更");
							// The first button reserves 18 px for the prize item's icon in front
							// of its label, so its box is wider than the label alone.
							int ww = (i == 0 ? 18 : 0) + f.StringWidth(buttonLabel);
							if (i == select_)
							{
								g.SetColor(SC_WINDOW_SELECT);
								g.FillRect(c - (ww + 16) / 2, d, ww + 16, 16);
							}
					
							TouchOption to = TouchOption.Create().Margin(30, 30, 30, 30);
							to.Flag(256);
							// The touch rectangle matches the highlight box exactly, with 30-px
							// margins, flag 256 and a value combining 131072 with the button
							// index.
							surface.GameView.AddTouch(g, 27, c - (ww + 16) / 2, d, ww + 16, 16, 131072 | i, to);

							if (i == 0)
							{
								apdat_.itemData_[ufoItemId].Draw_icon(g, c - ww / 2, d, 0);

								// Items whose auto-stock can change get an on/off marker drawn 4
								// px above the icon.
								if (apdat_.itemData_[ufoItemId].IsAutoStockChangeAble())
								{
									if (Language.GetLanguageCode() == "zh-CN")
									{
										// zh-CN draws the marker as text in a temporary size-6
										// Font, coloured by isAutoStock_. Other languages use
										// sprite frame 0 for on and 1 for off.
										Font smallFont = new Font();
										// The new Font's default size is read first, so the same
										// object can be reset to it and set on g again before
										// Dispose.
										int orgFontSize = smallFont.GetSize();
										smallFont.SetSize(6, true);
										g.SetFont(smallFont);

										String autoStockLabel = "关闭";
										int toColor = Graphics.GetColorOfRGB(0x02, 0x8F, 0xFA);
										if (apdat_.itemData_[ufoItemId].isAutoStock_)
										{
											autoStockLabel = "开启";
											toColor = Graphics.GetColorOfRGB(0xFA, 0x02, 0x02);
										}
										g.SetColor(toColor);

										g.DrawStringBold(autoStockLabel, c - ww / 2 - 1, d - 4, -1);

										smallFont.SetSize(orgFontSize, true);
										g.SetFont(smallFont);
										smallFont.Dispose();
									}
									else
									{
										apdat_.DrawSeb(g, c - ww / 2 - 1, d - 4, apdat_.resCom_.seb[97], apdat_.resCom_.img[381], (apdat_.itemData_[ufoItemId].isAutoStock_) ? 0 : 1);
									}
								}

								g.SetColor(SC_WINDOW_BLACK);
								// The label is left-aligned 18 px after the icon's left edge, so
								// the icon and text together fill the measured width ww.
								g.DrawString(buttonLabel, c - ww / 2 + 18, d + 2, Graphics.LEFT | Graphics.TOP);
							}
							else
							{
								g.SetColor(SC_WINDOW_BLACK);
								g.DrawString(buttonLabel, c, d + 2, Graphics.TOP | Graphics.HCENTER);
							}
							if (i == select_)
							{
								// The selection cursor sprite sits 4 px left of the highlight box,
								// at mid-height (d + 9).
								apdat_.resCom_.seb[21].Draw(g, c - (ww + 16) / 2 - 4, d + 9, apdat_.resCom_.img, - 1);
							}
						}
					}
					else if (gameData.IsDevelopGameData())
					{
						// ゲーム開発
						msgDraw = false;
						d = b;

						for (int i = 0; i < 2; i++)
						{
							int tbw = 100;
							c = 120 - tbw / 2 + tbw * i;

							String buttonLabel = (i == 0) ? LT("名前変更") : LT("設定変更");
							int ww = f.StringWidth(buttonLabel);
							if (i == select_)
							{
								g.SetColor(SC_WINDOW_SELECT);
								g.FillRect(c - (ww + 16) / 2, d, ww + 16, 16);
							}

							TouchOption to = TouchOption.Create().Margin(30, 30, 30, 30);
							to.Flag(256);
							surface.GameView.AddTouch(g, 27, c - (ww + 16) / 2, d, ww + 16, 16, 131072 | i, to);

							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(buttonLabel, c, d + 2, Graphics.TOP | Graphics.HCENTER);

							if (i == select_)
							{
								apdat_.resCom_.seb[21].Draw(g, c - (ww + 16) / 2 - 4, d + 9, apdat_.resCom_.img, -1);
							}
						}
					}
					else
					{
						// 通常
						msg = LT("設定を変更する");
					}
				}
				//特殊コーナーのボーナスであるとき
				else if (page >= 2)
				{
					// Special-corner pages show the corner count in blue markup and the upkeep cut
					// rate.
					if (ary1 != null)
					{
						for (int i = 0; i < 2; i++)
						{
							c = 35; d = b + 1;
							if (i == 1)
							{
								c = 108;
							}
							
							if (i == 0)
							{
								g.SetColor(SC_WINDOW_BLACK);
								if (Language.GetLanguageCode() == "en-US")
								{
									// The en-US and other templates differ only in wording. Both
									// substitute ary1.Size() into placeholder <0>.
									g.DrawString2(LT("Total: <co=0064DD><0></co>", ary1.Size()), c, d);
								}
								else
								{
									g.DrawString2(LT("合計 <co=0064DD><0></co>個", ary1.Size()), c, d);
								}
							}
							else if (i == 1)
							{
								Draw_icon(g, c, d - 2, 18, 8);
								g.SetColor(SC_WINDOW_BLACK);
								if (Language.GetLanguageCode() == "en-US")
								{
									MyFormBase.PushFontSize(g, 8);
								}
								g.DrawString(BaseGameData.PARAM_NAME[4], c + 18, d);
								if (Language.GetLanguageCode() == "en-US")
								{
									MyFormBase.BackFontSize(g);
								}
								int px = c + 70 + 25;
								
								// Without a placed machine, the cut rate shown is 0.
								int upkeepCutRate = (gameMachine_ == null) ? 0 : gameMachine_.GetUpkeepCutRate();
								
								int tm = 9;
								if (upkeepCutRate > 0)
								{
									apdat_.Draw_minusValue(g, px - 9 - 1, d + 1, upkeepCutRate, tm, 4);
								}
								else
								{
									apdat_.Draw_minusValue(g, px - 9 - 1, d + 1, upkeepCutRate, tm, 4);
								}
								// The frame sprite is drawn at px − 9, just right of where the
								// minus value ends.
								apdat_.resCom_.seb[47].DrawFrame(g, px - 9, d + 1, apdat_.resCom_.img, 0, - 1);
							}
						}
					}
				}
				
				//ボタンのメッセージ
				if (msgDraw && msg.Length > 0)
				{
					// Draw_btmMsg_touch draws the centred bottom message at y 199 and registers
					// its touch.
					Draw_btmMsg_touch(g, msg, 120, b, 0);
				}
			}
			//自己投資アイテム選択
			else if (type_ == TYPE_TENANT_INFO_ITEMSELECT_UFO)
			{
				// Item selection for this tenant type is drawn entirely by Draw_itemSelectCommon.
				Draw_itemSelectCommon(g, type_);
			}
			//ゲーム機調整
			else if (type_ == 90)
			{
				// tw is the current setting level. It indexes INFO_DIFFICULTSTR3 for the chosen
				// info type, fills the pips, and is displayed as tw + 1.
				int tw = workI_[WORKI_SETTING_VALUE];

				// widthAdd, ui and up are all 0, so the box spans (17, 57) to (219, 184).
				int widthAdd = 0; int ui = 0; int up = 0;

				//■ウィンドウ
				apdat_.DrawWindow(g, 220 + widthAdd, DEF_WSIZE_H1 + up + ui, 0, System.String.Empty);
				apdat_.DrawBox(g, 17 - widthAdd / 2, 57 - ui / 2 + up / 2, 17 - widthAdd / 2 + 202 + widthAdd, 57 - ui / 2 + up / 2 + 110 + ui + 17);
				
				GameMachine gmach = gameMachine_;
				// gameMachine_ is dereferenced directly, so this screen requires a placed machine.
				GameData gData = gmach.GetGameData();
				
				//ゲームの種類
				int infoTypeIndex = gData.GetBaseGameData().GetInfoTypeIndex();
				
				//名前のメッセージ
				b = 50;
				String msg = LT("<0>の設定変更", gData.name_);
				// The title is centred as one unit. The icon starts at 120 − w/2 and the text is
				// right-aligned at 120 + w/2, where w is the text width plus 18 for the icon.
				int titleWidth = 18 + f.StringWidth(msg);
				Draw_icon(g, 120 - titleWidth / 2, b - 2, 6, gData.GetBaseGameData().icon_);
				g.SetColor(SC_WINDOW_WHITE);
				g.DrawString(msg, 120 + titleWidth / 2, b, Graphics.TOP | Graphics.RIGHT);
				
				//■部分1
				a = 49; b = 81;
				for (int i = 0; i < 2; i++)
				{
					c = a; d = b + 32 * i;
					
					if (i == 0)
					{
						g.DrawImage(apdat_.resCom_.img[361], c, d);
						g.SetColor(SC_WINDOW_NEW_BLACK);
						g.DrawString(BaseGameData.INFO_DIFFICULTSTR4[infoTypeIndex], c + 8, d + 5, Graphics.LEFT | Graphics.TOP);
						g.SetColor(SC_WINDOW_NEW_BLUE);
						g.DrawString(BaseGameData.INFO_DIFFICULTSTR3[infoTypeIndex][tw], c + 8 + 106, d + 5, Graphics.TOP | Graphics.HCENTER);
					}
					else if (i == 1)
					{
						int leftArrowX = c + 2; int leftArrowY = d;
						g.DrawImage(apdat_.resCom_.img[359], c + 2, d);
						// Arrow centres (top-left + 11 in a 23×23 box) are stored in workI_ for
						// code outside this method. Only the Y value includes the graphics origin.
						workI_[WORKI_SETTING_ARROW1_X] = (leftArrowX + 11); workI_[WORKI_SETTING_ARROW1_Y] = (leftArrowY + 11) + g.GetOriginY();

						TouchOption leftArrowTouch = TouchOption.Create();
						leftArrowTouch.Margin(20, 20, 20, 20);
						// The left and right arrow touches share kind 28 and value 131072. They
						// differ only in ExtendValues, 65552 versus 65554.
						leftArrowTouch.ExtendValues(65552);
						surface.GameView.AddTouch(g, 28, leftArrowX, leftArrowY, 23, 23, 131072, leftArrowTouch);

						g.DrawImage(apdat_.resCom_.img[362], c + 27, d);
						int ax = 6; int aw = 1 + 1;
						// Five pips spaced 8 px apart from x c + 34. Pips up to and including tw
						// use frame 0 and the rest frame 1, so a tw of 2 fills three pips and
						// shows 3.
						for (int ap = 0; ap < 5; ap++)
						{
							int axx = c + 34 + (ax + aw) * ap; int ayy = d + 5;
							int pipFrame = (ap <= tw) ? 0 : 1;
							apdat_.DrawSeb(g, axx, ayy, apdat_.resCom_.seb[80], apdat_.resCom_.img[202], pipFrame);
						}
						
						g.DrawImage(apdat_.resCom_.img[38], c + 72 + 8, d + 7);
						apdat_.DrawNumImage(g, 17, tw + 1, c + 72 + 8 + 21, d + 7 - 1, 0, 2);
						
						int rightArrowX = c + 115; int rightArrowY = d;
						g.DrawImage(apdat_.resCom_.img[360], c + 115, d);
						workI_[WORKI_SETTING_ARROW2_X] = (rightArrowX + 11); workI_[WORKI_SETTING_ARROW2_Y] = (rightArrowY + 11) + g.GetOriginY();

						TouchOption rightArrowTouch = TouchOption.Create();
						rightArrowTouch.Margin(20, 20, 20, 20);
						rightArrowTouch.ExtendValues(65554);
						surface.GameView.AddTouch(g, 28, rightArrowX, rightArrowY, 23, 23, 131072, rightArrowTouch);
					}
				}
				
				//■部分2
				a = 56; b = 151;
				c = a - 51; d = b + 15;
				BaseGameData baseData = gData.GetBaseGameData();
				MapchipData.Draw_mapchip(g, c, d, 0, baseData.GetMapchipData(), 1, null, 0);
				//能力の大きさ
				int power = 0;
				// Info type index 0 inverts the level, so a tw of 1 gives power 3. Other types use
				// tw directly.
				if (infoTypeIndex == 0)
				{
					power = 4 - tw;
				}
				else
				{
					power = tw;
				}
				for (int i = 0; i < 2; i++)
				{
					c = a + 13; d = b + 2 + 21 * i;
					int hm = 0; String paramName = System.String.Empty; int paramValue = 0;
					// Row 0's meter shows power and row 1's shows 4 − power, so the two meters
					// always add up to 4.
					int SX = (i == 0) ? power : 4 - power;
					if (i == 0)
					{
						hm = 6;
						paramName = BaseGameData.PARAM_NAME[0];
						if (gmach != null)
						{
							paramValue = gmach.GetParam(0);
						}
						else
						{
							paramValue = gData.GetParam(0);
						}
					}
					else if (i == 1)
					{
						hm = 5;
						paramName = BaseGameData.PARAM_NAME[1];
						if (gmach != null)
						{
							paramValue = gmach.GetParam(1);
						}
						else
						{
							paramValue = gData.GetParam(1);
						}
					}
					
					//アイコン
					Draw_icon(g, c, d - 2, 18, hm);
					//名前
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(paramName, c + 19, d);
					apdat_.DrawNumImage(g, 11, paramValue, c + 75 + 8, d + 1, 0, 4);
					//能力値
					apdat_.DrawSeb(g, c + 84 + 5, d, apdat_.resCom_.seb[92 + i], apdat_.resCom_.img[366 + i], SX);
		
					if (i == 0)
					{
						Draw_icon(g, c + 118 + 5, d - 2, 18, 0);
					}
					else
					{
						// zh-CN draws row 1's trailing label as bold yellow text in a temporary
						// size-8 font. Other languages draw image 273.
						if (Language.GetLanguageCode() == "zh-CN")
						{
							Font smallFont = new Font();
							int orgFontSize = smallFont.GetSize();
							smallFont.SetSize(8, true);
							g.SetFont(smallFont);

							g.SetColor(255, 255, 0);
							g.DrawStringBold("经验值", c + 118 + 5, d + 3, -16777216);

							smallFont.SetSize(orgFontSize, true);
							g.SetFont(smallFont);
							smallFont.Dispose();
						}
						else
						{
							g.DrawImage(apdat_.resCom_.img[273], c + 118 + 5, d + 1);
						}
					}
					
					if (i == 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(223, 223, 223));
						// A 140-px light-grey separator is drawn 16 px under row 0.
						g.FillRect(c, d + 16, 140, 1);
					}
				}
			
				//■ボタン配置
				b = 199 + up / 2;
				
				TouchOption buttonTouch = TouchOption.Create();
				buttonTouch.Flag(256);
				buttonTouch.Margin(30, 30, 30, 30);
				// One confirm button at y 199, highlighted when select_ is 1.
				Draw_btmMsg_touch(g, LT("決定"), 120, b, select_ == 1, select_ == 1, SC_WINDOW_BLACK, 1, buttonTouch);
			}

			//■ショッピング画面
			else if (type_ == TYPE_SHOPPING_TOP)
			{
				apdat_.DrawWindow(g, 220, 146, 0, LT(PUMPKIN_NAME));

				//店員
				a = 71; b = 82;
				// The clerk image and greeting line sit above the option list. Draw_eventCharaClip
				// draws a face at the left of the greeting.
				g.DrawImage(apdat_.resCom_.img[219], a, b);
				
				c = 52; b = 86;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(LT(TBMODE_HELPMSG_WELCOME), c + 24 + 10, b + 1 - 2, Graphics.LEFT | Graphics.TOP);
				
				Draw_eventCharaClip(g, c, b - 3, 3, 1, 18, 18);
				
				a = 34; b = 101;
				g.DrawImage(apdat_.resEvent_.img[18], a, b);
				
				//選択肢
				String[] opse = new String[2] {LT("ｱｲﾃﾑの購入"), LT("ｱｲﾃﾑの売却"), };
				a = 56; b = 117;
				for (int i = 0; i < opse.Length; i++)
				{
					d = b + 26 * i;

					// 選択用
					if (i == select_)
					{
						g.DrawImage(apdat_.resCom_.img[19], a, d, 0, 0, 134, 26);
					}
					else
					{
						g.DrawImage(apdat_.resCom_.img[19], a, d, 0, 26, 134, 26);
					}
					TouchOption to = TouchOption.Create().Margin(20, 20, 10, 10);
					// Each option touch uses kind 10, with margins 20/20/10/10 and a value
					// combining 131072 with the option index.
					surface.GameView.AddTouch(g, 10, a, d, 134, 26, 131072 | i, to);

					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(opse[i], 120, d + 7, Graphics.TOP | Graphics.HCENTER);

					// NEW
					if (i == 0 && udat_.IsExistShopSeeItem())
					{
						g.DrawImage(apdat_.resCom_.img[147], 164, d + 14);
					}
					else if (i == 2 && udat_.IsExistShopSeeTenant())
					{
						g.DrawImage(apdat_.resCom_.img[147], 164, d + 14);
					}
					//選びカーソル
					if (i == select_)
					{
						apdat_.resCom_.seb[21].Draw(g, 76 - 8, d + 13, apdat_.resCom_.img, - 1);
					}
				}
				//■説明
				b = 189;
				g.SetColor(SC_WINDOW_BLACK);
				// The description at y 189 follows select_, so it changes as the cursor moves.
				if (select_ == 0)
				{
					g.DrawString(LT("アイテムを購入します"), 120, b, Graphics.TOP | Graphics.HCENTER);
				}
				else if (select_ == 1)
				{
					g.DrawString(LT("アイテムを売却します"), 120, b, Graphics.TOP | Graphics.HCENTER);
				}
				else if (select_ == 2)
				{
					g.DrawString(LT("施設を購入します"), 120, b, Graphics.TOP | Graphics.HCENTER);
				}
			}

			//■ショッピング画面 アイテムリスト
			else if (type_ == TYPE_SHOPPING_ITEMSELECT)
			{
				// The title shows page_ + 1 of 4. The two values are passed to LT joined by a tab.
				String windowTitle = LT("ﾊﾟﾝﾌﾟｷﾝ商会 <0>/<1>", (page_ + 1) + "\t" + 4);
				
				apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, windowTitle);
				
				apdat_.DrawBox(g, 17, 74, 219, 184);
				
				//矢印
				Draw_titleBarArrow(g, 220, DEF_WSIZE_H1);

				//項目の見出し
				b = 70;
				// Column headers per page. Page 0 is name/held/price and page 1 is name/prize
				// bonus; pages 2 and 3 use icon rows.
				if (page_ == 0)
				{
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("名前"), 30, b);
					g.DrawString(LT("所持"), 146 - 12, b);
					g.DrawString(LT("価格"), 185, b);
				}
				else if (page_ == 1)
				{
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("名前"), 30, b);
					g.DrawString(LT("景品GETﾎﾞｰﾅｽ"), 139, b);
				}
				else if (page_ == 2)
				{
					a = 61;
					// Page 2 shows four parameter icons at x 61, 104, 147 and 190, looking up
					// parameters 3, 0, 1, 2 in PARAM_ICON_DATA for icon set and frame.
					for (int i = 0; i < 4; i++)
					{
						c = a + 43 * i; d = b;
						int pgi = 0;
						if (i == 0)
						{
							pgi = 3;
						}
						else if (i == 1)
						{
							pgi = 0;
						}
						else if (i == 2)
						{
							pgi = 1;
						}
						else if (i == 3)
						{
							pgi = 2;
						}
						int plk = BaseGameData.PARAM_ICON_DATA[pgi][0];
						int iconFrame = BaseGameData.PARAM_ICON_DATA[pgi][1];
						Draw_icon(g, c, d - 2, plk, iconFrame);
					}
				}
				else if (page_ == 3)
				{
					a = 49;
					// Page 3 shows eight icons 21 px apart from x 49. The first six come from set
					// 8 frames 0–5, and the last two from set 9 frames 0–1, dropped 2 px.
					for (int i = 0; i < 8; i++)
					{
						c = a + 21 * i; d = b;
						if (i >= 6)
						{
							d += 2;
						}
						int cgi = (i < 6) ? 8 : 9;//アイコンid
						int iconFrame = (i < 6) ? i : i - 6; //アイコン番号
						Draw_icon(g, c, d - 2, cgi, iconFrame);
					}
				}

				//項目
				a = 30; b = 97;
				// At most five rows are drawn, starting at scrollValue_, at y 97 + 19 per row. For
				// example, a scrollValue_ of 3 shows items 3–7.
				for (int i = scrollValue_; i < ary1.Size(); i++)
				{

					int rowIdx = i - scrollValue_;
					if (rowIdx >= 5)
					{
						break;
					}
					
					ItemData sp = (ItemData) ary1.ElementAt(i);
					
					c = a; d = b + rowIdx * 19;

					// The highlight and cursor compare select_ with the absolute item index, not
					// the visible row.
					if (i == select_)
					{
						g.SetColor(SC_WINDOW_SELECT);
						g.FillRect(c - 7, d - 2, 191, 16);
					}
					
					TouchOption to = TouchOption.Create().Margin(20, 20, 10, 10);
					to.Flag(16);
					// Touch kind 11 is used when the list holds more than five items, and 10 when
					// it fits without scrolling.
					int stch = ary1.Size() > 5 ? 11 : 10;
					surface.GameView.AddTouch(g, stch, c - 7, d - 2, 191, 16, 131072 | i, to);

					if (sp.new_)
					{
						g.DrawImage(apdat_.resCom_.img[147], c - 20, d + 2);
					}
					
					if (i == select_)
					{
						apdat_.resCom_.seb[21].Draw(g, c - 9, d + 8, apdat_.resCom_.img, - 1);
					}
					
					sp.Draw_icon(g, c, d - 2, 0);

					if (sp.IsAutoStockChangeAble())
					{
						if (Language.GetLanguageCode() == "zh-CN")
						{
							Font smallFont = new Font();
							int orgFontSize = smallFont.GetSize();
							smallFont.SetSize(6, true);
							g.SetFont(smallFont);

							String autoStockLabel = "关闭";
							int toColor = Graphics.GetColorOfRGB(0x02, 0x8F, 0xFA);
							if (sp.isAutoStock_)
							{
								autoStockLabel = "开启";
								toColor = Graphics.GetColorOfRGB(0xFA, 0x02, 0x02);
							}
							g.SetColor(toColor);

							g.DrawStringBold(autoStockLabel, c - 1, d - 6, -1);

							smallFont.SetSize(orgFontSize, true);
							g.SetFont(smallFont);
							smallFont.Dispose();
						}
						else
						{
							apdat_.DrawSeb(g, c - 1, d - 6, apdat_.resCom_.seb[97], apdat_.resCom_.img[381], sp.isAutoStock_ ? 0 : 1);
						}
					}

					if (page_ == 0 || page_ == 1)
					{
						g.SetColor(SC_WINDOW_BLACK);
						// Names turn grey when flag bit 4 is set and the item is already owned, or
						// when selling (value1_ 1) an item with none held.
						if (BitUtil.Check(sp.flag_, 4) && (sp.haveNum_ > 0))
						{
							g.SetColor(SC_WINDOW_GRAY);
						}
						if (value1_ == 1 && sp.haveNum_ == 0)
						{
							g.SetColor(SC_WINDOW_GRAY);
						}
						
						if (MyFormBase.En())
						{
							MyFormBase.PushFontSize(g, 10);
						}
						g.DrawString(sp.name_, c + 18 + 2, d);
						if (MyFormBase.En())
						{
							MyFormBase.BackFontSize(g);
						}
						
						if (page_ == 0)
						{
							// The held count is hidden for items with flag bit 4 set.
							if (BitUtil.Check(sp.flag_, 4) == false)
							{
								int holdNum = sp.haveNum_;
								apdat_.DrawNumImage(g, 11, holdNum, 142 + 12, d + 1, 0, 4);
							}
							
							int price = 0;
							if (value1_ == 0)
							{
								price = sp.GetPrice(0);
							}
							else if (value1_ == 1)
							{
								price = sp.GetPrice(1);
							}
							//購入予算の関係で、まだ購入できないアイテムは赤文字
							int moneySeb = (value1_ == 0 && !apdat_.ChPayMoney(price)) ? 14 : 11;
							apdat_.Draw_money(g, c + 180, d + 1, price, moneySeb, 4);
						}
						//景品
						else if (page_ == 1 && sp.ufoItemType_ != -1)
						{
							//ﾎﾞｰﾅｽ名
							String bt = System.String.Empty;
							//アイコン
							int plk = 19;
							// For a kind not covered below, the label stays empty and the icon
							// stays set 19, frame 0.
							int plz = 0;
							//値
							int fit = sp.ufoItemGetParam_[1];
							if (sp.ufoItemGetParam_[0] == 0)
							{
								bt = GuestData.PARAM_NAME[2];
								plz = 2;
							}
							else if (sp.ufoItemGetParam_[0] == 1)
							{
								bt = "満足";
								plk = 18;
								plz = 0;
							}
							else if (sp.ufoItemGetParam_[0] == 2)
							{
								bt = GuestData.PARAM_NAME[0];
								plz = 0;
							}
							else if (sp.ufoItemGetParam_[0] == 3)
							{
								bt = GuestData.PARAM_NAME[1];
								plz = 1;
							}
							else if (sp.ufoItemGetParam_[0] == 4)
							{
								bt = GuestData.PARAM_NAME[3];
								plz = 3;
							}
							// The value ends at x 210 (30 + 180). The icon starts 72 px to its
							// left at x 138 and the label follows at 156.
							int px2b = c + 180 - 4 + 4;
							int px2bb = px2b - 72;
							Draw_icon(g, px2bb, d - 2, plk, plz);
							px2bb += 18;
							g.SetColor(SC_WINDOW_BLACK);
							if (MyFormBase.En())
							{
								MyFormBase.PushFontSize(g, 7);
							} //小さいフォント
							g.DrawString(bt, px2bb, d);
							if (MyFormBase.En())
							{
								MyFormBase.BackFontSize(g);
							} //戻す
							apdat_.Draw_plusValue(g, px2b, d + 1, fit, 11, 4);
						}
					}
					//提供サービス
					else if (page_ == 2)
					{
						// Service increases are drawn only when positive, in four columns at x 75,
						// 118, 161 and 204.
						for (int serviceIdx = 0; serviceIdx < 4; serviceIdx++)
						{
							int bc = c + 45 + 43 * serviceIdx; int bd = d;
							
							int serviceUp = sp.tenantItemUp_[serviceIdx];
							
							if (serviceUp > 0)
							{
								apdat_.DrawNumImage(g, 11, serviceUp, bc, bd + 1, 0, 4);
							}
						}
					}
					//開発
					else if (page_ == 3)
					{
						for (int popularIdx = 0; popularIdx < 8; popularIdx++)
						{
							int bc = c + 45 - 14 + 21 * popularIdx; int bd = d;
							// Columns 0–5 read develGenerationPopular_ and columns 6–7 read
							// develGenderPopular_ at index 0–1.
							int popularUp = (popularIdx < 6) ? sp.develGenerationPopular_[popularIdx] : sp.develGenderPopular_[popularIdx - 6];
							if (popularUp > 0)
							{
								int plusSeb = 0;
								// Values above 2 get a plus in style 9, values of 1–2 a plus in
								// style 11, negative values a minus in style 14, and 0 draws
								// nothing.
								if (popularUp > 2)
								{
									plusSeb = 9;
								}
								else
								{
									plusSeb = 11;
								}
								apdat_.Draw_plus(g, bc, bd, 1, plusSeb, 4);
							}
							else if (popularUp < 0)
							{
								apdat_.Draw_minus(g, bc, bd, 1, 14, 4);
							}
						}
					}
				}

				//■スクロールバー
				apdat_.DrawVerticalScroll2(g, 221, 85, 4, 110, scrollValue_, ary1.Size() - 1, 5);
				
				//ヘルプが存在するなら
				if (shopMode_helpMsgCnt > 0)
				{
					c = 18; b = 200;
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(shopMode_helpMsg, c + 24, b + 1, Graphics.LEFT | Graphics.TOP);
					Draw_eventCharaClip(g, c, b - 3, 3, 1, 18, 18);
					//アイテム表示
					ItemData spx = apdat_.itemData_[shopMode_helpMsg_itemId]; int hmNum = shopMode_helpMsg_num; int tx = shopMode_helpMsg_price;
					int p1xx = c + 95;
					//購入
					if (value1_ == 0)
					{
						spx.Draw_icon(g, p1xx, b - 1, 0);
						apdat_.Draw_multiValue(g, p1xx + 18, b + 2, hmNum, 9, 1);
						apdat_.Draw_minusMoney(g, p1xx + 106, b + 2, tx * hmNum, 14, 4);
					} //売却
					else if (value1_ == 1)
					{
						spx.Draw_icon(g, p1xx, b - 1, 0);
						apdat_.Draw_multiValue(g, p1xx + 18, b + 2, hmNum, 9, 1);
						apdat_.Draw_plusMoney(g, p1xx + 106, b + 2, tx * hmNum, 9, 4);
					}
				}
				else
				{
					// select_ must be a valid ary1 index here, because the selected item's
					// explanation is drawn.
					ItemData beInfo = (ItemData) ary1.ElementAt(select_);
					d = 201;
					if (page_ == 0 || page_ == 1)
					{
						// Price and prize pages show the item's own two-line explanation. The
						// other pages show a fixed development label centred with its icon.
						beInfo.Draw_winBtmExplain2(g, 120, d);
					}
					//開発特徴
					else
					{
						String develLabel = LT("ゲーム開発");
						int labelWidth = 18 + f.StringWidth(develLabel);
						Draw_icon(g, 120 - labelWidth / 2, d - 2, 40, 0);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(develLabel, 120 + labelWidth / 2, d, Graphics.TOP | Graphics.RIGHT);
					}
				}
			}
			//アイテム購入
			else if (type_ == TYPE_SHOPPING_ITEMSELECT2)
			{
				//■ウィンドウ
				apdat_.DrawWindow(g, 200, 123, 0, System.String.Empty);
				apdat_.DrawBox(g, 27, 96, 209, 161);

				ItemData sp = itemData_;
				//購入？
				bool isBuy = value1_ == 0;
				//個数
				int itemCount = value2_;

				//□アイテム名
				b = 73;
				String itemName = sp.name_;
				// Icon and name are centred as one unit, using the measured name width plus 18 for
				// the icon.
				int nameWidth = 18 + f.StringWidth(itemName);
				sp.Draw_icon(g, 120 - nameWidth / 2, b - 2, 0);

				if (sp.IsAutoStockChangeAble())
				{
					if (Language.GetLanguageCode() == "zh-CN")
					{
						Font smallFont = new Font();
						int orgFontSize = smallFont.GetSize();
						smallFont.SetSize(6, true);
						g.SetFont(smallFont);

						String autoStockLabel = "关闭";
						int toColor = Graphics.GetColorOfRGB(0x02, 0x8F, 0xFA);
						if (sp.isAutoStock_)
						{
							autoStockLabel = "开启";
							toColor = Graphics.GetColorOfRGB(0xFA, 0x02, 0x02);
						}
						g.SetColor(toColor);

						g.DrawStringBold(autoStockLabel, 120 - nameWidth / 2 - 1, b - 2 - 4, -1);

						smallFont.SetSize(orgFontSize, true);
						g.SetFont(smallFont);
						smallFont.Dispose();
					}
					else
					{
						apdat_.DrawSeb(g, 120 - nameWidth / 2 - 1, b - 2 - 4, apdat_.resCom_.seb[97], apdat_.resCom_.img[381], sp.isAutoStock_ ? 0 : 1);
					}
				}

				g.SetColor(SC_WINDOW_WHITE);
				g.DrawString(itemName, 120 + nameWidth / 2, b, Graphics.TOP | Graphics.RIGHT);
				
				//■店員
				a = 66; b = 89;
				g.DrawImage(apdat_.resCom_.img[219], a, b);
				g.SetColor(SC_WINDOW_BLACK);
				// The prompt wording follows isBuy, which is true for value1_ 0.
				g.DrawString(isBuy ? LT("購入数を決めてね") : LT("売却数を決めてね"), a + 34 + 19 - 42, b - 1 + 4, Graphics.LEFT | Graphics.TOP);
				Draw_eventCharaClip(g, a + 19 - 42, b - 3 + 4, 3, 1, 18, 18);

				//■選択肢
				a = 40; b = 122;
				for (int i = 0; i < 2; i++)
				{
					c = a; d = b + 25 * i;
					g.SetColor(SC_WINDOW_BLACK);
					String rowLabel = System.String.Empty;
					if (i == 0)
					{
						rowLabel = isBuy ? LT("購入数") : LT("売却数");
					}
					else
					{
						rowLabel = LT("合計金額");
					}
					g.DrawString(rowLabel, c, d);

					if (i == 0)
					{
						// The arrow positions already include c, and AddTouch adds c again. The
						// touch x values come out at 145 and 196.
						int leftArrowX = c + 69 - 3; int rightArrowX = c + 113 + 3;

						TouchOption leftArrowTouch = TouchOption.Create().Margin(40, 10, 20, 20);
						TouchOption rightArrowTouch = TouchOption.Create().Margin(10, 40, 20, 20);
						// Both arrows get ExtendValues 131073. They are told apart by the frame
						// argument, 0 or 1, and the value argument, 16 or 18.
						leftArrowTouch.ExtendValues(131073);
						rightArrowTouch.ExtendValues(131073);
						surface.GameView.AddTouch(g, 21, c + leftArrowX - 1, d + 10 - 3, apdat_.resCom_.seb[1], 0, 16, leftArrowTouch);
						surface.GameView.AddTouch(g, 21, c + rightArrowX - 1 + 1, d + 10 - 3, apdat_.resCom_.seb[1], 1, 18, rightArrowTouch);

						// The count box is highlighted when select_ is 1. select_ 0 highlights the
						// bottom button instead.
						if (select_ == 1)
						{
							g.SetColor(SC_WINDOW_SELECT);
							g.FillRect(c + 115, d - 1, 31, 14);
						}
						apdat_.DrawNumImage(g, 11, itemCount, c + 131, d + 1, 0, 2);
					}
					else if (i == 1)
					{
						// The total is unit price × count. When buying, an amount ChPayMoney
						// rejects turns style 14, so 3 × 500 = 1500 shows in style 14 if it cannot
						// be paid.
						int total = sp.GetPrice(isBuy ? 0 : 1) * itemCount;
						int moneySeb = (isBuy && !apdat_.ChPayMoney(total)) ? 14 : 9;
						apdat_.Draw_money(g, c + 153, d + 1, total, moneySeb, 4);
					}
				}
				
				//■ボタン配置
				b = 176;
				
				TouchOption buttonTouch = TouchOption.Create();
				buttonTouch.Flag(272);
				buttonTouch.Margin(30, 30, 20, 20);
				// The buy/sell button uses flag 272 and is highlighted when select_ is 0.
				Draw_btmMsg_touch(g, isBuy ? LT("購入する") : LT("売却する"), 120, b, select_ == 0, select_ == 0, SC_WINDOW_BLACK, 0, buttonTouch);
			}

			// はじめから
			else if (type_ == TYPE_NEWGAME)
			{
				// The window is raised by lift 32, and offset −12 moves the layout up, so the box
				// spans y 20 to 197.
				int lift = 32; int layoutOffsetY = -12;

				//タイトル
				apdat_.DrawWindow(g, 220, 186 + lift, 0, LT("はじめから"));
				apdat_.DrawBox(g, 17, 48 - lift / 2 + layoutOffsetY, 17 + 202, (48 - lift / 2 + layoutOffsetY) + 145 + lift);

				GuestData hero = GuestData.GetHeroData(0);
				
				// b = 65 − 16 − 12 = 37 is the top of the banner image, outlined by a 179×62
				// rectangle.
				a = 0; b = 65 - lift / 2 + layoutOffsetY;
				g.DrawImage(apdat_.resEvent_.img[9], 15 * 2, b, 0, 9, 180, 63);
				g.SetColor(Graphics.GetColorOfRGB(52, 133, 255));
				g.DrawRect(30, b, 179, 31 * 2);
				
				for (int i = 0; i < 2; i++)
				{
					c = a + 163 + 21 * i; d = b + 62;
					int charaIndex = 0; int eventCharaId = 0;
					if (i == 0)
					{
						eventCharaId = CHARATYPE_0_NETI;
					}
					else if (i == 1)
					{
						eventCharaId = CHARATYPE_1_KITA;
					}

					// Page 1 animates the welcome pose with frame_. Page 0 holds a still frame.
					if (page_ == 1)
					{
						charaIndex = CHAR_PIC_3_WELCOME_NCHR;
						Draw_eventChara(g, c, d, eventCharaId, charaIndex, DIRT_2_NEWGAME_M, frame_);
					}
					else
					{
						Draw_eventCharaFrame(g, c, d, eventCharaId, charaIndex, DIRT_2_NEWGAME_M, 0);
					}

					//ふきだし
					if (i == 0)
					{
						String fuki = page_ == 1 ? LT("ようこそ!") : LT("募集中です");
						apdat_.Draw_fukidashi(g, fuki, c, d - 50 - 3);
					}
				}

				// b = 206 + 16 − 12 + 1 = 211 is the y of the start button.
				b = 206 + lift / 2 + layoutOffsetY + 1;
				//選んでいるか？
				bool isStartSelected = select_ == 4;
				String msg = LT("ゲームを開始する");
				c = 120; d = b;
				
				int ufo_txtw = g.GetFont(null).StringWidth(msg);
				if (isStartSelected)
				{
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(c - (ufo_txtw + 16) / 2, d, ufo_txtw + 16, 16);
				}

				//ボタンを表示
				if (page_ == 0)
				{
					TouchOption to = TouchOption.Create();
					to.Flag(272);
					to.Margin(30, 30, 20, 20);
					surface.GameView.AddTouch(g, 11, c - (ufo_txtw + 16) / 2, d, ufo_txtw + 16, 16, 131072 | 4, to);
				}

				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(msg, c, d + 2, Graphics.TOP | Graphics.HCENTER);

				//選んでいれば選択肢カーソル
				if (isStartSelected)
				{
					if (page_ == 0)
					{
						apdat_.resCom_.seb[21].Draw(g, c - (ufo_txtw + 16) / 2 - 4, d + 9, apdat_.resCom_.img, -1);
					}
					else
					{
						apdat_.DrawSeb(g, c - (ufo_txtw + 16) / 2 - 4, d + 9, apdat_.resCom_.seb[21], apdat_.resCom_.img[70], 0);
					}
				}
				
				String[] opse = new string[4] { LT("お店の名前"), LT("店長の名前"), LT("性別"), LT("ﾊﾞﾄﾙｷｬﾗ"), };

				// b = 135 − 16 − 12 = 107. Rows sit 22 px apart, and the sex row drops 3 px and
				// the battle row 10 px more.
				a = 27; b = 135 - lift / 2 + layoutOffsetY;
				
				for (int i = 0; i < opse.Length; i++)
				{
					c = a; d = b + 22 * i;

					bool isDebug = false;
					// With DEBUG_CMD on, a battle character whose state_ is 0 marks its row red.
					if (Config.DEBUG_CMD && i == NEWGAME_SELE_BCHARA_3)
					{
						ActChara acChara = (ActChara) ary2.ElementAt(workI_[WORKI_NEWGAME_BCHARAINDEX]);
						if (acChara.state_ == 0)
						{
							isDebug = true;
						}
					}
					
					if (i == 2)
					{
						d += 3;
					}
					else if (i == 3)
					{
						d += 10;
					}

					// Each row's box is 100×16, centred on px = c + TRCX, with its top 2 px above
					// the text.
					int px = c + TRCX; int rowW = 100; int rowH = 16; int rowX = px - rowW / 2; int rowY = d - (rowH - 12) / 2;

					g.SetColor(SC_WINDOW_BLUE);
					if (isDebug)
					{
						g.SetColor(SC_WINDOW_RED);
					}
					if (MyFormBase.En())
					{
						MyFormBase.PushFontSize(g, 10);
					}
					g.DrawString(opse[i], c, d);
					if (MyFormBase.En())
					{
						MyFormBase.BackFontSize(g);
					}
					//■男女
					if (i == NEWGAME_SELE_SEX_2)
					{
						// 男の人数
						int plx = 0;
						// Counts male entries in ary1. Face indices below that count are male, and
						// the rest are female, numbered from 0. With three male faces, face index
						// 4 shows as female 01.
						for (int faceIdx = 0; faceIdx < ary1.Size(); faceIdx++)
						{
							int[] faceData = (int[]) ary1.ElementAt(faceIdx);
							if (faceData[GuestData.FACEDATAIDX_00_GENDER] == 0)
							{
								plx++;
							}
						}
						
						//性別
						bool isMen = workI_[WORKI_NEWGAME_FACEINDEX] < plx;
						String genderStr = GuestData.GENDER_STR[isMen ? 0 : 1];
						int plz = isMen ? workI_[WORKI_NEWGAME_FACEINDEX] : workI_[WORKI_NEWGAME_FACEINDEX] - plx;
						//表示切り替え
						if (isMen)
						{
							g.SetColor(SC_WINDOW_BLACK);
						}
						else
						{
							g.SetColor(SC_WINDOW_RED);
						}
						
						if (MyFormBase.En())
						{
							MyFormBase.PushFontSize(g,9);
							g.DrawString(LT(genderStr) + "0" + plz, c + f.StringWidth(opse[i]), d + 1);
							if (MyFormBase.En())
							{
								MyFormBase.BackFontSize(g);
							}
						}
						else
						{
							g.DrawString(LT(genderStr) + "0" + plz, c + f.StringWidth(opse[i]) + 11, d);
						}
					}
					//バトルキャラの番号
					else if (i == NEWGAME_SELE_BCHARA_3)
					{
						g.SetColor(SC_WINDOW_BLACK);
						if (isDebug)
						{
							g.SetColor(SC_WINDOW_RED);
						}
						if (MyFormBase.En())
						{
							MyFormBase.PushFontSize(g,10);
						}
						g.DrawString((workI_[WORKI_NEWGAME_BCHARAINDEX] + 1) + "/" + ary2.Size(), c + f.StringWidth(opse[i]) + 11, d);
						if (MyFormBase.En())
						{
							MyFormBase.BackFontSize(g);
						}
					}
					
					if (i == select_)
					{
						// The sex and battle rows get no highlight box. When selected they get
						// touchable arrows from the second loop instead.
						if (i != NEWGAME_SELE_SEX_2 && i != NEWGAME_SELE_BCHARA_3)
						{
							g.SetColor(SC_WINDOW_SELECT);
							g.FillRect(rowX, rowY, rowW, rowH);
						}
					}
					if (page_ == 0)
					{
						// Row touches exist only on page 0. The two name rows add flag 256.
						TouchOption to = TouchOption.Create().Margin(30, 20, 10, 10);
						if (i == NEWGAME_SELE_NAME_0 || i == NEWGAME_SELE_MGRNAME_1)
						{
							to.Flag(256);
						}
						surface.GameView.AddTouch(g, 11, rowX, rowY, rowW, rowH, 131072 | i, to);
					}
					
					//名前のずらし量
					int pgm = 0;
					//お店の名前
					if (i == 0)
					{
						// en-US picks a font size from the shop name's width in the current font:
						// ≥150 gives size 7 and a 3-px drop, ≥130 gives 8 and 2, ≥120 gives 9 and
						// 2, ≥100 gives 10 and 1, otherwise 12. Every path pushes, so the
						// BackFontSize below is always balanced.
						if (MyFormBase.En())
						{
							Font font = g.GetFont(null);
							if (font.StringWidth(apdat_.frmTitle_.newGameName_) >= 150)
							{
								MyFormBase.PushFontSize(g,7);
								pgm = 3;
							}
							else if (font.StringWidth(apdat_.frmTitle_.newGameName_) >= 130)
							{
								MyFormBase.PushFontSize(g,8);
								pgm = 2;
							}
							else if (font.StringWidth(apdat_.frmTitle_.newGameName_) >= 120)
							{
								MyFormBase.PushFontSize(g,9);
								pgm = 2;
							}
							else if (font.StringWidth(apdat_.frmTitle_.newGameName_) >= 100)
							{
								MyFormBase.PushFontSize(g,10);
								pgm = 1;
							}
							else
							{
								MyFormBase.PushFontSize(g,12);
							}
						}
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(apdat_.frmTitle_.newGameName_, px, d + pgm, Graphics.TOP | Graphics.HCENTER);
						if (MyFormBase.En())
						{
							MyFormBase.BackFontSize(g);
						}
					} //店長の名前
					else if (i == 1)
					{
						g.SetColor(SC_WINDOW_BLACK);
						if (MyFormBase.En())
						{
							Font font = g.GetFont(null);
							// The manager name uses the same width ladder without the 150 step.
							if (font.StringWidth(hero.name_) >= 130)
							{
								MyFormBase.PushFontSize(g,8);
								pgm = 2;
							}
							else if (font.StringWidth(hero.name_) >= 120)
							{
								MyFormBase.PushFontSize(g,9);
								pgm = 2;
							}
							else if (font.StringWidth(hero.name_) >= 100)
							{
								MyFormBase.PushFontSize(g,10);
								pgm = 1;
							}
							else
							{
								MyFormBase.PushFontSize(g,12);
							}
						}
						g.DrawString(hero.name_, px, d + pgm, Graphics.TOP | Graphics.HCENTER);
						if (MyFormBase.En())
						{
							MyFormBase.BackFontSize(g);
						}
					} //キャラ選び
					else if (i == 2)
					{
						// UDPX steps through 0–3, changing every 4 frames and repeating every 16.
						int UDPX = frame_ % 16 / 4;
						//人
						UserData.SetDispPlayerData(0, hero, UDPX, 2, frame_);
						UserData.DrawDispPlayer(g, px - 2, d + 17 + 3, 0, UDPX);
						
						// Unselected sex and battle rows draw passive arrow sprites. The selected
						// row's arrows come with touches in the loop after this one.
						if (i != select_)
						{
							apdat_.DrawSeb(g, px - 40 - 5 + 6, (d + rowH / 2) - 1, apdat_.resCom_.seb[1], apdat_.resCom_.img[27], 0);
							apdat_.DrawSeb(g, px + 40 + 7 - 15, (d + rowH / 2) - 1, apdat_.resCom_.seb[1], apdat_.resCom_.img[27], 1);
						}
					} //バトルキャラ
					else if (i == 3)
					{
						ActChara battleChara = (ActChara) ary2.ElementAt(workI_[WORKI_NEWGAME_BCHARAINDEX]);
						Draw_icon(g, px - 9, d - 2 + 16 - 4, 14, battleChara.id_);

						int[] logoSprite = apdat_.resTM_.seb[6].GetSprite(battleChara.nameLogoIndex_, 0);
						// The name logo is centred using element 4 of the sprite data returned by
						// GetSprite.
						apdat_.DrawSeb(g, px - logoSprite[4] / 2 + 9 - 9 - 2, (d + 4 + 14) - 5, apdat_.resTM_.seb[6], apdat_.resTM_.img[35], battleChara.nameLogoIndex_);

						if (i != select_)
						{
							apdat_.DrawSeb(g, px - 40 - 5 + 6, (d + rowH / 2) - 1, apdat_.resCom_.seb[1], apdat_.resCom_.img[27], 0);
							apdat_.DrawSeb(g, px + 40 + 7 - 15, (d + rowH / 2) - 1, apdat_.resCom_.seb[1], apdat_.resCom_.img[27], 1);
						}
					}
					
					//選択カーソル
					if (i == select_)
					{
						apdat_.resCom_.seb[21].Draw(g, rowX, rowY + rowH / 2, apdat_.resCom_.img, - 1);
					}
				}

				//性別、バトルキャラの切り替え矢印
				for (int i = 0; i < opse.Length; i++)
				{
					// Recomputes each row's y exactly as the first loop does, so the arrow touches
					// line up with the drawn arrows.
					c = a; d = b + 22 * i;
					if (i == 2)
					{
						d += 3;
					}
					else if (i == 3)
					{
						d += 10;
					}

					int px = c + TRCX; int rowH = 16;
					
					if (i == select_ && (i == NEWGAME_SELE_SEX_2 || i == NEWGAME_SELE_BCHARA_3))
					{
						// Only the selected sex or battle row gets two zero-margin touches of kind
						// 18. Both carry 131072 combined with the row index and are told apart by
						// frames 0 and 1.
						TouchOption leftArrowTouch = TouchOption.Create().Margin(0, 0, 0, 0);
						TouchOption rightArrowTouch = TouchOption.Create().Margin(0, 0, 0, 0);
						
						leftArrowTouch.ExtendValues(131072 | i);
						rightArrowTouch.ExtendValues(131072 | i);
						surface.GameView.AddTouch(g, 18, px - 40 - 5 + 6, (d + rowH / 2) - 1, apdat_.resCom_.seb[1], 0, 16, leftArrowTouch);
						surface.GameView.AddTouch(g, 18, px + 40 + 7 - 15, (d + rowH / 2) - 1, apdat_.resCom_.seb[1], 1, 18, rightArrowTouch);
					}
				}

				if (page_ == 1)
				{
					surface.GameView.AddTouch(2, TouchOption.Create(2));
				}
			}

			//入手イベント
			else if (type_ == TYPE_GET_OBJ || type_ == TYPE_GET_OBJ_FROM_CHARA || type_ == TYPE_GET_OBJ_FROM_AWARD || type_ == TYPE_GET_OBJ_FROM_AWARD_MANY || type_ == 99 || type_ == 100 || type_ == TYPE_GET_OBJ_TOGATHER || type_ == TYPE_GET_OBJ_KUMAX || type_ == TYPE_DEVEL_NV_COMPLETE)
			{
				apdat_.DrawWindow(g, 222, 170, 0, LT("イベント"));
				apdat_.DrawBox(g, 15, 139, 224, 202);
				b = 66;
				g.DrawImage(apdat_.resEvent_.img[17], 30, b);
				bool flg1 = false;
				// && binds tighter than ||, so the last clause means award-many together with an
				// item. flg1 chooses the wider banner image 16 and later shifts the side
				// characters.
				if (getObjType_ == GETOBJ_1 || getObjType_ == GETOBJ_2 || getObjType_ == GETOBJ_3_BUILD || getObjType_ == GETOBJ_0_MONEY || getObjType_ == GETOBJ_5_KIT || getObjType_ == GETOBJ_6_MOVE || type_ == TYPE_GET_OBJ_FROM_AWARD_MANY && getObjType_ == GETOBJ_4_ITEM)
				{
					flg1 = true;
				}
				if (!flg1)
				{
					a = 96; d = b + 15;
					g.DrawImage(apdat_.resEvent_.img[15], a, d);
				}
				else if (flg1)
				{
					a = 77; d = b + 5;
					g.DrawImage(apdat_.resEvent_.img[16], a, d);
				}
				b = 81;
				d = b + 31 - 14;
				//お金
				if (getObjType_ == GETOBJ_0_MONEY)
				{
					//３桁ごとで８ドット分使うのでまずその幅を出す
					int va = main.AppData.GetFig(getObjValue_) * 8 + 10;
					apdat_.Draw_money(g, 120 + va / 2, (b + 23) - 8 + 22, getObjValue_, 9);
					Draw_icon(g, 112, b + 33 - 8 - 8, 31, 0);
				} //来店するお客さん
				else if (getObjType_ == GETOBJ_1)
				{
					GuestData p = apdat_.guestData_[getObjValue_];
					// Guest sprites cycle through four poses, each held for 4 frames. The greeting
					// bubble appears only on the plain acquire type, from frame 40.
					int plfg = frame_ % 16 / 4;
					//人
					UserData.SetDispPlayerData(0, p, plfg, 2, frame_);
					UserData.DrawDispPlayer(g, 120, b + 50);
					//吹き出し
					if (type_ == TYPE_GET_OBJ && frame_ >= 40)
					{
						apdat_.Draw_fukidashi(g, LT("よろしく!"), 120, b + 50 - 50);
					}
				} //仲間になる人
				else if (getObjType_ == GETOBJ_2)
				{
					GuestData p = apdat_.guestData_[getObjValue_];
					int plfg = frame_ % 16 / 4;
					//人
					UserData.SetDispPlayerData(0, p, plfg, 2, frame_);
					UserData.DrawDispPlayer(g, 120, b + 50);
					//吹き出し
					if (type_ == TYPE_GET_OBJ && frame_ >= 40)
					{
						apdat_.Draw_fukidashi(g, LT("よろしく!"), 120, b + 50 - 50);
					}
				} //施設
				else if (getObjType_ == GETOBJ_3_BUILD)
				{
					c = 77; d = b - 10;
					//枠
					g.ClipRect(c + 3, d + 3, 80, 64, true);
					BaseGameData p = apdat_.baseGameData_[getObjValue_];
					
					MapchipData plfe = p.GetMapchipData(); int mapOffsetX = 0; int mapOffsetY = 0;
					if (p.buildType_ == 0)
					{
						mapOffsetX = 0; mapOffsetY += - 5;
					}
					else if (plfe.buildLayoutPattern_ == 0)
					{
						mapOffsetX = - 7;
					}
					else if (plfe.buildLayoutPattern_ == 1)
					{
						mapOffsetX = 1;
					}
					MapchipData.DrawMapchip2(g, 120 + mapOffsetX, d + 40 + mapOffsetY, p.mapchipDataId_, 0);
			
					g.PopClip();
				} //景品
				else if (getObjType_ == GETOBJ_4_ITEM)
				{
					ItemData plfc = apdat_.itemData_[getObjValue_];
					if (type_ == TYPE_GET_OBJ_FROM_AWARD_MANY)
					{
						//３桁ごとで８ドット分使うのでまずその幅を出す
						int va = 28 + main.AppData.GetFig(getObjValue2_) * 8;
						plfc.Draw_icon(g, (120 - va / 2), d, 0);
						apdat_.Draw_multiValue(g, 120 + va / 2, d + 3, getObjValue2_, 9, 4);
					}
					else
					{
						plfc.Draw_icon(g, 112, d, 0);
					}
				} //開発キット
				else if (getObjType_ == GETOBJ_5_KIT)
				{
					bririlin.unity.ui.Image kitImg = apdat_.resCom_.img[341];
					g.DrawImage(kitImg, 120 - kitImg.GetWidth() / 2, b - 2);
				} //移動キット
				else if (getObjType_ == GETOBJ_6_MOVE)
				{
					bririlin.unity.ui.Image kitImg = apdat_.resCom_.img[119];
					g.DrawImage(kitImg, 120 - kitImg.GetWidth() / 2, b - 2 + 4);
				} //満足ポイント
				else if (getObjType_ == GETOBJ_8)
				{
					//３桁ごとで８ドット分使うのでまずその幅を出す
					int va = 18 + main.AppData.GetFig(getObjValue_) * 8;
					Draw_icon(g, 120 - va / 2, d - 2 + 2, 18, 0);
					
					apdat_.DrawNumImage(g, 18, getObjValue_, 120 + va / 2, d + 1 + 2, 0, 4);
				} //開発ポイント
				else if (getObjType_ == GETOBJ_9)
				{
					Draw_icon(g, 112, b + 14, 18, 2);
					
					apdat_.DrawNumImage(g, 19, getObjValue_, 120, b + 29 + 3, 0, 2);
				} //サービス
				else if (getObjType_ == GETOBJ_10)
				{
					ActivityData activity = apdat_.activityData_[getObjValue_];
					
					activity.Draw_icon(g, 112, d);
				}
				else if (getObjType_ == GETOBJ_11)
				{
					ItemData item = apdat_.itemData_[getObjValue_];
					item.Draw_icon(g, 112, d, 0);
				} //専門コーナー
				else if (getObjType_ == GETOBJ_12)
				{
					Draw_icon(g, 112, d, 29, 0);
				}
				
				//人のグラ
				if (type_ == TYPE_GET_OBJ_FROM_CHARA)
				{
					d = b + 60;
					//左右
					for (int i = 0; i < 2; i++)
					{
						// flg1 packs the two side characters closer, at x 46 and 63 instead of 55
						// and 76, to clear the wider banner.
						if (flg1)
						{
							c = 46 + 17 * i;
						}
						else
						{
							c = 55 + 21 * i;
						}
						
						int MX = 0; int eventCharaId = 0;
						if (i == 0)
						{
							eventCharaId = CHARATYPE_1_KITA;
						}
						else if (i == 1)
						{
							eventCharaId = CHARATYPE_0_NETI;
						}
						
						//リアクション
						if (frame_ >= 40)
						{
							MX = 3;
							Draw_eventChara(g, c, d, eventCharaId, MX, DIRT_1_BASICCHR, frame_ - 40);
						}
						else
						{
							Draw_eventCharaFrame(g, c, d, eventCharaId, MX, DIRT_1_BASICCHR, 0);
						}
					}

					//右
					if (flg1)
					{
						c = 188;
					}
					else
					{
						c = 175;
					}
					GuestData gd = guestData_;
					UserData.SetDispPlayerData(0, gd, 0, 2, frame_);
					UserData.DrawDispPlayer(g, c, d);
					
					//吹き出し
					if (frame_ >= 40)
					{
						apdat_.Draw_fukidashi(g, LT("どうぞ"), c, d - 52);
					}
				}
				else if (type_ == TYPE_GET_OBJ_FROM_AWARD || type_ == TYPE_GET_OBJ_FROM_AWARD_MANY || type_ == 99 || type_ == 100)
				{
					d = b + 60;
					//左右
					for (int i = 0; i < 2; i++)
					{
						c = 46 + 17 * i;
						
						int MX = 0; int eventCharaId = 0;
						if (i == 0)
						{
							eventCharaId = CHARATYPE_1_KITA;
						}
						else if (i == 1)
						{
							eventCharaId = CHARATYPE_0_NETI;
						}
						//リアクション
						if (frame_ >= 40)
						{
							MX = 3;
							Draw_eventChara(g, c, d, eventCharaId, MX, DIRT_1_BASICCHR, frame_ - 40);
						}
						else
						{
							Draw_eventCharaFrame(g, c, d, eventCharaId, MX, DIRT_1_BASICCHR, 0);
						}
					}

					c = 185;
					Draw_eventCharaFrame(g, c, d, CHARATYPE_2_ANIM, 0, DIRT_2_NEWGAME_M, 0);
					//吹き出し
					if (frame_ >= 40)
					{
						apdat_.Draw_fukidashi(g, LT("どうぞ"), c, d - 51);
					}
				}
				else if (type_ == TYPE_GET_OBJ_TOGATHER)
				{
					d = b + 60;
					int spSeb = 0; int pdgi = 0;
					if (frame_ >= 40)
					{
						// A 28-frame jump loop: 6 frames waiting, 16 in the air, 6 waiting. frame_
						// 50 gives cycleFrame 10, which is airborne at step 4 of the parabola.
						int jumpWait = 6; int jumpTime = 16; int jumpCycle = jumpWait * 2 + jumpTime;
						int cycleFrame = (frame_ - 40) % jumpCycle;
						if (cycleFrame >= jumpWait && cycleFrame < jumpWait + jumpTime)
						{
							spSeb = 1;
							pdgi = (int) GameUtil.GetParabolaPos(5, jumpTime, cycleFrame - jumpWait);
						}
					}
					a = 44;
					Draw_spChara(g, a, d - pdgi, 7, spSeb, 0, 0);
					
					a = 64;
					Draw_spChara(g, a, d - pdgi, 6, spSeb, 0, 0);
					c = 190;
					GuestData gd = apdat_.guestData_[getObjValue2_];
					//人
					UserData.SetDispPlayerData(0, gd, 0, 2, frame_);
					UserData.DrawDispPlayer(g, c, d);
					
					//吹き出し
					if (frame_ >= 40)
					{
						apdat_.Draw_fukidashi(g, LT("一緒に来ます!"), c, d - 50);
					}
				}
				else if (type_ == TYPE_GET_OBJ_KUMAX)
				{
					d = b + 60;
					//左右
					for (int i = 0; i < 2; i++)
					{
						c = 46 + 17 * i;
						
						int MX = 0; int eventCharaId = 0;
						if (i == 0)
						{
							eventCharaId = CHARATYPE_1_KITA;
						}
						else if (i == 1)
						{
							eventCharaId = CHARATYPE_0_NETI;
						}
						//リアクション
						if (frame_ >= 40)
						{
							MX = 3;
							Draw_eventChara(g, c, d, eventCharaId, MX, DIRT_1_BASICCHR, frame_ - 40);
						}
						else
						{
							Draw_eventCharaFrame(g, c, d, eventCharaId, MX, DIRT_1_BASICCHR, 0);
						}
					}
					
					c = 185;
					Draw_eventCharaFrame(g, c, d, CHARATYPE_4_KUMA, 0, DIRT_2_NEWGAME_M, 0);
					//吹き出し
					if (frame_ >= 40)
					{
						apdat_.Draw_fukidashi(g, LT("どうぞ"), c, d - 51);
					}
				} //開発終了
				else if (type_ == TYPE_DEVEL_NV_COMPLETE)
				{
					d = b + 60;
					if (flg1)
					{
						c = 52;
					}
					else
					{
						c = 65;
					}
					GuestData developer = udat_.GetGameDevelDeveloperData();
					UserData.SetDispPlayerData(0, developer, 0, 1, frame_);
					UserData.DrawDispPlayer(g, c, d);
					//吹き出し
					if (frame_ >= 40)
					{
						apdat_.Draw_fukidashi(g, LT("やりました!"), c, d - 52);
					}
					for (int i = 0; i < 2; i++)
					{
						if (flg1)
						{
							c = 194 - 17 * i;
						}
						else
						{
							c = 55 - 21 * i;
						}
						
						int MX = 0; int eventCharaId = 0;
						if (i == 0)
						{
							eventCharaId = CHARATYPE_1_KITA;
						}
						else if (i == 1)
						{
							eventCharaId = CHARATYPE_0_NETI;
						}
						//リアクション
						if (frame_ >= 40)
						{
							MX = 3;
							Draw_eventChara(g, c, d, eventCharaId, MX, DIRT_2_NEWGAME_M, frame_ - 40);
						}
						else
						{
							Draw_eventCharaFrame(g, c, d, eventCharaId, MX, DIRT_2_NEWGAME_M, 0);
						}
					}
				}
				else
				{
					// The fallback pair stands at x 54 and 186, facing directions 1 and 2. Their
					// animation stays at pose 0, frame 0 until frame 40.
					int MX = 0; int animFrame = 0;
					d = b + 60;
					//左右
					for (int i = 0; i < 2; i++)
					{
						c = 54 + 132 * i;
						int eventCharaId = 0;
						if (i == 0)
						{
							eventCharaId = CHARATYPE_0_NETI;
						}
						else
						{
							eventCharaId = CHARATYPE_1_KITA;
						}
						
						int MXX = 1 + i;
						//リアクション
						if (frame_ >= 40)
						{
							MX = 1;
							animFrame = frame_;
						}
						Draw_eventChara(g, c, d, eventCharaId, MX, MXX, animFrame);
					}
				}
				
				//メインメッセージ
				b = 152;
				// pxxx, from RateConvert of frame_ with the ranges 5–40 and 0–58, is the height of
				// the clip that reveals the message. The clip is popped after every message
				// branch.
				int pxxx = GameUtil.RateConvert(frame_, 5, 40, 0, 58, true);
				
				//カーテン
				g.ClipRect(0, b, 240, pxxx, true);
				if (getObjType_ == GETOBJ_0_MONEY)
				{
					//優勝賞金
					if (type_ == 99)
					{
						d = b + 6;
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(LT("優勝賞金として"), 120, d, Graphics.TOP | Graphics.HCENTER);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString2(LT("<co=0065FF><0>円</co>を", main.AppData.CommaSeparate(getObjValue_)), 120, d + 17, Graphics.TOP | Graphics.HCENTER);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(LT("獲得しました!!"), 120, d + 34, Graphics.TOP | Graphics.HCENTER);
					} //賞金
					else if (type_ == 100)
					{
						d = b + 6;
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(LT("賞金として"), 120, d, Graphics.TOP | Graphics.HCENTER);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString2(LT("<co=0065FF><0>円</co>を", main.AppData.CommaSeparate(getObjValue_)), 120, d + 17, Graphics.TOP | Graphics.HCENTER);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(LT("獲得しました!!"), 120, d + 34, Graphics.TOP | Graphics.HCENTER);
					}
					else
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString2(LT("<co=0065FF><0>円</co>を", main.AppData.CommaSeparate(getObjValue_)), 120, b + 14, Graphics.TOP | Graphics.HCENTER);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(LT("手に入れました。"), 120, b + 14 + 18, Graphics.TOP | Graphics.HCENTER);
					}
				}
				else if (getObjType_ == GETOBJ_1)
				{
					GuestData gd = apdat_.guestData_[getObjValue_];
					g.SetColor(SC_WINDOW_BLACK);
					if (type_ == TYPE_GET_OBJ)
					{
						d = b + 6;
						g.DrawString(LT("新しく"), 120, d, Graphics.TOP | Graphics.HCENTER);
						d += 17;
						g.DrawString2(LT("<co=0065FF><0></co>さんが", gd.name_), 120, d, Graphics.TOP | Graphics.HCENTER);
						d += 17;
						// en-US routes the line through DrawString2 wrapped in an explicit black
						// colour tag, instead of plain DrawString.
						if (MyFormBase.En())
						{
							g.DrawString2("<co=000000>" + LT("来店するようになりました。") + "</co>", 120, d, Graphics.TOP | Graphics.HCENTER);
						}
						else
						{
							g.DrawString(LT("来店するようになりました。"), 120, d, Graphics.TOP | Graphics.HCENTER);
						}
					}
					else if (type_ == TYPE_GET_OBJ_FROM_CHARA)
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString2(LT("<co=0065FF><0></co>さんを", gd.name_), 120, b + 14, Graphics.TOP | Graphics.HCENTER);
						g.DrawString(LT("紹介してもらいました。"), 120, b + 14 + 18, Graphics.TOP | Graphics.HCENTER);
					}
					else if (type_ == TYPE_GET_OBJ_TOGATHER)
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString2(LT("<co=0065FF><0></co>さんを", gd.name_), 120, b + 14, Graphics.TOP | Graphics.HCENTER);
						g.DrawString(LT("紹介してもらいました。"), 120, b + 14 + 18, Graphics.TOP | Graphics.HCENTER);
					}
				}
				else if (getObjType_ == GETOBJ_2)
				{
					GuestData gd = apdat_.guestData_[getObjValue_];
					
					g.SetColor(SC_WINDOW_BLACK);
					if (type_ == TYPE_GET_OBJ)
					{
						d = b + 6 + 7;
						g.DrawString2(LT("<co=0065FF><0></co>さんが", gd.name_), 120, d, Graphics.TOP | Graphics.HCENTER);
						d += 20;
						g.DrawString(LT("仲間になりました!"), 120, d, Graphics.TOP | Graphics.HCENTER);
					}
				} //施設を入手しました
				else if (getObjType_ == GETOBJ_3_BUILD)
				{
					BaseGameData spi = apdat_.baseGameData_[getObjValue_];
					
					g.SetColor(SC_WINDOW_BLACK);
					if (type_ == TYPE_GET_OBJ)
					{
						d = b + 6;
						g.DrawString(LT("新しく"), 120, d, Graphics.TOP | Graphics.HCENTER);
						d += 17;
						g.DrawString2(LT("「<co=0065FF><0></co>」が", spi.nameInitSet_), 120, d, Graphics.TOP | Graphics.HCENTER);
						d += 17;
						if (MyFormBase.En())
						{
							g.DrawString2("<co=000000>" + LT("設置可能になりました。") + "</co>", 120, d, Graphics.TOP | Graphics.HCENTER);
						}
						else
						{
							g.DrawString(LT("設置可能になりました。"), 120, d, Graphics.TOP | Graphics.HCENTER);
						}
					}
					else if (type_ == TYPE_GET_OBJ_FROM_CHARA || type_ == TYPE_GET_OBJ_FROM_AWARD)
					{
						// Character and award facility messages name baseGameData_, not the
						// facility looked up by getObjValue_.
						BaseGameData bd = baseGameData_;
						if (bd.playInfo_ == 1)
						{
							// playInfo_ 1 adds a leading line with the owner's name, so the text
							// starts at b + 8 in three lines instead of two lines at b + 14.
							g.DrawString2(LT("<0>の", bd.name_), 120, (b + 8), Graphics.TOP | Graphics.HCENTER);
							g.DrawString2(LT("「<co=0065FF><0></co>」を", bd.nameInitSet_), 120, (b + 8 + 17), Graphics.TOP | Graphics.HCENTER);
							if (MyFormBase.En())
							{
								g.DrawString2("<co=000000>" + LT("入手しました!") + "</co>", 120, (b + 8 + 34), Graphics.TOP | Graphics.HCENTER);
							}
							else
							{
								g.DrawString(LT("入手しました!"), 120, (b + 8 + 34), Graphics.TOP | Graphics.HCENTER);
							}
						}
						else
						{
							g.DrawString2(LT("「<co=0065FF><0></co>」を", bd.nameInitSet_), 120, b + 14, Graphics.TOP | Graphics.HCENTER);
							if (MyFormBase.En())
							{
								g.DrawString2("<co=000000>" + LT("入手しました!") + "</co>", 120, b + 14 + 18, Graphics.TOP | Graphics.HCENTER);
							}
							else
							{
								g.DrawString(LT("入手しました!"), 120, b + 14 + 18, Graphics.TOP | Graphics.HCENTER);
							}
						}
					}
					else if (type_ == 99)
					{
						d = b + 6;
						g.DrawString(LT("副賞として"), 120, d, Graphics.TOP | Graphics.HCENTER);
						g.DrawString2(LT("「<co=0065FF><0></co>」を", spi.nameInitSet_), 120, d + 17, Graphics.TOP | Graphics.HCENTER);
						g.DrawString(LT("獲得しました!!"), 120, d + 34, Graphics.TOP | Graphics.HCENTER);
					}
					else if (type_ == 100)
					{
						d = b + 6;
						g.DrawString(LT("賞品として"), 120, d, Graphics.TOP | Graphics.HCENTER);
						g.DrawString2(LT("「<co=0065FF><0></co>」を", spi.nameInitSet_), 120, d + 17, Graphics.TOP | Graphics.HCENTER);
						g.DrawString(LT("獲得しました!!"), 120, d + 34, Graphics.TOP | Graphics.HCENTER);
					} //開発終了
					else if (type_ == TYPE_DEVEL_NV_COMPLETE)
					{
						//「」のゲーム開発を完了しました!!
						GameData developingGameData = GameData.Get_develGameData();
						BaseGameData bd = developingGameData.GetBaseGameData();
						String gameName = bd.name_;
						String suffix = LT("のゲーム開発を");
						// The icon, blue game name and suffix are centred together. The width is
						// 18 for the icon plus both measured strings.
						int lineWidth = 18 + f.StringWidth(gameName) + f.StringWidth(suffix);
						d = b + 14;
						Draw_icon(g, 120 - lineWidth / 2, d - 2, 6, bd.icon_);
						g.DrawString2("<co=0065FF>" + gameName + "</co>" + suffix, 120 + lineWidth / 2, d, Graphics.TOP | Graphics.RIGHT);
						g.DrawString(LT("完了しました!!"), 120, d + 20, Graphics.TOP | Graphics.HCENTER);
					}
				} //景品
				else if (getObjType_ == GETOBJ_4_ITEM)
				{
					ItemData spc = apdat_.itemData_[getObjValue_];
					if (type_ == 99)
					{
						d = b + 6;
						g.DrawString(LT("副賞として"), 120, d, Graphics.TOP | Graphics.HCENTER);
						g.DrawString2(LT("「<co=0065FF><0></co>」を", spc.name_), 120, d + 17, Graphics.TOP | Graphics.HCENTER);
						g.DrawString(LT("獲得しました!!"), 120, d + 34, Graphics.TOP | Graphics.HCENTER);
					}
					else if (type_ == 100)
					{
						d = b + 6;
						g.DrawString(LT("賞品として"), 120, d, Graphics.TOP | Graphics.HCENTER);
						g.DrawString2(LT("「<co=0065FF><0></co>」を", spc.name_), 120, d + 17, Graphics.TOP | Graphics.HCENTER);
						g.DrawString(LT("獲得しました!!"), 120, d + 34, Graphics.TOP | Graphics.HCENTER);
					}
					else if (type_ == TYPE_GET_OBJ_FROM_AWARD_MANY)
					{
						g.SetColor(SC_WINDOW_BLACK);
						String objName = spc.name_;
						String suffix = LT("を");
						int lineWidth = 18 + f.StringWidth(objName) + f.StringWidth(suffix);
						spc.Draw_icon(g, 120 - lineWidth / 2, b + 14 - 2, 0);
						g.DrawString2("<co=0065FF>" + objName + "</co>" + suffix, 120 + lineWidth / 2, b + 14, Graphics.TOP | Graphics.RIGHT);
						g.DrawString(LT("", getObjValue2_), 120, b + 14 + 20, Graphics.TOP | Graphics.HCENTER);
					}
					else
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString2(LT("「<co=0065FF><0></co>」を", spc.name_), 120, (b + 14), Graphics.TOP | Graphics.HCENTER);
						g.DrawString(LT("入手しました。"), 120, (b + 14 + 18), Graphics.TOP | Graphics.HCENTER);
					}
				} //開発キット
				else if (getObjType_ == GETOBJ_5_KIT)
				{
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString2(LT("「<co=0065FF>ゲーム開発キット</co>」を"), 120, b + 14, Graphics.TOP | Graphics.HCENTER);
					g.DrawString(LT("入手しました。"), 120, b + 14 + 18, Graphics.TOP | Graphics.HCENTER);
				}//移動キット
				else if (getObjType_ == GETOBJ_6_MOVE)
				{
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString2(LT("「<co=0065FF><0></co>」を", "配置移動"), 120, b + 14, Graphics.TOP | Graphics.HCENTER);
					g.DrawString(LT("入手しました。"), 120, b + 14 + 18, Graphics.TOP | Graphics.HCENTER);
				} //満足ポイント
				else if (getObjType_ == GETOBJ_8)
				{
					g.SetColor(SC_WINDOW_BLACK);
					String objName = "満足ﾎﾟｲﾝﾄ";
					String suffix = LT("を");
					int lineWidth = 18 + f.StringWidth(objName) + f.StringWidth(suffix);
					Draw_icon(g, (120 - lineWidth / 2), b + 17 - 2, 18, 0);
					g.DrawString2(LT("", objName), 120 + lineWidth / 2, b + 17, Graphics.TOP | Graphics.RIGHT);
					if (MyFormBase.En())
					{
						g.DrawString2("<co=000000>" + LT("入手しました。") + "</co>", 120, (b + 17 + 18), Graphics.TOP | Graphics.HCENTER);
					}
					else
					{
						g.DrawString(LT("入手しました。"), 120, (b + 17 + 18), Graphics.TOP | Graphics.HCENTER);
					}
				} //開発ポイント
				else if (getObjType_ == GETOBJ_9)
				{
					g.SetColor(SC_WINDOW_BLACK);
					String objName = LT("開発ﾎﾟｲﾝﾄ");
					String suffix = LT("を");
					int lineWidth = 18 + f.StringWidth(objName) + f.StringWidth(suffix);
					Draw_icon(g, 120 - lineWidth / 2, b + 17 - 2, 18, 2);
					g.DrawString2(LT("", objName), 120 + lineWidth / 2, b + 17, Graphics.TOP | Graphics.RIGHT);
					if (MyFormBase.En())
					{
						g.DrawString2("<co=000000>" + LT("入手しました。") + "</co>", 120, (b + 17 + 18), Graphics.TOP | Graphics.HCENTER);
					}
					else
					{
						g.DrawString(LT("入手しました。"), 120, (b + 17 + 18), Graphics.TOP | Graphics.HCENTER);
					}
				} //サービスの獲得
				else if (getObjType_ == GETOBJ_10)
				{
					ActivityData act = apdat_.activityData_[getObjValue_];
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("サービスの提供の"), 120, (b + 8), Graphics.TOP | Graphics.HCENTER);
					g.DrawString2(LT("<co=0065FF><0></co>を", act.name_), 120, (b + 8 + 17), Graphics.TOP | Graphics.HCENTER);
					if (MyFormBase.En())
					{
						g.DrawString2("<co=000000>" + LT("入手しました!") + "</co>", 120, (b + 8 + 34), Graphics.TOP | Graphics.HCENTER);
					}
					else
					{
						g.DrawString(LT("入手しました!"), 120, (b + 8 + 34), Graphics.TOP | Graphics.HCENTER);
					}
				}
				else if (getObjType_ == GETOBJ_11)
				{
					ItemData spc = apdat_.itemData_[getObjValue_];
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString2(LT("「<co=0065FF><0></co>」を", spc.name_), 120, (b + 14), Graphics.TOP | Graphics.HCENTER);
					g.DrawString(LT("入手しました。"), 120, (b + 14 + 18), Graphics.TOP | Graphics.HCENTER);
				} //専門コーナー
				else if (getObjType_ == GETOBJ_12)
				{
					SpCornerData sp = apdat_.spCornerData_[getObjValue_];
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("専門ｺｰﾅｰの"), 120, b + 8, Graphics.TOP | Graphics.HCENTER);
					g.DrawString2(LT("<co=0065FF><0></co>を", sp.name_), 120, b + 8 + 17, Graphics.TOP | Graphics.HCENTER);
					if (MyFormBase.En())
					{
						g.DrawString2("<co=000000>" + LT("教えてもらいました!") + "</co>", 120, (b + 8 + 34), Graphics.TOP | Graphics.HCENTER);
					}
					else
					{
						g.DrawString(LT("教えてもらいました!"), 120, (b + 8 + 34), Graphics.TOP | Graphics.HCENTER);
					}
				}
				
				//カーソル
				g.PopClip();
				// The button cursor appears only from frame 40, once the message reveal has run
				// its course.
				if (frame_ >= 40)
				{
					Draw_btmCursor(g);
				}

				// A whole-screen touch of kind 2 lets any tap advance the event.
				surface.GameView.AddTouch(2, TouchOption.Create(2));
			}
			//仲良し情報
			else if (type_ == TYPE_BEFRIEND_ACTIVITY)
			{
				apdat_.DrawWindow(g, 222, 170, 0, LT("イベント"));
				apdat_.DrawBox(g, 15, 139, 224, 202);
				
				// value1_ and value2_ index the two guests who became friends.
				GuestData pgd1 = apdat_.guestData_[value1_];
				GuestData pgd2 = apdat_.guestData_[value2_];
				//ハート
				b = 68;
				g.DrawImage(apdat_.resEvent_.img[17] , 30, b);
				b = 176;
				bool useCurtain = false;
				// Only pages 1 and 2 use the reveal clip. Its height comes from RateConvert with
				// 0–48, and it starts 18 px above b.
				if (page_ == 2 || page_ == 1)
				{
					useCurtain = true;
				}
				
				//カーテン開閉
				if (useCurtain)
				{
					int pgf = GameUtil.RateConvert(frame_, 5, 40, 0, 48, true);
					g.ClipRect(0, b - 18, 240, pgf, true);
				}
				
				g.SetColor(SC_WINDOW_BLACK);
				if (page_ == 0)
				{
					g.DrawString2(LT("<0>により", "お店の活動"), 120, b - 18, Graphics.TOP | Graphics.HCENTER);
					g.DrawString2(LT("<co=0064FF><0></co>さんと", pgd1.name_), 120, b, Graphics.TOP | Graphics.HCENTER);
					g.DrawString2(LT("<co=0064FF><0></co>さんが…", pgd2.name_), 120, b + 18, Graphics.TOP | Graphics.HCENTER);
				}
				else if (page_ == 1)
				{
					g.DrawString2(LT("仲良くなりました!!"), 120, b, Graphics.TOP | Graphics.HCENTER);
				}
				else if (page_ == 2)
				{
					String objName = "満足ﾎﾟｲﾝﾄ";
					String suffix = LT("を");
					// The line width sums the label, 2 px gap, 16-px heart, 4 px, 8 px per digit,
					// 4 px and the suffix. The label is then drawn from 120 − width/2 and the
					// suffix right-aligned at 120 + width/2.
					int heart = GuestData.GetGoodFriendBonusHeart(pgd1, pgd2);
					//幅を求める
					int lineWidth = f.StringWidth(objName) + 2 + 16 + 4 + main.AppData.GetFig(heart) * 8 + 4 + f.StringWidth(suffix);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(objName, 120 - lineWidth / 2, (b - 10), Graphics.TOP | Graphics.LEFT);
					//ハートアイコン
					Draw_icon(g, 120 - lineWidth / 2 + f.StringWidth(objName) + 2, (b - 10) - 2, 18, 0);
					apdat_.DrawNumImage(g, 11, heart, 120 - lineWidth / 2 + (f.StringWidth(objName) + 2) + 20, (b - 10) + 1, 0, 1);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(suffix, (120 + lineWidth / 2), (b - 10), Graphics.TOP | Graphics.RIGHT);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("獲得しました!"), 120, (b + 10), Graphics.TOP | Graphics.HCENTER);
				} //ボーナス
				else if (page_ == PAGE_BF_BONUS_3 || page_ == PAGE_BF_BONUS_4 || page_ == PAGE_BF_BONUS_5)
				{
					int[] bonusEntry = null;
					// Finds the first ary2 entry whose element 0 matches the page: page 3 needs 1,
					// page 4 needs 0, page 5 needs 2. With no match, nothing is drawn for the
					// bonus.
					for (int i = 0; i < ary2.Size(); i++)
					{
						int[] p_sex = (int[]) ary2.ElementAt(i);
						if (page_ == 3)
						{
							if (p_sex[0] == 1)
							{
								bonusEntry = p_sex;
								break;
							}
						}
						else if (page_ == 4)
						{
							if (p_sex[0] == 0)
							{
								bonusEntry = p_sex;
								break;
							}
						}
						else if (page_ == 5 && p_sex[0] == 2)
						{
							bonusEntry = p_sex;
							break;
						}
					}
					if (bonusEntry != null)
					{
						//お金の追加分を求める
						int cGoodFriendBonusUpMoney = GuestData.GetGoodFriendBonusUpMoney(bonusEntry[0], bonusEntry[1]);
						c = 120; d = b - 10;
						String label = System.String.Empty;
						int iconFrame = 0;
						if (page_ == 3)
						{
							label = LT("世代ｷﾞｬｯﾌﾟﾎﾞｰﾅｽ");
							iconFrame = 1;
						}
						else if (page_ == 4)
						{
							label = LT("異性ﾎﾞｰﾅｽ");
							iconFrame = 0;
						}
						else if (page_ == 5)
						{
							label = LT("店員ﾎﾞｰﾅｽ");
							iconFrame = 1;
						}
						int lineWidth = 18 + f.StringWidth(label);
						apdat_.DrawSeb(g, c - lineWidth / 2 + 8, (d - 1) + 7, apdat_.resCom_.seb[53], apdat_.resCom_.img[217], iconFrame);
						if (page_ == 3)
						{
							g.DrawString2(LT(MyFormBase.Jp() ? "<co=0064FF>世代ｷﾞｬｯﾌﾟﾎﾞｰﾅｽ</co>" : "<co=0064FF>世代ｷﾞｬｯﾌﾟﾎﾞｰﾅｽ"), (c - lineWidth / 2 + 16 + 2), d);
						}
						else if (page_ == 4)
						{
							g.DrawString2(LT(MyFormBase.Jp() ? "<co=0064FF>異性ﾎﾞｰﾅｽ</co>" : "<co=0064FF>異性ﾎﾞｰﾅｽ"), (c - lineWidth / 2 + 16 + 2), d);
						}
						else if (page_ == 5)
						{
							g.DrawString2(LT(MyFormBase.Jp() ? "<co=0064FF>店員ﾎﾞｰﾅｽ</co>" : "<co=0064FF>店員ﾎﾞｰﾅｽ"), (c - lineWidth / 2 + 16 + 2), d);
						}
						label = LT("１プレイ料金");
						lineWidth = f.StringWidth(label) + 20 + 18 + main.AppData.GetFig(cGoodFriendBonusUpMoney) * 8;
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(label, (c - lineWidth / 2), d + 20);
						apdat_.Draw_plusMoney(g, (c + lineWidth / 2), (d + 20) + 1, cGoodFriendBonusUpMoney, 9, 4);
						// A short effect plays during the first 12 frames, stepping through sprite
						// frames 0, 1 and 2 every 4 frames.
						if (frame_ < 12)
						{
							int pth = frame_ % 12 / 4;
							apdat_.DrawSeb(g, 120, d + 10, apdat_.resEffect_.seb[3], apdat_.resEffect_.img[6], pth);
						}
					}
				}
				
				//クリップの終わり
				if (useCurtain)
				{
					g.PopClip();
				}
				
				//ボタン待ち時間
				bool ufoIsStartTimeEnd_ = false;
				// The cursor waits for animeData_[0] to reach 999 on page 0 and for frame 40 on
				// pages 1–2. Bonus pages show it at once, still passing frame_ − 40.
				if (page_ == 0)
				{
					if (animeData_[0] == 999)
					{
						ufoIsStartTimeEnd_ = true;
					}
				}
				else if (page_ == 1 || page_ == 2)
				{
					if (frame_ >= 40)
					{
						ufoIsStartTimeEnd_ = true;
					}
				}
				else if (page_ == PAGE_BF_BONUS_3 || page_ == PAGE_BF_BONUS_4 || page_ == PAGE_BF_BONUS_5)
				{
					ufoIsStartTimeEnd_ = true;
				}
				if (ufoIsStartTimeEnd_)
				{
					Draw_btmCursor(g, frame_ - 40);
				}
				
				d = 142;
				
				int animeType = 0; int animeIndex = 0; int pbn = 0;
				// The two guests stand at 120 ± halfGap. Page 0 starts at 32 (x 88 and 152) and
				// closes to 12 (x 108 and 132) while animeData_[0] is 1; the other pages stay at
				// 12.
				int meetHalfGap = 12; int approachExtra = 20; int halfGap = 0;
				
				if (page_ == 0)
				{
					animeType = 0;
					animeIndex = 0;
					halfGap = meetHalfGap + approachExtra;
					if (animeData_[0] == 1)
					{
						animeIndex = game.Human.GetAnimeIndex(animeType, animeData_[1]);
						// RateConvert maps animeData_[1] across 0 to the duration in
						// ANIME_ACTLVUP_BEFRIEND for the current state, giving a gap between 32
						// and 12.
						halfGap = GameUtil.RateConvert(animeData_[1], 0, ANIME_ACTLVUP_BEFRIEND[animeData_[0]], meetHalfGap + approachExtra, meetHalfGap, true);
					}
					else if (animeData_[0] > 1)
					{
						halfGap = meetHalfGap;
					}
				}
				else
				{
					animeType = 8;
					animeIndex = game.Human.GetAnimeIndex(animeType, frame2_);
					halfGap = meetHalfGap;
				}
				
				for (int i = 0; i < 2; i++)
				{
					GuestData gd_ = null;
					if (i == 0)
					{
						gd_ = pgd1;
					}
					else
					{
						gd_ = pgd2;
					}
					int direct = i + 1;
					c = (0 + 120) - halfGap + halfGap * 2 * i;
					
					//キャラクターの人タイプナンバー
					int p1tp = animeType;
					// Character type 1 swaps the animation sets, 0 to 12 and 8 to 14, and moves
					// the right-hand guest 2 px left.
					if (gd_.charaType_ == 1)
					{
						if (animeType == 0)
						{
							p1tp = 12;
						}
						else if (animeType == 8)
						{
							p1tp = 14;
						}
						if (i == 1)
						{
							c += - 2;
						}
					}
					
					// resHuman_ seb 17 frame 1 is drawn at each guest's feet before the guest, so
					// the guest appears on top.
					apdat_.DrawSeb(g, c, d - 1, apdat_.resHuman_.seb[17], apdat_.resHuman_.img[0], 1);

					UserData.SetDispPlayerData(p1tp, gd_, animeIndex, direct, frame2_);
					UserData.DrawDispPlayer(g, c, d + pbn);

					//ふきだし
					if (page_ == 0)
					{
						// On page 0 the left guest speaks during state 3 and the right guest
						// during state 5.
						if (i == 0 && animeData_[0] == 3)
						{
							apdat_.Draw_fukidashi(g, LT("やあ"), c, d - 51);
						}
						else if (i == 1 && animeData_[0] == 5)
						{
							apdat_.Draw_fukidashi(g, LT("こんにちは"), c, d - 51);
						}
					}
					else if (page_ == 1)
					{
						// frame_ wraps at the last ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME value, and
						// the phase is the first index whose threshold exceeds it. Phase 1 shows
						// the left bubble and phase 3 the right, both centred at x 120.
						int plxf = frame_ % ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME[ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME.Length - 1];
						int plyx = 0;
						for (int phaseIdx = 0; phaseIdx < ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME.Length; phaseIdx++)
						{
							if (plxf < ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME[phaseIdx])
							{
								plyx = phaseIdx;
								break;
							}
						}
						if (i == 0 && plyx == 1)
						{
							apdat_.Draw_fukidashi(g, LT("わいわい"), 120, d - 51);
						}
						else if (i == 1 && plyx == 3)
						{
							apdat_.Draw_fukidashi(g, LT("がやがや"), 120, d - 51);
						}
					}
				}

				surface.GameView.AddTouch(2, TouchOption.Create(2));
			}
			//仲良しの人数
			else if (type_ == TYPE_BEFRIEND5 || type_ == TYPE_BEFRIEND10)
			{
				apdat_.DrawWindow(g, 222, 170, 0, LT("イベント"));
				apdat_.DrawBox(g, 15, 139, 224, 202);
				
				GuestData gd_ = guestData_;
				//ハート
				b = 68;
				g.DrawImage(apdat_.resEvent_.img[17], 30, b);
				b = 176;
				//カーテン開閉
				int pgf = GameUtil.RateConvert(frame_, 5, 40, 0, 48, true);
				
				g.ClipRect(0, b - 18, 240, pgf, true);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString2(LT("<0>さんの", gd_.name_), 120, b - 18, Graphics.TOP | Graphics.HCENTER);
				g.DrawString2(LT("仲良しさんの人数が"), 120, b, Graphics.TOP | Graphics.HCENTER);
				if (type_ == TYPE_BEFRIEND5)
				{
					g.DrawString2(LT("<co=0064FF>５</co>名を突破しました!!"), 120, b + 18, Graphics.TOP | Graphics.HCENTER);
				}
				else if (type_ == TYPE_BEFRIEND10)
				{
					g.DrawString2(LT("<co=0064FF>１０</co>名を突破しました!!"), 120, b + 18, Graphics.TOP | Graphics.HCENTER);
				}
				g.PopClip();
				
				//ボタン待ち時間
				if (frame_ >= 40)
				{
					Draw_btmCursor(g, frame_ - 40);
				}
				
				int[][] fivePositions = new int[][]{new int[]{59, 141}, new int[]{77, 135}, new int[]{154, 132}, new int[]{171, 138}, new int[]{189, 143}};
				int[][] tenPositions = new int[][]{new int[]{69, 128}, new int[]{55, 135}, new int[]{95, 132}, new int[]{78, 139}, new int[]{60, 145}, new int[]{171, 128}, new int[]{185, 135}, new int[]{145, 132}, new int[]{162, 139}, new int[]{180, 145}};
				int[][] postmp = null;
				if (type_ == TYPE_BEFRIEND5)
				{
					postmp = fivePositions;
				}
				else
				{
					postmp = tenPositions;
				}
				// Draws as many friends as there are slots, bounded through ClampMax by
				// ary1.Size(). Five slots are used for the 5-friend milestone and ten for the
				// 10-friend one.
				for (int i = 0; i < main.AppData.ClampMax(postmp.Length, ary1.Size()); i++)
				{
					GuestData friendGuest = (GuestData) ary1.ElementAt(i);
					
					int charaX = postmp[i][0]; int charaY = postmp[i][1];
					int gi = friendGuest.charaType_ == 0 ? 8 : 14;
					int animeIndex = game.Human.GetAnimeIndex(gi, frame_);
					
					int direct = 1;
					// The first half of the slots face direction 1 and the rest 2. With five
					// slots, indices 0–1 face 1 and 2–4 face 2.
					if (i >= postmp.Length / 2)
					{
						direct = 2;
					}
					apdat_.DrawSeb(g, charaX, charaY - 1, apdat_.resHuman_.seb[17], apdat_.resHuman_.img[0], 1);
					UserData.SetDispPlayerData(gi, friendGuest, animeIndex, direct, frame2_);
					UserData.DrawDispPlayer(g, charaX, charaY, 0, animeIndex);
				}
				
				//真ん中キャラ
				int cX = 120; int cY = 140;
				// One cycle is five times the last value in HUMAN_ANIME[8]. The centre guest faces
				// direction 2 in the first cycle and 1 in the second, then repeats.
				int cOneCycle = game.Human.HUMAN_ANIME[8][game.Human.HUMAN_ANIME[8].Length - 1] * 5;
				int twoCycleFrame = frame2_ % (cOneCycle * 2);
				
				int cycleFrame = twoCycleFrame % cOneCycle;
				int centerAnimeIndex = game.Human.GetAnimeIndex(8, cycleFrame);
				int pgi = 2;
				if (twoCycleFrame >= cOneCycle)
				{
					pgi = 1;
				}
				
				int charaSeb = gd_.charaType_ == 0 ? 8 : 14;
				apdat_.DrawSeb(g, cX, cY - 1, apdat_.resHuman_.seb[17], apdat_.resHuman_.img[0], 1);
				UserData.SetDispPlayerData(charaSeb, gd_, centerAnimeIndex, pgi, frame2_);
				UserData.DrawDispPlayer(g, cX, cY, 0, centerAnimeIndex);
				//ふきだし
				if (cycleFrame < 30)
				{
					apdat_.Draw_fukidashi(g, LT("ありがとう"), cX, cY - 51);
				}

				surface.GameView.AddTouch(2, TouchOption.Create(2));
			}
			else if (type_ == TYPE_GENERATION_BONUSUP)
			{
				Draw_eventCommon(g, type_);
			}
			//お店全体の人気
			else if (type_ == TYPE_GENERATION_ALLINFO)
			{
				//■ウィンドウ
				apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, LT("お店全体の人気"));

				apdat_.DrawBox(g, 17, 59, 219, 184);

				// GetStorePopular is called before the shared body renderer, which gets mode 1 and
				// no game data for the store-wide view.
				udat_.GetStorePopular();
				Draw_gameDevelInfoInBody(g, type_, 1, null);
				
				b = 199;
				Draw_btmMsg_touch(g, LT("了解"), 120, b, 0);
			}
			//報告
			else if (type_ == 110)
			{
				TMData tmData = tmData_;
				// The first entry in ntmGuestData_ chooses which guest is drawn as the player.
				GuestData playerGuest = apdat_.guestData_[tmData.ntmGuestData_[0]];
				String windowTitle = LT("報告");
				apdat_.DrawWindow(g, 210, 158 - 46, 0, windowTitle);
				apdat_.DrawBox(g, 19, 85, 221, 171);
				
				a = 28; b = 106;
				Draw_miniRectWindow(g, a, b, 70, 70, 0);

				a = 26; b = 152;
				BaseGameData pla = BaseGameData.gameData_tmUse;
				int mapchipId = pla.mapchipDataId_;
				// gameDisplayParam is cleared every frame before bit 1 and the two type values are
				// set. tp2 alternates between 1 and 2 every 6 frames.
				for (int i = 0; i < gameDisplayParam.Length; i++)
				{
					gameDisplayParam[i] = 0;
				}

				int tp1 = 2;
				int tp2 = frame_ % 12 / 6 + 1;
				gameDisplayParam[0] = BitUtil.On(gameDisplayParam[0], 1);
				gameDisplayParam[1] = tp1;
				gameDisplayParam[2] = tp2;
				MapchipData.Draw_mapchip(g, a, b, 0, apdat_.mapchipData_[mapchipId], 1, gameDisplayParam, 0);
				//人
				int plx = 25; int ply = 17;
				int plwz = udat_.GetAuraFrame(frame2_);
				
				int charaSeb = 2;
				int animeIndex = 0;
				int direct = 0;
				
				// Writes the shared display-human hand motion: 2 for the first 20 of every 70
				// frames, 3 otherwise.
				game.UserData.dispHuman_.handMotion_ = frame_ % 70 < 20 ? 2 : 3;
				game.UserData.dispHuman_.handMotionCnt_ = frame2_;
				
				UserData.SetDispPlayerData(charaSeb, playerGuest, animeIndex, direct, frame2_);
				UserData.DrawDispPlayer(g, a + plx, b + ply, 0, animeIndex);
				
				//アイコン
				int iconBaseX = a; int iconBaseY = b - 50;
				g.SetColor(SC_WINDOW_BLACK);
				Draw_icon(g, iconBaseX + 7, iconBaseY + 23, 13, tmData.ntmChara_[0]);
				//能力値
				int tmLv = tmData.GetTMLv(0, true);
				int rankIndex = GuestData.GetTmCharaRankIndex(tmLv);
				
				Draw_icon(g, iconBaseX + 29 - 4, iconBaseY + 11 - 2, 23, (rankIndex));
				Draw_tmParamMeter(g, iconBaseX + 29 + 8, iconBaseY + 11, tmLv, false, 31);
				
				a = 103; b = 110;
				g.DrawImage(apdat_.resCom_.img[363], a, b);
				g.SetColor(SC_WINDOW_BLUE);
				// en-US uses DrawString2 at b − 1. Other languages use plain DrawString at b + 5.
				if (MyFormBase.En())
				{
					g.DrawString2(LT("ゲーム猛練習!"), a + 23 + 4, b - 1);
				}
				else
				{
					g.DrawString(LT("ゲーム猛練習!"), a + 23 + 4, b + 5);
				}
				for (int i = 0; i < 2; i++)
				{
					c = a + 58;
					d = b + 33 + 16 * i;
					String lineText = i == 0 ? LT("<0>選手の", tmData.ntmPlayerName_[0]) : LT("うでまえが上昇!!");
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(lineText, c, d, Graphics.TOP | Graphics.HCENTER);
				}
				
				//ボタン待ち時間
				if (frame_ >= 10)
				{
					Draw_btmCursor(g, 209, 174, frame_ - 10);
				}

				surface.GameView.AddTouch(2, TouchOption.Create(2));
			}
		}
	}
}
