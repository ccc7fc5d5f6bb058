/*
 * Draws one frame of a shared event dialog into the graphics context, with the layout chosen by
 * the event type. It first draws a titled window and a framed scene area. It then draws the scene
 * for that type: characters, guests, mapchips and effects driven by page_, frame_, frame2_,
 * animeData_ and the ary1/ary2/ary3 lists. A lower panel follows with text, score, progress bar,
 * parameter grid or choice buttons. The method ends by registering a touch mode. Every ClipRect or
 * SetClip is closed by a PopClip, and every PushFontSize by a BackFontSize, inside the same
 * branch.
 */
using System;

using bririlin.unity;
using bririlin.unity.ui;
using bririlin.unity.util;
using bririlin.unity.surface;

using game;

using main;

using data;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// The title and the first two scene and panel branches test the parameter type, while
		/// several later branches test the field type_. The layouts only match when both hold the
		/// same value.
		/// </summary>
		public void Draw_eventCommon(Graphics g, int type)
		{
			// i is a vertical offset for the window, box and panel. It starts at 0 and stays 0
			// here, so 170 + i is 170, 139 - i/2 is 139 and 139 + 28 - i/2 is 167.
			int i = 0;
			string s = string.Empty;
			
			// Picks the window title s. A type not listed leaves s empty, and the window is drawn
			// with no title.
			if(type == 47){
					s = LT("イベント開催");
			}else if(type == TYPE_GAMEROOM2_FINISH){
				s = LT("ゲーム<0>会","交流");
			}else if(type == TYPE_ASSO_CHALLENGE){
				s = HscData.HSC_NAME;
			}else if(type == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
				s = HscData.HSC_NAME;
			}else if(type == TYPE_APLAN_TOP_NEWVER_P2){
				// Reads activityData_ without a null check, so it must be set for this type. The
				// same holds for tmData_ under type 37.
				ActivityData ad = activityData_;
				s = ad.name_;
			}else if(type == TYPE_DEVEL_NV_ANIME){
				s = LT("ゲーム開発");
			}else if(type == TYPE_DEVEL_NV_ANIME_ITEM){
				s = LT("ゲーム開発");
			}else if(type == TYPE_DEVEL_NV_DEVELSTART){
				s = LT("ゲーム開発");
			}else if(type == TYPE_GENERATION_BONUSUP){
				s = LT("世代人気ﾎﾞｰﾅｽ");
			}else if(type == TYPE_ASSO_CHALLENGE_BONUS){
				s = LT("達成ﾎﾞｰﾅｽ");
			}else if(type == 37){
				TMData td =  tmData_;
				s = td.name_;
			}
			
			if(type == 47 && page_ == 2){
				i = 0;
			}
			apdat_.DrawWindow(g, 222,170 + i, 0, s);
			
			// Draws the scene frame box for every type except 47, TYPE_GAMEROOM2_FINISH and
			// TYPE_ASSO_CHALLENGE_ANIME_NEWVER. Those three draw their own lower panels further
			// down.
			if(type != 47 && type != TYPE_GAMEROOM2_FINISH && type != TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
				apdat_.DrawBox(g, 15, 139 - i/2, 224, 139 - i/2 + 63 + i);
			}
			
			int cx1 = 0;
			int cy1 = 0;
			int px1 = 0;
			int py1 = 0;
			
		
			// The font is read once, before any PushFontSize, and all StringWidth calls below
			// measure with it to centre text.
			Font fontBk = g.GetFont(null);
			cy1 = 66 - i/2;
			// The scene background image goes first, so everything after it is drawn on top.
			g.DrawImage(apdat_.resEvent_.img[17],30,cy1);
			
			if(type == 47 || type == TYPE_GAMEROOM2_FINISH){
				
				// Limits the scene to a 180×82 area starting at (30, cy1), so guests and mapchips
				// cannot spill outside it. It is closed by the PopClip after the guest loop.
				g.ClipRect(30,cy1,180,82,true);

				px1 = 118;
				py1 = cy1 + 41;
				GameData gdat = null;
				if(type == 47){
					gdat = udat_.GetVacanceGameData();
				}else if(type == TYPE_GAMEROOM2_FINISH){
					gdat = udat_.GetGameRoomGameData();
				}
				
				BaseGameData bg = gdat.GetBaseGameData();
				int mapchipDataId = bg.mapchipDataId_;
				// Draws two mapchips side by side, 60 px apart. With px1 = 118, j = 0 gives x = 58
				// and j = 1 gives x = 118. Both animate with a display mode recomputed from frame_
				// each call.
				for(int j = 0; j < 2; j++){
					int x = px1 - 60 + j * 60;
					int y = py1;
					
					int[] dispMode = game.GameMachine.GetGameDisplayModeUpdate(bg, frame_);
					
					MapchipData mapdat = apdat_.mapchipData_[bg.mapchipDataId_];
					MapchipData.Draw_mapchip(g, x, y, j, mapdat, 1, dispMode, 0);
				}
				py1 = cy1 + 74;
				
				// Each edge of the guest row comes from GameUtil.RateConvert applied to the guest
				// count over the range 3 to 10 and the two entries of the matching YOKOLINE table.
				// The row's span therefore depends on how many guests are shown.
				int posx_l = GameUtil.RateConvert(ary1.Size(), 3, 10, YOKOLINE_POS_L2[0], YOKOLINE_POS_L2[1],true);
				int posx_r = GameUtil.RateConvert(ary1.Size(), 3, 10, YOKOLINE_POS_R2[0], YOKOLINE_POS_R2[1],true);
				for(int j = 0; j < ary1.Size(); j++){
					GuestData g1 = ((GuestData)ary1.ElementAt(j));
					int px = 0;
					int posx_lr = -2;
					int jumpPow = 0;
					
					// The default pose is 8 for a guest with charaType_ 0 and 14 for any other
					// guest. The page branches below may replace it.
					int charaType = g1.charaType_ == 0 ?8:14;
					int frame = Human.GetAnimeIndex(charaType, frame_);
					
					// On page 0 each guest jumps on its own schedule, taken from jt[0] in ary2
					// element j, and frameDef counts frames since then. Between CAP_JAMP_TIME[0]
					// and [1] the guest follows a parabola of height 10. From then until the last
					// table entry the guest stands at frame 0. Before its start or after the last
					// entry the guest plays the idle animation, frozen at frame 0 once frame_
					// reaches 80.
					if(page_ == 0){
						int[] jt = (int[])ary2.ElementAt(j);
						int frameDef = frame_ - jt[0];
						if(frameDef >= 0 && frameDef < CAP_JAMP_TIME[CAP_JAMP_TIME.Length-1]){
							if(frameDef >= CAP_JAMP_TIME[0] && frameDef < CAP_JAMP_TIME[1]){
								int jumpFrame = frameDef - CAP_JAMP_TIME[0];
								// The parabola value is negated because it is added to py1, and a
								// smaller y draws higher on screen.
								jumpPow = -(int)GameUtil.GetParabolaValue(10,CAP_JAMP_TIME[1]-CAP_JAMP_TIME[0],jumpFrame);
								charaType = g1.charaType_ == 0 ?9:14;
								frame = g1.charaType_ == 0 ?0:1;
							}else {
								charaType = g1.charaType_ == 0 ?0:12;
								frame = 0;
							}
						}else {
							charaType = g1.charaType_ == 0 ?0:12;
							frame = Human.GetAnimeIndex(charaType, frame_);
							if(frame_ >= 80){
								frame = 0;
							}
						}
					}else {
						charaType = g1.charaType_ == 0 ?8:14;
						frame = Human.GetAnimeIndex(charaType, frame_);
					}
					
					
					// Spreads guests evenly from posx_l at j = 0 to posx_r at the last index.
					px = GameUtil.RateConvert(j, 0, ary1.Size()-1, posx_l, posx_r,true);
					int rdRt = 1;
					// Guests in the right half get rdRt 2 and move 2 px right instead of 2 px
					// left. With four guests that is j = 2 and j = 3. A guest there with
					// charaType_ 1 has the shift cancelled back to 0.
					if(j >= ary1.Size() / 2){
						rdRt = 2;
						posx_lr = 2;
						if(g1.charaType_ == 1){
							posx_lr += -2;
						}
					}
					
					// The resClerk_ sprite is drawn before the guest, so the guest covers it. This
					// happens only while jumping or in pose 14.
					if(jumpPow != 0 || charaType==14){
						apdat_.resClerk_.seb[0].Draw(g, px+posx_lr,py1,apdat_.resClerk_.img,0);
					}

					// The aura is drawn before the guest so it sits behind, and it includes
					// jumpPow so it rises with the jump.
					if(g1.IsAura()){
						int auraFrame = udat_.GetAuraFrame(frame2_);
						apdat_.DrawSeb(g, px+posx_lr,py1+jumpPow+2, apdat_.resEffect_.seb[5], apdat_.resEffect_.img[10],auraFrame);
					}
					
					// DrawDispPlayer receives only a position and a frame; the pose, guest and
					// animation rate come from the SetDispPlayerData call just before it. The two
					// calls are always made as a pair here.
					UserData.SetDispPlayerData(charaType,g1,frame,rdRt,frame2_);
					UserData.DrawDispPlayer(g,px+posx_lr,py1+jumpPow,0,frame);
				}
				g.PopClip();
				
				// On page 1 the special-bonus overlay appears once the counter reaches
				// ANIME_GAMEROOM_SPBONUS_ONE[0], using ary3 element sbIdx. It is drawn after
				// PopClip, so it is not limited to the scene area.
				if(page_ == 1){
					int sbIdx = GetGameRoomSpBonusAnimeIndex();
					int frameCnt = GetGameRoomSpBonusAnimeCnt();
					if(frameCnt >= ANIME_GAMEROOM_SPBONUS_ONE[0]){
						int[] data1 = (int[])ary3.ElementAt(sbIdx);
						Draw_gameRoomSpBonus(g,cy1,data1);

					}
				}
			}else if(type == TYPE_ASSO_CHALLENGE || type == TYPE_ASSO_CHALLENGE_BONUS){
				
				HscData hs = hscData_;
				BaseGameData bg1 = apdat_.baseGameData_[hs.game_];
				// Draws two event characters at x 66 and 86, facing direction 1 and 0.
				for(int j = 0; j < 2; j++){
					px1 = 66 + 20 * j;
					py1 = 141;
					int frame = 0;
					int dir = 0;
					int animeFrame = 0;
					if(j == 0){
						dir = 1;
					}else if(j == 1){	
						dir = 0;
					}
					// For the bonus type from frame 40 on, the characters switch to frame 1 and
					// alternate animeFrame. frame2_ % 6 / 3 gives 0 for the first three ticks of
					// each six and 1 for the next three.
					if(type == TYPE_ASSO_CHALLENGE_BONUS && frame_ >= 40){
						frame = 1;
						animeFrame = frame2_ % 6 / 3;
					}
					Draw_eventCharaFrame(g,px1,py1,dir,frame,1,animeFrame);
				}
				
				// The clip starts after the two characters, so only the mapchip, challenger and
				// balloon are limited to the scene area.
				g.ClipRect(30,66,180,82,true);
				px1 = 125;
				py1 = 122;

				int mdId = bg1.mapchipDataId_;
				MapchipData.DrawMapchip(g,px1-30,py1,mdId,0);
				
				px1 = 175;
				py1 = 141;
				int frameCh = 0;
				int animeFrameCh = 0;
				if(type == TYPE_ASSO_CHALLENGE_BONUS && frame_ >= 40){
					frameCh = 1;
					animeFrameCh = frame2_ % 6 / 3;
				}
				Draw_eventCharaFrame(g,px1,py1,2,frameCh,2,animeFrameCh);
				if(type == TYPE_ASSO_CHALLENGE){
					// English text uses font size 10 and moves the balloon 4 px left. Other
					// languages keep the default size and position.
					if(En()){
						PushFontSize(g,10);
						apdat_.Draw_fukidashi(g,LT("ﾚｯﾂﾁｬﾚﾝｼﾞ!"), px1-4, py1-40-11);
						BackFontSize(g);
					}else{
						apdat_.Draw_fukidashi(g,LT("ﾚｯﾂﾁｬﾚﾝｼﾞ!"), px1, py1-40-11);
					}
				}
				
				g.PopClip();
				// The bonus amount is RANKUP_ADDPRICE[value1_], so value1_ must index that table.
				// The sparkle then runs for 12 frames from frame 40, and frameDef % 12 / 4 shows
				// indices 0, 1 and 2 for four frames each.
				if(type == TYPE_ASSO_CHALLENGE_BONUS && frame_ >= 40){
					int pr = HscData.RANKUP_ADDPRICE[value1_];
					py1 = 87;
					apdat_.Draw_plusMoney(g,120,py1,pr,9,2);
					if(frame_ >= 40 && frame_ < 52){
					
						int frameDef = frame_ - 40;
						if(frameDef >= 0){
							int sbIdx = frameDef % 12 / 4;
							apdat_.DrawSeb(g, 120, py1+5, apdat_.resEffect_.seb[3], apdat_.resEffect_.img[6],sbIdx);
						}
					}
				}
				
			
				
			}else if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
				
				if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
					HscData hs =  hscData_;
					int pt = 0;
					// Builds the running total pt. Player j's score hscValue_[j][0] is counted
					// once animeData_[0] reaches 2 + 3j, that is steps 2, 5 and 8. For example, at
					// step 5 the total is the first two scores.
					for(int j = 0; j < hscValue_.Length; j++){
						if(animeData_[0] < 2 + 3*j){
							continue;
						}
						pt += hscValue_[j][0];
					}
					int offSetX = 70;
					
					px1 = 36;
					py1 = 73;
					g.SetColor(SC_WINDOW_WHITE);
					g.DrawStringBold(LT("合計"),px1,py1-1,Graphics.GetColorOfRGB(0,0,153));
					g.SetColor(SC_WINDOW_BLACK);
					apdat_.Draw_scoreValue(g,px1+offSetX,py1,pt,20,4);
					
					int ofsx = 78;
					px1 = 125;
					py1 = 73;
					g.SetColor(SC_WINDOW_WHITE);
					if(En()){
						PushFontSize(g,9);
						g.DrawStringBold(LT("ﾊｲｽｺｱ"),px1-12,py1+1,Graphics.GetColorOfRGB(0,0,153));
						BackFontSize(g);
					}else{
						g.DrawStringBold(LT("ﾊｲｽｺｱ"),px1,py1-1,Graphics.GetColorOfRGB(0,0,153));
					}
					g.SetColor(SC_WINDOW_BLACK);
					// The right-hand value is the target from hs.GetPurposValue(), drawn with the
					// same digit style as the total.
					apdat_.Draw_scoreValue(g,px1+ofsx,py1,hs.GetPurposValue(),20,4);
					
				}
				GameData gd = null;
				BaseGameData bgd = null;
				int gameId = 0;
				if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
					HscData hs =  hscData_;
					gameId = hs.game_;
					gd = GameData.GetPlainGameData(hs.game_);
					
					bgd = gd.GetBaseGameData();
				}
				MapchipData md = bgd.GetMapchipData();
				// Draws one mapchip per player at HSCPOS_X[i1]. On page 0 a mapchip animates only
				// during its player's steps: 1–2, 4–5 or 7–8. All the others get a null display
				// mode.
				for(int i1 = 0; i1 < 3; i1++){
					
					int[] p = null;
					if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
						p = HSCPOS_X;
					}
				
					
					px1 = p[i1];
					py1 = HSCPOS_Y;
					
					int[] dispMode = null;
					
					
					if(page_ == 0){
						if(i1 == 0 && (animeData_[0] == 1 || animeData_[0] == 2) ||
									i1 == 1 && (animeData_[0] == 4 || animeData_[0] == 5) ||
									i1 == 2 && (animeData_[0] == 7 || animeData_[0] == 8)){
							dispMode = game.GameMachine.GetGameDisplayModeUpdate(bgd, frame_);
						}
						
					}
					MapchipData.Draw_mapchip(g, px1, py1, 0, md, 1, dispMode, 0);
				
				}
				
				
				// GameMachine.tempGDParam is a shared static array. Before each of the three
				// players it is zeroed in full, and bit 1 is then set in element 0.
				for(int j = 0; j < 3; j++){
					for(int m = 0; m < game.GameMachine.tempGDParam.Length;m++){
						game.GameMachine.tempGDParam[m] = 0;
					}
					game.GameMachine.tempGDParam[0] = 0;
					game.GameMachine.tempGDParam[0] = BitUtil.On(game.GameMachine.tempGDParam[0],1);
					game.GameMachine.tempGDParam[1] = 0;
					game.GameMachine.tempGDParam[2] = 0;
					
					int offSetX = 0;
					int[] p = null;
					if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
						p = HSCPOS_X;
						offSetX = 80;
					}
					// Each player stands at its mapchip position plus the mapchip's first offPos_
					// entry.
					px1 = p[j]+md.offPos_[0][0];
					py1 = HSCPOS_Y+md.offPos_[0][1];
					
					
					GuestData g1 = null;
					if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
						g1 = apdat_.guestData_[udat_.hscGuestAry_[j]];
					}
					// The base pose is 5, or 6 when the game's preparation_ is 0.
					int charaType = 5;
					int frame = 0;
					int animeFrame = 0;
					if(bgd.preparation_ == 0){
						charaType = 6;
					}
					// At the start of a player's turn (steps 1, 4 or 7) several things change. The
					// pose becomes 7 when preparation_ is 0, the frame toggles every 4 ticks, and
					// the player lifts by dispMode[2] while bit 2 of dispMode[0] is set. When
					// hscValue_[j][6] is 0, an effect also cycles with animeData_[1] % 4 / 2.
					if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER && page_ == 0){
						if(j == 0 && animeData_[0] == 1 || j == 1 && animeData_[0] == 4 || j == 2 && animeData_[0] == 7){
							if(bgd.preparation_ == 0){
								charaType = 7;
							}
							frame = frame_ % 8 / 4;
							int[] dispMode = game.GameMachine.GetGameDisplayModeUpdate(bgd, frame_);
							if(BitUtil.Check(dispMode[0],2)){
								py1 += -dispMode[2];
							}
							int scoreIdx = hscValue_[j][6];
							if(scoreIdx == 0){
								int y1 = animeData_[1] % 4 / 2;
								apdat_.DrawSeb(g, px1, py1, apdat_.resEffect_.seb[6], apdat_.resEffect_.img[18], y1);
							}
						
						}
					}
					
					// After a player's turn ends (step past 2, 5 or 8), or on any later page, the
					// player moves to a fixed line at y 143, offset 20 px right, in pose 0 with
					// animeFrame 1.
					bool drawScore = false;
					if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
						if(page_ == 0){
							if(j == 0 && animeData_[0] > 2){
								drawScore = true;
							}else if(j == 1 && animeData_[0] > 5){
								drawScore = true;
							}else if(j == 2 && animeData_[0] > 8){
								drawScore = true;
							}
						}else {
 							drawScore = true;
						}
					}
					
					
					
					if(drawScore){
						px1 = p[j]+20;
						py1 = 143;
						
						charaType = 0;
						frame = 0;
						animeFrame = 1;
					}
						
					// Pages 1 and 2 set the pose by whether the high score was reached. Page 1
					// shows pose 8 on success and 10 otherwise, both animated. Page 2 animates
					// pose 8 on success; otherwise it only resets the frame to 0.
					if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
						if(page_ == 1){
							if(IsAchieveHighScore(hscData_)){
								charaType = 8;
							}else{
								charaType = 10;
							}
							frame = Human.GetAnimeIndex(charaType,frame_);
						}else if(page_ == 2){
							if(IsAchieveHighScore(hscData_)){
								charaType = 8;
								frame = Human.GetAnimeIndex(charaType,frame_);
							}else{
								frame = 0;
							}
						}
					}
					
					// g1 comes from guestData_ through hscGuestAry_[j]. It is only assigned for
					// TYPE_ASSO_CHALLENGE_ANIME_NEWVER, which is the only type_ that reaches this
					// branch.
					if(g1.IsAura()){
						int auraFrame = udat_.GetAuraFrame(frame2_);
						apdat_.DrawSeb(g, px1, py1+2, apdat_.resEffect_.seb[5], apdat_.resEffect_.img[10],auraFrame);
					}
					UserData.SetDispPlayerData(charaType,g1,frame,animeFrame,frame2_);
					UserData.DrawDispPlayer(g,px1,py1,0,frame);
					
					
					// While a player's turn has not ended on page 0, an overlay frame is drawn on
					// its mapchip. The drive and shooting games use frame 8 and the race game uses
					// frame 0; any other game draws no overlay.
					if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
						bool drawComRect = false;
						if(page_ == 0){
							if(j == 0 && animeData_[0] <= 2){
								drawComRect = true;
							}else if(j == 1 && animeData_[0] <= 5){
								drawComRect = true;
							}else if(j == 2 && animeData_[0] <= 8){
								drawComRect = true;
							}
						}
						if(drawComRect){
							int rectX = HSCPOS_X[j];
							int rectY = HSCPOS_Y;
							if(bgd.id_ == BaseGameData.gameData_drive.id_){
								apdat_.resMapChip_.seb[bgd.GetMapchipData().seb_].DrawFrame(g,rectX,rectY,apdat_.resMapChip_.img,4 + 4,-1);
							}else if(bgd.id_ == BaseGameData.gameData_race.id_){
								apdat_.resMapChip_.seb[bgd.GetMapchipData().seb_].DrawFrame(g,rectX,rectY,apdat_.resMapChip_.img,0,-1);
							}else if(bgd.id_ == BaseGameData.gameData_shoting.id_){
								apdat_.resMapChip_.seb[bgd.GetMapchipData().seb_].DrawFrame(g,rectX,rectY,apdat_.resMapChip_.img,4 + 4,-1);
							}
								
						}
					}
					
					if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
						
						// Steps 1–9 split into player glIdx = (step-1)/3 and phase gameLv =
						// (step-1)%3. For example, step 5 gives player 1, phase 1. A gauge is
						// drawn above the active player. In phase 0 its marker follows
						// animeData_[1] scaled onto 0–7, minus 1, capped at 4; in other phases it
						// stays at 4. A negative value draws no marker.
						if(animeData_[0] >= 1 && animeData_[0] <= 9){
							int gameLv = (animeData_[0]-1) % 3;
							int glIdx = (animeData_[0]-1) / 3;
							if(j == glIdx){
								int px = px1-18+4;
								int py = py1-50;
								apdat_.DrawSeb(g,px,py,apdat_.resCom_.seb[64],apdat_.resCom_.img[290],0);
		
								int gameFrame = 4;
								if(gameLv == 0){
									gameFrame = GameUtil.RateConvert(animeData_[1],0,ANIME_HIGHSCORE_CHALLENGE_NEWVER[animeData_[0]] ,0,7,true);
									gameFrame--;
								}
								gameFrame = AppData.ClampMax(gameFrame,4);
								if(gameFrame >= 0){
									apdat_.DrawSeb(g,px+2+5*gameFrame,py+9,apdat_.resCom_.seb[64],apdat_.resCom_.img[290],1);
								}
							}
						}
						
						// At the start of a turn the player's balloon text is
						// HSCFUKIDASHI_STR[hscValue_[j][3]], shown for the first 25 ticks. At the
						// end of a turn the ending text is chosen by hscValue_[j][4] and [5],
						// shown for 40 ticks. On page 1 only the middle player speaks, with text
						// set by the result.
						if(page_ == 0){
							if(j == 0 && animeData_[0] == 1 || j == 1 && animeData_[0] == 4 || j == 2 && animeData_[0] == 7){
								if(animeData_[1] <= 25){
									apdat_.Draw_fukidashi(g,HSCFUKIDASHI_STR[hscValue_[j][3]],px1+2,py1-50);
								}
							}
							if(j == 0 && animeData_[0] == 3 || j == 1 && animeData_[0] == 6 || j == 2 && animeData_[0] == 9){
								if(animeData_[1] <= 40){
									HscData hs = hscData_;
									int endType = hscValue_[j][4];
									int endIdx = hscValue_[j][5];
									apdat_.Draw_fukidashi(g,HSCFUKIDASHI_END_STR[endType][endIdx],px1+2,py1-50);
								}
							}
						}else if(page_ == 1){
							if(j == 1){
								if(IsAchieveHighScore(hscData_)){
									apdat_.Draw_fukidashi(g,LT("やった!"),px1+2,py1-50);
								}else {
									apdat_.Draw_fukidashi(g,LT("残念です"),px1+2,py1-50);
								}
							}
						}
					}
					
					
				}
				
				if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
					px1 = 187;
					py1 = 126+10;
					Draw_eventCharaFrame(g,px1,py1,2,0,2,0);
				}
				
			}else if(type_ == TYPE_APLAN_TOP_NEWVER_P2){
				ActivityData ad = activityData_;
				// Characters are drawn only for dispPattern_ 0 and 1; any other pattern leaves the
				// scene empty. Guests stand 22 px apart from x 146, and only the second guest gets
				// a balloon.
				if(ad.dispPattern_ == 0 || ad.dispPattern_ == 1){
					for(int j = 0; j < 2; j++){
						px1 = 61 + 21 * j;
						py1 = 142;
						int charaType1 = 0;
						int animeFrame = 0;
						if(j == 0){
							animeFrame = 1;
						}else if(j == 1){
							animeFrame = 0;
						}
						Draw_eventCharaFrame(g,px1,py1,animeFrame,charaType1,1,0);
					}
				}
				if(ad.dispPattern_ == 0 || ad.dispPattern_ == 1){
					for(int j = 0; j < ary1.Size(); j++){
						px1 = 146 + 22 * j;
						py1 = 142;
						GuestData g1 = ((GuestData)ary1.ElementAt(j));
						UserData.SetDispPlayerData(0,g1,0,2,frame_);
						UserData.DrawDispPlayer(g,px1,py1,0,0);
						if(j == 1){
							apdat_.Draw_fukidashi(g,ActivityData.DISP_COMMENT[ad.dispFukidashiType_][ActivityData.DISP_COMMENTINDEX], px1,py1-51);
						}
					}
				}
				
			}else if(type == TYPE_DEVEL_NV_ANIME || type == TYPE_DEVEL_NV_DEVELSTART){
				
				// Unlike the challenge branch, the clip starts before the two characters, so they
				// are limited to the scene area as well.
				g.ClipRect(30,66,180,82,true);
				
				GameData gd = gameData_;
				
				for(int j = 0; j < 2; j++){
					px1 = 188-20*j;
					py1 = 137;
					int frame = 0;
					int animeFrame = 0;
					int dir = 0;
					if(j == 0){
						dir = 1;
					}else if(j == 1){
						dir = 0;
					}
					// For the development anime type, page 1 shows frame 1, alternating every 3
					// ticks. The development start type shows frame 3, alternating every 6 ticks.
					if(type == TYPE_DEVEL_NV_ANIME){
						if(page_ == 1){
							frame = 1;
							animeFrame = frame_ % 6 / 3;
						}
					}else if(type == TYPE_DEVEL_NV_DEVELSTART){
						frame = 3;
						animeFrame = frame_ % 12 / 6;
					}
					Draw_eventCharaFrame(g,px1,py1,dir,frame,2,animeFrame);
					
					if(type == TYPE_DEVEL_NV_DEVELSTART){
						if(j == 1){
							apdat_.Draw_fukidashi(g,LT("がんばれ!"), px1,py1-52);
						}
					}
						
				}
			
				px1 = 120;
				py1 = 119;
				int mdId = gd.GetBaseGameData().mapchipDataId_;
				MapchipData.DrawMapchip(g,px1-30,py1,mdId,0);
				
				
		
				// Guests stand 20 px apart from x 57. For the anime type they take pose 13 on page
				// 0 once animeData_[0] is at least 1. For the start type they always take pose 13,
				// toggling every 3 ticks.
				for(int j = 0; j < ary1.Size(); j++){
					GuestData g1 = ((GuestData)ary1.ElementAt(j));
					px1 = 52 + 20 * j + 5;
					py1 = 136;
					int charaType = 0;
					int frame = 0;
					if(type == TYPE_DEVEL_NV_ANIME){
						if(page_ == 0){
							if(animeData_[0] >= 1){
								charaType = 13;
								frame = Human.GetAnimeIndex(charaType,frame_);
							}
						}
					}else if(type == TYPE_DEVEL_NV_DEVELSTART){
						charaType = 13;
						frame = frame_ % 6 / 3;
					}
					UserData.SetDispPlayerData(charaType,g1,frame,1,frame2_);
					UserData.DrawDispPlayer(g,px1,py1,0,frame);
				}
				
				int starPx = 70;
				int starPy = 112+3;

				// The sparkle shows only on page 1 during the first 12 frames (40 - 28), cycling
				// index frame_ % 12 / 4.
				if(type == TYPE_DEVEL_NV_ANIME){
					if(page_ == 1 && frame_ < 40 - 28){
						int sbIdx = frame_ % 12 / 4;
						apdat_.DrawSeb(g, 120, starPy, apdat_.resEffect_.seb[3], apdat_.resEffect_.img[6],sbIdx);
					}
				}
				
				g.PopClip();
			}else if(type == TYPE_DEVEL_NV_ANIME_ITEM){
				g.ClipRect(30,66,180,82,true);
				
				for(int j = 0; j < 2; j++){
					px1 = 190-20*j;
					py1 = 137;
					
					int frame = 0;
					int animeFrame = 0;
					int dir = 0;
					if(j == 0){
						dir = 1;
					}else if(j == 1){
						dir = 0;
					}
					// Once animeData_[0] passes 4, both characters switch to frame 3 and the
					// second one says its balloon line.
					if(animeData_[0] > 4){
						frame = 3;
						animeFrame = frame_ % 12 / 6;
					}
					Draw_eventCharaFrame(g,px1,py1,dir,frame,2,animeFrame);
						
					if(j == 1){
						if(animeData_[0] > 4){
							apdat_.Draw_fukidashi(g,LT("やった!"),px1,py1-52);
						}
					}
				}
				
				px1 = 120;
				py1 = 119;
				int gameId = udat_.GetGameDevelGameData().GetBaseGameData().mapchipDataId_;

					
				MapchipData.DrawMapchip(g,px1-30,py1,gameId,0);
				
				
				
				
				GuestData g1 = udat_.GetGameDevelDeveloperData();
				px1 = 70;
				py1 = 130+4+2;
				int charaType = 0;
				int devFrame = 0;
				// Sets the developer's pose: 13 at step 1, animated by animeData_[1]; 14 after
				// step 4, with a resHuman_ sprite drawn behind; otherwise pose 0, frame 0.
				if(type == TYPE_DEVEL_NV_ANIME_ITEM){
					if(animeData_[0] == 1){
						charaType = 13;
						devFrame = animeData_[1] % 12 / 6;
					}else if(animeData_[0] > 4){
						charaType = 14;
						devFrame = frame_ % 12 / 6;
					}
				}
				if(charaType == 14){
					apdat_.DrawSeb(g, px1,py1-1, apdat_.resHuman_.seb[17], apdat_.resHuman_.img[0],1);
				}
				UserData.SetDispPlayerData(charaType,g1,devFrame,1,frame2_);
				UserData.DrawDispPlayer(g,px1,py1,0,devFrame);
				
				
				g.PopClip();
				
				
			
			}else if(type_ == TYPE_GENERATION_BONUSUP){
				// The row edges scale with the guest count over 2 to 10. A single guest is pinned
				// to x 120 by setting both edges to 120.
				int pxLeft = GameUtil.RateConvert(ary1.Size(), 2, 10, YOKOLINE_POS_L[0], YOKOLINE_POS_L[1],true);
				int pxRight = GameUtil.RateConvert(ary1.Size(), 2, 10, YOKOLINE_POS_R[0], YOKOLINE_POS_R[1],true);
				py1 = 110+18+10+2;
				if(ary1.Size() == 1){
					pxLeft = 120;
					pxRight = 120;
				}
				
				for(int j = 0; j < ary1.Size(); j++){
					GuestData g1 = ((GuestData)ary1.ElementAt(j));
					int px = 0;
					int posx_lr = -2;
					int posy_lr = 0;
					int charaType = 8;
					int frame = Human.GetAnimeIndex(charaType,frame_);
					
					charaType = 8;
					frame = Human.GetAnimeIndex(charaType,frame_);
					
					px = GameUtil.RateConvert(j, 0, ary1.Size()-1, pxLeft, pxRight,true);
					int rdRt = 1;
					// The right-half shift applies only when there is more than one guest, so a
					// single guest keeps the -2 px offset.
					if(j >= ary1.Size() / 2 && ary1.Size() > 1){
						rdRt = 2;
						posx_lr = 2;
					}
					
					UserData.SetDispPlayerData(charaType,g1,frame,rdRt,frame2_);
					UserData.DrawDispPlayer(g,px+posx_lr,py1+posy_lr,0,frame);
				}
				if(page_ == 1){
					if(frame_ >= 40){
						// value2_ selects the EVENTOCCUR_DATA row, and column 1 of that row is the
						// amount shown. The effect then plays for the 12 frames from frame 40.
						int sbIdx = value2_;
						int pr = GenerationData.EVENTOCCUR_DATA[sbIdx][1];
						py1 = 87;
						apdat_.Draw_plusMoney(g,120,py1,pr,9,2);
						if(frame_ >= 40 && frame_ < 52){
						
							int frameDef = frame_ - 40;
							if(frameDef >= 0){
								int idx = frameDef % 12 / 4;
								apdat_.DrawSeb(g, 120, py1+5, apdat_.resEffect_.seb[3], apdat_.resEffect_.img[6],idx);
							}
						}
					}
					
				}
				
			}else if(type_ == 37){
				
				for(int j = 0; j < 2; j++){
					px1 = 67+20*j;
					py1 = 137;
					int frame = 0;
					int animeFrame = 0;
					int dir = 0;
					if(j == 0){
						dir = 1;
					}else if(j == 1){
						dir = 0;
					}
					Draw_eventCharaFrame(g,px1,py1,dir,frame,1,animeFrame);
				}
				TMData td = tmData_;
				// Team members stand 20 px apart from x 143, taken from ntmGuestData_ through
				// guestData_. The first member's line depends on td.tm_[2]: one text for 1–3,
				// another above 3, and the default for anything else, including negative values.
				for(int j = 0; j < td.GetMemberNum(); j++){
					px1 = 143+20*j;
					py1 = 136+2;
					GuestData g1 = apdat_.guestData_[td.ntmGuestData_[j]];
					UserData.SetDispPlayerData(0,g1,0,2,frame_);
					UserData.DrawDispPlayer(g,px1,py1-1,0,0);
					
					if(j == 0){
						string comment = LT("勝負だ!");
						if(td.tm_[2] >= 1 && td.tm_[2] <= 3){
							comment = LT("ﾘﾍﾞﾝｼﾞだ!");
						}else if(td.tm_[2] > 3){
							comment = LT("勝ちたいぞ!");
						}
						apdat_.Draw_fukidashi(g,comment,px1, py1-54);
					}
					
				}
			}
			
			// The lower panel for types 47 and TYPE_GAMEROOM2_FINISH. Page 3 gets a bordered box
			// with two sprites; the other pages get a dark backing.
			if(type == 47 || type == TYPE_GAMEROOM2_FINISH){
				cy1 = 139+28 - i/2;
				if(page_ != 3){
					Draw_blackBack(g,9,cy1-11,222,56);
				}else {
					int by = cy1-2;
					apdat_.DrawBox(g, 26, by - 23, 214, by - 23 + 46, 1);
					apdat_.DrawSeb(g, 179,by+32,apdat_.resCom_.seb[6],apdat_.resCom_.img[6],8);
					px1 = 199;
					py1 = by+51-1;
					apdat_.DrawSeb(g, px1,py1,apdat_.resCom_.seb[48],apdat_.resCom_.img[126],0);
				}
				if(page_ == 0 || page_ == 1){
					g.SetColor(SC_WINDOW_WHITE);
					string title = string.Empty;
					if(type == TYPE_GAMEROOM2_FINISH){
						title = LT("ゲーム<0>会を開催中","交流");
					}else if(type == 47){
						title = LT("<0>を実行中",activityData_.name_);
					}
					g.DrawStringBold(title,120,cy1,Graphics.GetColorOfRGB(0,0,153),2);
					
					g.SetColor(SC_WINDOW_BLACK);
					int pw = 150;
					int ph = 12;
					px1 = 120 - pw / 2;
					py1 = cy1 + 17;
					
					g.DrawImage(apdat_.resCom_.img[278],px1,py1,0,0,pw,ph);
					
					// The progress bar fills as frame_ goes from 0 to 80, over 0 to 148 px; frame
					// 40, for example, gives 74. Page 1 always shows it full. Row 0 of image 278
					// is the frame and row 12 is the fill.
					int prate = GameUtil.RateConvert(frame_,0,80,0,pw-2,true);
					if(page_ == 1){
						prate = pw-2;
					}
					g.DrawImage(apdat_.resCom_.img[278],px1+2,py1 + 2,0,12,prate,ph-4);
				}else if(page_ == 2){
					Draw_effValue(g,type_);
				}else if(page_ == 3){
					g.SetColor(SC_WINDOW_BLACK);
					textLay_.Draw(g,36,cy1-5);
				}
				
				// The cursor appears on page 0 after frame 80, when the bar is full; on page 2
				// when effData_[0] reaches 6; and on page 3 after frame 40.
				if(page_ == 0){
					if(frame_ >= 80){
						Draw_btmCursor(g);
					}
				}else if(page_ == 2){
					if(effData_[0] == 6){
						Draw_btmCursor(g);
					}
				}else if(page_ == 3){
					if(frame_ >= 40){
						Draw_btmCursor(g);
					}
				}
				
			}else if(type == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
				
				cy1 = 139+28 - i/2;
				int pageDef = page_;
				int eventDef = 0;
				if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
					eventDef = 80;
				}
				
				// Chooses the panel: a box on page 3 and on page 0 of this type, a dark backing on
				// page 2, and a bordered box with sprites on page 1.
				if(page_ == 3){
					apdat_.DrawBox(g, 12, 136, 227, 205);
				}else if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER && page_ == 0){
					apdat_.DrawBox(g, 12, 136, 227, 205);
				}else if(page_ != 1){
					Draw_blackBack(g,9,cy1-11,222,56);
				}else {
					int by = cy1-2;
					apdat_.DrawBox(g, 26, by - 23, 214, by - 23 + 46, 1);
					apdat_.DrawSeb(g, 179,by+32,apdat_.resCom_.seb[6],apdat_.resCom_.img[6],8);
					px1 = 199;
					py1 = by+51-1;
					apdat_.DrawSeb(g, px1,py1,apdat_.resCom_.seb[48],apdat_.resCom_.img[126],0);
				}
				if(page_ == 0){
					if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER){
						int offSey = 0;
						py1 = cy1 - 3;
						
						string name = string.Empty;
						// For steps 1–9 the caption shows the active player's face and name with a
						// suffix for the phase. In phase 1 the score bounces with a parabola of
						// height 6 over that step's length.
						if(animeData_[0] >= 1 && animeData_[0] <= 9){
							int gameLv = (animeData_[0]-1) % 3;
							int glIdx = (animeData_[0]-1) / 3;
							GuestData g1 = apdat_.guestData_[udat_.hscGuestAry_[glIdx]];
							name += g1.name_;
							if(gameLv == 0){
								name += LT("さんがプレイ中");
							}else{
								name += LT("さんの得点");
							}
							
							if(gameLv == 1){
								offSey = -(int)GameUtil.GetParabolaValue(6,ANIME_HIGHSCORE_CHALLENGE_NEWVER[animeData_[0]],animeData_[1]);
							}
							
							// vw is 18 px for the face plus the name width. The face sits at 120 -
							// vw/2 and the name is placed at 120 + vw/2 with anchor 4, so the pair
							// is centred on 120.
							int vw = 18+ fontBk.StringWidth(name);
							g.SetColor(SC_WINDOW_BLACK);
							px1 = 120 - vw/2;

							Draw_charaBackRect(g,px1 - 1,py1-1 -1,16,16);
							Draw_charaClip(g,px1 - 1,py1-1,g1.faceImg_,g1.bodyImg_,1,15,14);
							
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(name, 0+120+vw/2,py1,4);
						}else if(animeData_[0] >= 10){
							// From step 10 the caption lists every hscGuestAry_ face 16 px apart.
							// The 48 px in pw leaves room for three faces before the text.
							name = LT("の合計得点");
							
							int pw = fontBk.StringWidth(name) + 6 + 48;
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(name, 120+pw/2,py1,4);
							
							int px = 120 - pw / 2;
							
							
							for(int i1 = 0; i1 < udat_.hscGuestAry_.Length; i1++){
								GuestData g1 = apdat_.guestData_[udat_.hscGuestAry_[i1]];
								px1 = px + i1 * 16 + 1;
								Draw_charaBackRect(g,px1 - 1,py1-1 -1,16,16);
								Draw_charaClip(g,px1 - 1,py1-1,g1.faceImg_,g1.bodyImg_,1,15,14);
								
							}
						}
						int scoreValue = 0;
						if(animeData_[0] >= 1 && animeData_[0] <= 9){
							// During a play step (1, 4 or 7) the number shown keeps changing.
							// retaLine is the real score's pixel width divided by 6, at least 2.
							// baseValue is 10 to that power, and the value is Random(base -
							// base/10) + base/10. For example, a width of 18 gives 3, base 1000
							// and Random(900) + 100.
							if(animeData_[0] == 1 || animeData_[0] == 4 || animeData_[0] == 7){
								int value1 = 0;
								if(animeData_[0] == 1){
									value1 = hscValue_[0][0];
								}else if(animeData_[0] == 4){
									value1 = hscValue_[1][0];
								}else if(animeData_[0] == 7){
									value1 = hscValue_[2][0];
								}
								int retaLine = 0;
								retaLine = AppData.ClampMin(fontBk.StringWidth(string.Empty+value1)/6,2);
								int baseValue = 1;
								for(int i1 = 0; i1 < retaLine; i1++){
									baseValue *= 10;
								}
								scoreValue = GameUtil.Random(baseValue - baseValue/10) + baseValue / 10;
							}else if(animeData_[0] <= 3){
								scoreValue = hscValue_[0][0];
							}else if(animeData_[0] <= 6){
								scoreValue = hscValue_[1][0];
							}else if(animeData_[0] <= 9){
								scoreValue = hscValue_[2][0];
							}
						}else if(animeData_[0] >= 10){
							for(int j1  = 0; j1 < hscValue_.Length; j1++){
								scoreValue += hscValue_[j1][0];
							}
						
						}
						
						px1 = 110;
						py1 = cy1 + 21 - 1;
						g.SetColor(SC_WINDOW_WHITE);
						g.DrawStringBold(LT("スコア"),px1-45,py1,Graphics.GetColorOfRGB(0,0,153),1);
						
						apdat_.Draw_scoreValue(g,px1+45+19,py1+offSey,scoreValue,20,4);
						
						
						
						// From step 10 every drawScore test passes, so each player's score is
						// drawn under their spot at y 92.
						if(animeData_[0] >= 10){	
							for(int j = 0; j < 3; j++){
								bool drawScore = false;
								if(j == 0 && animeData_[0] > 2){
									drawScore = true;
								}else if(j == 1 && animeData_[0] > 5){
									drawScore = true;
								}else if(j == 2 && animeData_[0] > 8){
									drawScore = true;
								}
								if(drawScore){
									int[] p = HSCPOS_X;
									px1 = p[j]+20;
									py1 = 91;
									
									int charaType = 0;
									int animeFrame = 0;
									int frame = 1;
									
									
									apdat_.Draw_scoreValue(g,px1,py1-40+41,hscValue_[j][0],20,2);
								}
									
							}
						}
					}
						
				}else if(page_ == 2){
					Draw_effValue(g,type_);
				}else if(page_ == 1){
					g.SetColor(SC_WINDOW_BLACK);
					textLay_.Draw(g,36,cy1-5);
				}
				
				if(page_ == 0){
					// animeData_[0] reaching 999 marks the end of the sequence, when the cursor
					// appears.
					if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER && animeData_[0] == 999){
						Draw_btmCursor(g, 214, 207);
					}
				}else if(page_ == 2){
					if(effData_[0] == 6){
						Draw_btmCursor(g);
					}
				}else if(page_ == 1){
					if(frame_ >= 40){
						Draw_btmCursor(g,221, 204);
					}
				}else if(page_ == 3){
					// Page 3 draws a parameter grid. It has one 16-px row per PARAM_NAME entry, a
					// 62-px label column, and one 44-px column per grGuestAry_ slot.
					int labelW = 63;
					int gridW = 44;
					int lineW = (labelW - 1) + gridW * 3;
					int rowH = 16;
					cx1 = 22;
					cy1 = 151;
					g.SetColor(Graphics.GetColorOfRGB(214,236,244));
					g.DrawRect(cx1,cy1,labelW-1,56);
		
					
					for(int j = 0; j < GuestData.PARAM_NAME.Length; j++){
						py1 = cy1 + rowH * j;
						g.SetColor(Graphics.GetColorOfRGB(214,236,244));
						g.DrawRect(cx1,py1,labelW-1,rowH-1);
						g.DrawLine(cx1,py1+rowH,cx1+lineW-1,py1+rowH,1);
						
						
						g.SetColor(Graphics.GetColorOfRGB(255,255,223));
						g.FillRect(cx1+1,py1+1,labelW-2,rowH-2);
						
						Draw_icon(g,cx1+2,py1,19,j);
						
						g.SetColor(SC_WINDOW_BLUE);
						g.DrawString(GuestData.PARAM_NAME[j],cx1+2+18,py1+2,1);
						
						for(int i1 = 0; i1 < udat_.grGuestAry_.Length; i1++){
							px1 = cx1+(labelW-1) + gridW * i1;
							g.SetColor(Graphics.GetColorOfRGB(214,236,244));
							g.DrawRect(px1,py1,gridW-1,rowH-1);
							
							// A slot of -1 is empty: its cell border is drawn, but it gets no
							// fill, bar or number.
							if(udat_.grGuestAry_[i1] == -1){
								continue;
							}
							int[][] ba = (int[][])ary2.ElementAt(i1);
							
							// ba[j][4] is the value shown. The digits use image 15 instead of 13
							// when ba[j][1] differs from it.
							int value1 = ba[j][4];
							int value2 = 13;
							
							if(ba[j][1] != value1){
								value2 = 15;
							}
							
							
							g.SetColor(Graphics.GetColorOfRGB(57,57,70));
							g.FillRect(px1+1,py1+1,gridW-2,rowH-2);
							
							
							int maxv = GuestData.PARAM_VALUE_MAX2[j];
							
							// The bar scales the value over 0 to PARAM_VALUE_MAX2[j] onto 0 to 42
							// px, the cell width minus the border.
							int w1 = GameUtil.RateConvert(value1,0,maxv,0,gridW-2,true);
						
							if(j == 0){
								g.SetColor(Graphics.GetColorOfRGB(252,54,0));
							}else if(j == 1){
								g.SetColor(Graphics.GetColorOfRGB(84,188,255));
							}else if(j == 2){
								g.SetColor(Graphics.GetColorOfRGB(103,255,121));
							}else if(j == 3){
								g.SetColor(Graphics.GetColorOfRGB(248,248,248));
							}else if(j == 4){
								g.SetColor(Graphics.GetColorOfRGB(255,251,0));
							}
							g.FillRect(px1+1,py1+1,w1,rowH-2);
							
							apdat_.DrawNumImage(g,value2,value1,px1+gridW/2,py1+3,0,2);
							
					
						}
					}
					// Faces sit above their columns at y 138, centred as column start + 22 - 8 for
					// a 16-px face. Empty slots are skipped.
					for(int i1 = 0; i1 < udat_.grGuestAry_.Length; i1++){
						px1 = cx1 + (labelW-1) + gridW * i1 + gridW/2 - 8;
						py1 = cy1-13;
						if(udat_.grGuestAry_[i1] == -1){
							continue;
						}
						GuestData g1 = apdat_.guestData_[udat_.grGuestAry_[i1]];
						Draw_charaBackRect(g,px1-1,py1-2,16,16);
						Draw_charaClip(g,px1-1,py1-1,g1.faceImg_,g1.bodyImg_,1,15,14);
						
					}
					if(IsFinishGRSimpleAnime()){
						Draw_btmCursor(g, 216, 209);
					}
				}
				
			
				
			}else if(type == TYPE_DEVEL_NV_DEVELSTART){
				py1 = 165;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(LT("<0>の開発を",gameData_.name_), 0+120, py1, 2);
				g.DrawString(LT("スタートしました!!"), 0+120,py1+22, 2);
				
				Draw_btmCursor(g);
				
			}else if(type == TYPE_DEVEL_NV_ANIME_ITEM){
				GameData gametmp = udat_.GetGameDevelGameData();

				string itemName = LT("を改良中");
				
				// The total width is the 18-px icon plus the name and suffix widths. The suffix is
				// placed at px1 + wAll with anchor 4, so the whole line is centred on 120.
				int wAll = 18 + fontBk.StringWidth(gametmp.name_) + fontBk.StringWidth(itemName);
				px1 = 120-wAll/2;
				py1 = 176;

				
				
				g.SetColor(SC_WINDOW_BLACK);
				Draw_icon(g,px1,py1-2,6,gametmp.GetBaseGameData().icon_);
				g.DrawString(gametmp.name_,0+px1+18,py1);
				g.DrawString(itemName, 0+px1+wAll,py1,4);
				
				
				
				
				
			}else if(type == TYPE_ASSO_CHALLENGE){
				
				HscData hs = hscData_;
				BaseGameData bg1 = apdat_.baseGameData_[hs.game_];
				cx1 = 120;
				cy1 = 159;
				px1 = 30;
				py1 = cy1;
				
				int soLv = hs.GetGameLv();
				
				int posx = px1 + 38 - 23;
				
				Draw_icon(g,posx,py1-2,6,bg1.icon_);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(bg1.name_, 0+posx+20,py1);
				
				
				int pdx = px1 + 106 - 10;

				g.SetColor(SC_WINDOW_BLACK);
				// English uses font size 10 and moves the label and rank icon; the icon index is
				// hs.rank_ + 2 either way.
				if(En()){
					PushFontSize(g,10);
					g.DrawString("難度", 0+pdx+27-10,py1);
					BackFontSize(g);

					Draw_icon(g,pdx+27+28+5,py1-1,23,hs.rank_+2);
				}else{
					g.DrawString("難度", 0+pdx+27,py1);
					Draw_icon(g,pdx+27+28,py1-1,23,hs.rank_+2);
				
				}
				cx1 = 70;
				cy1 = 177;
				
				g.SetColor(SC_WINDOW_BLACK);
				// COSTMODE 1 shows the cost as money. COSTMODE 0 shows a heart icon and digits,
				// using image 18, or 14 when ChPayHeart reports the cost cannot be paid.
				if(HscData.COSTMODE == 1){
					g.DrawString(LT("費用"), 0+cx1,cy1);
					
					apdat_.Draw_money(g,170,cy1+1,hs.GetCost(),11,4);
				}else if(HscData.COSTMODE == 0){
					
					Draw_icon(g,cx1-18-7,cy1-2,18,0);
					g.DrawString(LT("費用"), 0+cx1-7+2,cy1);
					int imgIdx = 18;
					if(!udat_.ChPayHeart(hs.GetCost())){
						imgIdx = 14;
					}
					
					apdat_.DrawNumImage(g,imgIdx,hs.GetCost(),180,cy1+1,0,4);
				}
				
				
				
				
				

				cy1 = 192;
				int ww1 = 45;
				
				// Draws two buttons at x 75 and 165 (120 ∓ 45). The one whose index equals select_
				// is drawn selected, and the index is passed on to Draw_btmMsg_touch.
				for(int j = 0; j < 2; j++){
					
					px1 = 120-ww1 + ww1*2*j;
					py1 = cy1;
					string label = j == 0?LT("挑戦する!"):LT("考え直す");
					bool sel = j == select_;
					Draw_btmMsg_touch(g, label,px1,py1,sel,sel,SC_WINDOW_BLACK,j);
					
				}
				
			}else if(type_ == TYPE_APLAN_TOP_NEWVER_P2){
				cy1 = 158;
				py1 = cy1 + 18 - 11;
				
				g.SetColor(SC_WINDOW_BLACK);
				
				ActivityData ad = activityData_;
				// English text is sized by the localized length: 45 or more gives 9, 40 or more
				// gives 10, 35 or more gives 11, and anything shorter gives 12. A length of 42,
				// for example, gives 10. The text is wrapped in a 200×70 area.
				if(En()){
					if(LT(ad.explain_).Length >= 45){
						PushFontSize(g,9);

					}else if(LT(ad.explain_).Length >= 40){
						PushFontSize(g,10);
					}else if(LT(ad.explain_).Length >= 35){
						PushFontSize(g,11);
					}else{
						PushFontSize(g,12);
					}
					
					TextLayout.Draw(g,ad.explain_,20,py1-30,200,70,Graphics.GetColorOfRGB(30,30,30),1,34);

					BackFontSize(g);
				}else{
					g.DrawString(ad.explain_, 0+120, py1, 2);
				}
				
												
				py1 = cy1 + 34-6;
				int ww1 = 44;
				
				for(int j = 0; j < 2; j++){
					
					px1 = 120-ww1 + ww1*2*j;
				
					string label = j == 0?LT("実行する"):LT("考え直す");
					bool sel = j == select_;
					Draw_btmMsg_touch(g, label,px1,py1,sel,sel,SC_WINDOW_BLACK,j);
					
				}
			}else if(type == TYPE_DEVEL_NV_ANIME){
				py1 = 139+28 - i/2;
				if(page_ == 0){
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("ゲームを開発中"), 0+120,py1+8, 2);
				}else if(page_ == 1){
					// The text is revealed downwards: the clip height goes from 0 to 58 px as
					// frame_ runs from 5 to 40.
					int clipH = GameUtil.RateConvert(frame_,5,40,0,58,true);
					g.SetClip(0,py1,240,clipH);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("新しいゲームを"), 0+120,py1, 2);
					g.DrawString(LT("開発しました!!"), 0+120,py1+17, 2);
					g.PopClip();
				}
				
				// Page 1 passes frame_ - 40 to the cursor, so its timing starts at 0 when it first
				// appears.
				if(page_ == 0){
					if(animeData_[0] == 999){
						Draw_btmCursor(g,frame_);
					}
				}else if(page_ == 1){
					if(frame_ >= 40){
						Draw_btmCursor(g,frame_ - 40);
					}
				}
			}else if(type_ == TYPE_GENERATION_BONUSUP){
				py1 = 152;
				
				int clipH = GameUtil.RateConvert(frame_,5,40,0,58,true);
				g.SetClip(0,py1,240,clipH);

				String s1 = string.Empty;
				int ww1 = 0;
				int it1 = value1_;
				// value1_ selects both the icon and the resCom_ sprite. p1[4] enters the width sum
				// together with the 18-px icon, a 4-px gap and the text width.
				int[] p1 = apdat_.resCom_.seb[74].GetSprite(it1,0);
				int sbIndex = value2_;
				int val1 = GenerationData.EVENTOCCUR_DATA[sbIndex][1];
				int val2 = GenerationData.EVENTOCCUR_DATA[sbIndex][0];
				if(page_ == 0){
					py1 = 152+12;
					s1 = LT("の世代人気が");
					ww1 = 18 + p1[4] + 4 + fontBk.StringWidth(s1);
					Draw_icon(g,120-ww1/2,py1-2,8,it1);
					apdat_.DrawSeb(g,120-ww1/2+18,py1,apdat_.resCom_.seb[74],apdat_.resCom_.img[330],it1);
					
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(s1, 0+120+ww1/2, py1, 4);
					
					
					py1 = 152+12+22;
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString2(LT("", val2), 0+120,py1, 2);
				}else{
					py1 = 152+7;
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("大人気の影響で"), 0+120,py1, 2);

					py1 += 18;
					s1 = LT("のﾌﾟﾚｲ料金が");
					ww1 = 18 + p1[4] + 4 + fontBk.StringWidth(s1);
					Draw_icon(g,120-ww1/2,py1-2,8,it1);
					apdat_.DrawSeb(g,120-ww1/2+18,py1,apdat_.resCom_.seb[74],apdat_.resCom_.img[330],it1);
					
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(s1, 0+120+ww1/2, py1, 4);
					
				
					py1 += 18;
					s1 = LT("上昇しました!!");
					// The width is the digit count times 8, plus 18 px, plus the text width, so
					// the amount and the text are centred together.
					ww1 = AppData.GetFig(val1)*8 + 16 + 2 + fontBk.StringWidth(s1);
					apdat_.Draw_plusMoney(g,120-ww1/2,py1+1,val1,9,1);
					g.DrawString(s1, 0+120+ww1/2, py1, 4);
					
				}
				g.PopClip();
				
				if(frame_ >= 40){
					Draw_btmCursor(g);
				}
			}else if(type == TYPE_ASSO_CHALLENGE_BONUS){
				py1 = 165;
				HscData hs = hscData_;
				BaseGameData bg1 = apdat_.baseGameData_[hs.game_];
				
				// The amount comes from RANKUP_ADDPRICE[value1_], and the star count shown is
				// value1_ + 1 out of 5.
				int pr = HscData.RANKUP_ADDPRICE[value1_];
				int lv2 = value1_;
				g.SetColor(SC_WINDOW_BLACK);
			
				py1 = 154;
				int clipH = GameUtil.RateConvert(frame_,5,40,0,58,true);
				g.ClipRect(0,py1,240,clipH, true);
				py1 = 158;

				Draw_star(g,120,py1,lv2 + 1, 5, 2);

				py1 += 18;
				g.SetColor(SC_WINDOW_BLACK);

				string smsg1 = LT("ｼﾞｬﾝﾙ");
				string smsg2 = bg1.name_;

				string smsg3 = LT("の");

				// The line is measured as label + 6 + 16-px icon + 2 + name + suffix and centred
				// on 120. px1 then advances by each part as it is drawn.
				int amsg = 	fontBk.StringWidth(smsg1) + 6 + 16 + 2 + fontBk.StringWidth(smsg2) + fontBk.StringWidth(smsg3);
				px1 = 120 - amsg / 2;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(smsg1, 0+px1, py1);
				
				px1+= fontBk.StringWidth(smsg1) + 6;
				Draw_icon(g,px1,py1-2,6,bg1.icon_);
				px1+=16+2;

				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString2("<co=0064FF>"+smsg2+"</co>", 0+px1, py1);
				px1 += fontBk.StringWidth(smsg2);

				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(smsg3, 0+px1, py1);
				
				
				
				py1 += 18;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString2(LT("", pr), 0+120,py1, 2);
				g.PopClip();
				
				if(frame_ >= 40){
					Draw_btmCursor(g);
				}
			}else if(type_ == 37){
				TMData td = tmData_;
				cy1 = 168;
				for(int j = 0; j < 2; j++){
					
					py1 = cy1 + 17*j;
					if(j == 0){
						// Row 0 is the explanation text. Row 1, 17 px lower, holds the two buttons
						// at x 76 and 164.
						TextLayout.Draw(g,td.explain_,0+120,py1,-1,-1,SC_WINDOW_BLACK,6,2);
					}else if(j == 1){
						int ww1 = 44;
												
						for(int k = 0; k < 2; k++){
							
							px1 = 120-ww1 + ww1*2*k;
						
							string label = k == 0?LT("出場する"):LT("考え直す");
							bool sel = k == select_;
							Draw_btmMsg_touch(g, label,px1,py1,sel,sel,SC_WINDOW_BLACK,k);
							
						}
					}
				}
				
			}
			
			// The page-0 scenes of the animated types, and every frame of the item anime, register
			// touch mode 5. All other screens register mode 2 with its own option.
			bool setTouch = false;
			if(type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER && page_ == 0
				|| type_ == TYPE_DEVEL_NV_ANIME_ITEM
				|| ((type_ == 47 || type_ == TYPE_GAMEROOM2_FINISH) && page_ == 0)
			){
				setTouch = true;
			}
			if(setTouch){
		  		surface.GameView.AddTouch(5,65556);
			}else{
				surface.GameView.AddTouch(2,TouchOption.Create(2));
			}
							
		}
		
		
	
	}
}
