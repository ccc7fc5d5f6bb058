using System;
using bririlin.common.cfg;
using main;
using game;
using data;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;
using UnityEngine;
using bririlin.unity.form;
using Graphics = bririlin.unity.ui.Graphics;
using Font = bririlin.unity.ui.Font;
using Image = bririlin.unity.ui.Image;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		private void _draw(Graphics g)
		{
			if (untilActiveHide_ || wait_ > 0)
			{
				return;
			}

			int atk = 0;
			int a;
			int b;
			int c;
			int d = (c = (b = (a = atk)));
			bool flag = false;
			if (IsDrawWindow())
			{
			}
			else
			{
				if (!IsMenu() && !flag && !apdat_.IsTopForm(this))
				{
					return;
				}
				if (IsMenu() && !apdat_.IsTopForm(this))
				{
					FormBase topForm2 = formMan_.GetTopForm();
					if (topForm2.GetId() == 4 && !((SubForm)topForm2).IsMenu())
					{
						return;
					}
				}
			}
			Font font = g.GetFont();
			Draw_tm_back(g);
			if (type_ == 1 || type_ == 11 || type_ == 16)
			{
				err_line = 205;
				try
				{
					apdat_.DrawWindow(g, 210, 110, 0, LT("メッセージ"));
					apdat_.DrawBox(g, 26, 90, 213, 148);
					if (text_ != null)
					{
						TextLayout.Draw(g, text_, 26f, 115f, 187f, 32f, SC_WINDOW_BLACK, 6, 34);
					}
				}
				catch (Exception)
				{
				}
				err_line = 206;
				if (type_ != 11 || (saveState_ == 2 && selectButtons_ != null && font != null))
				{
					int num = 0;
					err_line = 2061;
					for (int i = 0; i < selectButtons_.Length; i++)
					{
						if (selectButtons_[i] != null)
						{
							int num2 = font.StringWidth(selectButtons_[i]);
							if (num < num2)
							{
								num = num2;
							}
						}
					}
					num += 2;
					err_line = 2062;
					int num3 = 72;
					int width = 200;
					int width2 = 200;
					for (int j = 0; j < selectButtons_.Length; j++)
					{
						if (selectButtons_[j] != null)
						{
							int num4 = 120 - ((selectButtons_.Length - 1) * num3 / 2) + j * num3;
							if (j == select_)
							{
								g.SetColor(SC_WINDOW_SELECT);
								g.FillRect(num4 - num / 2 - 5, 164f, num + 10, 17f);
							}
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(selectButtons_[j], num4, 167f, 2);
							surface.GameView.AddTouch(g, 3, num4 - num / 2 - 5 - width / 2, 164 - width2 / 2, num + 10 + width, 17 + width2, 131072 | j);
						}
					}
				}
				err_line = 207;
			}
			else if (type_ == 2)
			{
				DrawMenu2(g, 0);
				surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
				Image img = apdat_.resCom_.img[391];
				int newWidth = view_.GetGameWidth() - 50;
				Image img2 = apdat_.resCom_.img[392];
				if (GameDefines.isshowbutton)
				{
					g.DrawImage(img, (float)newWidth, 100f);
					surface.GameView.AddTouch(g, 4, newWidth, 100, 43, 43, 1048576);
				}
				if (GameDefines.siteArr[1] == "1")
				{
					g.DrawImage(img2, (float)newWidth, 150f);
					surface.GameView.AddTouch(g, 4, newWidth, 150, 43, 43, 1114112);
				}
			}
			else if (type_ == 3)
			{
				DrawMenu2(g, 1);
				surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
			}
			else if (type_ == 4)
			{
				DrawMenu2(g, 1);
				surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
			}
			else if (type_ == 5)
			{
				DrawMenu2(g, 1);
				surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
			}
			else if (type_ == 6)
			{
				DrawMenu2(g, 1);
				surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
			}
			else if (type_ == 7)
			{
				DrawMenu2(g, 1);
				surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
			}
			else if (type_ == 17)
			{
				DrawMenu2(g, 1);
				surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
			}
			else if (type_ == 18)
			{
				DrawMenu2(g, 1);
				surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
			}
			else if (type_ == 0)
			{
				apdat_.DrawWindow(g, 202, 122, 0, LT("会話ウィンドウ"));
				apdat_.DrawBox(g, 27, 82, 214, 159, 1);
				apdat_.DrawSeb(g, 174, 168, apdat_.resCom_.seb[6], apdat_.resCom_.img[6], 8);
				g.SetColor(SC_WINDOW_BLACK);
				textLay_.Draw(g, 37f, 101f);
				int colorOfRGB = Graphics.GetColorOfRGB(0, 0, 0);
				c = 194;
				d = 191;
				int num5 = 84;
				int num6 = 177;
				if (humanCharaType_ == 0)
				{
					if (humanCharaIndex_ == -1)
					{
						apdat_.DrawSeb(g, c, d, apdat_.resCom_.seb[48], apdat_.resCom_.img[126], 0);
						g.SetColor(colorOfRGB);
						g.DrawString(HISHOKO_NAME, num5, num6);
					}
					else if (humanCharaIndex_ == 2)
					{
						apdat_.DrawSeb(g, c, d, apdat_.resCom_.seb[44], apdat_.resCom_.img[173], 1);
						g.SetColor(colorOfRGB);
						g.DrawString(PUMPKIN_NAME, num5, num6);
					}
					else if (humanCharaIndex_ == 3)
					{
						Draw_eventCharaFrame(g, c, d, 2, 0, 2, 0);
						g.SetColor(colorOfRGB);
						if (Language.GetLanguageCode() == "en-US")
						{
							PushFontSize(g, 9);
						}
						g.DrawString(AWARD_NAME, num5, num6);
						if (Language.GetLanguageCode() == "en-US")
						{
							BackFontSize(g);
						}
					}
					else if (humanCharaIndex_ == 4)
					{
						apdat_.DrawSeb(g, c, d, apdat_.resCom_.seb[45], apdat_.resCom_.img[174], 1);
						g.SetColor(colorOfRGB);
						g.DrawString(KUMAX_NAME, num5, num6);
					}
				}
				else if (humanCharaType_ == 1)
				{
					if (humanCharaIndex_ >= 0)
					{
						GuestData guestData = apdat_.guestData_[humanCharaIndex_];
						int num7 = 0;
						UserData.SetDispPlayerData(0, guestData, num7, 2, 0);
						UserData.DrawDispPlayer(g, c, d, 0, num7);
						g.SetColor(colorOfRGB);
						if (Language.GetLanguageCode() == "en-US")
						{
							Font font2 = g.GetFont();
							int num8 = 0;
							if (font2.StringWidth(guestData.name_) >= 130)
							{
								PushFontSize(g, 9);
								num8 = 2;
							}
							else if (font2.StringWidth(guestData.name_) >= 120)
							{
								PushFontSize(g, 10);
								num8 = 2;
							}
							else if (font2.StringWidth(guestData.name_) >= 100)
							{
								PushFontSize(g, 11);
								num8 = 1;
							}
							else
							{
								PushFontSize(g, 12);
							}
							g.DrawString(guestData.name_, num5, num6 + num8);
							BackFontSize(g);
						}
						else
						{
							g.DrawString(guestData.name_, num5, num6);
						}
					}
				}
				else if (humanCharaType_ == 2)
				{
					if (humanCharaIndex_ >= 0)
					{
						TMData tMData = apdat_.tmData_[humanCharaIndex_];
						GuestData guestData2 = apdat_.guestData_[tMData.ntmGuestData_[0]];
						int num9 = 0;
						UserData.SetDispPlayerData(0, guestData2, num9, 2, 0);
						UserData.DrawDispPlayer(g, c, d, 0, num9);
						g.SetColor(colorOfRGB);
						g.DrawString(tMData.ntmPlayerName_[0], num5, num6);
					}
				}
				else if (humanCharaType_ == 3 && humanCharaIndex_ >= 0)
				{
					TMData tMData2 = apdat_.tmData_[humanCharaIndex_];
					if (tMData2.type_ == 2)
					{
						Draw_eventCharaFrame(g, c, d, 2, 0, 2, 0);
						g.SetColor(colorOfRGB);
						if (Language.GetLanguageCode() == "en-US")
						{
							PushFontSize(g, 9);
						}
						g.DrawString(AWARD_NAME, num5, num6);
						if (Language.GetLanguageCode() == "en-US")
						{
							BackFontSize(g);
						}
					}
					else
					{
						GuestData guestData3 = apdat_.guestData_[tMData2.ntmGuestData_[0]];
						UserData.SetDispPlayerData(0, guestData3, 0, 2, 0);
						UserData.DrawDispPlayer(g, c, d, 0, 0);
						g.SetColor(colorOfRGB);
						g.DrawString(tMData2.ntmPlayerName_[0], num5, num6);
					}
				}
				surface.GameView.AddTouch(2);
			}
			else if (type_ == 8)
			{
				int num10 = eventIds_[page_];
				apdat_.DrawWindow(g, 222, 170, 0, LT("イベント"));
				apdat_.DrawBox(g, 15, 139, 224, 202);
				b = 67;
				if (num10 == 0)
				{
					g.DrawImage(apdat_.resEvent_.img[11], 30f, b);
				}
				else
				{
					g.DrawImage(apdat_.resEvent_.img[10], 30f, b);
				}
				b = 159;
				int height = GameUtil.RateConvert(frame_, 5, 40, 0, 48, true);
				g.ClipRect(0f, b, 240f, height, true);
				if (AppData.smallFlag)
				{
					PushFontSize(g, 11);
				}
				TextLayout.Draw(g, eventTexts_[page_], 28f, b, 182f, 49f, SC_WINDOW_BLACK, 6, 2);
				if (AppData.smallFlag)
				{
					BackFontSize(g);
				}
				g.PopClip();
				if (frame_ >= 40 && frame_ % 40 > 20)
				{
					apdat_.DrawSeb(g, 213, 204, apdat_.resCom_.seb[2], apdat_.resCom_.img[72], 0);
				}
				b = 67;
				g.ClipRect(0f, b, 240f, 79f, true);
				int num11 = frame_ / 2;
				int[] array = new int[]
				{
					65,
					120,
					175
				};
				if (num10 == 0)
				{
					if (num11 > EVENT_HAPPY_ANIME_OY.Length - 1)
					{
						num11 = EVENT_HAPPY_ANIME_OY.Length - 1;
					}
					d = EVENT_HAPPY_ANIME_OY[num11] + 148 - 1;
					apdat_.DrawSeb(g, array[0], d, apdat_.resEvent_.seb[0], apdat_.resEvent_.img[1], 0);
					apdat_.DrawSeb(g, array[1], d, apdat_.resEvent_.seb[1], apdat_.resEvent_.img[2], 0);
					apdat_.DrawSeb(g, array[2], d, apdat_.resEvent_.seb[2], apdat_.resEvent_.img[3], 0);
				}
				else if (num10 == 1)
				{
					if (num11 > EVENT_SAD_ANIME_OY.Length - 1)
					{
						num11 = EVENT_SAD_ANIME_OY.Length - 1;
					}
					d = EVENT_SAD_ANIME_OY[num11] + 148 - 5;
					apdat_.DrawSeb(g, array[0], d, apdat_.resEvent_.seb[3], apdat_.resEvent_.img[4], 0);
					apdat_.DrawSeb(g, array[1], d, apdat_.resEvent_.seb[4], apdat_.resEvent_.img[5], 0);
					apdat_.DrawSeb(g, array[2], d, apdat_.resEvent_.seb[5], apdat_.resEvent_.img[6], 0);
				}
				a = 30;
				b = 67;
				if (num10 == 0)
				{
					if (frame_ % 20 / 10 == 0)
					{
						g.DrawImage(apdat_.resEvent_.img[7], a, b, 0, 0, 180, 24);
					}
					else
					{
						g.DrawImage(apdat_.resEvent_.img[7], a, b, 0, 24, 180, 24);
					}
				}
				g.PopClip();
				surface.GameView.AddTouch(2, TouchOption.Create(2));
			}
			else if (type_ == 9)
			{
				DrawConfig(g);
			}
			else
			{
				int num12;
				string key;
				int num13;
				int num14;
				int[] array2;
				int k;
				int num16;
				GuestData guestData4;
				int num17;
				int num18;
				int num19;
				int num20;
				int num21;
				int num22;
				int num23;
				GameData gameData;
				BaseGameData baseGameData;
				int num24;
				bool flag2;
				int num25;
				int num26;
				int num27;
				int num28;
				int num29;
				int num30;
				int num31;
				string text;
				bool flag3;
				bool flag4;
				int num32;
				Font font3;
				int num33;
				int num34;
				int num35;
				int num36;
				int num37;
				int num38;
				int num39;
				int num40;
				GuestData guestData5;
				int num41;
				GameMachine gameMachine;
				BaseGameData baseGameData2;
				int num42;
				int num43;
				int num44;
				int num45;
				int num46;
				int num47;
				int num48;
				int num49;
				int num50;
				int num51;
				int num52;
				TMData tMData3;
				string text2;
				int num54;
				GuestData guestData6;
				string text3;
				int num55;
				int num56;
				int num57;
				int num58;
				string text4;
				if (type_ == 10)
				{
					num12 = 0;
					if (!MyFormBase.Jp())
					{
						num12 = 40;
					}
					key = string.Empty;
					if (page_ >= MANUAL_HINT_PAGE[0] && page_ <= MANUAL_HINT_PAGE[1])
					{
						key = LT("大会ﾊﾞﾄﾙのﾋﾝﾄ");
					}
					else
					{
						key = LT("遊び方");
					}
					text4 = key;
					key = string.Concat(new object[]
					{
						text4,
						" ",
						page_ + 1,
						"/",
						apdat_.manualTexts_.Length + 1
					});
					apdat_.DrawWindow(g, 180 + num12, 166, 0, key);
					surface.GameView.AddTouch(g, 1, 44 - frame_ % 20 / 5 - num12 / 2, 56, apdat_.resCom_.seb[3], 3, 16);
					surface.GameView.AddTouch(g, 1, 193 + frame_ % 20 / 5 + num12 / 2, 56, apdat_.resCom_.seb[3], 0, 18);
					apdat_.DrawBox(g, 37 - num12 / 2, 60, 203 + num12 / 2, 197);
					if (page_ == apdat_.manualTexts_.Length)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(LT("このゲームについて"), 120f, 80f, 2);
						g.DrawString(LT("ｹﾞｰﾑｾﾝﾀｰ倶楽部<0>", (!Config.TRIAL_VERSION) ? " " : "Lite"), Config.TRIAL_VERSION ? 120 : 123, 166f, 2);
						g.DrawString(LT("(C)カイロソフト"), 120f, 182f, 2);
						a = 43;
						b = 101;
						num13 = 154;
						num14 = 56;
						c = 30;
						d = 90;
						g.DrawImage(apdat_.resEvent_.img[17], 43f, 101f, 9, 15, 154, 56);
						array2 = new int[]
						{
							78,
							102,
							138,
							162
						};
						for (k = main.AppData.ClampMax(ary1.Size(), 4), num16 = 0; num16 < k; num16++)
						{
							guestData4 = (GuestData)ary1.ElementAt(num16);
							num17 = 0;
							if (num16 == 0)
							{
								num17 = 1;
							}
							else if (num16 == 1)
							{
								num17 = 2;
							}
							else if (num16 == 2)
							{
								num17 = 0;
							}
							else
							{
								num17 = 3;
							}
							num18 = ((num17 < 2) ? 1 : 2);
							c = array2[num17];
							d = 154;
							num19 = frame_ % 12 / 6;
							UserData.SetDispPlayerData(8, guestData4, num19, num18, frame2_);
							UserData.DrawDispPlayer(g, c, d);
							num20 = frame_ % ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME[ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME.Length - 1];
							num21 = 0;
							for (num22 = 0; num22 < ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME.Length; num22++)
							{
								if (num20 < ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME[num22])
								{
									num21 = num22;
									break;
								}
							}
							if (num16 == 0 && num21 == 1)
							{
								apdat_.Draw_fukidashi(g, LT("わいわい"), 120, d - 51);
							}
							else if (num16 == 1 && num21 == 3)
							{
								apdat_.Draw_fukidashi(g, LT("がやがや"), 120, d - 51);
							}
						}
						g.SetColor(Graphics.GetColorOfRGB(43, 116, 190));
						g.DrawRect(a, b, num13 - 1, num14 - 1);
					}
					else if (Jp())
					{
						textLay_.Draw(g, 47f, 80f);
					}
					else
					{
						textLay_.Draw(g, 28f, 80f);
					}
					surface.GameView.AddTouch(2, TouchOption.Create(2));
				}
				else if (type_ == 12)
				{
					if (MyFormBase.En())
					{
						PushFontSize(g, 10);
					}
					apdat_.DrawWindow(g, 194, 186, 0, bririlin.unity.util.Language.LT("ｱﾐｭｰｽﾞﾒﾝﾄ通信", string.Empty) + " " + (page_ + 1) + "/" + pagesNum_ + string.Empty);
					if (MyFormBase.En())
					{
						BackFontSize(g);
					}
					g.DrawImage(apdat_.resCom_.img[125], 29f, 62f);
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString(name_, 120f, 69f, 2);
					if (pagesNum_ > 1)
					{
						surface.GameView.AddTouch(g, 1, 49 - frame_ % 20 / 5, 46, apdat_.resCom_.seb[3], 3, 16);
						surface.GameView.AddTouch(g, 1, 188 + frame_ % 20 / 5, 46, apdat_.resCom_.seb[3], 0, 18);
					}
					apdat_.DrawBox(g, 31, 82, 210, 209);
					textLay_.Draw(g, 41f, 106f, page_ * 18 * 6);
					surface.GameView.AddTouch(2, TouchOption.Create(2));
				}
				else
				{
					if (type_ == 13)
					{
						return;
					}
					if (type_ == 14)
					{
						Draw_clearPoint(g);
					}
					else
					{
						if (type_ == 15)
						{
							return;
						}
						if (type_ == 19)
						{
							a = 4;
							b = 108;
							num23 = GameUtil.RateConvert(frame_, 1, 4, 6, DEF_WSIZE_W8, true);
							int num59 = 53;
							a = 120 - num23 / 2;
							g.SetColor(Graphics.GetColorOfRGB(43, 37, 32));
							g.DrawRect(a, b, num23 - 1, num59 - 1);
							g.DrawLine(a, b + num59 - 2, a + num23 - 1, b + num59 - 2, 1f);
							g.SetColor(Graphics.GetColorOfRGB(199, 184, 175));
							g.DrawRect(a + 1, b + 1, num23 - 3, num59 - 4);
							g.SetColor(Graphics.GetColorOfRGB(163, 150, 141));
							g.DrawRect(a + 2, b + 2, num23 - 5, num59 - 6);
							g.SetColor(Graphics.GetColorOfRGB(72, 61, 55));
							g.FillRect(a + 3, b + 3, num23 - 6, num59 - 7);
							if (frame_ >= 3)
							{
								g.SetColor(Graphics.GetColorOfRGB(241, 241, 241));
								c = 120;
								d = 135;
								TextLayout.Draw(g, text_, c, d, -1f, -1f, Graphics.GetColorOfRGB(241, 241, 241), 3, 2);
								if (frame_ % 50 < 30)
								{
									apdat_.DrawSeb(g, 223, 148, apdat_.resCom_.seb[2], apdat_.resCom_.img[72], 0);
								}
							}
						}
						else if (type_ == 20)
						{
							Draw_buildWindow(g);
						}
						else if (type_ == 21)
						{
							int num60 = -16;
							int num61 = -9;
							apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + num60, 0, LT("開発ｹﾞｰﾑのﾘｻｲｸﾙ"));
							apdat_.DrawBox(g, 17, 74 + num61, 219, 74 + num61 + 110);
							gameData = gameData_;
							baseGameData = gameData.GetBaseGameData();
							a = 30;
							b = 93 + num61;
							for (num24 = 0; num24 < 2; num24++)
							{
								c = a + 133 * num24;
								d = b + 23 * num24;
								if (num24 == 0)
								{
									flag2 = (page_ == 0 || (page_ == 1 && frame_ < ANIME_RECYCLE[1]));
									num25 = 81;
									num26 = 75;
									g.SetColor(Graphics.GetColorOfRGB(181, 219, 166));
									g.DrawRect(c, d, num25 - 1, num26 - 1);
									g.SetColor(Graphics.GetColorOfRGB(219, 249, 207));
									g.FillRect(c + 1, d + 1, num25 - 2, num26 - 2);
									if (flag2)
									{
										g.ClipRect(c, d, num25, num26, true);
										MapchipData.DrawMapchip2(g, c + num25 / 2, d + num26 / 2, baseGameData.mapchipDataId_, 0);
										g.PopClip();
									}
									if (page_ == 1 && frame_ >= ANIME_RECYCLE[0] && frame_ < ANIME_RECYCLE[1])
									{
										num27 = 0;
										num28 = frame_ - ANIME_RECYCLE[0];
										for (num29 = 0; num29 < main.AppData.EFTIME_SMOKE.Length; num29++)
										{
											if (num28 < main.AppData.EFTIME_SMOKE[num29])
											{
												num27 = num29;
												break;
											}
										}
										apdat_.DrawSeb(g, c + num25 / 2, d + num26 / 2, apdat_.resEffect_.seb[2], apdat_.resEffect_.img[4], num27);
									}
								}
								else if (page_ == 0 || (page_ == 1 && frame_ < ANIME_RECYCLE[ANIME_RECYCLE.Length - 1]))
								{
									g.SetColor(SC_WINDOW_BLACK);
									g.DrawString2(LT("<co=0064FF><0></co>を", gameData.name_), c, d, 2);
									g.SetColor(SC_WINDOW_BLACK);
									g.DrawString2(LT("ﾘｻｲｸﾙします"), c, d + 18, 2);
								}
								else
								{
									g.SetColor(SC_WINDOW_BLACK);
									g.DrawString2(LT("ﾘｻｲｸﾙしました"), c, d + 9, 2);
								}
							}
							c = 31;
							d = 173 + num61 + 1;
							Draw_icon(g, c, d - 2, 6, baseGameData.icon_);
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString("開発ﾎﾟｲﾝﾄ", c + 18, d);
							apdat_.DrawNumImage(g, 11, (long)gameData.GetBaseGameData().GetDataParam(0), c + 130, d + 1, 0, 4);
							num30 = gameData.GetGameRecycleGenrePoint(false);
							apdat_.Draw_plusValue(g, c + 172, d + 1, (long)num30, 9, 4);
							d = 199 + num61;
							num31 = 50;
							for (int num62 = 0; num62 < 2; num62++)
							{
								c = 120 - num31 + 2 * num31 * num62;
								text = ((num62 == 0) ? LT("はい") : LT("いいえ"));
								flag3 = (num62 == select_);
								flag4 = (num62 == select_ && page_ == 0);
								num32 = ((page_ == 0) ? num62 : 0);
								Draw_btmMsg_touch(g, text, c, d, flag3, flag4, num32);
							}
							if (page_ == 1 && frame_ >= ANIME_RECYCLE[ANIME_RECYCLE.Length - 1])
							{
								Draw_btmCursor(g, 207, 178, frame_ - ANIME_RECYCLE[ANIME_RECYCLE.Length - 1]);
							}
						}
						else if (type_ == 22)
						{
							apdat_.DrawWindow(g, 228, DEF_WSIZE_H6, 0, LT("お店情報 <0>/4", page_ + 1));
							apdat_.DrawBox(g, 12, 69, 227, 190);
							Draw_titleBarArrow(g, 228, DEF_WSIZE_H6);
							b = 67;
							g.SetColor(SC_WINDOW_BLACK);
							if (MyFormBase.En())
							{
								font3 = g.GetFont();
								num33 = 0;
								num34 = 0;
								if (font3.StringWidth(apdat_.save_.strs[0]) >= 130)
								{
									PushFontSize(g, 9);
									num33 = 1;
									num34 = 2;
								}
								else if (font3.StringWidth(apdat_.save_.strs[0]) >= 120)
								{
									PushFontSize(g, 10);
									num33 = 1;
								}
								else if (font3.StringWidth(apdat_.save_.strs[0]) >= 110)
								{
									PushFontSize(g, 11);
									num33 = 0;
								}
								else
								{
									PushFontSize(g, 12);
								}
								g.DrawString(apdat_.save_.strs[0], 26 - num34, b + num33);
								BackFontSize(g);
							}
							else
							{
								g.DrawString(apdat_.save_.strs[0], 30f, b);
							}
							if (page_ == 0)
							{
								apdat_.Draw_star(g, 215, b, udat_.nowRank_, 5, 4);
							}
							else if (page_ == 1)
							{
								c = 144;
								d = b + 4 - 4 + 1;
								g.DrawImage(apdat_.resCom_.img[207], c, d);
								apdat_.DrawNumImage(g, 9, (long)udat_.GetStorePopular(), c + 44 + 30, d + 12 + 4 - 15, 0, 4);
							}
							if (page_ == 0)
							{
								num35 = 0;
								num36 = 0;
								num37 = udat_.clerkList_.Size();
								num38 = udat_.GetStorePopular();
								num39 = udat_.actMeter_[2];
								for (num40 = 0; num40 < apdat_.guestData_.Length; num40++)
								{
									guestData5 = apdat_.guestData_[num40];
									if (guestData5.state_ == 1)
									{
										if (guestData5.charaType_ == 0)
										{
											num35++;
										}
									}
								}
								for (num41 = 0; num41 < udat_.gameMachineList_.Size(); num41++)
								{
									gameMachine = (GameMachine)udat_.gameMachineList_.ElementAt(num41);
									baseGameData2 = gameMachine.GetBaseGameData();
									num36++;
								}
								a = 25;
								b = 96;
								g.DrawImage(apdat_.resEvent_.img[9], a, b, 4, 21, 84, 54);
								a = 126;
								b = 96;
								for (num42 = 0; num42 < INFOTOWN_STR_FRONT.Length; num42++)
								{
									c = a - 4;
									d = b + num42 * 20;
									g.SetColor(SC_WINDOW_BLUE);
									if (Language.GetLanguageCode() == "en-US")
									{
										PushFontSize(g, 8);
									}
									g.DrawString(INFOTOWN_STR_FRONT[num42], c, d);
									if (Language.GetLanguageCode() == "en-US")
									{
										BackFontSize(g);
									}
									num43 = 0;
									if (num42 == 0)
									{
										num43 = num35;
									}
									else if (num42 == 1)
									{
										num43 = num36;
									}
									else if (num42 == 2)
									{
										num43 = num37;
									}
									else if (num42 == 3)
									{
										num43 = udat_.tmTotalData_[1];
									}
									else if (num42 == 4)
									{
										num43 = udat_.hscAchieveNum_;
									}
									num44 = c + 82 + 6 + 4;
									apdat_.DrawNumImage(g, 9, (long)num43, num44, d + 1, 0, 4);
								}
								a = 24;
								b = 158;
								for (num45 = 0; num45 < INFOTOWN_STR_FRONT2.Length; num45++)
								{
									c = a;
									d = b + num45 * 20;
									num46 = 0;
									if (num45 == 0)
									{
										num46 = num38;
									}
									else if (num45 == 1)
									{
										num46 = num39;
									}
									num47 = c + 87;
									if (num45 == 0)
									{
										g.DrawImage(apdat_.resCom_.img[207], c, d);
										apdat_.DrawNumImage(g, 9, (long)num46, num47, d, 0, 4);
									}
									else if (num45 == 1)
									{
										g.DrawImage(apdat_.resCom_.img[208], c, d);
										g.DrawImage(apdat_.resCom_.img[38], num47 - 25 - 1 - 3, d + 1 + 1);
										apdat_.DrawNumImage(g, 17, (long)num46, num47 - 1, d + 1, 0, 4);
									}
								}
							}
							else if (page_ == 1)
							{
								Draw_gameDevelInfoInBody(g, type_, 1, null);
							}
							else
							{
								Draw_incomeWindow(g, page_ - 2, 4);
							}
							b = 203;
							if (page_ == 0)
							{
								g.ClipRect(0f, b + 27 - 30, 240f, 20f, true);
								num48 = 156;
								for (num49 = 0; num49 < 2; num49++)
								{
									c = 120 - num48 / 2 + (num48 + 2) * num49;
									d = b + 27;
									num50 = ((num49 != 0) ? 1 : 0);
									num51 = 0;
									num52 = ((num49 != 0) ? 2 : 1);
									num18 = 0;
									Draw_eventChara(g, c, d, num50, num51, num52, num18);
								}
								g.PopClip();
								g.SetColor(SC_WINDOW_BLACK);
								g.DrawString(LT("プレイ年数 <0>年目", apdat_.save_.ints[1] + 1), 120f, b + 3, 2);
							}
							else if (page_ == 1)
							{
								g.SetColor(SC_WINDOW_BLACK);
								if (MyFormBase.En())
								{
									PushFontSize(g, 9);
								}
								g.DrawString(LT("ゲーム機の設置でお店の人気上昇"), 120f, b + 2, 2);
								if (MyFormBase.En())
								{
									BackFontSize(g);
								}
							}
						}
						else if (type_ == 23)
						{
							Draw_guestSelectCommon(g, type_);
						}
						else if (type_ == 34)
						{
							Draw_guestSelectCommon(g, type_);
						}
						else if (type_ == 35)
						{
							tMData3 = tmData_;
							text2 = tMData3.name_;
							apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, text2);
							apdat_.DrawBox(g, 17, 74, 219, 184);
							b = 70;
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(LT("対戦相手情報"), 120f, b, 2);
							a = 67;
							b = 146;
							for (num54 = 0; num54 < tMData3.GetMemberNum(); num54++)
							{
								c = a + 99 * num54;
								d = b;
								if (tMData3.IsOneMatch())
								{
									c += 49;
								}
								guestData6 = apdat_.guestData_[tMData3.ntmGuestData_[num54]];
								UserData.SetDispPlayerData(0, guestData6, 0, 2, frame_);
								UserData.DrawDispPlayer(g, c, d - 1, 0, 0);
								text3 = string.Empty;
								if (tMData3.IsOneMatch())
								{
									text3 = LT("1ﾏｯﾁ");
								}
								else if (num54 == 0)
								{
									text3 = LT("決勝戦");
								}
								else
								{
									text3 = LT("１回戦");
								}
								g.SetColor(SC_WINDOW_BLACK);
								g.DrawString(text3, c, d - 49, 2);
								g.SetColor(SC_WINDOW_BLACK);
								g.DrawString(tMData3.ntmPlayerName_[num54], c, d + 7, 2);
								num55 = c + 27 - 134;
								num56 = d - 36 + 61;
								g.SetColor(SC_WINDOW_BLACK);
								Draw_icon(g, num55 + 74, num56 - 2 + 16, 13, tMData3.ntmChara_[num54]);
								num55 = c + 27 - 78 - 91;
								num56 = d - 36 + 20 + 42;
								g.SetColor(SC_WINDOW_BLACK);
								num57 = tMData3.GetTMLv(num54, true);
								num58 = GuestData.GetTmCharaRankIndex(num57);
								Draw_icon(g, num55 + 126 + 7, num56 - 1 + 1, 23, num58);
								Draw_tmParamMeter(g, num55 + 145, num56 + 1, num57);
							}
							b = 201;
							Draw_btmMsg_touch(g, LT("了解"), 120, b - 2, 0);
						}
						else
						{
							_draw2(g);
						}
					}
				}
			}
		}
	}
}
