/*
 * Draws a paged, scrollable guest-list window for several list screens chosen by the type
 * argument. The window has a title with a page counter, column headers for the current page_, up
 * to five rows starting at scrollValue_, a scrollbar and a footer line. Rows come from ary1. For
 * types 45 and TYPE_GAMEROOM2_SELE_GUEST it holds boxed guest ids, with -1 and -2 as special
 * entries; for the other types it holds GuestData objects, and TYPE_GAMEROOM2_FINISH_BONUS also
 * reads per-row values from ary2 at the same index. Each row also registers a touch area whose id
 * carries the list index, so any change to the row geometry moves the touch areas with it. The
 * layout depends on heightAdd: the window grows by that amount, and the header, rows and footer
 * each shift by half of it.
 */
using bririlin.unity.ui;
using bririlin.unity.surface;
using bririlin.unity.util;



using data;
using java.lang;
using surface;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Reads page_, scrollValue_, select_, ary1, ary2, guestData_, tmData_ and udat_ as set by
		/// the caller and assigns none of them, so paging, scrolling and selection must already be
		/// updated before a frame is drawn.
		/// </summary>
		public void Draw_guestSelectCommon(Graphics g, int type)
		{
			int rowGap = 3;
			// With rowGap 3, heightAdd is 3 * 5 - 2 = 13, and heightAdd / 2 is 6 in integer
			// division. The header row therefore lands at y 64, the box spans y 68..191, rows
			// start from 91 and the footer sits at 207.
			int heightAdd = rowGap * 5 - 2;
			string str = string.Empty;
			// page_ is zero-based, so page_ + 1 is passed to the paged titles; the number after
			// the slash in each title is that type's page count.
			if (type == 45)
			{
				str = LT("参加希望者 <0>/4", page_ + 1);
			}
			else if (type == 46)
			{
				str = LT("参加者の追加 <0>/4", page_ + 1);
			}
			else if (type == TYPE_GAMEROOM2_SELE_GUEST)
			{
				str = LT("参加希望者 <0>/4", page_ + 1);
			}
			else if (type == TYPE_GAMEROOM2_SELE_GUESTADD)
			{
				str = LT("参加者の追加 <0>/4", page_ + 1);
			}
			else if (type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
			{
				str = LT("仲良しﾘｽﾄ");
			}
			else if (type == TYPE_CLERK_MANAGE)
			{
				str = LT("店員編成 <0>/2", page_ + 1);
			}
			else if (type == 34)
			{
				str = LT("出場者の選択 <0>/3", page_ + 1);
			}
			else if (type == 23)
			{
				str = LT("お客一覧 <0>/4", page_ + 1);
			}
			else if (type == TYPE_GAMEROOM2_FINISH_BONUS)
			{
				str = LT("参加者一覧 <0>/2", page_ + 1);
			}
			else if (type == TYPE_DEVEL_NV_SELE_DEVELOPER)
			{
				str = LT("開発者を選択");
			}
			apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + heightAdd, 0, str);
			// The box spans x 17..219, and its height is the 110-pixel base list area plus
			// heightAdd.
			apdat_.DrawBox(g, 17, 74 - heightAdd / 2, 219, 74 - heightAdd / 2 + 110 + heightAdd);
			// Page arrows are drawn for exactly the types whose title above carries a page
			// counter.
			if (type == TYPE_CLERK_MANAGE || type == 45 || type == 46 || type == TYPE_GAMEROOM2_SELE_GUEST || type == TYPE_GAMEROOM2_SELE_GUESTADD || type == 34 || type == 23 || type == TYPE_GAMEROOM2_FINISH_BONUS)
			{
				Draw_titleBarArrow(g, 220, DEF_WSIZE_H1 + heightAdd);
			}
			int x = 0;
			int baseY = 0;
			int y = 0;
			int hx = 0;
			// The font is captured before any PushFontSize, so the centering widths for the
			// friend-list header and the join footer are measured in the window's base font.
			Font font = g.GetFont();
			baseY = 70 - heightAdd / 2;
			g.SetColor(SC_WINDOW_BLACK);
			// The column headers for each type and page line up with the per-row values drawn in
			// the row loop below; moving a header x means moving the matching row x too.
			if (type == TYPE_CLERK_MANAGE)
			{
				if (page_ == 0)
				{
					g.DrawString(LT("名前"), 30, baseY);
					y = 135;
					hx = baseY;
					Draw_icon(g, y - 18, hx, 28, 1);
					g.DrawString(LT("仲良し"), y, baseY);
					g.DrawString(LT("人気"), 184, baseY);
				}
				else if (page_ == 1)
				{
					g.DrawString(LT("接客"), 65, baseY);
					g.DrawString(LT("清掃"), 120, baseY);
					g.DrawString(LT("給料"), 185, baseY);
				}
			}
			else if (type == 34)
			{
				g.SetColor(SC_WINDOW_BLACK);
				if (page_ == 0)
				{
					g.DrawString(LT("名前"), 30, baseY);
					g.DrawString(LT("ﾊﾞﾄﾙｷｬﾗ"), 117, baseY);
					g.DrawString(LT("強さ"), 182, baseY);
				}
				else if (page_ == 1)
				{
					y = 67;
					g.DrawImage(apdat_.resCom_.img[38], y, baseY + 2);
					y = 106;
					Draw_icon(g, y, baseY - 2, 19, 0);
					g.DrawString(GuestData.PARAM_NAME[0], y + 18, baseY);
					y = 171;
					g.DrawString(LT("出場数"), y, baseY);
				}
				else if (page_ == 2)
				{
					y = 62;
					g.DrawString(LT("勝ち数"), y, baseY);
					y = 117;
					g.DrawString(LT("負け数"), y, baseY);
					y = 183;
					// In English the win-rate heading starts at 174 instead of 183.
					if (En())
					{
						y = 174;
					}
					g.DrawString(LT("勝率"), y, baseY);
				}
			}
			else if (type == TYPE_GAMEROOM2_SELE_GUEST || type == TYPE_GAMEROOM2_SELE_GUESTADD)
			{
				// The favor column icon uses the game room's base game icon_, and rows read
				// gameFavor_ for the same game.
				data.GameData gameRoomGameData = udat_.GetGameRoomGameData();
				data.BaseGameData baseGameData = gameRoomGameData.GetBaseGameData();
				if (page_ == 0)
				{
					g.DrawString(LT("名前"), 30, baseY);
					y = 125;
					Draw_icon(g, y, baseY - 2, 6, baseGameData.icon_);
					g.DrawString(LT("好み"), y + 18, baseY);
					y = 175;
					Draw_icon(g, y, baseY - 2, 18, 0);
					g.DrawString(LT("費用"), y + 18, baseY);
				}
				else if (page_ == 1)
				{
					g.DrawString(LT("名前"), 30, baseY);
					g.DrawString(LT("ﾊﾞﾄﾙｷｬﾗ"), 117, baseY);
					g.DrawString(LT("強さ"), 182, baseY);
				}
				else if (page_ == 2)
				{
					g.DrawString(LT("名前"), 30, baseY);
					y = 123;
					// The English layout moves the heart icon and its heading 5 px left and starts
					// the fee heading at 164 instead of 169.
					if (En())
					{
						Draw_icon(g, y - 18 - 5, baseY, 28, 1);
						g.DrawString(LT("仲良し"), y - 5, baseY);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString("1ﾌﾟﾚｲ料金", 164, baseY);
					}
					else
					{
						Draw_icon(g, y - 18, baseY, 28, 1);
						g.DrawString(LT("仲良し"), y, baseY);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString("1ﾌﾟﾚｲ料金", 169, baseY);
					}
				}
				else if (page_ == 3)
				{
					// The four parameter headings go at x 71, 111, 151 and 191. The matching row
					// values sit at 83, 123, 163 and 203, from y + 53 + 40n with y = 30.
					x = 71;
					for (int i = 0; i < 4; i++)
					{
						y = x + 40 * i;
						hx = baseY;
						g.DrawString(GuestData.PARAM_NAME[i], y, hx, 2);
					}
				}
			}
			else if (type == 45 || type == 46)
			{
				// Same header layout as the game-room branch, but it reads the vacance game data,
				// and page 0 draws no icon before the cost heading.
				data.GameData vacanceGameData = udat_.GetVacanceGameData();
				data.BaseGameData vacanceBaseGameData = vacanceGameData.GetBaseGameData();
				if (page_ == 0)
				{
					g.DrawString(LT("名前"), 30, baseY);
					y = 125;
					Draw_icon(g, y, baseY - 2, 6, vacanceBaseGameData.icon_);
					g.DrawString(LT("好み"), y + 18, baseY);
					y = 164;
					g.DrawString(LT("費用"), y + 18, baseY);
				}
				else if (page_ == 1)
				{
					g.DrawString(LT("名前"), 30, baseY);
					g.DrawString(LT("ﾊﾞﾄﾙｷｬﾗ"), 117, baseY);
					g.DrawString(LT("強さ"), 182, baseY);
				}
				else if (page_ == 2)
				{
					g.DrawString(LT("名前"), 30, baseY);
					y = 123;
					Draw_icon(g, y - 18, baseY, 28, 1);
					if (En())
					{
						// This PushFontSize is undone by BackFontSize inside the same branch;
						// without that pairing the smaller size would stay on for the rest of the
						// window.
						PushFontSize(g, 10);
						g.DrawString(LT("仲良し"), y, baseY + 1);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString("1ﾌﾟﾚｲ料金", 169, baseY + 1);
						BackFontSize(g);
					}
					else
					{
						g.DrawString(LT("仲良し"), y, baseY);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString("1ﾌﾟﾚｲ料金", 169, baseY);
					}
				}
				else if (page_ == 3)
				{
					x = 71;
					for (int k = 0; k < 4; k++)
					{
						y = x + 40 * k;
						hx = baseY;
						g.DrawString(GuestData.PARAM_NAME[k], y, hx, 2);
					}
				}
			}
			else if (type == 23)
			{
				if (page_ == 0)
				{
					g.DrawString(LT("名前"), 30, baseY);
					g.DrawString(LT("ﾊﾞﾄﾙｷｬﾗ"), 117, baseY);
					g.DrawString(LT("強さ"), 182, baseY);
				}
				else if (page_ == 1)
				{
					g.DrawString(LT("名前"), 30, baseY);
					y = 123;
					hx = baseY;
					if (En())
					{
						Draw_icon(g, y - 18, hx, 28, 1);
						PushFontSize(g, 10);
						g.DrawString(LT("仲良し"), y - 2, baseY);
						y = 169;
						g.DrawString(LT("ﾌﾟﾚｲ料金"), y - 2, baseY);
						BackFontSize(g);
					}
					else
					{
						Draw_icon(g, y - 18, hx, 28, 1);
						g.DrawString(LT("仲良し"), y, baseY);
						y = 169;
						g.DrawString(LT("ﾌﾟﾚｲ料金"), y, baseY);
					}
				}
				else if (page_ == 2)
				{
					x = 71;
					for (int l = 0; l < 4; l++)
					{
						y = x + 40 * l;
						hx = baseY;
						g.DrawString(GuestData.PARAM_NAME[l], y, hx, 2);
					}
				}
				else if (page_ == 3)
				{
					g.SetColor(SC_WINDOW_BLACK);
					y = 65;
					hx = baseY;
					g.DrawImage(apdat_.resCom_.img[38], y, hx + 3);
					y = 89;
					g.DrawString(LT("メダル数"), y + 10 + 3 + 25, hx, 2);
					y = 165;
					g.DrawString(LT("景品獲得"), y, baseY);
				}
			}
			else if (type == TYPE_GAMEROOM2_FINISH_BONUS)
			{
				if (page_ == 0)
				{
					g.DrawString(LT("名前"), 30, baseY);
					data.GameData gameRoomGameData = udat_.GetGameRoomGameData();
					data.BaseGameData gameRoomBaseGameData = gameRoomGameData.GetBaseGameData();
					// gameRoomUpValue_[0] selects which guest parameter the room raised. It
					// indexes both the icon frame and PARAM_NAME here, and page 0 rows show that
					// same parameter.
					int upParamIndex = gameRoomBaseGameData.gameRoomUpValue_[0];
					y = 129;
					if (En())
					{
						Draw_icon(g, y - 4, baseY - 2, 19, upParamIndex);
						PushFontSize(g, 10);
						g.DrawString(GuestData.PARAM_NAME[upParamIndex], y + 18 - 4, baseY);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(LT("上昇"), 184, baseY);
						BackFontSize(g);
					}
					else
					{
						Draw_icon(g, y, baseY - 2, 19, upParamIndex);
						g.DrawString(GuestData.PARAM_NAME[upParamIndex], y + 18, baseY);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(LT("上昇"), 188, baseY);
					}
				}
				else if (page_ == 1)
				{
					g.DrawString(LT("名前"), 30, baseY);
					y = 123;
					hx = baseY;
					Draw_icon(g, y - 18, hx, 28, 1);
					// The push and the pop are guarded by the same En() test, so they stay
					// balanced even though the text between them is shared.
					if (En())
					{
						PushFontSize(g, 10);
					}
					g.DrawString(LT("仲良し"), y, baseY);
					y = 169;
					g.DrawString(LT("ﾌﾟﾚｲ料金"), y, baseY);
					if (En())
					{
						BackFontSize(g);
					}
				}
			}
			else if (type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
			{
				// The icon and text are centered as one unit on x 120. For a text width of 100,
				// titleWidth is 118, so the icon goes at 61 and the text at 79.
				data.GuestData guestData = guestData_;
				g.SetColor(SC_WINDOW_BLACK);
				string text = LT("<0>さんと仲良しな人達", guestData.name_);
				int titleWidth = 18 + font.StringWidth(text);
				Draw_icon(g, 120 - titleWidth / 2, baseY - 2, 24, guestData.id_);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(text, 120 - titleWidth / 2 + 18, baseY);
			}
			else if (type == TYPE_DEVEL_NV_SELE_DEVELOPER)
			{
				// Header m = 0 is the name heading at x 30. Headers m = 1 and m = 2 sit at 124 and
				// 174, showing parameters 0 and 1 (the icon frame and PARAM_NAME index are both m
				// - 1). Rows print those parameters at 161 and 211.
				x = 30;
				for (int m = 0; m < 3; m++)
				{
					y = x;
					if (m == 1)
					{
						y = x + 94;
					}
					else if (m == 2)
					{
						y = x + 144;
					}
					hx = baseY;
					if (m == 0)
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(LT("名前"), y, hx);
					}
					else
					{
						Draw_icon(g, y, hx - 2, 19, m - 1);
						g.SetColor(SC_WINDOW_BLACK);
						if (En())
						{
							PushFontSize(g, 9);
						}
						g.DrawString(GuestData.PARAM_NAME[m - 1], y + 18, hx);
						if (En())
						{
							BackFontSize(g);
						}
					}
				}
			}
			x = 30;
			baseY = 97 - heightAdd / 2;
			// At most five rows are drawn from scrollValue_. For example, with 12 entries and
			// scrollValue_ 7, indices 7..11 become visible rows 0..4.
			for (int listIndex = scrollValue_; listIndex < ary1.Size(); listIndex++)
			{
				int row = listIndex - scrollValue_;
				if (row >= 5)
				{
					break;
				}
				data.GuestData rowGuest = null;
				// In the id-list types, -1 and -2 leave rowGuest null and are drawn as special
				// entries further down; any other id is looked up in apdat_.guestData_.
				if (type == 45 || type == TYPE_GAMEROOM2_SELE_GUEST)
				{
					int guestId = ((JInteger)ary1.ElementAt(listIndex)).IntValue();
					if (guestId != -1 && guestId != -2)
					{
						rowGuest = apdat_.guestData_[guestId];
					}
				}
				else
				{
					rowGuest = (data.GuestData)ary1.ElementAt(listIndex);
				}
				y = x;
				// The row pitch is 19 + 3 = 22 px, so hx = 91 + row * 22 + 1: row 0 sits at 92 and
				// row 4 at 180.
				hx = baseY + row * (19 + rowGap) + rowGap / 2;
				if (type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
				{
					// The friend list indents its rows by 8 px (y becomes 38), which is why its
					// cursor further down is drawn 10 px further left.
					y += 8;
				}
				if (type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
				{
					// The touch rectangle runs from x - 7 and hx - 3, at 191 by 19 px, leaving a 3
					// px gap to the next row within the 22 px pitch.
					TouchOption opt = TouchOption.Create().Margin(20, 20, 10, 10);
					// The touch kind is 10 when all entries fit in the five visible rows and 11
					// when the list scrolls.
					int touchKind = (ary1.Size() <= 5) ? 10 : 11;
					// The id ORs the absolute list index, not the visible row number, into 131072,
					// so a handler can recover the entry after scrolling as long as the index
					// stays below 131072.
					GameView.AddTouch(g, touchKind, y - 7, hx - 2 - rowGap / 2, 191, 16 + rowGap, 131072 | listIndex, opt);
				}
				else
				{
					// Finish-bonus rows get no highlight and no touch area; only the badges and
					// the cursor below still apply.
					if (type != TYPE_GAMEROOM2_FINISH_BONUS)
					{
						if (listIndex == select_)
						{
							g.SetColor(SC_WINDOW_SELECT);
							g.FillRect(y - 7, hx - 2 - rowGap / 2, 191, 16 + rowGap);
						}
						// Flag 16 is added for every type except game-room guest selection, and
						// there it is still added for the -1 and -2 rows that have no guest.
						bool bokashi = true;
						if (type == TYPE_GAMEROOM2_SELE_GUEST)
						{
							bokashi = false;
							if (rowGuest == null)
							{
								bokashi = true;
							}
						}
						TouchOption rowOpt = TouchOption.Create().Margin(20, 20, 10, 10);
						if (bokashi)
						{
							rowOpt.Flag(16);
						}
						int touchKind = (ary1.Size() <= 5) ? 10 : 11;
						GameView.AddTouch(g, touchKind, y - 7, hx - 2 - rowGap / 2, 191, 16 + rowGap, 131072 | listIndex, rowOpt);
					}
					// The new-guest badge and the not-joined badge use the same image at the same
					// spot, so a guest matching both shows one badge.
					if (rowGuest != null && rowGuest.new_)
					{
						g.DrawImage(apdat_.resCom_.img[147], y - 20, hx + 2);
					}
					if (rowGuest != null && (type_ == TYPE_GAMEROOM2_SELE_GUEST || type_ == TYPE_GAMEROOM2_SELE_GUESTADD || type_ == 45 || type_ == 46) && !rowGuest.isJoinGameRoom_)
					{
						g.DrawImage(apdat_.resCom_.img[147], y - 20, hx + 2);
					}
					// The cursor sprite is drawn for the selected index even when the highlight
					// above was skipped, as in finish-bonus rows.
					if (listIndex == select_)
					{
						apdat_.resCom_.seb[21].Draw(g, y - 9, hx + 8, apdat_.resCom_.img, -1);
					}
				}
				// A null row reaches here from a -1 or -2 id. -1 draws the invite entry with
				// sprite frame 0, and any other id draws the auto-pick entry with frame 1.
				if (rowGuest == null)
				{
					int entryId = ((JInteger)ary1.ElementAt(listIndex)).IntValue();
					if (entryId == -1)
					{
						string inviteLabel = LT("参加者を誘う");
						g.SetColor(SC_WINDOW_BLACK);
						apdat_.DrawSeb(g, y - 1 + 8, hx + 6, apdat_.resCom_.seb[53], apdat_.resCom_.img[217], 0);
						g.DrawString(inviteLabel, y - 1 + 16 + 2, hx);
					}
					else
					{
						string autoPickLabel = LT("おまかせ");
						g.SetColor(SC_WINDOW_BLACK);
						apdat_.DrawSeb(g, y - 1 + 8, hx + 6, apdat_.resCom_.seb[53], apdat_.resCom_.img[217], 1);
						g.DrawString(autoPickLabel, y - 1 + 16 + 2, hx);
					}
				}
				else
				{
					if (type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
					{
						// charaType_ 0 builds the face from separate face and body images on a
						// backing rectangle, and 1 uses an icon; any other value draws no picture.
						if (rowGuest.charaType_ == 0)
						{
							Draw_charaBackRect(g, y - 1, hx - 2, 16, 16);
							Draw_charaClip(g, y - 1, hx - 1, rowGuest.faceImg_, rowGuest.bodyImg_, 1, 15, 14);
						}
						else if (rowGuest.charaType_ == 1)
						{
							Draw_icon(g, y - 1, hx - 2, 24, rowGuest.id_);
						}
					}
					else
					{
						Draw_icon(g, y - 1, hx - 2, 24, rowGuest.id_);
					}
					if (type == TYPE_CLERK_MANAGE)
					{
						if (page_ == 0)
						{
							g.SetColor(SC_WINDOW_BLACK);
							// English names shrink to fit the column by their width in the current
							// font. A width of 125 falls in the 120 step, giving size 8 with a 2
							// px drop; 95 gives size 10 with a 1 px drop; under 90 uses size 12
							// with no drop. The later branches repeat this same ladder.
							if (En())
							{
								int nameOffsetY = 0;
								Font nameFont = g.GetFont();
								if (nameFont.StringWidth(rowGuest.name_) >= 130)
								{
									PushFontSize(g, 7);
									nameOffsetY = 2;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 120)
								{
									PushFontSize(g, 8);
									nameOffsetY = 2;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 100)
								{
									PushFontSize(g, 9);
									nameOffsetY = 1;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 90)
								{
									PushFontSize(g, 10);
									nameOffsetY = 1;
								}
								else
								{
									PushFontSize(g, 12);
								}
								g.DrawString(rowGuest.name_, y + 18, hx + nameOffsetY);
								BackFontSize(g);
							}
							else
							{
								g.DrawString(rowGuest.name_, y + 18, hx);
							}
							// Page 0 shows the friend count at 164 and popularity at 210, under
							// the headings at 135 and 184.
							rowGuest.Draw_goodFriendNum(g, 164, hx + 1);
							y = 210;
							apdat_.DrawNumImage(g, 11, rowGuest.GetClerkPopular(), y, hx + 1, 0, 4);
						}
						else if (page_ == 1)
						{
							// GetClerkData(1) and (2) go at 87 and 141, and index 0 is drawn as
							// money at 210, under the headings at 65, 120 and 185.
							y = 87;
							apdat_.DrawNumImage(g, 11, rowGuest.GetClerkData(1), y, hx + 1, 0, 4);
							y = 141;
							apdat_.DrawNumImage(g, 11, rowGuest.GetClerkData(2), y, hx + 1, 0, 4);
							y = 210;
							apdat_.Draw_money(g, y, hx, rowGuest.GetClerkData(0), 11);
						}
					}
					else if (type == 34)
					{
						if (page_ == 0)
						{
							// A name is grayed when tmData_ refuses the guest's entry or when the
							// guest is on holiday; either condition alone is enough.
							int nameColor = tmData_.IsEntryAble(rowGuest) ? SC_WINDOW_BLACK : SC_WINDOW_GRAY;
							if (rowGuest.IsTmHoliday())
							{
								nameColor = SC_WINDOW_GRAY;
							}
							g.SetColor(nameColor);
							if (En())
							{
								int nameOffsetY = 0;
								Font nameFont = g.GetFont();
								if (nameFont.StringWidth(rowGuest.name_) >= 130)
								{
									PushFontSize(g, 7);
									nameOffsetY = 2;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 120)
								{
									PushFontSize(g, 8);
									nameOffsetY = 2;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 100)
								{
									PushFontSize(g, 9);
									nameOffsetY = 1;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 90)
								{
									PushFontSize(g, 10);
									nameOffsetY = 1;
								}
								else
								{
									PushFontSize(g, 12);
								}
								g.DrawString(rowGuest.name_, y + 18, hx + nameOffsetY);
								BackFontSize(g);
							}
							else
							{
								g.DrawString(rowGuest.name_, y + 18, hx);
							}
							// GetTmCharaEva feeds both the rank icon, through GetTmCharaRankIndex,
							// and the meter, so they always reflect the same value.
							Draw_icon(g, y + 150 - 49, hx - 2 + 16 - 1, 13, rowGuest.tmUseChara_);
							int tmCharaEva = rowGuest.GetTmCharaEva();
							int tmCharaRankIndex = GuestData.GetTmCharaRankIndex(tmCharaEva);
							Draw_icon(g, y + 126 + 7, hx - 1 + 1, 23, tmCharaRankIndex);
							Draw_tmParamMeter(g, y + 145, hx + 1, tmCharaEva);
						}
						else if (page_ == 1)
						{
							y = 78;
							apdat_.DrawNumImage(g, 17, rowGuest.gameLv_, y, hx + 1, 0, 4);
							y = 141;
							apdat_.DrawNumImage(g, 11, rowGuest.GetParam(0), y, hx + 1, 0, 4);
							// tmResult_[0] is wins and [1] is losses; page 1 shows their sum under
							// the entry-count heading.
							int winCount = rowGuest.tmResult_[0];
							int loseCount = rowGuest.tmResult_[1];
							y = 203;
							apdat_.Draw_count2(g, y, hx + 1, winCount + loseCount, 9);
						}
						else if (page_ == 2)
						{
							int winCount = rowGuest.tmResult_[0];
							int loseCount = rowGuest.tmResult_[1];
							int value = 0;
							// The rate is truncated to a whole percent and stays 0 when no matches
							// were played, which avoids dividing by zero. For example, 7 wins and
							// 3 losses give 70, and 2 wins and 1 loss give 66.
							if (winCount + loseCount > 0)
							{
								value = winCount * 100 / (winCount + loseCount);
							}
							int columnX = 0;
							columnX = 89;
							apdat_.DrawNumImage(g, 9, winCount, columnX, hx + 1, 0, 4);
							columnX = 144;
							apdat_.DrawNumImage(g, 9, loseCount, columnX, hx + 1, 0, 4);
							columnX = 205;
							apdat_.Draw_parsent(g, columnX, hx + 1, value, 9, 4);
						}
					}
					else if (type == TYPE_GAMEROOM2_SELE_GUEST || type == TYPE_GAMEROOM2_SELE_GUESTADD)
					{
						// The room data is fetched again for each row because page 0 indexes
						// gameFavor_ by the room game's baseGameDataId_.
						data.GameData gameRoomGameData = udat_.GetGameRoomGameData();
						int columnX = 0;
						if (page_ == 0)
						{
							g.SetColor(SC_WINDOW_BLACK);
							if (En())
							{
								int nameOffsetY = 0;
								Font nameFont = g.GetFont();
								if (nameFont.StringWidth(rowGuest.name_) >= 130)
								{
									PushFontSize(g, 7);
									nameOffsetY = 2;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 120)
								{
									PushFontSize(g, 8);
									nameOffsetY = 2;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 100)
								{
									PushFontSize(g, 9);
									nameOffsetY = 1;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 90)
								{
									PushFontSize(g, 10);
									nameOffsetY = 1;
								}
								else
								{
									PushFontSize(g, 12);
								}
								g.DrawString(rowGuest.name_, y + 18, hx + nameOffsetY);
								BackFontSize(g);
							}
							else
							{
								g.DrawString(rowGuest.name_, y + 18, hx);
							}
							columnX = 159;
							apdat_.DrawNumImage(g, 11, rowGuest.gameFavor_[gameRoomGameData.baseGameDataId_], columnX, hx + 1, 0, 4);
							columnX = 209;
							// The room cost uses digit set 18 and sits 1 px higher than the other
							// numbers in the row.
							apdat_.DrawNumImage(g, 18, rowGuest.GetGRCost(), columnX, hx, 0, 4);
						}
						else if (page_ == 1)
						{
							g.SetColor(SC_WINDOW_BLACK);
							if (En())
							{
								int nameOffsetY = 0;
								Font nameFont = g.GetFont();
								if (nameFont.StringWidth(rowGuest.name_) >= 130)
								{
									PushFontSize(g, 7);
									nameOffsetY = 2;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 120)
								{
									PushFontSize(g, 8);
									nameOffsetY = 2;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 100)
								{
									PushFontSize(g, 9);
									nameOffsetY = 1;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 90)
								{
									PushFontSize(g, 10);
									nameOffsetY = 1;
								}
								else
								{
									PushFontSize(g, 12);
								}
								g.DrawString(rowGuest.name_, y + 18, hx + nameOffsetY);
								BackFontSize(g);
							}
							else
							{
								g.DrawString(rowGuest.name_, y + 18, hx);
							}
							Draw_icon(g, y + 150 - 49, hx - 2 + 16, 13, rowGuest.tmUseChara_);
							int tmCharaEva = rowGuest.GetTmCharaEva();
							int tmCharaRankIndex = GuestData.GetTmCharaRankIndex(tmCharaEva);
							Draw_icon(g, y + 126 + 7, hx - 1 + 1, 23, tmCharaRankIndex);
							Draw_tmParamMeter(g, y + 145, hx + 1, tmCharaEva);
						}
						else if (page_ == 2)
						{
							g.SetColor(SC_WINDOW_BLACK);
							if (En())
							{
								int nameOffsetY = 0;
								Font nameFont = g.GetFont();
								if (nameFont.StringWidth(rowGuest.name_) >= 130)
								{
									PushFontSize(g, 7);
									nameOffsetY = 2;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 120)
								{
									PushFontSize(g, 8);
									nameOffsetY = 2;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 100)
								{
									PushFontSize(g, 9);
									nameOffsetY = 1;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 90)
								{
									PushFontSize(g, 10);
									nameOffsetY = 1;
								}
								else
								{
									PushFontSize(g, 12);
								}
								g.DrawString(rowGuest.name_, y + 18, hx + nameOffsetY);
								BackFontSize(g);
							}
							else
							{
								g.DrawString(rowGuest.name_, y + 18, hx);
							}
							rowGuest.Draw_goodFriendNum(g, 152, hx + 1);
							y = 210;
							// Page 2 shows the guest's friend count and the extra play money it
							// adds at 210.
							int friendMoneyAdd = rowGuest.playMoneyAdd_goodFriend_;
							apdat_.Draw_plusMoney(g, y, hx, friendMoneyAdd, 9, 4);
						}
						else if (page_ == 3)
						{
							for (int n = 0; n < 4; n++)
							{
								columnX = y + 53 + 40 * n;
								apdat_.DrawNumImage(g, 11, rowGuest.GetParam(n), columnX, hx + 1, 0, 4);
							}
						}
					}
					else if (type == 45 || type == 46)
					{
						// Vacance rows print names at base size without the English shrinking;
						// favor is indexed by the vacance game's id, and page 0 shows the activity
						// join cost.
						data.GameData vacanceGameData = udat_.GetVacanceGameData();
						int columnX = 0;
						if (page_ == 0)
						{
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(rowGuest.name_, y + 18, hx);
							columnX = 159;
							apdat_.DrawNumImage(g, 11, rowGuest.gameFavor_[vacanceGameData.baseGameDataId_], columnX, hx + 1, 0, 4);
							apdat_.Draw_money(g, 210, hx + 1, rowGuest.GetActivityJoinCost(), 11);
						}
						else if (page_ == 1)
						{
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(rowGuest.name_, y + 18, hx);
							Draw_icon(g, y + 150 - 49, hx - 2 + 16, 13, rowGuest.tmUseChara_);
							int tmCharaEva = rowGuest.GetTmCharaEva();
							int tmCharaRankIndex = GuestData.GetTmCharaRankIndex(tmCharaEva);
							Draw_icon(g, y + 126 + 7, hx - 1 + 1, 23, tmCharaRankIndex);
							Draw_tmParamMeter(g, y + 145, hx + 1, tmCharaEva);
						}
						else if (page_ == 2)
						{
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(rowGuest.name_, y + 18, hx);
							rowGuest.Draw_goodFriendNum(g, 152, hx + 1);
							y = 210;
							int friendMoneyAdd = rowGuest.playMoneyAdd_goodFriend_;
							apdat_.Draw_plusMoney(g, y, hx, friendMoneyAdd, 9, 4);
						}
						else if (page_ == 3)
						{
							for (int paramIndex = 0; paramIndex < 4; paramIndex++)
							{
								columnX = y + 53 + 40 * paramIndex;
								apdat_.DrawNumImage(g, 11, rowGuest.GetParam(paramIndex), columnX, hx + 1, 0, 4);
							}
						}
					}
					else if (type == 23)
					{
						int columnX = 0;
						// Type 23 prints names only on pages 0 and 1; pages 2 and 3 use the whole
						// row for numbers.
						if (page_ == 0 || page_ == 1)
						{
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(rowGuest.name_, y + 18, hx);
						}
						if (page_ == 0)
						{
							Draw_icon(g, y + 150 - 49, hx - 2 + 16, 13, rowGuest.tmUseChara_);
							int tmCharaEva = rowGuest.GetTmCharaEva();
							int tmCharaRankIndex = GuestData.GetTmCharaRankIndex(tmCharaEva);
							Draw_icon(g, y + 126 + 7, hx - 1 + 1, 23, tmCharaRankIndex);
							Draw_tmParamMeter(g, y + 145, hx + 1, tmCharaEva);
						}
						else if (page_ == 1)
						{
							rowGuest.Draw_goodFriendNum(g, 152, hx + 1);
							// Page 1 shows the friend count and Get1PlayMoney(true) as the fee.
							apdat_.Draw_plusMoney(g, 210, hx + 1, rowGuest.Get1PlayMoney(true), 9, 4);
						}
						else if (page_ == 2)
						{
							for (int paramIndex = 0; paramIndex < 4; paramIndex++)
							{
								columnX = y + 53 + 40 * paramIndex;
								apdat_.DrawNumImage(g, 11, rowGuest.GetParam(paramIndex), columnX, hx + 1, 0, 4);
							}
						}
						else if (page_ == 3)
						{
							// Page 3 shows the game level at 78, the first medal count at 139 and
							// the first UFO value at 196, followed by a unit label.
							int value5 = 0;
							value5 = rowGuest.gameLv_;
							apdat_.DrawNumImage(g, 17, value5, 78, hx + 1, 0, 4);
							value5 = rowGuest.medal_[0];
							apdat_.Draw_medalValue(g, 139, hx + 1, value5, 9, 4);
							int[] ufoGetParam = rowGuest.GetUfoGetParam();
							value5 = ufoGetParam[0];
							apdat_.DrawNumImage(g, 11, value5, 196, hx + 1, 0, 4);
							g.SetColor(SC_WINDOW_BLACK);
							// This branch checks the language code directly instead of En(). The
							// English label uses size 7 and moves 2 px right and 2 px down.
							if (Language.GetLanguageCode() == "en-US")
							{
								PushFontSize(g, 7);
								g.DrawString(LT("種"), 212, hx + 2, 4);
								BackFontSize(g);
							}
							else
							{
								g.DrawString(LT("種"), 210, hx, 4);
							}
						}
					}
					else if (type == TYPE_GAMEROOM2_FINISH_BONUS)
					{
						int columnX = 0;
						if (page_ == 0 || page_ == 1)
						{
							g.SetColor(SC_WINDOW_BLACK);
							if (En())
							{
								int nameOffsetY = 0;
								Font nameFont = g.GetFont();
								if (nameFont.StringWidth(rowGuest.name_) >= 130)
								{
									PushFontSize(g, 7);
									nameOffsetY = 2;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 120)
								{
									PushFontSize(g, 8);
									nameOffsetY = 2;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 100)
								{
									PushFontSize(g, 9);
									nameOffsetY = 1;
								}
								else if (nameFont.StringWidth(rowGuest.name_) >= 90)
								{
									PushFontSize(g, 10);
									nameOffsetY = 1;
								}
								else
								{
									PushFontSize(g, 12);
								}
								g.DrawString(rowGuest.name_, y + 18, hx + nameOffsetY);
								BackFontSize(g);
							}
							else
							{
								g.DrawString(rowGuest.name_, y + 18, hx);
							}
						}
						if (page_ == 0)
						{
							data.GameData gameRoomGameData = udat_.GetGameRoomGameData();
							data.BaseGameData gameRoomBaseGameData = gameRoomGameData.GetBaseGameData();
							int upParamIndex = gameRoomBaseGameData.gameRoomUpValue_[0];
							y = 165;
							apdat_.DrawNumImage(g, 11, rowGuest.GetParam(upParamIndex), y, hx + 1, 0, 4);
							// ary2 runs parallel to ary1 by index, and element 2 of each int array
							// is the increase drawn next to the current parameter value.
							int[] array = (int[])ary2.ElementAt(listIndex);
							int paramUp = array[2];
							apdat_.Draw_plusValue(g, 210, hx + 1, paramUp, 9, 4);
						}
						else if (page_ == 1)
						{
							rowGuest.Draw_goodFriendNum(g, 152, hx + 1);
							apdat_.Draw_plusMoney(g, 210, hx + 1, rowGuest.Get1PlayMoney(true), 9, 4);
						}
						else if (page_ == 2)
						{
							for (int paramIndex = 0; paramIndex < 4; paramIndex++)
							{
								columnX = y + 53 + 40 * paramIndex;
								apdat_.DrawNumImage(g, 11, rowGuest.GetParam(paramIndex), columnX, hx + 1, 0, 4);
							}
						}
					}
					else if (type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(rowGuest.name_, y + 20, hx);
						data.GuestData infoGuest = guestData_;
						// The heart icon appears only when the info guest's appearWin_ flag is set
						// for this friend. Its frame is 1 when both share a gender and 0 when they
						// differ.
						if (infoGuest.goodFriend_appearWin_[rowGuest.id_])
						{
							int frame = 1;
							if (infoGuest.gender_ != rowGuest.gender_)
							{
								frame = 0;
							}
							Draw_icon(g, y - 18, hx, 28, frame);
						}
						int digitSeb = 18;
						// A zero friendship count is drawn with digit set 11 and any other count
						// with set 18.
						if (infoGuest.goodFriend_[rowGuest.id_] == 0)
						{
							digitSeb = 11;
						}
						apdat_.DrawNumImage(g, digitSeb, infoGuest.goodFriend_[rowGuest.id_], 210, hx + 1, 0, 4);
						if (listIndex == select_)
						{
							apdat_.resCom_.seb[21].Draw(g, y - 9 - 10, hx + 8, apdat_.resCom_.img, -1);
						}
					}
					else if (type == TYPE_DEVEL_NV_SELE_DEVELOPER)
					{
						g.SetColor(SC_WINDOW_BLACK);
						if (En())
						{
							int nameOffsetY = 0;
							Font nameFont = g.GetFont();
							if (nameFont.StringWidth(rowGuest.name_) >= 130)
							{
								PushFontSize(g, 7);
								nameOffsetY = 2;
							}
							else if (nameFont.StringWidth(rowGuest.name_) >= 120)
							{
								PushFontSize(g, 8);
								nameOffsetY = 2;
							}
							else if (nameFont.StringWidth(rowGuest.name_) >= 100)
							{
								PushFontSize(g, 9);
								nameOffsetY = 1;
							}
							else if (nameFont.StringWidth(rowGuest.name_) >= 90)
							{
								PushFontSize(g, 10);
								nameOffsetY = 1;
							}
							else
							{
								PushFontSize(g, 12);
							}
							g.DrawString(rowGuest.name_, y + 18, hx + nameOffsetY);
							BackFontSize(g);
						}
						else
						{
							g.DrawString(rowGuest.name_, y + 18, hx);
						}
						// Parameters 0 and 1 go at y + 131 and y + 181, which is 161 and 211 with
						// y = 30, under the developer headers.
						for (int paramIndex = 0; paramIndex < 2; paramIndex++)
						{
							int columnX = y + 131 + 50 * paramIndex;
							int param = rowGuest.GetParam(paramIndex);
							apdat_.DrawNumImage(g, 11, param, columnX, hx + 1, 0, 4);
						}
					}
				}
			}
			// The scrollbar gets ary1.Size() - 1 as its maximum index and 5 visible rows, drawn at
			// x 221 from y 79 with height 123.
			apdat_.DrawVerticalScroll2(g, 221, 85 - heightAdd / 2, 4, 110 + heightAdd, scrollValue_, ary1.Size() - 1, 5);
			// The footer line is placed below the box: 201 + 6 = 207.
			baseY = 201 + heightAdd / 2;
			if (type == TYPE_GAMEROOM2_FINISH_BONUS)
			{
				int ax = 152;
				// The two president icons flank the centered message at 120 ± 76, that is at 44
				// and 196.
				Draw_twoFaceCharaIcon_president(g, 120 - ax / 2, 120 + ax / 2, baseY - 1 - 1);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(LT("お疲れさまでした!"), 120, baseY, 2);
			}
			else if (type == 45 || type == TYPE_GAMEROOM2_SELE_GUEST)
			{
				string joinLabel = LT("参加します");
				// The count fraction (activity cap list size over 7) and the label are centered
				// together. A label 60 px wide gives joinWidth 94, so the fraction starts at 73
				// and the label is drawn at 167 with anchor 4.
				int joinWidth = 34 + font.StringWidth(joinLabel);
				apdat_.Draw_divValue(g, 120 - joinWidth / 2, baseY + 1, udat_.activityCapList_.Size(), 7L, 11, 1);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(joinLabel, 120 + joinWidth / 2, baseY, 4);
			}
			else if (type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
			{
				hx = baseY;
				string friendLabel = LT("仲良し");
				int friendCount = 0;
				data.GuestData infoGuest = guestData_;
				// Counts the entries with the appearWin_ flag, the same flag that decides the
				// heart icon in the rows, so the total matches the hearts shown.
				for (int friendIndex = 0; friendIndex < ary1.Size(); friendIndex++)
				{
					data.GuestData friendGuest = (data.GuestData)ary1.ElementAt(friendIndex);
					if (infoGuest.goodFriend_appearWin_[friendGuest.id_])
					{
						friendCount++;
					}
				}
				y = 27;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(friendLabel, y, hx);
				g.DrawString2(LT("", friendCount), y + 54 + 11, hx + 1, 4);
				string playMoneyLabel = LT("1ﾌﾟﾚｲ料金");
				// This reads the extra play money of the guest whose friend list is shown, not of
				// any row.
				int playMoneyAdd_goodFriend_ = guestData_.playMoneyAdd_goodFriend_;
				y = 105;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(playMoneyLabel, y, hx);
				apdat_.Draw_plusMoney(g, y + 106, hx + 1, playMoneyAdd_goodFriend_, 9, 4);
			}
			else
			{
				g.SetColor(SC_WINDOW_BLACK);
				string hintText = string.Empty;
				// Types without a matching branch draw an empty hint.
				if (type == 44)
				{
					hintText = LT("ゲームを選択してください");
				}
				else if (type == 44)
				{
					hintText = LT("ゲームを選択してください");
				}
				else if (type == 34)
				{
					hintText = LT("出場選手を選択してください");
				}
				else if (type == 23)
				{
					hintText = LT("タッチで詳細");
				}
				else if (type == TYPE_CLERK_MANAGE)
				{
					hintText = LT("タッチで詳細");
				}
				else if (type == TYPE_GAMEROOM2_SELE_GUESTADD || type == 46)
				{
					hintText = LT("参加者を選択してください");
				}
				else if (type == TYPE_DEVEL_NV_SELE_DEVELOPER)
				{
					hintText = LT("開発者を選択してください");
				}
				g.DrawString(hintText, 120, baseY, 2);
			}
			// After the rows, one more touch of kind 2 is registered for every frame, whatever the
			// type.
			GameView.AddTouch(2, TouchOption.Create(2));
		}
	}
}
