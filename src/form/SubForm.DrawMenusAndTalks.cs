/*
 * Draws a SubForm each frame and registers the touch areas its input handling reads. Drawing is
 * chosen by the numeric `type_`, and the cases are: message boxes with choice buttons, menus drawn
 * through DrawMenu2, a talk window with a speaker portrait, an animated event page, manual and
 * news pages, a build window, a recycle animation, a four-page shop report and an opponent
 * preview; any other type goes to `_draw2`. Frame counters (`frame_`, `frame2_`) drive the
 * blinking and animation. `page_` selects what a multi-page type shows. `select_` marks the
 * highlighted button.
 */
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
		/// <summary>
		/// Returns before drawing anything or registering any touch area while the form is hidden
		/// until it becomes active or `wait_` is still counting. Otherwise it checks whether this
		/// form should be visible, draws the common backdrop, then draws the layout for `type_`.
		/// </summary>
		private void _draw(Graphics g)
		{
			if (untilActiveHide_ || wait_ > 0)
			{
				return;
			}

			int baseX = 0;
			int baseY = 0;
			int posX = 0;
			int posY = 0;
			bool flag = false;
			// Forms that draw a window skip the visibility checks. For the rest, a non-menu form
			// draws only when it is the top form. A menu that is not on top still draws, unless
			// the top form has id 4 and is a non-menu SubForm.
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
					FormBase topForm = formMan_.GetTopForm();
					// The cast assumes that a form reporting id 4 is a SubForm; any other form
					// type with that id would make the cast throw.
					if (topForm.GetId() == 4 && !((SubForm)topForm).IsMenu())
					{
						return;
					}
				}
			}
			Font font = g.GetFont();
			// Every type that gets past the visibility checks draws this backdrop first, including
			// types 13 and 15, which return right after it.
			Draw_tm_back(g);
			if (type_ == 1 || type_ == 11 || type_ == 16)
			{
				err_line = 205;
				// Any exception from the window or text drawing is swallowed, so the choice
				// buttons below are still drawn and their touch areas still registered.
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
				// Types 1 and 16 always enter. Type 11 enters only when `saveState_` is 2 and both
				// `selectButtons_` and the font exist. For types 1 and 16 neither of those is
				// checked here.
				if (type_ != 11 || (saveState_ == 2 && selectButtons_ != null && font != null))
				{
					int maxLabelWidth = 0;
					err_line = 2061;
					// Finds the widest label so every button gets the same highlight width; null
					// entries are skipped. The 2 added afterwards pads the measured width.
					for (int i = 0; i < selectButtons_.Length; i++)
					{
						if (selectButtons_[i] != null)
						{
							int labelWidth = font.StringWidth(selectButtons_[i]);
							if (maxLabelWidth < labelWidth)
							{
								maxLabelWidth = labelWidth;
							}
						}
					}
					maxLabelWidth += 2;
					err_line = 2062;
					int buttonSpacing = 72;
					int width = 200;
					int touchHeightAdd = 200;
					for (int j = 0; j < selectButtons_.Length; j++)
					{
						if (selectButtons_[j] != null)
						{
							// Spreads the buttons 72 px apart around x 120. With two buttons the
							// centres are 120 - 36 = 84 and 156; with three they are 48, 120 and
							// 192.
							int buttonX = 120 - ((selectButtons_.Length - 1) * buttonSpacing / 2) + j * buttonSpacing;
							if (j == select_)
							{
								g.SetColor(SC_WINDOW_SELECT);
								g.FillRect(buttonX - maxLabelWidth / 2 - 5, 164f, maxLabelWidth + 10, 17f);
							}
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(selectButtons_[j], buttonX, 167f, 2);
							// Each hit box is the highlight rectangle grown by 200 px in both
							// width and height, centred on it, so it starts 100 px further left
							// and 100 px higher. The tag carries the button index j in its low
							// bits.
							surface.GameView.AddTouch(g, 3, buttonX - maxLabelWidth / 2 - 5 - width / 2, 164 - touchHeightAdd / 2, maxLabelWidth + 10 + width, 17 + touchHeightAdd, 131072 | j);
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
				// Both side buttons sit 50 px in from the right edge of the game view, so they
				// follow the view width rather than the fixed 240-wide layout.
				int newWidth = view_.GetGameWidth() - 50;
				Image img2 = apdat_.resCom_.img[392];
				if (GameDefines.isshowbutton)
				{
					g.DrawImage(img, newWidth, 100f);
					surface.GameView.AddTouch(g, 4, newWidth, 100, 43, 43, 1048576);
				}
				// The second button is shown only when the second entry of `GameDefines.siteArr`
				// is the string "1".
				if (GameDefines.siteArr[1] == "1")
				{
					g.DrawImage(img2, newWidth, 150f);
					surface.GameView.AddTouch(g, 4, newWidth, 150, 43, 43, 1114112);
				}
			}
			else if (type_ == 3)
			{
				// Types 3–7, 17 and 18 are drawn identically: DrawMenu2 with mode 1 plus the same
				// touch registration. Type 2 alone uses mode 0.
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
				// Speaker names are always drawn in pure black, not in the window text colour.
				int colorOfRGB = Graphics.GetColorOfRGB(0, 0, 0);
				posX = 194;
				posY = 191;
				int nameX = 84;
				int nameY = 177;
				// `humanCharaType_` picks where the speaker comes from. 0 is a fixed character
				// chosen by index, 1 is a guest by index, 2 is the first member of a tournament
				// entry, and 3 is a tournament entry that may be the award character. Unmatched
				// indexes draw no portrait and no name.
				if (humanCharaType_ == 0)
				{
					if (humanCharaIndex_ == -1)
					{
						apdat_.DrawSeb(g, posX, posY, apdat_.resCom_.seb[48], apdat_.resCom_.img[126], 0);
						g.SetColor(colorOfRGB);
						g.DrawString(HISHOKO_NAME, nameX, nameY);
					}
					else if (humanCharaIndex_ == 2)
					{
						apdat_.DrawSeb(g, posX, posY, apdat_.resCom_.seb[44], apdat_.resCom_.img[173], 1);
						g.SetColor(colorOfRGB);
						g.DrawString(PUMPKIN_NAME, nameX, nameY);
					}
					else if (humanCharaIndex_ == 3)
					{
						Draw_eventCharaFrame(g, posX, posY, 2, 0, 2, 0);
						g.SetColor(colorOfRGB);
						// In en-US the award name uses font size 9 to fit. Each PushFontSize must
						// be matched by BackFontSize, which is why the same test is repeated after
						// drawing.
						if (Language.GetLanguageCode() == "en-US")
						{
							PushFontSize(g, 9);
						}
						g.DrawString(AWARD_NAME, nameX, nameY);
						if (Language.GetLanguageCode() == "en-US")
						{
							BackFontSize(g);
						}
					}
					else if (humanCharaIndex_ == 4)
					{
						apdat_.DrawSeb(g, posX, posY, apdat_.resCom_.seb[45], apdat_.resCom_.img[174], 1);
						g.SetColor(colorOfRGB);
						g.DrawString(KUMAX_NAME, nameX, nameY);
					}
				}
				else if (humanCharaType_ == 1)
				{
					if (humanCharaIndex_ >= 0)
					{
						GuestData guestData = apdat_.guestData_[humanCharaIndex_];
						int animIndex = 0;
						UserData.SetDispPlayerData(0, guestData, animIndex, 2, 0);
						UserData.DrawDispPlayer(g, posX, posY, 0, animIndex);
						g.SetColor(colorOfRGB);
						if (Language.GetLanguageCode() == "en-US")
						{
							Font nameFont = g.GetFont();
							int nameOffsetY = 0;
							// The name is measured with the current font before any size change. A
							// width of 130 or more gets size 9, 120–129 gets size 10, 100–119 gets
							// size 11, and anything else gets size 12. For example, a width of 125
							// draws at size 10, 2 px lower to keep it visually centred.
							if (nameFont.StringWidth(guestData.name_) >= 130)
							{
								PushFontSize(g, 9);
								nameOffsetY = 2;
							}
							else if (nameFont.StringWidth(guestData.name_) >= 120)
							{
								PushFontSize(g, 10);
								nameOffsetY = 2;
							}
							else if (nameFont.StringWidth(guestData.name_) >= 100)
							{
								PushFontSize(g, 11);
								nameOffsetY = 1;
							}
							else
							{
								PushFontSize(g, 12);
							}
							g.DrawString(guestData.name_, nameX, nameY + nameOffsetY);
							BackFontSize(g);
						}
						else
						{
							g.DrawString(guestData.name_, nameX, nameY);
						}
					}
				}
				else if (humanCharaType_ == 2)
				{
					if (humanCharaIndex_ >= 0)
					{
						TMData tMData = apdat_.tmData_[humanCharaIndex_];
						// Only the first member of the entry is shown as the speaker;
						// `ntmGuestData_` holds indexes into `apdat_.guestData_`.
						GuestData speakerGuest = apdat_.guestData_[tMData.ntmGuestData_[0]];
						int animIndex = 0;
						UserData.SetDispPlayerData(0, speakerGuest, animIndex, 2, 0);
						UserData.DrawDispPlayer(g, posX, posY, 0, animIndex);
						g.SetColor(colorOfRGB);
						g.DrawString(tMData.ntmPlayerName_[0], nameX, nameY);
					}
				}
				else if (humanCharaType_ == 3 && humanCharaIndex_ >= 0)
				{
					TMData speakerTmData = apdat_.tmData_[humanCharaIndex_];
					// An entry whose own `type_` is 2 is shown with the award frame and name
					// instead of a guest portrait.
					if (speakerTmData.type_ == 2)
					{
						Draw_eventCharaFrame(g, posX, posY, 2, 0, 2, 0);
						g.SetColor(colorOfRGB);
						if (Language.GetLanguageCode() == "en-US")
						{
							PushFontSize(g, 9);
						}
						g.DrawString(AWARD_NAME, nameX, nameY);
						if (Language.GetLanguageCode() == "en-US")
						{
							BackFontSize(g);
						}
					}
					else
					{
						GuestData speakerGuest = apdat_.guestData_[speakerTmData.ntmGuestData_[0]];
						UserData.SetDispPlayerData(0, speakerGuest, 0, 2, 0);
						UserData.DrawDispPlayer(g, posX, posY, 0, 0);
						g.SetColor(colorOfRGB);
						g.DrawString(speakerTmData.ntmPlayerName_[0], nameX, nameY);
					}
				}
				surface.GameView.AddTouch(2);
			}
			else if (type_ == 8)
			{
				// `eventIds_` and `eventTexts_` are both indexed by `page_`, so each page has its
				// own event kind and text. Kind 0 selects background image 11; any other kind
				// selects image 10.
				int eventId = eventIds_[page_];
				apdat_.DrawWindow(g, 222, 170, 0, LT("イベント"));
				apdat_.DrawBox(g, 15, 139, 224, 202);
				baseY = 67;
				if (eventId == 0)
				{
					g.DrawImage(apdat_.resEvent_.img[11], 30f, baseY);
				}
				else
				{
					g.DrawImage(apdat_.resEvent_.img[10], 30f, baseY);
				}
				baseY = 159;
				// The event text is clipped to a band that starts at y 159. Its height comes from
				// `frame_` through RateConvert, so how much of the text shows depends on the frame
				// counter.
				int height = GameUtil.RateConvert(frame_, 5, 40, 0, 48, true);
				g.ClipRect(0f, baseY, 240f, height, true);
				if (AppData.smallFlag)
				{
					PushFontSize(g, 11);
				}
				TextLayout.Draw(g, eventTexts_[page_], 28f, baseY, 182f, 49f, SC_WINDOW_BLACK, 6, 2);
				if (AppData.smallFlag)
				{
					BackFontSize(g);
				}
				g.PopClip();
				// The continue marker appears only from frame 40 onward, and then only in the
				// 21–39 part of each 40-frame cycle. For example, it shows in frames 61–79 and
				// 101–119.
				if (frame_ >= 40 && frame_ % 40 > 20)
				{
					apdat_.DrawSeb(g, 213, 204, apdat_.resCom_.seb[2], apdat_.resCom_.img[72], 0);
				}
				baseY = 67;
				g.ClipRect(0f, baseY, 240f, 79f, true);
				// Animation steps every two frames and is clamped to the last entry of the offset
				// table, so the three characters hold their final pose once the table is used up.
				// Event kinds other than 0 or 1 draw no characters.
				int animIndex = frame_ / 2;
				int[] charaXs = new int[]
				{
					65,
					120,
					175
				};
				if (eventId == 0)
				{
					if (animIndex > EVENT_HAPPY_ANIME_OY.Length - 1)
					{
						animIndex = EVENT_HAPPY_ANIME_OY.Length - 1;
					}
					posY = EVENT_HAPPY_ANIME_OY[animIndex] + 148 - 1;
					apdat_.DrawSeb(g, charaXs[0], posY, apdat_.resEvent_.seb[0], apdat_.resEvent_.img[1], 0);
					apdat_.DrawSeb(g, charaXs[1], posY, apdat_.resEvent_.seb[1], apdat_.resEvent_.img[2], 0);
					apdat_.DrawSeb(g, charaXs[2], posY, apdat_.resEvent_.seb[2], apdat_.resEvent_.img[3], 0);
				}
				else if (eventId == 1)
				{
					if (animIndex > EVENT_SAD_ANIME_OY.Length - 1)
					{
						animIndex = EVENT_SAD_ANIME_OY.Length - 1;
					}
					posY = EVENT_SAD_ANIME_OY[animIndex] + 148 - 5;
					apdat_.DrawSeb(g, charaXs[0], posY, apdat_.resEvent_.seb[3], apdat_.resEvent_.img[4], 0);
					apdat_.DrawSeb(g, charaXs[1], posY, apdat_.resEvent_.seb[4], apdat_.resEvent_.img[5], 0);
					apdat_.DrawSeb(g, charaXs[2], posY, apdat_.resEvent_.seb[5], apdat_.resEvent_.img[6], 0);
				}
				baseX = 30;
				baseY = 67;
				if (eventId == 0)
				{
					// The banner sheet has two 24 px rows. The row switches every 10 frames, with
					// the top row used in frames 0–9 of each 20.
					if (frame_ % 20 / 10 == 0)
					{
						g.DrawImage(apdat_.resEvent_.img[7], baseX, baseY, 0, 0, 180, 24);
					}
					else
					{
						g.DrawImage(apdat_.resEvent_.img[7], baseX, baseY, 0, 24, 180, 24);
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
				// Locals for all the remaining types are declared up front and reused across
				// branches; their values do not carry from one branch to another.
				int extraW;
				string key;
				int rectW;
				int rectH;
				int[] guestXs;
				int shownCount;
				int shownIdx;
				GuestData shownGuest;
				int slot;
				int num18;
				int animFrame;
				int bubbleFrame;
				int bubblePhase;
				int phaseIdx;
				int boxW;
				GameData gameData;
				BaseGameData baseGameData;
				int panel;
				bool showMapchip;
				int frameW;
				int frameH;
				int smokeFrame;
				int smokeTime;
				int smokeIdx;
				int recyclePoint;
				int buttonOffset;
				string buttonLabel;
				bool selected;
				bool showCursor;
				int touchIndex;
				Font nameFont;
				int nameOffsetY;
				int nameOffsetX;
				int guestCount;
				int machineCount;
				int clerkCount;
				int storePopular;
				int actLv;
				int guestIdx;
				GuestData guest;
				int machineIdx;
				GameMachine gameMachine;
				BaseGameData machineBaseGameData;
				int infoRow;
				int infoValue;
				int infoValueX;
				int statRow;
				int statValue;
				int statX;
				int charaSpan;
				int side;
				int charaIndex;
				int charaMode;
				int charaDir;
				TMData tmData;
				string tmName;
				int memberIdx;
				GuestData memberGuest;
				string roundLabel;
				int iconX;
				int iconY;
				int tmLv;
				int rankIndex;
				string titleText;
				if (type_ == 10)
				{
					extraW = 0;
					// Non-Japanese layouts widen the window by 40 px. Half of that is taken off
					// each side of the box and the arrows, so everything stays centred on x 120.
					if (!MyFormBase.Jp())
					{
						extraW = 40;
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
					titleText = key;
					// The page count adds one to `manualTexts_.Length` because the page after the
					// last manual text is the about page drawn below.
					key = string.Concat(new object[]
					{
						titleText,
						" ",
						page_ + 1,
						"/",
						apdat_.manualTexts_.Length + 1
					});
					apdat_.DrawWindow(g, 180 + extraW, 166, 0, key);
					// The page arrows move outward by 0–3 px, stepping every 5 frames over a
					// 20-frame cycle.
					surface.GameView.AddTouch(g, 1, 44 - frame_ % 20 / 5 - extraW / 2, 56, apdat_.resCom_.seb[3], 3, 16);
					surface.GameView.AddTouch(g, 1, 193 + frame_ % 20 / 5 + extraW / 2, 56, apdat_.resCom_.seb[3], 0, 18);
					apdat_.DrawBox(g, 37 - extraW / 2, 60, 203 + extraW / 2, 197);
					if (page_ == apdat_.manualTexts_.Length)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(LT("このゲームについて"), 120f, 80f, 2);
						g.DrawString(LT("ｹﾞｰﾑｾﾝﾀｰ倶楽部<0>", (!Config.TRIAL_VERSION) ? " " : "Lite"), Config.TRIAL_VERSION ? 120 : 123, 166f, 2);
						g.DrawString(LT("(C)カイロソフト"), 120f, 182f, 2);
						baseX = 43;
						baseY = 101;
						rectW = 154;
						rectH = 56;
						posX = 30;
						posY = 90;
						g.DrawImage(apdat_.resEvent_.img[17], 43f, 101f, 9, 15, 154, 56);
						guestXs = new int[]
						{
							78,
							102,
							138,
							162
						};
						// At most four guests from `ary1` are shown. List positions 0, 1, 2 and 3
						// go to slots 1, 2, 0 and 3. Slots 0 and 1 pass mode 1 to the player
						// drawing and slots 2 and 3 pass mode 2.
						for (shownCount = main.AppData.ClampMax(ary1.Size(), 4), shownIdx = 0; shownIdx < shownCount; shownIdx++)
						{
							shownGuest = (GuestData)ary1.ElementAt(shownIdx);
							slot = 0;
							if (shownIdx == 0)
							{
								slot = 1;
							}
							else if (shownIdx == 1)
							{
								slot = 2;
							}
							else if (shownIdx == 2)
							{
								slot = 0;
							}
							else
							{
								slot = 3;
							}
							num18 = ((slot < 2) ? 1 : 2);
							posX = guestXs[slot];
							posY = 154;
							animFrame = frame_ % 12 / 6;
							UserData.SetDispPlayerData(8, shownGuest, animFrame, num18, frame2_);
							UserData.DrawDispPlayer(g, posX, posY);
							// The bubble phase is the first index whose threshold exceeds `frame_`
							// modulo the last threshold. The first guest speaks in phase 1 and the
							// second in phase 3, and both bubbles are drawn at x 120.
							bubbleFrame = frame_ % ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME[ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME.Length - 1];
							bubblePhase = 0;
							for (phaseIdx = 0; phaseIdx < ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME.Length; phaseIdx++)
							{
								if (bubbleFrame < ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME[phaseIdx])
								{
									bubblePhase = phaseIdx;
									break;
								}
							}
							if (shownIdx == 0 && bubblePhase == 1)
							{
								apdat_.Draw_fukidashi(g, LT("わいわい"), 120, posY - 51);
							}
							else if (shownIdx == 1 && bubblePhase == 3)
							{
								apdat_.Draw_fukidashi(g, LT("がやがや"), 120, posY - 51);
							}
						}
						g.SetColor(Graphics.GetColorOfRGB(43, 116, 190));
						// The outline is drawn after the guests so it stays on top of them. Its
						// width and height are reduced by one because DrawRect spans one pixel
						// beyond the given size.
						g.DrawRect(baseX, baseY, rectW - 1, rectH - 1);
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
					// In English the title is drawn at font size 10 and the size is restored
					// straight after, so the body text keeps the normal size.
					apdat_.DrawWindow(g, 194, 186, 0, bririlin.unity.util.Language.LT("ｱﾐｭｰｽﾞﾒﾝﾄ通信", string.Empty) + " " + (page_ + 1) + "/" + pagesNum_ + string.Empty);
					if (MyFormBase.En())
					{
						BackFontSize(g);
					}
					g.DrawImage(apdat_.resCom_.img[125], 29f, 62f);
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString(name_, 120f, 69f, 2);
					// Paging arrows appear only when there is more than one page.
					if (pagesNum_ > 1)
					{
						surface.GameView.AddTouch(g, 1, 49 - frame_ % 20 / 5, 46, apdat_.resCom_.seb[3], 3, 16);
						surface.GameView.AddTouch(g, 1, 188 + frame_ % 20 / 5, 46, apdat_.resCom_.seb[3], 0, 18);
					}
					apdat_.DrawBox(g, 31, 82, 210, 209);
					// Each page begins 108 units (18 × 6) further into `textLay_`; for example,
					// page 2 starts at 216.
					textLay_.Draw(g, 41f, 106f, page_ * 18 * 6);
					surface.GameView.AddTouch(2, TouchOption.Create(2));
				}
				else
				{
					// Types 13 and 15 show only the shared backdrop and register no touch areas.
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
							baseX = 4;
							baseY = 108;
							// The box width comes from `frame_` through RateConvert and is
							// re-centred on x 120 every frame, so any change in width is
							// symmetric. The starting `baseX` of 4 is replaced at once.
							boxW = GameUtil.RateConvert(frame_, 1, 4, 6, DEF_WSIZE_W8, true);
							int boxH = 53;
							baseX = 120 - boxW / 2;
							g.SetColor(Graphics.GetColorOfRGB(43, 37, 32));
							g.DrawRect(baseX, baseY, boxW - 1, boxH - 1);
							g.DrawLine(baseX, baseY + boxH - 2, baseX + boxW - 1, baseY + boxH - 2, 1f);
							g.SetColor(Graphics.GetColorOfRGB(199, 184, 175));
							// Three nested frames inset by 1, 2 and 3 px, followed by a fill, give
							// the box its border. The line above adds a darker bottom edge.
							g.DrawRect(baseX + 1, baseY + 1, boxW - 3, boxH - 4);
							g.SetColor(Graphics.GetColorOfRGB(163, 150, 141));
							g.DrawRect(baseX + 2, baseY + 2, boxW - 5, boxH - 6);
							g.SetColor(Graphics.GetColorOfRGB(72, 61, 55));
							g.FillRect(baseX + 3, baseY + 3, boxW - 6, boxH - 7);
							// Text and the blinking marker appear only from frame 3 on. The marker
							// shows for 30 of every 50 frames.
							if (frame_ >= 3)
							{
								g.SetColor(Graphics.GetColorOfRGB(241, 241, 241));
								posX = 120;
								posY = 135;
								TextLayout.Draw(g, text_, posX, posY, -1f, -1f, Graphics.GetColorOfRGB(241, 241, 241), 3, 2);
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
							int extraH = -16;
							int offsetY = -9;
							apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + extraH, 0, LT("開発ｹﾞｰﾑのﾘｻｲｸﾙ"));
							apdat_.DrawBox(g, 17, 74 + offsetY, 219, 74 + offsetY + 110);
							gameData = gameData_;
							baseGameData = gameData.GetBaseGameData();
							baseX = 30;
							baseY = 93 + offsetY;
							// Panel 0 is the game's map chip at the left, and panel 1 is the
							// message placed 133 px to the right and 23 px lower.
							for (panel = 0; panel < 2; panel++)
							{
								posX = baseX + 133 * panel;
								posY = baseY + 23 * panel;
								if (panel == 0)
								{
									// Page 0 is the confirmation and page 1 the animation. The
									// ANIME_RECYCLE thresholds mark these points: smoke starts at
									// [0], the map chip disappears at [1], and at the last entry
									// the text changes to its finished form and the cursor
									// appears.
									showMapchip = (page_ == 0 || (page_ == 1 && frame_ < ANIME_RECYCLE[1]));
									frameW = 81;
									frameH = 75;
									g.SetColor(Graphics.GetColorOfRGB(181, 219, 166));
									g.DrawRect(posX, posY, frameW - 1, frameH - 1);
									g.SetColor(Graphics.GetColorOfRGB(219, 249, 207));
									g.FillRect(posX + 1, posY + 1, frameW - 2, frameH - 2);
									if (showMapchip)
									{
										g.ClipRect(posX, posY, frameW, frameH, true);
										MapchipData.DrawMapchip2(g, posX + frameW / 2, posY + frameH / 2, baseGameData.mapchipDataId_, 0);
										g.PopClip();
									}
									if (page_ == 1 && frame_ >= ANIME_RECYCLE[0] && frame_ < ANIME_RECYCLE[1])
									{
										smokeFrame = 0;
										// Smoke frames use the same threshold search as the speech
										// bubble, counted from the frame the smoke starts. If no
										// threshold exceeds the elapsed time, frame 0 is used.
										smokeTime = frame_ - ANIME_RECYCLE[0];
										for (smokeIdx = 0; smokeIdx < main.AppData.EFTIME_SMOKE.Length; smokeIdx++)
										{
											if (smokeTime < main.AppData.EFTIME_SMOKE[smokeIdx])
											{
												smokeFrame = smokeIdx;
												break;
											}
										}
										apdat_.DrawSeb(g, posX + frameW / 2, posY + frameH / 2, apdat_.resEffect_.seb[2], apdat_.resEffect_.img[4], smokeFrame);
									}
								}
								else if (page_ == 0 || (page_ == 1 && frame_ < ANIME_RECYCLE[ANIME_RECYCLE.Length - 1]))
								{
									g.SetColor(SC_WINDOW_BLACK);
									g.DrawString2(LT("<co=0064FF><0></co>を", gameData.name_), posX, posY, 2);
									g.SetColor(SC_WINDOW_BLACK);
									g.DrawString2(LT("ﾘｻｲｸﾙします"), posX, posY + 18, 2);
								}
								else
								{
									g.SetColor(SC_WINDOW_BLACK);
									g.DrawString2(LT("ﾘｻｲｸﾙしました"), posX, posY + 9, 2);
								}
							}
							posX = 31;
							posY = 173 + offsetY + 1;
							Draw_icon(g, posX, posY - 2, 6, baseGameData.icon_);
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString("開発ﾎﾟｲﾝﾄ", posX + 18, posY);
							apdat_.DrawNumImage(g, 11, gameData.GetBaseGameData().GetDataParam(0), posX + 130, posY + 1, 0, 4);
							recyclePoint = gameData.GetGameRecycleGenrePoint(false);
							apdat_.Draw_plusValue(g, posX + 172, posY + 1, recyclePoint, 9, 4);
							posY = 199 + offsetY;
							buttonOffset = 50;
							// The two buttons are centred at x 70 and 170. During the animation
							// page neither shows a cursor, and both register touch index 0.
							for (int button = 0; button < 2; button++)
							{
								posX = 120 - buttonOffset + 2 * buttonOffset * button;
								buttonLabel = ((button == 0) ? LT("はい") : LT("いいえ"));
								selected = (button == select_);
								showCursor = (button == select_ && page_ == 0);
								touchIndex = ((page_ == 0) ? button : 0);
								Draw_btmMsg_touch(g, buttonLabel, posX, posY, selected, showCursor, touchIndex);
							}
							if (page_ == 1 && frame_ >= ANIME_RECYCLE[ANIME_RECYCLE.Length - 1])
							{
								Draw_btmCursor(g, 207, 178, frame_ - ANIME_RECYCLE[ANIME_RECYCLE.Length - 1]);
							}
						}
						else if (type_ == 22)
						{
							// The shop report has four pages. Page 0 is the overview, page 1 the
							// game development info, and pages 2 and 3 are passed to
							// Draw_incomeWindow as 0 and 1.
							apdat_.DrawWindow(g, 228, DEF_WSIZE_H6, 0, LT("お店情報 <0>/4", page_ + 1));
							apdat_.DrawBox(g, 12, 69, 227, 190);
							Draw_titleBarArrow(g, 228, DEF_WSIZE_H6);
							baseY = 67;
							g.SetColor(SC_WINDOW_BLACK);
							if (MyFormBase.En())
							{
								nameFont = g.GetFont();
								nameOffsetY = 0;
								nameOffsetX = 0;
								// The shop name gets the same width-based font shrink as guest
								// names, with a 110 px step in place of 100. At size 9 it is also
								// moved 2 px left.
								if (nameFont.StringWidth(apdat_.save_.strs[0]) >= 130)
								{
									PushFontSize(g, 9);
									nameOffsetY = 1;
									nameOffsetX = 2;
								}
								else if (nameFont.StringWidth(apdat_.save_.strs[0]) >= 120)
								{
									PushFontSize(g, 10);
									nameOffsetY = 1;
								}
								else if (nameFont.StringWidth(apdat_.save_.strs[0]) >= 110)
								{
									PushFontSize(g, 11);
									nameOffsetY = 0;
								}
								else
								{
									PushFontSize(g, 12);
								}
								g.DrawString(apdat_.save_.strs[0], 26 - nameOffsetX, baseY + nameOffsetY);
								BackFontSize(g);
							}
							else
							{
								g.DrawString(apdat_.save_.strs[0], 30f, baseY);
							}
							if (page_ == 0)
							{
								apdat_.Draw_star(g, 215, baseY, udat_.nowRank_, 5, 4);
							}
							else if (page_ == 1)
							{
								posX = 144;
								posY = baseY + 4 - 4 + 1;
								g.DrawImage(apdat_.resCom_.img[207], posX, posY);
								apdat_.DrawNumImage(g, 9, udat_.GetStorePopular(), posX + 44 + 30, posY + 12 + 4 - 15, 0, 4);
							}
							if (page_ == 0)
							{
								guestCount = 0;
								machineCount = 0;
								clerkCount = udat_.clerkList_.Size();
								storePopular = udat_.GetStorePopular();
								actLv = udat_.actMeter_[2];
								// Only guests whose `state_` is 1 and whose `charaType_` is 0 are
								// counted. The machine count ends up equal to the size of the
								// machine list.
								for (guestIdx = 0; guestIdx < apdat_.guestData_.Length; guestIdx++)
								{
									guest = apdat_.guestData_[guestIdx];
									if (guest.state_ == 1)
									{
										if (guest.charaType_ == 0)
										{
											guestCount++;
										}
									}
								}
								for (machineIdx = 0; machineIdx < udat_.gameMachineList_.Size(); machineIdx++)
								{
									gameMachine = (GameMachine)udat_.gameMachineList_.ElementAt(machineIdx);
									machineBaseGameData = gameMachine.GetBaseGameData();
									machineCount++;
								}
								baseX = 25;
								baseY = 96;
								g.DrawImage(apdat_.resEvent_.img[9], baseX, baseY, 4, 21, 84, 54);
								baseX = 126;
								baseY = 96;
								for (infoRow = 0; infoRow < INFOTOWN_STR_FRONT.Length; infoRow++)
								{
									posX = baseX - 4;
									posY = baseY + infoRow * 20;
									g.SetColor(SC_WINDOW_BLUE);
									if (Language.GetLanguageCode() == "en-US")
									{
										PushFontSize(g, 8);
									}
									g.DrawString(INFOTOWN_STR_FRONT[infoRow], posX, posY);
									if (Language.GetLanguageCode() == "en-US")
									{
										BackFontSize(g);
									}
									// Rows 0–4 show guests, machines, clerks, the second
									// tournament total and the achievement count. Any further
									// label row would show 0.
									infoValue = 0;
									if (infoRow == 0)
									{
										infoValue = guestCount;
									}
									else if (infoRow == 1)
									{
										infoValue = machineCount;
									}
									else if (infoRow == 2)
									{
										infoValue = clerkCount;
									}
									else if (infoRow == 3)
									{
										infoValue = udat_.tmTotalData_[1];
									}
									else if (infoRow == 4)
									{
										infoValue = udat_.hscAchieveNum_;
									}
									infoValueX = posX + 82 + 6 + 4;
									apdat_.DrawNumImage(g, 9, infoValue, infoValueX, posY + 1, 0, 4);
								}
								baseX = 24;
								baseY = 158;
								for (statRow = 0; statRow < INFOTOWN_STR_FRONT2.Length; statRow++)
								{
									posX = baseX;
									posY = baseY + statRow * 20;
									statValue = 0;
									if (statRow == 0)
									{
										statValue = storePopular;
									}
									else if (statRow == 1)
									{
										statValue = actLv;
									}
									statX = posX + 87;
									if (statRow == 0)
									{
										g.DrawImage(apdat_.resCom_.img[207], posX, posY);
										apdat_.DrawNumImage(g, 9, statValue, statX, posY, 0, 4);
									}
									else if (statRow == 1)
									{
										g.DrawImage(apdat_.resCom_.img[208], posX, posY);
										g.DrawImage(apdat_.resCom_.img[38], statX - 25 - 1 - 3, posY + 1 + 1);
										apdat_.DrawNumImage(g, 17, statValue, statX - 1, posY + 1, 0, 4);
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
							baseY = 203;
							if (page_ == 0)
							{
								g.ClipRect(0f, baseY + 27 - 30, 240f, 20f, true);
								charaSpan = 156;
								for (side = 0; side < 2; side++)
								{
									// The two characters are placed at x 42 and x 200, facing in
									// modes 1 and 2, inside a 20 px clip band.
									posX = 120 - charaSpan / 2 + (charaSpan + 2) * side;
									posY = baseY + 27;
									charaIndex = ((side != 0) ? 1 : 0);
									charaMode = 0;
									charaDir = ((side != 0) ? 2 : 1);
									num18 = 0;
									Draw_eventChara(g, posX, posY, charaIndex, charaMode, charaDir, num18);
								}
								g.PopClip();
								g.SetColor(SC_WINDOW_BLACK);
								// The stored year is zero-based, so 1 is added for display.
								g.DrawString(LT("プレイ年数 <0>年目", apdat_.save_.ints[1] + 1), 120f, baseY + 3, 2);
							}
							else if (page_ == 1)
							{
								g.SetColor(SC_WINDOW_BLACK);
								if (MyFormBase.En())
								{
									PushFontSize(g, 9);
								}
								g.DrawString(LT("ゲーム機の設置でお店の人気上昇"), 120f, baseY + 2, 2);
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
							tmData = tmData_;
							tmName = tmData.name_;
							apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, tmName);
							apdat_.DrawBox(g, 17, 74, 219, 184);
							baseY = 70;
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(LT("対戦相手情報"), 120f, baseY, 2);
							baseX = 67;
							baseY = 146;
							// Members are spaced 99 px apart starting at x 67. A single match
							// moves its only member 49 px right so that member sits near the
							// centre (x 116).
							for (memberIdx = 0; memberIdx < tmData.GetMemberNum(); memberIdx++)
							{
								posX = baseX + 99 * memberIdx;
								posY = baseY;
								if (tmData.IsOneMatch())
								{
									posX += 49;
								}
								memberGuest = apdat_.guestData_[tmData.ntmGuestData_[memberIdx]];
								UserData.SetDispPlayerData(0, memberGuest, 0, 2, frame_);
								UserData.DrawDispPlayer(g, posX, posY - 1, 0, 0);
								roundLabel = string.Empty;
								// A single match gets its own label. Otherwise member 0 is
								// labelled as the final and every other member as the first round.
								if (tmData.IsOneMatch())
								{
									roundLabel = LT("1ﾏｯﾁ");
								}
								else if (memberIdx == 0)
								{
									roundLabel = LT("決勝戦");
								}
								else
								{
									roundLabel = LT("１回戦");
								}
								g.SetColor(SC_WINDOW_BLACK);
								g.DrawString(roundLabel, posX, posY - 49, 2);
								g.SetColor(SC_WINDOW_BLACK);
								g.DrawString(tmData.ntmPlayerName_[memberIdx], posX, posY + 7, 2);
								// The icon offsets work out relative to the member position. The
								// character icon lands at (posX − 33, posY + 39), the rank icon at
								// (posX − 9, posY + 26), and the level meter at (posX + 3, posY +
								// 27).
								iconX = posX + 27 - 134;
								iconY = posY - 36 + 61;
								g.SetColor(SC_WINDOW_BLACK);
								Draw_icon(g, iconX + 74, iconY - 2 + 16, 13, tmData.ntmChara_[memberIdx]);
								iconX = posX + 27 - 78 - 91;
								iconY = posY - 36 + 20 + 42;
								g.SetColor(SC_WINDOW_BLACK);
								tmLv = tmData.GetTMLv(memberIdx, true);
								rankIndex = GuestData.GetTmCharaRankIndex(tmLv);
								Draw_icon(g, iconX + 126 + 7, iconY - 1 + 1, 23, rankIndex);
								Draw_tmParamMeter(g, iconX + 145, iconY + 1, tmLv);
							}
							baseY = 201;
							Draw_btmMsg_touch(g, LT("了解"), 120, baseY - 2, 0);
						}
						else
						{
							// Every type not handled above is drawn by `_draw2`.
							_draw2(g);
						}
					}
				}
			}
		}
	}
}
