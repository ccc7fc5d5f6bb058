/*
 * Draws one frame of the SubForm dialog for a band of type_ values by walking a nested if-else
 * chain. Some types are handed to shared Draw_*Common helpers, several result and planning screens
 * are laid out inline with the Graphics passed in, and any type not matched here goes on to
 * _draw3. The inline screens read state prepared elsewhere: type_, page_ and select_ choose what
 * is shown and highlighted, frame_ and frame2_ drive animation, and value1_ to value3_, workI_,
 * itemData_, activityData_, gameData_ and the udat_ and apdat_ data supply numbers, names and
 * images. Touch areas registered through surface.GameView.AddTouch carry the same indexes that
 * select_ is compared with. Each ClipRect is paired with a PopClip and each PushFontSize with a
 * BackFontSize inside the same branch.
 */
namespace form
{
    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// Tests type_ against one value or a small set at a time, so exactly one branch runs per
        /// call. Type 48 and the parameter-up group end with an explicit return. The other branches
        /// fall off the end of the chain. A type_ that matches nothing here is passed on unchanged
        /// to _draw3.
        /// </summary>
        private void _draw2(bririlin.unity.ui.Graphics g)
        {
            // Scratch coordinates shared by every branch: baseX and baseY hold the anchor of a
            // group of elements, while posX and posY are recomputed for each element inside loops.
            // Because they outlive a single loop, a later section can read a value left behind by
            // an earlier one, as the type 43 cost line does with posX.
            int baseX = 0, baseY = 0, posX = 0;
            int posY = 0;
            // The font is fetched once at the start and used only for StringWidth measurements:
            // the type 39 best-value row, the type 40 prize line and the activity-finish point
            // line.
            bririlin.unity.ui.Font font = g.GetFont(null);
            // Type 36 is drawn entirely by the shared tournament-selection helper, which receives
            // type_ as its variant argument.
            if (type_ == 36)
            {
                Draw_tmSelectCommon(g, type_);
            }
            else
            {
                // Type 37 uses the generic event renderer, which is also used for type 47,
                // TYPE_DEVEL_NV_ANIME, TYPE_DEVEL_NV_DEVELSTART and TYPE_APLAN_TOP_NEWVER_P2.
                if (type_ == 37)
                {
                    Draw_eventCommon(g, type_);
                }
                else
                {
                    if (type_ == 38)
                    {
                        // Type 38 hands the whole body to udat_.Draw_tm. The only decision made
                        // here is whether the touch entry is registered afterwards.
                        udat_.Draw_tm(g);
                        bool skipTouch = false;
                        // When the first element of udat_.tm_ is 9 or 19, the AddTouch call below
                        // is skipped for this frame. For any other value of tm_[0] the entry is
                        // added once per drawn frame.
                        if (udat_.tm_[0] == 9 || udat_.tm_[0] == 19)
                        {
                            skipTouch = true;
                        }
                        if (!skipTouch)
                        {
                            surface.GameView.AddTouch(5, 65556);
                        }
                    }
                    else
                    {
                        if (type_ == 39)
                        {
                            // Score-bonus result screen. extraW and extraH widen and heighten the
                            // window and box beyond their base sizes. Worked through: offsetW =
                            // -33 + 20 = -13, so the window is 207 wide. offsetH = -51 + 100 = 49
                            // is added to DEF_WSIZE_H1. boxTop = 84 - 50 + 4 = 38.
                            int extraW = 20;
                            int extraH = 100;
                            int offsetW = -33 + extraW;
                            int offsetH = -51 + extraH;
                            int boxTop = 84 - extraH / 2 + 4;
                            apdat_.DrawWindow(g, 220 + offsetW, DEF_WSIZE_H1 + offsetH, 0, MyFormBase.LT("スコアボーナス"));
                            // The inner box spans x from 25 (35 - 10) to 214 (25 + 169 + 20), and
                            // y from 38 to 192 (38 + 69 - 15 + 100). Changing extraW moves both
                            // side edges by half of it, so the box keeps its centre.
                            apdat_.DrawBox(g, 35 - extraW / 2, boxTop, 35 - extraW / 2 + 169 + extraW, boxTop + 69 - 15 + extraH);
                            // The tournament singleton is consulted only for the first battle
                            // participant bp_[0]. Its power decides whether the full-power badge
                            // appears on the first stat row.
                            game.TournamentManager tournament = game.TournamentManager.GetInstance();
                            // value1_ is the battle result code. It indexes
                            // TMBATTLERESULT_RESULT_STR directly, so it must lie inside that
                            // array. Codes 2 and 3 switch both characters to mode 3. Code 3, or
                            // code 2 in a one-match tournament, picks the first prize caption when
                            // an item is set.
                            int result = value1_;
                            // Tournament definition looked up by the id kept in udat_.tm_[2]. It
                            // is needed later for the IsOneMatch test that chooses the prize
                            // caption.
                            data.TMData tmData = apdat_.tmData_[udat_.tm_[2]];
                            int originX = 0;
                            int originY = 0;
                            // originX and originY are both zero, so the positions below are
                            // effectively absolute. centerX is 120, the middle of the 240-wide
                            // strips used for clipping. titleY works out to 38 - 10 + 30 + 2 = 60.
                            int centerX = originX + 120;
                            int titleY = boxTop - 10 + 30 + 2;
                            baseX = centerX;
                            baseY = titleY;
                            g.SetColor(SC_WINDOW_BLACK);
                            // The result caption goes 26 pixels above the anchor, at y 34, on x
                            // 120. It uses anchor argument 2, which this file pairs with x 120 for
                            // lines placed in the middle of the screen.
                            g.DrawString(TMBATTLERESULT_RESULT_STR[result], baseX, baseY - 26, 2);
                            // Restricts drawing to a 240 by 20 strip starting at y 30, so only the
                            // part of the two characters that falls inside it is painted. The
                            // matching PopClip comes right after the loop. Moving it later would
                            // also clip the stat rows.
                            g.ClipRect(0f, baseY - 30, 240f, 20f, true);
                            // charaSpan is the horizontal distance between the two characters.
                            // Side 0 sits at 120 - 74 = 46 and side 1 at 46 + 148 = 194, symmetric
                            // around x 120.
                            int charaSpan = 148;
                            for (int side = 0; side < 2; side++)
                            {
                                posX = 120 - charaSpan / 2 + charaSpan * side;
                                posY = baseY;
                                int charaIndex = side == 0 ? 0 : 1;
                                // Result codes 2 and 3 choose character mode 3, and every other
                                // code chooses mode 5. Side 0 uses direction 1 and character index
                                // 0, while side 1 uses direction 2 and index 1.
                                int charaMode = (result == 2) || (result == 3) ? 3 : 5;
                                int charaDir = side == 0 ? 1 : 2;
                                // Two-step toggle: (frame_ % 12) / 6 is 0 for frames 0 to 5 and 1
                                // for frames 6 to 11 of every twelve. For example, frame_ 27 gives
                                // 3 / 6 = 0, and frame_ 33 gives 9 / 6 = 1.
                                int animFrame = ((frame_ % 12) / 6);
                                bool animate = false;
                                int charaFrame = frame_;
                                // Until page_ reaches 10, both characters are frozen in mode 0 at
                                // frame 0. From page 10 on they take the result-based mode. Only
                                // mode 5 is then marked for animation.
                                if (page_ < 10)
                                {
                                    charaMode = 0;
                                    animFrame = 0;
                                    charaFrame = 0;
                                }
                                else
                                {
                                    if (charaMode == 5)
                                    {
                                        animate = true;
                                    }
                                }
                                // Mode 5 goes to Draw_eventChara with the running frame_ itself.
                                // Every other case goes to Draw_eventCharaFrame with the fixed or
                                // toggled frame index computed above.
                                if (animate)
                                {
                                    Draw_eventChara(g, posX, posY, charaIndex, charaMode, charaDir, charaFrame);
                                }
                                else
                                {
                                    Draw_eventCharaFrame(g, posX, posY, charaIndex, charaMode, charaDir, animFrame);
                                }
                            }
                            // Ends the character-strip clip opened before the loop.
                            g.PopClip();
                            // Stat rows: rowX = 0 + 120 - 64 + 2 = 58 and rowY = 0 + 105 - 36 - 7
                            // = 62. Each row puts its label near rowX and its number at rowX + 128
                            // = 186. rowX and rowY are also the origin of the two reward panels
                            // further down.
                            int shownValue = 0;
                            int valueOffsetX = 128;
                            int rowX = originX + 120 - valueOffsetX / 2 + 2;
                            int rowY = originY + 105 - 36 - 7;
                            // Four rows stepped 18 pixels apart: row 0 at y 62, row 1 at 80, row 2
                            // at 98 and row 3 at 116. The empty row 0 branch leaves posY at rowY.
                            for (int row = 0; row < 4; row++)
                            {
                                posX = rowX;
                                posY = rowY;
                                if (row == 0)
                                {
                                }
                                else
                                {
                                    if (row == 1)
                                    {
                                        posY += 18;
                                    }
                                    else
                                    {
                                        if (row == 2)
                                        {
                                            posY += 36;
                                        }
                                        else
                                        {
                                            if (row == 3)
                                            {
                                                posY += 54;
                                            }
                                        }
                                    }
                                }
                                // The last row, the total, gets its own backing image, shifted 11
                                // pixels left instead of 7. It is also labelled in white with a
                                // smaller font further down.
                                if (row == 3)
                                {
                                    g.DrawImage(apdat_.resCom_.img[352], posX - 11, posY - 1);
                                }
                                else
                                {
                                    g.DrawImage(apdat_.resCom_.img[351], posX - 7, posY - 1);
                                }
                                // Each row maps to one fixed label key. Since the loop only visits
                                // rows 0 to 3, hasLabel ends up true on every pass and the guarded
                                // block below runs for all four rows.
                                string label = string.Empty;
                                bool hasLabel = false;
                                if (row == 0)
                                {
                                    label = MyFormBase.LT("体力");
                                    hasLabel = true;
                                }
                                else
                                {
                                    if (row == 1)
                                    {
                                        label = MyFormBase.LT("残り時間");
                                        hasLabel = true;
                                    }
                                    else
                                    {
                                        if (row == 2)
                                        {
                                            label = MyFormBase.LT("最大");
                                            hasLabel = true;
                                        }
                                        else
                                        {
                                            if (row == 3)
                                            {
                                                label = MyFormBase.LT("トータルスコア");
                                                hasLabel = true;
                                            }
                                        }
                                    }
                                }
                                if (hasLabel)
                                {
                                    if (row == 3)
                                    {
                                        g.SetColor(SC_WINDOW_WHITE);
                                        // Size 10 is pushed only around the total's label and
                                        // popped straight after it, so the other rows keep the
                                        // current size.
                                        MyFormBase.PushFontSize(g, 10);
                                        g.DrawString(label, posX - 3, posY + 1);
                                        MyFormBase.BackFontSize(g);
                                    }
                                    else
                                    {
                                        g.SetColor(SC_WINDOW_BLACK);
                                        g.DrawString(label, posX, posY);
                                    }
                                    // Row 0 adds a badge when the first participant's powerP_[0]
                                    // equals its GetPowerMax. The null tests on bp_[0] and resTM_
                                    // come first in the && chain, so neither is dereferenced when
                                    // it is missing. In that case the row simply shows no badge.
                                    if (row == 0 && tournament.bp_[0] != null && apdat_.resTM_ != null && tournament.bp_[0].powerP_[0] == tournament.bp_[0].GetPowerMax())
                                    {
                                        g.DrawImage(apdat_.resTM_.img[60], posX + 41, posY + 1);
                                    }
                                    else
                                    {
                                        // Row 2 appends a number right after its label: maxX is
                                        // posX plus the measured label width plus 3, and workI_[6]
                                        // is drawn there. A trailing image follows
                                        // GetFig(workI_[6]) * 8 pixels further right, for example
                                        // 24 pixels when GetFig returns 3.
                                        if (row == 2)
                                        {
                                            int maxX = posX + font.StringWidth(label) + 3;
                                            apdat_.DrawNumImage(g, 9, workI_[6], maxX, posY + 1, 0, 1);
                                            g.DrawImage(apdat_.resCom_.img[345], maxX + ((main.AppData.GetFig(workI_[6])) * 8), posY);
                                        }
                                    }
                                }
                                // Each row's figure comes from its own workI_ slot: rows 0 to 3
                                // read workI_[3], [4], [5] and [7]. Slot 6 feeds the row 2 extra
                                // above, and slots 8 to 10 feed the reward panels.
                                shownValue = 0;
                                if (row == 0)
                                {
                                    shownValue = workI_[3];
                                }
                                else
                                {
                                    if (row == 1)
                                    {
                                        shownValue = workI_[4];
                                    }
                                    else
                                    {
                                        if (row == 2)
                                        {
                                            shownValue = workI_[5];
                                        }
                                        else
                                        {
                                            if (row == 3)
                                            {
                                                shownValue = workI_[7];
                                            }
                                        }
                                    }
                                }
                                // The value is passed through main.AppData.ClampMin with 0 before
                                // drawing. It is then placed at posX + 128 with trailing argument
                                // 4, the argument this file uses for numbers aligned to a
                                // right-hand x.
                                shownValue = main.AppData.ClampMin(shownValue, 0);
                                apdat_.DrawNumImage(g, 17, shownValue, posX + valueOffsetX, posY + 2, 0, 4);
                            }
                            // Guest shown in the experience panel. With a player list, the first
                            // element of playerList_[0] is cast to an int array, and its element 2
                            // is the guestData_ index. Without a list, the guest falls back to
                            // guestData_[0].
                            data.GuestData guest = null;
                            if (udat_.playerList_ != null)
                            {
                                int[] playerInfo = (int[])udat_.playerList_[0].ElementAt(0);
                                guest = apdat_.guestData_[playerInfo[2]];
                            }
                            else
                            {
                                guest = apdat_.guestData_[0];
                            }
                            // rewardOffsetX pushes panel 0's gained value to the right of the
                            // parameter meter.
                            int rewardOffsetX = 92;
                            for (int panel = 0; panel < 2; panel++)
                            {
                                // Panel origins derive from the stat rows: panel 0 sits at (58 -
                                // 10, 62 + 78) = (48, 140). Panel 1 moves 16 left and 29 down, to
                                // (32, 169).
                                posX = rowX - 10;
                                posY = rowY + 78;
                                if (panel == 1)
                                {
                                    posX += -16;
                                    posY += 29;
                                }
                                if (panel == 0)
                                {
                                    g.DrawImage(apdat_.resCom_.img[353], posX - 1, posY - 3);
                                    // Only for the zh-CN language code, an extra bold yellow
                                    // caption is drawn over the panel image at size 6. A temporary
                                    // Font is created and set on g, and its previous size is read.
                                    // That size is restored and the font set again before it is
                                    // disposed at the end of the block.
                                    if ((bririlin.unity.util.Language.GetLanguageCode() == "zh-CN"))
                                    {
                                        bririlin.unity.ui.Font smallFont = new bririlin.unity.ui.Font();
                                        int prevSize = smallFont.GetSize();
                                        smallFont.SetSize(6, true);
                                        g.SetFont(smallFont);
                                        g.SetColor(255, 255, 0);
                                        g.DrawStringBold("经验值", posX - 1 + 65, posY - 3 + 9, -16777216);
                                        smallFont.SetSize(prevSize, true);
                                        g.SetFont(smallFont);
                                        smallFont.Dispose();
                                    }
                                    // The guest's face, the guest's tournament character and that
                                    // character's rank icon are drawn at fixed offsets inside the
                                    // panel. The rank index comes from
                                    // GuestData.GetTmCharaRankIndex applied to workI_[10], the
                                    // same value the meter shows.
                                    Draw_icon(g, posX + 3 + 1, posY, 24, guest.id_);
                                    Draw_icon(g, posX + 150 - 49 - 65 - 14, posY - 2 + 16 + 1, 13, guest.tmUseChara_);
                                    int tmParam = workI_[10];
                                    int rankIndex = data.GuestData.GetTmCharaRankIndex(tmParam);
                                    Draw_icon(g, posX + 83 - 39, posY + 4 - 2, 23, rankIndex);
                                    Draw_tmParamMeter(g, posX + 83, posY + 4, tmParam);
                                    // The gained amount in workI_[8] appears from page 5 on. Only
                                    // while page_ is exactly 5 it is raised by the negated
                                    // GetParabolaValue of frame_ with ANIME_TBR_JT. From page 6
                                    // onwards it rests at its base y.
                                    if (page_ >= 5)
                                    {
                                        int jumpY = 0;
                                        if (page_ == 5)
                                        {
                                            jumpY = -((int)(game.GameUtil.GetParabolaValue(6f, ANIME_TBR_JT, frame_)));
                                        }
                                        apdat_.Draw_plusValue(g, posX + rewardOffsetX + 33 - 2, posY + 4 + jumpY, workI_[8], 9, 1);
                                    }
                                }
                                else
                                {
                                    // Prize panel: two fixed background images, then a caption,
                                    // then either a placeholder or the actual reward, depending on
                                    // how far page_ has advanced.
                                    g.DrawImage(apdat_.resCom_.img[354], posX - 4, posY - 2);
                                    g.DrawImage(apdat_.resCom_.img[355], posX + 64, posY + 4);
                                    string prizeLabel = string.Empty;
                                    // Caption choice: when itemData_ is set, code 3 or code 2 in a
                                    // one-match tournament uses the first key, and any other code
                                    // uses the second. When itemData_ is null, the third key is
                                    // used whatever the result. For example, code 2 in a
                                    // multi-match tournament with an item gives the second key.
                                    if (itemData_ != null)
                                    {
                                        if (((result == 2) && tmData.IsOneMatch()) || (result == 3))
                                        {
                                            prizeLabel = MyFormBase.LT("優勝賞品");
                                        }
                                        else
                                        {
                                            prizeLabel = MyFormBase.LT("賞品");
                                        }
                                    }
                                    else
                                    {
                                        prizeLabel = MyFormBase.LT("参加賞");
                                    }
                                    g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(254, 254, 0));
                                    // In English the caption is drawn at size 10. The push and the
                                    // pop are both guarded by the same En() test, so they stay
                                    // balanced.
                                    if (MyFormBase.En())
                                    {
                                        MyFormBase.PushFontSize(g, 10);
                                    }
                                    // The caption is anchored at posX + 61 with argument 4. The
                                    // reward content that follows starts at posX + 68, just to its
                                    // right.
                                    g.DrawString(prizeLabel, posX + 62 - 1, posY + 10, 4);
                                    if (MyFormBase.En())
                                    {
                                        MyFormBase.BackFontSize(g);
                                    }
                                    // Up to page 8 the reward is hidden behind a placeholder
                                    // string. From page 9 on, the item's icon and name, or the
                                    // point reward, are drawn. That is one page before the
                                    // characters switch to their result poses at page 10.
                                    if (page_ < 9)
                                    {
                                        int hiddenX = posX + 68;
                                        int hiddenY = posY + 9;
                                        g.SetColor(SC_WINDOW_BLACK);
                                        g.DrawString(MyFormBase.LT("？？？？？"), hiddenX, hiddenY);
                                    }
                                    else
                                    {
                                        if (itemData_ != null)
                                        {
                                            int itemX = posX + 68;
                                            int itemY = posY + 9;
                                            Draw_icon(g, itemX, itemY - 2, 3, itemData_.icon_);
                                            g.SetColor(SC_WINDOW_BLACK);
                                            if (MyFormBase.En())
                                            {
                                                MyFormBase.PushFontSize(g, 10);
                                            }
                                            g.DrawString(itemData_.name_, itemX + 19, itemY);
                                            if (MyFormBase.En())
                                            {
                                                MyFormBase.BackFontSize(g);
                                            }
                                        }
                                        else
                                        {
                                            // Without an item, the reward is the point amount in
                                            // workI_[9]. It is drawn as a plus value after icon
                                            // 18, and this layout starts 26 pixels further right
                                            // than the item one.
                                            int pointX = posX + 68 + 26;
                                            int pointY = posY + 9;
                                            int points = workI_[9];
                                            Draw_icon(g, pointX, pointY - 2, 18, 0);
                                            apdat_.Draw_plusValue(g, pointX + 19, pointY + 1, points, 9, 1);
                                        }
                                    }
                                }
                            }
                            // The confirm button sits at y 211 - 2 = 209 on x 120. Both of its
                            // flag arguments become true only from page 10, the same page at which
                            // the characters leave their frozen pose.
                            baseY = originY + 174 + 22 + 15;
                            bool ready = page_ >= 10;
                            Draw_btmMsg_touch(g, MyFormBase.LT("了解"), 120, baseY - 2, ready, ready, 0);
                            // Unlike type 38, this screen registers the 5 / 65556 touch entry on
                            // every frame, regardless of the tournament state.
                            surface.GameView.AddTouch(5, 65556);
                        }
                        else
                        {
                            if (type_ == 40)
                            {
                                // Tournament result screen. extraH = UPARROW_ADDH grows the window
                                // and the box. The box top moves up by half of it, spanning 73 -
                                // extraH / 2 to that value plus 110 + extraH, so the added height
                                // is split around the same centre.
                                int extraH = UPARROW_ADDH;
                                apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + extraH, 0, MyFormBase.LT("大会結果"));
                                apdat_.DrawBox(g, 17, 73 - extraH / 2, 219, 73 - extraH / 2 + 110 + extraH);
                                // IsOneMatch is read once here and decides which rival fills each
                                // round row below.
                                data.TMData tmData = apdat_.tmData_[udat_.tm_[2]];
                                bool oneMatch = tmData.IsOneMatch();
                                // value1_ drives the round marks. 0 draws only round 0, with the
                                // player on the second mark. 1 draws two rows, with the player on
                                // the first mark and then the second. 2 or more gives the player
                                // the first mark in both rows.
                                int result = value1_;
                                baseY = 71 - extraH / 2 - 1;
                                posX = 59;
                                posY = baseY;
                                g.SetColor(SC_WINDOW_BLACK);
                                g.DrawString(MyFormBase.LT("スコア"), posX, posY);
                                // The score from udat_.tm_[9] is drawn at posX + 117 = 176, on the
                                // same line as its label starting at x 59.
                                apdat_.DrawNumImage(g, 17, udat_.tm_[9], posX + 117, posY + 1, 0, 4);
                                baseX = 120;
                                baseY = 99 - extraH / 2 - 6;
                                // The player is resolved as on the type 39 screen, but without its
                                // null fallback, so playerList_ must be set whenever type 40 is
                                // shown.
                                int[] playerInfo = (int[])udat_.playerList_[0].ElementAt(0);
                                data.GuestData player = apdat_.guestData_[playerInfo[2]];
                                // Parallel arrays: index 0 pairs the blue colour with the first
                                // mark key, and index 1 pairs the red colour with the second. A
                                // single markIndex therefore picks both.
                                int[] markColors = new int[] { SC_WINDOW_BLUE, SC_WINDOW_RED }; string[] marks = new string[] { MyFormBase.LT("○"), MyFormBase.LT("×") };
                                int markIndex = 0;
                                // One row per round, 18 pixels apart. The second round row is
                                // skipped entirely when result is 0.
                                for (int round = 0; round < 2; round++)
                                {
                                    if (round == 1 && result == 0)
                                    {
                                        break;
                                    }
                                    posX = baseX;
                                    posY = baseY + 18 * round;
                                    Draw_icon(g, posX - 50 - 8, posY - 2, 24, player.id_);
                                    // The player's mark: round 0 uses the first mark when result
                                    // is at least 1, and round 1 uses it when result is at least
                                    // 2. For result 1, round 0 gets index 0 and round 1 gets index
                                    // 1.
                                    if (round == 0)
                                    {
                                        if (result >= 1)
                                        {
                                            markIndex = 0;
                                        }
                                        else
                                        {
                                            markIndex = 1;
                                        }
                                    }
                                    else
                                    {
                                        if (result >= 2)
                                        {
                                            markIndex = 0;
                                        }
                                        else
                                        {
                                            markIndex = 1;
                                        }
                                    }
                                    g.SetColor(markColors[markIndex]);
                                    g.DrawString(marks[markIndex], posX - 23 - 6, posY);
                                    g.SetColor(SC_WINDOW_BLACK);
                                    g.DrawString(MyFormBase.LT("─"), 120f, posY, 2);
                                    // The mark on the opponent side uses the same thresholds with
                                    // the indexes swapped, so it is always the opposite of the
                                    // player's mark in the same row.
                                    if (round == 0)
                                    {
                                        if (result >= 1)
                                        {
                                            markIndex = 1;
                                        }
                                        else
                                        {
                                            markIndex = 0;
                                        }
                                    }
                                    else
                                    {
                                        if (result >= 2)
                                        {
                                            markIndex = 1;
                                        }
                                        else
                                        {
                                            markIndex = 0;
                                        }
                                    }
                                    g.SetColor(markColors[markIndex]);
                                    g.DrawString(marks[markIndex], posX + 23 - 6, posY);
                                    // Rival choice: a one-match tournament shows ntmGuestData_[0]
                                    // in every row. Otherwise round 0 shows entry 1 and round 1
                                    // shows entry 0. Each entry is itself an index into
                                    // guestData_.
                                    int rivalIndex = 0;
                                    if (oneMatch)
                                    {
                                        rivalIndex = 0;
                                    }
                                    else
                                    {
                                        if (round == 0)
                                        {
                                            rivalIndex = 1;
                                        }
                                        else
                                        {
                                            rivalIndex = 0;
                                        }
                                    }
                                    data.GuestData rival = apdat_.guestData_[tmData.ntmGuestData_[rivalIndex]];
                                    Draw_icon(g, posX + 50 - 8, posY - 2, 25, rival.id_);
                                }
                                // Two gain rows at y 136 and 154. The first pairs its label with
                                // value2_, the second with value3_. Each gain is drawn as a plus
                                // value 100 pixels to the right of its label.
                                baseX = 70;
                                baseY = 136;
                                for (int row = 0; row < 2; row++)
                                {
                                    posX = baseX;
                                    posY = baseY + 18 * row;
                                    g.SetColor(SC_WINDOW_BLACK);
                                    if (row == 0)
                                    {
                                        g.DrawString(MyFormBase.LT("お店人気"), posX, posY);
                                    }
                                    else
                                    {
                                        g.DrawString("活動", posX, posY);
                                    }
                                    int gain = 0;
                                    if (row == 0)
                                    {
                                        gain = value2_;
                                    }
                                    else
                                    {
                                        gain = value3_;
                                    }
                                    apdat_.Draw_plusValue(g, posX + 100, posY + 1, gain, 9, 4);
                                }
                                // Characters at x 39 and 199 on y 167. Only result code 2 switches
                                // them to mode 3 with the twelve-frame two-step toggle. Every
                                // other code, including 3, leaves them in mode 0 at frame 0.
                                posY = 167;
                                for (int side = 0; side < 2; side++)
                                {
                                    posX = 39 + 160 * side;
                                    int charaMode = 0;
                                    int animFrame = 0;
                                    int charaIndex = 0;
                                    int charaDir = 0;
                                    if (side == 1)
                                    {
                                        charaIndex = 1;
                                        charaDir = 2;
                                    }
                                    else
                                    {
                                        if (side == 0)
                                        {
                                            charaIndex = 0;
                                            charaDir = 1;
                                        }
                                    }
                                    if (result == 2)
                                    {
                                        charaMode = 3;
                                        animFrame = ((frame_ % 12) / 6);
                                    }
                                    Draw_eventCharaFrame(g, posX, posY, charaIndex, charaMode, charaDir, animFrame);
                                }
                                // Prize line: code 2 picks the first caption key, and every other
                                // code picks the other key. itemData_ is read without a null test
                                // below, so this screen expects an item to be set.
                                string prizeLabel = string.Empty;
                                if (result == 2)
                                {
                                    prizeLabel = MyFormBase.LT("優勝賞品");
                                }
                                else
                                {
                                    prizeLabel = MyFormBase.LT("参加賞");
                                }
                                // The whole line is centred as one unit: prizeWidth = label width
                                // + 12 gap + 18 for the icon + name width. With a 40-pixel label
                                // and a 50-pixel name the total is 120. The label then starts at
                                // 60, the icon at 60 + 40 + 12 = 112, and the name is drawn with
                                // anchor 4 at the right edge 180.
                                int prizeWidth = font.StringWidth(prizeLabel) + 12 + 18 + font.StringWidth(itemData_.name_);
                                posX = 30;
                                posY = 172;
                                g.SetColor(SC_WINDOW_BLACK);
                                g.DrawString(prizeLabel, 120 - prizeWidth / 2, posY);
                                posX = 120;
                                Draw_icon(g, 120 - prizeWidth / 2 + font.StringWidth(prizeLabel) + 12, posY - 2, 3, itemData_.icon_);
                                g.SetColor(SC_WINDOW_BLACK);
                                g.DrawString(itemData_.name_, 120 + prizeWidth / 2, posY, 4);
                                baseY = 195;
                                // Here the confirm button gets true for both flags from the first
                                // frame. The touch registered afterwards uses id 2 with
                                // TouchOption.Create(2).
                                Draw_btmMsg_touch(g, MyFormBase.LT("了解"), 120, baseY - 2, true, true, 0);
                                surface.GameView.AddTouch(2, bririlin.unity.surface.TouchOption.Create(2));
                            }
                            else
                            {
                                // Types 41 and 42 share the tournament bonus-list helper, which
                                // receives type_ to tell the two apart.
                                if (type_ == 41 || type_ == 42)
                                {
                                    Draw_tmBonusListCommon(g, type_);
                                }
                                else
                                {
                                    if (type_ == 43)
                                    {
                                        // Seasonal activity setup screen. It shows a header with
                                        // the activity name, two selectable option rows (the game
                                        // row and the member row), an explanation and cost box,
                                        // and two bottom buttons.
                                        int extraH = 28;
                                        apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + extraH, 0, MyFormBase.LT("季節イベント"), 0);
                                        apdat_.DrawBox(g, 17, 56, 223, 143);
                                        data.ActivityData activity = activityData_;
                                        // The game comes from udat_.GetVacanceGameData and the
                                        // member list from udat_.activityCapList_. GetBaseGameData
                                        // is called on gameData directly, so gameData must be set
                                        // when this screen is drawn.
                                        data.GameData gameData = udat_.GetVacanceGameData();
                                        data.BaseGameData baseGame = gameData.GetBaseGameData();
                                        java.util.Vector capList = udat_.activityCapList_;
                                        int offsetX = -3;
                                        baseX = 44 + offsetX;
                                        baseY = 59;
                                        g.SetColor(SC_WINDOW_BLACK);
                                        g.SetColor(SC_WINDOW_NEW_BLACK);
                                        // The activity name is drawn on x 120 at y 55 with anchor
                                        // 2, and the two president portraits follow at the same
                                        // height.
                                        g.DrawString(activity.name_, 120f, baseY - 4, 2);
                                        Draw_twoFaceCharaIcon_president(g, 50, 68, baseY - 6, 1, 1);
                                        baseX = 24;
                                        baseY = 73;
                                        // Two option rows 40 pixels apart, at y 73 and 113.
                                        // select_ values 0 and 1 refer to these rows, and 2 and 3
                                        // refer to the bottom buttons.
                                        for (int option = 0; option < 2; option++)
                                        {
                                            posX = baseX;
                                            posY = baseY + 40 * option;
                                            bool selected = option == select_;
                                            // The highlight state picks between two consecutive
                                            // background images, 348 for a normal row and 349 for
                                            // the selected one.
                                            g.DrawImage(apdat_.resCom_.img[348 + (selected ? 1 : 0)], posX, posY);
                                            bririlin.unity.surface.TouchOption touch = bririlin.unity.surface.TouchOption.Create().Margin(20, 20, 10, 10);
                                            // Each row registers a 191 by 38 touch area with
                                            // margins 20, 20, 10 and 10, and id 131072 | option.
                                            // Option 0 therefore yields 131072 and option 1 yields
                                            // 131073, so the low part carries the row index that
                                            // select_ is compared with.
                                            surface.GameView.AddTouch(g, 27, posX, posY, 191, 38, 131072 | option, touch);
                                            // Images 346 and 347 are the per-row icons, one for
                                            // each option index.
                                            g.DrawImage(apdat_.resCom_.img[346 + option], posX + 15 - 3, posY + 15 - 2);
                                            if (option == 0)
                                            {
                                                // Option 0 shows the game's icon and name, then its
                                                // mapchip preview. baseGame and gameData are each
                                                // null-tested around the parts that use them.
                                                int iconX = posX + 62 - 4;
                                                int iconY = posY + 12;
                                                if (baseGame != null)
                                                {
                                                    Draw_icon(g, iconX, iconY, 6, baseGame.icon_);
                                                }
                                                g.SetColor(SC_WINDOW_NEW_BLACK);
                                                if (MyFormBase.En())
                                                {
                                                    MyFormBase.PushFontSize(g, 10);
                                                }
                                                if (gameData != null)
                                                {
                                                    g.DrawString(gameData.name_, iconX + 22, iconY + 2, 1);
                                                }
                                                if (MyFormBase.En())
                                                {
                                                    MyFormBase.BackFontSize(g);
                                                }
                                                if (baseGame != null)
                                                {
                                                    // The preview is animated only on the highlighted
                                                    // row: GetGameDisplayModeUpdate is called with
                                                    // frame_ when selected. Otherwise displayMode stays
                                                    // null and is passed on as null.
                                                    int[] displayMode = null;
                                                    if (selected)
                                                    {
                                                        displayMode = game.GameMachine.GetGameDisplayModeUpdate(baseGame, frame_);
                                                    }
                                                    data.MapchipData mapchip = apdat_.mapchipData_[baseGame.mapchipDataId_];
                                                    data.MapchipData.Draw_mapchip(g, iconX + 96 - 14, iconY - 1 + 1, 0, mapchip, 1, displayMode, 0);
                                                }
                                            }
                                            else
                                            {
                                                // Option 1 shows the member count at posX + 42. An
                                                // image follows GetFig(count) * 8 + 3 pixels to the
                                                // right, the same digit-width spacing used for the
                                                // type 39 best value.
                                                int countX = posX + 42;
                                                int countY = posY + 11;
                                                int count = capList.Size();
                                                apdat_.DrawNumImage(g, 16, count, countX, countY, 0, 1);
                                                int digitsW = ((main.AppData.GetFig(count)) * 8);
                                                g.DrawImage(apdat_.resCom_.img[265], countX + digitsW + 3, countY + 3 + 1);
                                                int memberX = posX + 40 + 36;
                                                int memberY = posY + 14 + 18;
                                                // Members are laid out 16 pixels apart starting at
                                                // posX + 76. Members with a non-zero charaType_ use
                                                // motion 12 instead of 0, and charaType_ 1 also
                                                // shifts 2 pixels left. While the member row is
                                                // selected, the motions become 8 and 14 and
                                                // animIndex follows frame_; otherwise animIndex
                                                // stays 0.
                                                for (int memberIdx = 0; memberIdx < capList.Size(); memberIdx++)
                                                {
                                                    data.GuestData member = (data.GuestData)(capList.ElementAt(memberIdx));
                                                    int charaX = memberX + 16 * memberIdx;
                                                    int charaY = memberY;
                                                    if (member.charaType_ == 1)
                                                    {
                                                        charaX += -2;
                                                    }
                                                    int motion = member.charaType_ == 0 ? 0 : 12;
                                                    int animIndex = 0;
                                                    if (select_ == 1)
                                                    {
                                                        motion = member.charaType_ == 0 ? 8 : 14;
                                                        animIndex = game.Human.GetAnimeIndex(motion, frame_);
                                                    }
                                                    // The aura effect is drawn before the member, so the
                                                    // member sprite is painted over it. Its frame comes
                                                    // from udat_.GetAuraFrame of frame2_, not frame_.
                                                    if (member.IsAura())
                                                    {
                                                        int auraFrame = udat_.GetAuraFrame(frame2_);
                                                        apdat_.DrawSeb(g, charaX, charaY + 2, apdat_.resEffect_.seb[5], apdat_.resEffect_.img[10], auraFrame);
                                                    }
                                                    // Motion 14 only arises for a non-zero charaType_
                                                    // while the member row is selected. It adds the
                                                    // first resClerk_ sequence, drawn before the member
                                                    // at the same position.
                                                    if (motion == 14)
                                                    {
                                                        apdat_.resClerk_.seb[0].Draw(g, charaX, charaY, apdat_.resClerk_.img, 0);
                                                    }
                                                    // SetDispPlayerData prepares the member for the
                                                    // DrawDispPlayer call that follows. The two run per
                                                    // member, with the setup first.
                                                    game.UserData.SetDispPlayerData(motion, member, animIndex, 2, frame2_);
                                                    game.UserData.DrawDispPlayer(g, charaX, charaY, 0, animIndex);
                                                    // Members whose isJoinGameRoom_ is false get image
                                                    // 147 drawn 10 pixels left of them and 35 pixels
                                                    // above.
                                                    if (!member.isJoinGameRoom_)
                                                    {
                                                        g.DrawImage(apdat_.resCom_.img[147], charaX - 10, charaY - 35);
                                                    }
                                                }
                                            }
                                            // Cursor sequence 21 marks the highlighted option row
                                            // at its left edge, 18 pixels down.
                                            if (option == select_)
                                            {
                                                apdat_.resCom_.seb[21].Draw(g, posX, posY + 18, apdat_.resCom_.img, -1);
                                            }
                                        }
                                        // Explanation and cost box from (20, 145) to (219, 199),
                                        // since 145 + 94 - 42 + 2 = 199.
                                        baseX = 20;
                                        baseY = 145;
                                        apdat_.DrawBox(g, baseX, baseY, baseX + 199, baseY + 94 - 42 + 2, 1);
                                        for (int line = 0; line < 3; line++)
                                        {
                                            posY = baseY + 16 + 17 * line;
                                            if (line == 0)
                                            {
                                                posY += 9;
                                            }
                                            if (line == 0)
                                            {
                                                g.SetColor(SC_WINDOW_BLACK);
                                                // In English the explanation is shrunk by character
                                                // count: 40 or more gives size 10, 35 to 39 gives
                                                // size 11, and shorter text gives size 12. The
                                                // single BackFontSize after drawing matches
                                                // whichever push ran.
                                                if (MyFormBase.En())
                                                {
                                                    if (activity.explain_.Length >= 40)
                                                    {
                                                        MyFormBase.PushFontSize(g, 10);
                                                    }
                                                    else
                                                    {
                                                        if (activity.explain_.Length >= 35)
                                                        {
                                                            MyFormBase.PushFontSize(g, 11);
                                                        }
                                                        else
                                                        {
                                                            MyFormBase.PushFontSize(g, 12);
                                                        }
                                                    }
                                                    g.DrawString(activity.explain_, 120f, posY, 2);
                                                    MyFormBase.BackFontSize(g);
                                                }
                                                else
                                                {
                                                    g.DrawString(activity.explain_, 120f, posY, 2);
                                                }
                                            }
                                            else
                                            {
                                                if (line == 1)
                                                {
                                                    continue;
                                                }
                                                else
                                                {
                                                    g.SetColor(SC_WINDOW_BLACK);
                                                    // The cost label is drawn at x 68. The amount goes
                                                    // to posX + 143, and posX still holds 24 from the
                                                    // last pass of the option loop, so the amount lands
                                                    // at x 167.
                                                    g.DrawString(MyFormBase.LT("費用"), 68f, posY, 1);
                                                    int cost = 0;
                                                    // Total cost is the activity's own GetCost, plus the
                                                    // game's join cost, plus each listed member's join
                                                    // cost. For example, 300 + 100 with two members at
                                                    // 50 each gives 500. With an empty member list only
                                                    // the first two terms count.
                                                    cost += activity.GetCost() + gameData.GetActivityJoinCost();
                                                    for (int companionIdx = 0; companionIdx < capList.Size(); companionIdx++)
                                                    {
                                                        data.GuestData companion = (data.GuestData)(capList.ElementAt(companionIdx));
                                                        cost += companion.GetActivityJoinCost();
                                                    }
                                                    // The amount is drawn in colour 11 when
                                                    // apdat_.ChPayMoney returns true for the total, and
                                                    // in colour 14 when it returns false.
                                                    int moneyColor = apdat_.ChPayMoney(cost) ? 11 : 14;
                                                    apdat_.Draw_money(g, posX + 187 - 44, posY + 1, cost, moneyColor, 4);
                                                }
                                            }
                                        }
                                        // Two buttons at y 213, on x 70 and 170. Button 0
                                        // corresponds to select_ 2 and button 1 to select_ 3, and
                                        // the same 2 + button value is passed as each button's id.
                                        posY = 213;
                                        int buttonOffset = 50;
                                        for (int button = 0; button < 2; button++)
                                        {
                                            posX = button == 0 ? 120 - buttonOffset : 120 + buttonOffset;
                                            bool buttonSelected = select_ == 2 + button;
                                            string buttonLabel = button == 0 ? MyFormBase.LT("開催する") : MyFormBase.LT("考え直す");
                                            bririlin.unity.surface.TouchOption buttonTouch = bririlin.unity.surface.TouchOption.Create();
                                            // Each button's touch area gets 30-pixel margins on
                                            // all four sides and flag 256.
                                            buttonTouch.Margin(30, 30, 30, 30);
                                            buttonTouch.Flag(256);
                                            Draw_btmMsg_touch(g, buttonLabel, posX, posY, buttonSelected, buttonSelected, SC_WINDOW_BLACK, 2 + button, buttonTouch);
                                        }
                                    }
                                    else
                                    {
                                        // Type 44 and type 50 share the game-selection helper.
                                        if (type_ == 44)
                                        {
                                            Draw_gameSelectCommon(g, type_);
                                        }
                                        else
                                        {
                                            // Types 45 and 46, and TYPE_DEVEL_NV_SELE_DEVELOPER
                                            // further down, share the guest-selection helper.
                                            if (type_ == 45 || type_ == 46)
                                            {
                                                Draw_guestSelectCommon(g, type_);
                                            }
                                            else
                                            {
                                                if (type_ == 47)
                                                {
                                                    Draw_eventCommon(g, type_);
                                                }
                                                else
                                                {
                                                    if (type_ == 48)
                                                    {
                                                        // Game development screen. The title formats page_ +
                                                        // 1 into its placeholder over a fixed total of two,
                                                        // so page_ 0 and 1 are the two pages. The title-bar
                                                        // arrow is drawn on both pages.
                                                        string title = MyFormBase.LT("ゲーム開発 <0>/2", page_ + 1);
                                                        apdat_.DrawWindow(g, DEF_WSIZE_W8, DEF_WSIZE_H8, 0, title);
                                                        apdat_.DrawBox(g, 11, 64, 230, 195);
                                                        Draw_titleBarArrow(g, DEF_WSIZE_W8, DEF_WSIZE_H8);
                                                        // GetBaseGameData is called on the development game
                                                        // without a null test, so a game must already be
                                                        // assigned when this screen is drawn.
                                                        data.GameData gameData = udat_.GetGameDevelGameData();
                                                        data.BaseGameData baseGame = gameData.GetBaseGameData();
                                                        data.GuestData developer = udat_.GetGameDevelDeveloperData();
                                                        baseY = 60;
                                                        g.SetColor(SC_WINDOW_BLACK);
                                                        g.DrawString(MyFormBase.LT("新しいゲームを開発"), 120f, baseY, 2);
                                                        int iconOffset = 80;
                                                        Draw_twoFaceCharaIcon(g, 120 - iconOffset, 120 + iconOffset, baseY + 3, 1);
                                                        // Page 0 holds the three editable slots. Other pages
                                                        // skip them and only show the development info body.
                                                        if (page_ == 0)
                                                        {
                                                            baseX = 21;
                                                            baseY = 83;
                                                            // Slot layout: slot 0 at (21, 83) is 84 by 74, slot
                                                            // 1 at (112, 84) is 108 by 40, and slot 2 at (112,
                                                            // 132) is 108 by 26. The slot indexes double as
                                                            // select_ values 0 to 2, and 3 is the develop
                                                            // button.
                                                            for (int slot = 0; slot < 3; slot++)
                                                            {
                                                                posX = baseX;
                                                                posY = baseY;
                                                                int slotW = 0;
                                                                int slotH = 0;
                                                                if (slot == 0)
                                                                {
                                                                    posX = baseX;
                                                                    posY = baseY;
                                                                    slotW = 84;
                                                                    slotH = 74;
                                                                }
                                                                else
                                                                {
                                                                    if (slot == 1)
                                                                    {
                                                                        posX = baseX + 91;
                                                                        posY = baseY + 1;
                                                                        slotW = 108;
                                                                        slotH = 40;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (slot == 2)
                                                                        {
                                                                            posX = baseX + 91;
                                                                            posY = baseY + 49;
                                                                            slotW = 108;
                                                                            slotH = 26;
                                                                        }
                                                                    }
                                                                }
                                                                Draw_selectFrame(g, posX, posY, slotW, slotH, slot == select_);
                                                                bririlin.unity.surface.TouchOption slotTouch = bririlin.unity.surface.TouchOption.Create().Margin(10, 10, 10, 10);
                                                                // Touch ids follow the same option scheme, 131072 |
                                                                // slot, giving 131072, 131073 and 131074 for the
                                                                // three slots.
                                                                surface.GameView.AddTouch(g, 27, posX, posY, slotW, slotH, 131072 | slot, slotTouch);
                                                                if (slot == 0)
                                                                {
                                                                    // The mapchip preview is clipped to the slot
                                                                    // rectangle, and the clip is popped before the icon
                                                                    // and name are drawn over it.
                                                                    g.ClipRect(posX, posY, slotW, slotH, true);
                                                                    data.MapchipData.DrawMapchip2(g, posX + slotW / 2 - 6, posY + slotH / 2 - 3, baseGame.mapchipDataId_, 0);
                                                                    g.PopClip();
                                                                    Draw_icon(g, posX + 5, posY + 6 - 2, 6, baseGame.icon_);
                                                                    g.SetColor(SC_WINDOW_BLACK);
                                                                    g.DrawString(baseGame.name_, posX + slotW / 2, posY + slotH - 18, 2);
                                                                }
                                                                else
                                                                {
                                                                    if (slot == 1)
                                                                    {
                                                                        // Slot 1 shows the developer. Size 10 is pushed
                                                                        // twice: once for the caption, popped at once, then
                                                                        // again for the name. The second push stays in
                                                                        // effect until the BackFontSize after the language
                                                                        // test.
                                                                        g.SetColor(SC_WINDOW_BLUE);
                                                                        MyFormBase.PushFontSize(g, 10);
                                                                        g.DrawString(MyFormBase.LT("開発者"), posX + 9, posY + 6);
                                                                        MyFormBase.BackFontSize(g);
                                                                        g.SetColor(SC_WINDOW_BLACK);
                                                                        MyFormBase.PushFontSize(g, 10);
                                                                        int nameOffsetY = 0;
                                                                        int nameOffsetX = 0;
                                                                        // For en-US, the name is measured at size 10 and one
                                                                        // more size is pushed in 10-pixel width steps. Width
                                                                        // 90 and up gives size 7, moved 1 left and 2 down.
                                                                        // 80 to 89 gives size 8, 2 down. 70 to 79 gives size
                                                                        // 9 and 60 to 69 gives size 10, both 1 down. 50 to
                                                                        // 59 gives size 11, and narrower names get size 10.
                                                                        // Every path pushes exactly once, and the
                                                                        // BackFontSize right after drawing removes it.
                                                                        if (bririlin.unity.util.Language.GetLanguageCode() == "en-US")
                                                                        {
                                                                            bririlin.unity.ui.Font nameFont = g.GetFont(null);
                                                                            if (nameFont.StringWidth(developer.name_) >= 90)
                                                                            {
                                                                                MyFormBase.PushFontSize(g, 7);
                                                                                nameOffsetY = 2;
                                                                                nameOffsetX = 1;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (nameFont.StringWidth(developer.name_) >= 80)
                                                                                {
                                                                                    MyFormBase.PushFontSize(g, 8);
                                                                                    nameOffsetY = 2;
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (nameFont.StringWidth(developer.name_) >= 70)
                                                                                    {
                                                                                        MyFormBase.PushFontSize(g, 9);
                                                                                        nameOffsetY = 1;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (nameFont.StringWidth(developer.name_) >= 60)
                                                                                        {
                                                                                            MyFormBase.PushFontSize(g, 10);
                                                                                            nameOffsetY = 1;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (nameFont.StringWidth(developer.name_) >= 50)
                                                                                            {
                                                                                                MyFormBase.PushFontSize(g, 11);
                                                                                                nameOffsetY = 0;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                MyFormBase.PushFontSize(g, 10);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            g.DrawString(developer.name_, posX + 7 - nameOffsetX, posY + 23 + nameOffsetY);
                                                                            MyFormBase.BackFontSize(g);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Other languages draw the name two pixels further
                                                                            // right at the size-10 setting; nameOffsetY is still
                                                                            // 0 on this path.
                                                                            g.DrawString(developer.name_, posX + 9, posY + 23 + nameOffsetY);
                                                                        }
                                                                        // This pop removes the size-10 push made before the
                                                                        // language test, on both paths.
                                                                        MyFormBase.BackFontSize(g);
                                                                        // The developer sprite is set up with motion 0 and
                                                                        // frame2_, then drawn at the slot's right side, at
                                                                        // posX + 91 and posY + 34.
                                                                        game.UserData.SetDispPlayerData(0, developer, 0, 2, frame2_);
                                                                        game.UserData.DrawDispPlayer(g, posX + 91, posY + 34, 0, 0);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (slot == 2)
                                                                        {
                                                                            g.SetColor(SC_WINDOW_BLUE);
                                                                            MyFormBase.PushFontSize(g, 10);
                                                                            g.DrawString(MyFormBase.LT("ｱｲﾃﾑ"), posX + 8, posY + 8);
                                                                            MyFormBase.BackFontSize(g);
                                                                            g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 217, 85));
                                                                            MyFormBase.PushFontSize(g, 10);
                                                                            g.DrawStringBold(MyFormBase.LT("個使用"), posX + 96, posY + 8 + 1, bririlin.unity.ui.Graphics.GetColorOfRGB(104, 74, 34), 4);
                                                                            MyFormBase.BackFontSize(g);
                                                                            // The item count shown is the list size minus one,
                                                                            // floored at 0: sizes 0 and 1 show 0, and a size of
                                                                            // 4 shows 3.
                                                                            int itemCount = udat_.develBtmItemList_.Size() <= 1 ? 0 : udat_.develBtmItemList_.Size() - 1;
                                                                            apdat_.DrawNumImage(g, 8, itemCount, posX + 60, posY + 7, 0, 4);
                                                                        }
                                                                    }
                                                                }
                                                                // Cursor sequence 21 is drawn at the left edge of
                                                                // the highlighted slot, at half its height plus 3.
                                                                if (slot == select_)
                                                                {
                                                                    apdat_.resCom_.seb[21].Draw(g, posX - 3, posY + slotH / 2 + 3, apdat_.resCom_.img, -1);
                                                                }
                                                            }
                                                            // The development info body is drawn with mode 0 on
                                                            // page 0 and mode 1 on any other page.
                                                            Draw_gameDevelInfoInBody(g, type_, 0, gameData);
                                                        }
                                                        else
                                                        {
                                                            Draw_gameDevelInfoInBody(g, type_, 1, gameData);
                                                        }
                                                        // The develop button sits at y 210. It is
                                                        // highlighted when select_ is 3 and carries id 3,
                                                        // touch flag 272 and 30-pixel margins. The explicit
                                                        // return ends the call here.
                                                        baseY = 212;
                                                        string developLabel = MyFormBase.LT("開発する!");
                                                        bririlin.unity.surface.TouchOption developTouch = bririlin.unity.surface.TouchOption.Create();
                                                        developTouch.Flag(272);
                                                        developTouch.Margin(30, 30, 30, 30);
                                                        Draw_btmMsg_touch(g, developLabel, 120, baseY - 2, select_ == 3, select_ == 3, SC_WINDOW_BLACK, 3, developTouch);
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        // The developer, game and item pickers of the
                                                        // development flow reuse the shared selection
                                                        // helpers, each receiving type_.
                                                        if (type_ == TYPE_DEVEL_NV_SELE_DEVELOPER)
                                                        {
                                                            Draw_guestSelectCommon(g, type_);
                                                        }
                                                        else
                                                        {
                                                            if (type_ == 50)
                                                            {
                                                                Draw_gameSelectCommon(g, type_);
                                                            }
                                                            else
                                                            {
                                                                if (type_ == TYPE_DEVEL_NV_SELE_ITEM)
                                                                {
                                                                    Draw_itemSelectCommon(g, type_);
                                                                }
                                                                else
                                                                {
                                                                    if (type_ == TYPE_DEVEL_NV_ANIME)
                                                                    {
                                                                        Draw_eventCommon(g, type_);
                                                                    }
                                                                    else
                                                                    {
                                                                        // TYPE_DEVEL_NV_ANIME_ITEM is the one development
                                                                        // step with its own dedicated drawing method,
                                                                        // Draw_devel.
                                                                        if (type_ == TYPE_DEVEL_NV_ANIME_ITEM)
                                                                        {
                                                                            Draw_devel(g);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (type_ == TYPE_DEVEL_NV_DEVELSTART)
                                                                            {
                                                                                Draw_eventCommon(g, type_);
                                                                            }
                                                                            else
                                                                            {
                                                                                // Parameter-up (TYPE_DEVEL_NV_PARAMUP and 57) and
                                                                                // new-game screens share one layout. finished comes
                                                                                // from workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] being
                                                                                // 1 and is forced true for TYPE_DEVEL_NV_NEWGAME. It
                                                                                // controls the title arrow, the message, the
                                                                                // character poses, the bottom button and whether a
                                                                                // screen-wide touch is added.
                                                                                if (type_ == TYPE_DEVEL_NV_PARAMUP || type_ == 57 || type_ == TYPE_DEVEL_NV_NEWGAME)
                                                                                {
                                                                                    bool finished = workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] == 1;
                                                                                    if (type_ == TYPE_DEVEL_NV_NEWGAME)
                                                                                    {
                                                                                        finished = true;
                                                                                    }
                                                                                    // The new-game screen shows gameData_ instead of the
                                                                                    // game under development. The developer is read from
                                                                                    // udat_ in both cases, and GetBaseGameData is called
                                                                                    // without a null test.
                                                                                    data.GameData gameData = udat_.GetGameDevelGameData();
                                                                                    if (type_ == TYPE_DEVEL_NV_NEWGAME)
                                                                                    {
                                                                                        gameData = gameData_;
                                                                                    }
                                                                                    data.BaseGameData baseGame = gameData.GetBaseGameData();
                                                                                    data.GuestData developer = udat_.GetGameDevelDeveloperData();
                                                                                    string title = MyFormBase.LT("ゲーム開発 <0>/2", page_ + 1);
                                                                                    apdat_.DrawWindow(g, DEF_WSIZE_W8, DEF_WSIZE_H8, 0, title);
                                                                                    apdat_.DrawBox(g, 11, 64, 230, 195);
                                                                                    if (finished)
                                                                                    {
                                                                                        Draw_titleBarArrow(g, DEF_WSIZE_W8, DEF_WSIZE_H8);
                                                                                    }
                                                                                    baseY = 61;
                                                                                    string message = string.Empty;
                                                                                    // Parameter-up types pick one message key before
                                                                                    // finished becomes true and another after it. The
                                                                                    // new-game screen has its own key. Only these three
                                                                                    // types reach this branch, so message is never left
                                                                                    // empty.
                                                                                    if (type_ == TYPE_DEVEL_NV_PARAMUP || type_ == 57)
                                                                                    {
                                                                                        message = finished ? MyFormBase.LT("ﾛｹｰｼｮﾝﾃｽﾄを実行しよう!") : MyFormBase.LT("新しいゲームが完成!!");
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (type_ == TYPE_DEVEL_NV_NEWGAME)
                                                                                        {
                                                                                            message = MyFormBase.LT("ﾛｹｰｼｮﾝﾃｽﾄが完了しました!");
                                                                                        }
                                                                                    }
                                                                                    g.SetColor(SC_WINDOW_BLACK);
                                                                                    g.DrawString(message, 120f, baseY, 2);
                                                                                    // Character strip: a 240 by 20 clip starting at y 61
                                                                                    // + 25 - 30 = 56. The characters sit at y 86 and at
                                                                                    // x 31 and 209, that is 120 minus and plus half of
                                                                                    // charaSpan 178.
                                                                                    g.ClipRect(0f, baseY + 25 - 30, 240f, 20f, true);
                                                                                    int charaSpan = 178;
                                                                                    for (int side = 0; side < 2; side++)
                                                                                    {
                                                                                        posX = 120 - charaSpan / 2 + charaSpan * side;
                                                                                        posY = baseY + 25;
                                                                                        int charaIndex = side == 0 ? 0 : 1;
                                                                                        int charaMode = 0;
                                                                                        int charaDir = side == 0 ? 1 : 2;
                                                                                        int animFrame = 0;
                                                                                        // The new-game screen uses mode 1, toggling every 3
                                                                                        // frames: (frame_ % 6) / 3 is 0 for frames 0 to 2
                                                                                        // and 1 for frames 3 to 5. A finished parameter-up
                                                                                        // uses mode 3, toggling every 6 frames. An
                                                                                        // unfinished one stays in mode 0 at frame 0.
                                                                                        if (type_ == TYPE_DEVEL_NV_NEWGAME)
                                                                                        {
                                                                                            charaMode = 1;
                                                                                            animFrame = ((frame_ % 6) / 3);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (finished)
                                                                                            {
                                                                                                charaMode = 3;
                                                                                                animFrame = ((frame_ % 12) / 6);
                                                                                            }
                                                                                        }
                                                                                        Draw_eventCharaFrame(g, posX, posY, charaIndex, charaMode, charaDir, animFrame);
                                                                                    }
                                                                                    g.PopClip();
                                                                                    // Page 0 repeats the type 48 slots without the item
                                                                                    // slot and without highlight, since Draw_selectFrame
                                                                                    // gets false for both. Slot 1 is 73 tall here,
                                                                                    // covering the space that slots 1 and 2 share on the
                                                                                    // edit screen.
                                                                                    if (page_ == 0)
                                                                                    {
                                                                                        baseX = 21;
                                                                                        baseY = 83;
                                                                                        for (int slot = 0; slot < 2; slot++)
                                                                                        {
                                                                                            posX = baseX;
                                                                                            posY = baseY;
                                                                                            int slotW = 0;
                                                                                            int slotH = 0;
                                                                                            if (slot == 0)
                                                                                            {
                                                                                                posX = baseX;
                                                                                                posY = baseY;
                                                                                                slotW = 84;
                                                                                                slotH = 74;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (slot == 1)
                                                                                                {
                                                                                                    posX = baseX + 91;
                                                                                                    posY = baseY + 1;
                                                                                                    slotW = 108;
                                                                                                    slotH = 73;
                                                                                                }
                                                                                            }
                                                                                            Draw_selectFrame(g, posX, posY, slotW, slotH, false);
                                                                                            if (slot == 0)
                                                                                            {
                                                                                                g.ClipRect(posX, posY, slotW, slotH, true);
                                                                                                data.MapchipData.DrawMapchip2(g, posX + slotW / 2 - 6, posY + slotH / 2 - 3, baseGame.mapchipDataId_, 0);
                                                                                                g.PopClip();
                                                                                                Draw_icon(g, posX + 5, posY + 6 - 2, 6, baseGame.icon_);
                                                                                                g.SetColor(SC_WINDOW_BLACK);
                                                                                                g.DrawString(baseGame.name_, posX + slotW / 2, posY + slotH - 18, 2);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (slot == 1)
                                                                                                {
                                                                                                    // For parameter-up types, slot 1 shows the
                                                                                                    // developer's name and sprite, then icon 19 with the
                                                                                                    // first PARAM_NAME entry beside it. en-US draws that
                                                                                                    // entry at size 8, one pixel lower.
                                                                                                    if (type_ == TYPE_DEVEL_NV_PARAMUP || type_ == 57)
                                                                                                    {
                                                                                                        g.SetColor(SC_WINDOW_BLUE);
                                                                                                        MyFormBase.PushFontSize(g, 10);
                                                                                                        g.DrawString(MyFormBase.LT("開発者"), posX + 9, posY + 6);
                                                                                                        MyFormBase.BackFontSize(g);
                                                                                                        g.SetColor(SC_WINDOW_BLACK);
                                                                                                        MyFormBase.PushFontSize(g, 10);
                                                                                                        g.DrawString(developer.name_, posX + 9, posY + 23);
                                                                                                        MyFormBase.BackFontSize(g);
                                                                                                        game.UserData.SetDispPlayerData(0, developer, 0, 2, frame2_);
                                                                                                        game.UserData.DrawDispPlayer(g, posX + 91, posY + 34, 0, 0);
                                                                                                        Draw_icon(g, posX + 11, posY + 45 - 2, 19, 0);
                                                                                                        g.SetColor(SC_WINDOW_BLACK);
                                                                                                        if (bririlin.unity.util.Language.GetLanguageCode() == "en-US")
                                                                                                        {
                                                                                                            MyFormBase.PushFontSize(g, 8);
                                                                                                            g.DrawString(data.GuestData.PARAM_NAME[0], posX + 11 + 18, posY + 46);
                                                                                                            MyFormBase.BackFontSize(g);
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            g.DrawString(data.GuestData.PARAM_NAME[0], posX + 11 + 18, posY + 45);
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // The new-game screen turns slot 1 into a rename
                                                                                                        // field centred on x 166, with the name text at y
                                                                                                        // 119. The highlight box is nameW + 8 = 92 wide,
                                                                                                        // starting at x 120 and y 117, and its touch area
                                                                                                        // uses the same rectangle.
                                                                                                        if (type_ == TYPE_DEVEL_NV_NEWGAME)
                                                                                                        {
                                                                                                            int nameX = posX + 54;
                                                                                                            int nameY = posY + 35;
                                                                                                            g.SetColor(SC_WINDOW_BLUE);
                                                                                                            g.DrawString(MyFormBase.LT("名前変更"), nameX, nameY - 20, 2);
                                                                                                            int nameW = 84;
                                                                                                            if (select_ == 1)
                                                                                                            {
                                                                                                                g.SetColor(SC_WINDOW_SELECT);
                                                                                                                g.FillRect(nameX - (nameW + 8) / 2, nameY - 2, nameW + 8, 16f);
                                                                                                            }
                                                                                                            bririlin.unity.surface.TouchOption nameTouch = bririlin.unity.surface.TouchOption.Create(256).Margin(20, 20, 10, 10);
                                                                                                            // Id 131073 is 131072 | 1, the value slot 1 carries
                                                                                                            // in the option scheme. The highlight box and the
                                                                                                            // cursor appear when select_ is 1.
                                                                                                            surface.GameView.AddTouch(g, 27, nameX - (nameW + 8) / 2, nameY - 2, nameW + 8, 16, 131073, nameTouch);
                                                                                                            g.SetColor(SC_WINDOW_BLACK);
                                                                                                            g.DrawString(gameData.name_, nameX, nameY, 2);
                                                                                                            if (select_ == 1)
                                                                                                            {
                                                                                                                apdat_.resCom_.seb[21].Draw(g, nameX - (nameW + 8) / 2 - 5, nameY + 8, apdat_.resCom_.img, -1);
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        Draw_gameDevelInfoInBody(g, type_, 0, gameData);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        Draw_gameDevelInfoInBody(g, type_, 1, gameData);
                                                                                    }
                                                                                    baseY = 212;
                                                                                    // The new-game screen ends with an OK button,
                                                                                    // highlighted when select_ is 0 and carrying id 0
                                                                                    // with flag 272.
                                                                                    if (type_ == TYPE_DEVEL_NV_NEWGAME)
                                                                                    {
                                                                                        string okLabel = MyFormBase.LT("了解");
                                                                                        bririlin.unity.surface.TouchOption okTouch = bririlin.unity.surface.TouchOption.Create();
                                                                                        okTouch.Flag(272);
                                                                                        okTouch.Margin(30, 30, 30, 30);
                                                                                        Draw_btmMsg_touch(g, okLabel, 120, baseY - 2, select_ == 0, select_ == 0, SC_WINDOW_BLACK, 0, okTouch);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // A finished parameter-up shows the location-test
                                                                                        // button, passed true for both flags and carrying id
                                                                                        // 3 like the develop button.
                                                                                        if (finished)
                                                                                        {
                                                                                            string testLabel = MyFormBase.LT("ﾛｹｰｼｮﾝﾃｽﾄを実行");
                                                                                            bririlin.unity.surface.TouchOption testTouch = bririlin.unity.surface.TouchOption.Create();
                                                                                            testTouch.Flag(272);
                                                                                            testTouch.Margin(30, 30, 30, 30);
                                                                                            Draw_btmMsg_touch(g, testLabel, 120, baseY - 2, true, true, SC_WINDOW_BLACK, 3, testTouch);
                                                                                        }
                                                                                        // While unfinished, the bottom cursor appears once
                                                                                        // frame_ reaches the last ANIME_DEVEL_RESULT entry,
                                                                                        // unless that entry is -1. The cursor receives the
                                                                                        // frames elapsed since that point, for example 4
                                                                                        // when frame_ is the last entry plus 4.
                                                                                        int lastFrame = ANIME_DEVEL_RESULT[(ANIME_DEVEL_RESULT.Length - 1)];
                                                                                        if (!finished && lastFrame != -1 && frame_ >= lastFrame)
                                                                                        {
                                                                                            Draw_btmCursor(g, 218, 198, frame_ - lastFrame);
                                                                                        }
                                                                                    }
                                                                                    // Only before finishing is a screen-wide touch with
                                                                                    // Create(2) added. Finished screens register just
                                                                                    // the button touch above.
                                                                                    if (!finished)
                                                                                    {
                                                                                        surface.GameView.AddTouch(2, bririlin.unity.surface.TouchOption.Create(2));
                                                                                    }
                                                                                    // Returns explicitly, like type 48, so nothing after
                                                                                    // the chain runs for these types.
                                                                                    return;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // TYPE_DEVEL_NV_LOCATIONTEST is drawn by its own
                                                                                    // method, and the two new-version planning types
                                                                                    // reuse the activity-selection helper and the
                                                                                    // generic event renderer.
                                                                                    if (type_ == TYPE_DEVEL_NV_LOCATIONTEST)
                                                                                    {
                                                                                        Draw_locationTest(g);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (type_ == TYPE_APLAN_TOP_NEWVER)
                                                                                        {
                                                                                            Draw_activitySelectCommon(g, type_);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (type_ == TYPE_APLAN_TOP_NEWVER_P2)
                                                                                            {
                                                                                                Draw_eventCommon(g, type_);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (type_ == TYPE_APLAN_TOP_FINISH)
                                                                                                {
                                                                                                    // Activity-finished screen: a picture at the top, a
                                                                                                    // text area whose visible height depends on frame_,
                                                                                                    // three characters moved by EVENT_HAPPY_ANIME_OY, a
                                                                                                    // banner and a blinking cursor.
                                                                                                    data.ActivityData activity = activityData_;
                                                                                                    apdat_.DrawWindow(g, 222, 170, 0, MyFormBase.LT("イベント"));
                                                                                                    apdat_.DrawBox(g, 15, 139, 224, 202);
                                                                                                    baseY = 67;
                                                                                                    g.DrawImage(apdat_.resEvent_.img[11], 30f, baseY);
                                                                                                    baseY = 152;
                                                                                                    // The text area is clipped from y 152, with a height
                                                                                                    // computed by RateConvert from frame_ and the bounds
                                                                                                    // 5, 40, 0 and 58. How much of the text is visible
                                                                                                    // therefore follows frame_.
                                                                                                    int clipH = game.GameUtil.RateConvert(frame_, 5, 40, 0, 58, true);
                                                                                                    g.ClipRect(0f, baseY, 240f, clipH, true);
                                                                                                    posY = baseY + 8;
                                                                                                    // The wording depends on effect_[0]: values 1, 2 and
                                                                                                    // 9 each have their own lines with effect_[1]
                                                                                                    // inserted. Any other value draws no text inside the
                                                                                                    // area.
                                                                                                    if (activity.effect_[0] == 1)
                                                                                                    {
                                                                                                        g.SetColor(SC_WINDOW_BLACK);
                                                                                                        g.DrawString(MyFormBase.LT("<0>で", "サービスの提供"), 120f, posY + 7, 2);
                                                                                                        g.DrawString2(MyFormBase.LT("お店の人気が<co=0065FF><0></co>ｱｯﾌﾟしました!!", activity.effect_[1]), 120f, posY + 7 + 20, 2);
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (activity.effect_[0] == 2)
                                                                                                        {
                                                                                                            g.SetColor(SC_WINDOW_BLACK);
                                                                                                            g.DrawString(MyFormBase.LT("<0>で", "サービスの提供"), 120f, posY, 2);
                                                                                                            string pointLabel = MyFormBase.LT("<0>を", "満足ﾎﾟｲﾝﾄ");
                                                                                                            int pointValue = activity.effect_[1];
                                                                                                            // For effect 2 the middle line is centred as a unit:
                                                                                                            // lineWidth is 18 for the icon, plus the label
                                                                                                            // width, plus the width of the number's digits. With
                                                                                                            // a 60-pixel label and a 12-pixel number that is 90.
                                                                                                            // The icon then sits at x 75, and the text ends at x
                                                                                                            // 165 using anchor 4.
                                                                                                            int lineWidth = 18 + font.StringWidth(pointLabel) + font.StringWidth(string.Empty + pointValue);
                                                                                                            Draw_icon(g, 120 - lineWidth / 2, posY + 17 - 2, 18, 0);
                                                                                                            g.SetColor(SC_WINDOW_BLACK);
                                                                                                            g.DrawString2(pointLabel + "<co=0065FF>" + activity.effect_[1] + "</co>", 120 + lineWidth / 2, posY + 17, 4);
                                                                                                            g.SetColor(SC_WINDOW_BLACK);
                                                                                                            g.DrawString(MyFormBase.LT("入手しました。"), 120f, posY + 34, 2);
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if (activity.effect_[0] == 9)
                                                                                                            {
                                                                                                                g.SetColor(SC_WINDOW_BLACK);
                                                                                                                g.DrawString(MyFormBase.LT("<0>で", "サービスの提供"), 120f, posY + 7, 2);
                                                                                                                // Here the inserted key and the amount are joined
                                                                                                                // into one argument string with a tab between them,
                                                                                                                // whereas effect 1 passes effect_[1] as its own
                                                                                                                // argument.
                                                                                                                g.DrawString2(MyFormBase.LT("お店の<0>が<co=0065FF><1></co>ｱｯﾌﾟ!!", "活動ﾎﾟｲﾝﾄ\t" + activity.effect_[1]), 120f, posY + 7 + 20, 2);
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                    g.PopClip();
                                                                                                    // The cursor blinks from frame 40 on, showing while
                                                                                                    // frame_ % 40 is between 21 and 39. For example,
                                                                                                    // frame 61 shows it and frame 80 does not.
                                                                                                    if (frame_ >= 40 && frame_ % 40 > 20)
                                                                                                    {
                                                                                                        apdat_.DrawSeb(g, 213, 204, apdat_.resCom_.seb[2], apdat_.resCom_.img[72], 0);
                                                                                                    }
                                                                                                    baseY = 67;
                                                                                                    g.ClipRect(0f, baseY, 240f, 79f, true);
                                                                                                    // The character animation advances one entry every
                                                                                                    // two frames. frame_ / 2 is clamped to the last
                                                                                                    // index of EVENT_HAPPY_ANIME_OY, so later frames
                                                                                                    // keep the final offset.
                                                                                                    int animIndex = frame_ / 2;
                                                                                                    int[] charaXs = new int[] { 65, 120, 175 };
                                                                                                    if (animIndex > EVENT_HAPPY_ANIME_OY.Length - 1)
                                                                                                    {
                                                                                                        animIndex = EVENT_HAPPY_ANIME_OY.Length - 1;
                                                                                                    }
                                                                                                    // All three characters share the same vertical
                                                                                                    // position, the offset entry + 147. They are placed
                                                                                                    // at x 65, 120 and 175 inside the clip from y 67 to
                                                                                                    // 146.
                                                                                                    posY = EVENT_HAPPY_ANIME_OY[animIndex] + 148 - 1;
                                                                                                    apdat_.DrawSeb(g, charaXs[0], posY, apdat_.resEvent_.seb[0], apdat_.resEvent_.img[1], 0);
                                                                                                    apdat_.DrawSeb(g, charaXs[1], posY, apdat_.resEvent_.seb[1], apdat_.resEvent_.img[2], 0);
                                                                                                    apdat_.DrawSeb(g, charaXs[2], posY, apdat_.resEvent_.seb[2], apdat_.resEvent_.img[3], 0);
                                                                                                    baseX = 30;
                                                                                                    baseY = 67;
                                                                                                    // The banner flips between the 180 by 24 source
                                                                                                    // region at y 0 and the one at y 24 every ten
                                                                                                    // frames: frame_ % 20 / 10 is 0 for frames 0 to 9 of
                                                                                                    // each twenty.
                                                                                                    if (frame_ % 20 / 10 == 0)
                                                                                                    {
                                                                                                        g.DrawImage(apdat_.resEvent_.img[7], baseX, baseY, 0, 0, 180, 24);
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        g.DrawImage(apdat_.resEvent_.img[7], baseX, baseY, 0, 24, 180, 24);
                                                                                                    }
                                                                                                    g.PopClip();
                                                                                                    // A screen-wide touch with Create(2) is registered
                                                                                                    // on every frame of this screen.
                                                                                                    surface.GameView.AddTouch(2, bririlin.unity.surface.TouchOption.Create(2));
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (type_ == TYPE_VACATION_TOP)
                                                                                                    {
                                                                                                        Draw_vacationEventSelectCommon(g, type_);
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // Any type_ not handled above continues into _draw3,
                                                                                                        // so a new type must be matched either in this chain
                                                                                                        // before this else or in _draw3.
                                                                                                        _draw3(g);
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
