/*
 * Runs one frame of SubForm logic for a block of form types chosen by type_, and hands every other
 * type to Update3. Each branch reads keys and soft labels from canvas_ and apdat_, advances
 * frame_, page_ or select_, and changes shared game state in udat_, apdat_ and the data objects.
 * Tournament results, the result tally animation, bonus prizes, activity plans, development
 * screens and town rank-up are all handled here. A branch ends by pushing or popping forms through
 * Push and Pop, or by returning false after an event has been shown. If a branch does not return
 * early, the method returns true.
 */
using System;
using java.lang;
using bririlin.unity;
using bririlin.unity.form;
using UnityEngine;
using bririlin.common.cfg;
using bririlin.kfw.panel;
using data;
using game;
using main;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Returns the result of Push, Pop or Update3 when a branch ends that way, false when a
		/// branch stops after raising an event, and true otherwise.
		/// </summary>
		public bool Update2()
		{
			if (type_ == 38)
			{
				// In debug builds a key pulse on code 1 opens DebugForm and skips the rest of this
				// frame.
				if (bririlin.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyPulse(1) == true)
				{
					return formMan_.Push(new DebugForm());
				}
				
				bool frameEnd = false;
				bool ot1stNest = false;
				// When udat_.tm_[0] is 9 or 19, ot1stNest blocks the speed-up below, so the
				// tournament always runs one step per frame.
				if (udat_.tm_[0] == 9 || udat_.tm_[0] == 19)
				{
					ot1stNest = true;
				}
				int frameMax = 1;
				// Holding key 1048576 (or key 64 in debug builds) runs up to 4 Update_tm steps in
				// one frame.
				if ((canvas_.CheckKeyState(1048576) || (bririlin.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState(64))) && ot1stNest == false)
				{
					frameMax = 4;
				}
				// The loop breaks as soon as Update_tm reports the end, so no extra step runs
				// after the tournament has finished.
				for (int i = 0; i < frameMax; ++i)
				{
					frameEnd = udat_.Update_tm();
					if (frameEnd == true)
					{
						break;
					}
				}
				
				// Runs once the tournament has ended: it settles the result, pays the rewards,
				// updates the statistics and then swaps this form out.
				if (frameEnd == true)
				{
					TMData tmData = apdat_.tmData_[udat_.tm_[2]];
					bool tm_oneMatch = tmData.IsOneMatch();
					// The first entry of playerList_[0] is an int[] whose index 2 is the local
					// player's index into guestData_.
					int[] localGuest = (int[])udat_.playerList_[0].ElementAt(0);
					GuestData localGuestData = apdat_.guestData_[localGuest[2]];
					TournamentManager tm = TournamentManager.GetInstance();
					// Puts the shared TournamentManager back into state 0 before the result is
					// processed.
					if (tm.state_ != 0)
					{
						tm.ChangeState(0);
					}
					apdat_.PlayBgmMain();

					TournamentManager tourMana			= TournamentManager.GetInstance();
					bool						bGameWin					= tourMana.IsWin1P();
					int						resultDataIndex = 0;

					// resultDataIndex is 0 for a loss when tm_[0] is 12, 1 for a loss when it is
					// 22, and 2 when tm_[0] is 25 or the tournament is a one-match one. Every
					// other case stays 0. For example, tm_[0] 12 with a win in a multi-match
					// tournament gives 0.
					if (udat_.tm_[0] == 12 && bGameWin == false)
					{
						resultDataIndex = 0;					
					}
					else if (udat_.tm_[0] == 22 && bGameWin == false)
					{
						resultDataIndex = 1;					
					}					
					else if (udat_.tm_[0] == 25 || tm_oneMatch)
					{
						resultDataIndex = 2;
					}

					// These conditions follow the same order as the ones above, so the event shown
					// always matches the chosen resultDataIndex.
					if (udat_.tm_[0] == 12 && !bGameWin)
					{
						// Event 22 plays the first time this loss happens, and event 23 plays on
						// every later one.
						if (!apdat_.CheckAlreadyEvent(22))
						{
							apdat_.ExecEvent(22, null, null);
						}
						else
						{
							apdat_.ExecEvent(23, null, null);
						}
					}
					else if (udat_.tm_[0] == 22 && !bGameWin)
					{
						apdat_.ExecEvent(24, null, null);
					}
					else if (udat_.tm_[0] == 25 || tm_oneMatch)
					{						
						tmData.ChangeTrophy(4);
						// The same popularity value is shown in event 25 and then added as a
						// bonus, so the two amounts always agree.
						apdat_.ExecEvent(25, "" + tmData.GetTournamentVictoryAddPopular(), null);

						udat_.AddPopularActBonus(tmData.GetTournamentVictoryAddPopular());

						// tm_[1] is the win count, and it is only incremented further down. So 0
						// here means this is the first win in this tournament: it pays money and
						// runs the prize scripts, while later wins pay hearts through getObjType_
						// 8.
						if (tmData.tm_[1] == 0)
						{
							SubForm nextForm;
							nextForm = new SubForm(99);
							nextForm.getObjType_ = 0;
							nextForm.getObjValue_ = tmData.GetTournamentVictoryMoney();
							// This reward form is pushed before the SubForm(TYPE_CHANGE_MAINFORM)
							// push at the end of this block.
							Push(nextForm);

							// A prizeGuest_ of -1 means there is no prize guest. Otherwise that
							// guest's appear script runs before the tournament's prize script.
							if (tmData.prizeGuest_ != -1)
							{
								GuestData tmgd = apdat_.guestData_[tmData.prizeGuest_];
								apdat_.ExecuteScript(tmgd.execsScript_appear, true, apdat_.save_.strs[0], null, 0, 0, -1);
							}
							apdat_.ExecuteScript(tmData.execsScript_prize_, true, apdat_.save_.strs[0], null, 0, 0, -1);
						}
						else
						{
							SubForm nextForm;
							nextForm = new SubForm(99);
							nextForm.getObjType_ = 8;
							nextForm.getObjValue_ = tmData.GetTournamentVictoryHeart();
							Push(nextForm);
						}

						if (localGuestData.charaType_ == 1)
						{
							localGuestData.AddClerkPopular(1);
						}
					}

					// 対戦結果登録
					udat_.AddTmDataPoint(resultDataIndex);
					// tm_[0] counts the entries in this tournament and tmTotalData_[0] counts all
					// entries. When the total first reaches 1, event 201 (win) or 202 (otherwise)
					// is raised.
					tmData.tm_[0]++;
					udat_.tmTotalData_[0]++;
                    if (udat_.tmTotalData_[0] == 1)
                    {
						if (resultDataIndex == 2)
						{
							apdat_.ExecEvent(201, null, null);
						}
						else
						{
							apdat_.ExecEvent(202, null, null);
						}
					}

					// 優勝
					if (resultDataIndex == 2)
					{
						// On a win: tm_[1] counts wins, tm_[2] is the current streak,
						// tmTotalData_[1] counts all wins, and tmResult_[0] counts the player's
						// wins.
						tmData.tm_[1]++;
						tmData.tm_[2]++;
						udat_.tmTotalData_[1]++;
						localGuestData.tmResult_[0]++;

						// Slots 6 to 12 of tmTotalData_ count wins by dispRank_ 0 to 6. For
						// example, dispRank_ 3 adds to slot 9, while dispRank_ 7 would give 13 and
						// is skipped.
						int idx_monthly_historicalRecord = 6 + tmData.dispRank_;
						if (6 <= idx_monthly_historicalRecord && idx_monthly_historicalRecord <= 12)
						{
							udat_.tmTotalData_[idx_monthly_historicalRecord]++;
						}
					}
					else
					{
						localGuestData.tmResult_[1]++;
					}
					// These counters follow bGameWin and not resultDataIndex. tmTotalData_[2]
					// counts losses in a row, and any loss breaks the tm_[2] streak.
					if (bGameWin)
					{
						udat_.tmTotalData_[2] = 0;
					}
					else
					{
						udat_.tmTotalData_[2]++;
						tmData.tm_[2] = 0;
					}
					// tm_[3] and tm_[4] are set the same way after every finished tournament,
					// whatever the result.
					tmData.tm_[3] = 1;
					tmData.tm_[4] = 0;
					// Types 0, 2 and 3 move to state 2 after a win. Type 1 keeps its state.
					if (tmData.type_ == 0)
					{
						if (resultDataIndex == 2)
						{
							tmData.ChangeState(2);
						}
					}
					else if (tmData.type_ == 1)
					{

					}
					else if (tmData.type_ == 2 || tmData.type_ == 3)
					{
						if (resultDataIndex == 2)
						{
							tmData.ChangeState(2);
						}
					}

					{
						// Battle points in tmTotalData_[5] move by how far they sit from the
						// tournament level. For example, 200 points against level 260 gives a diff
						// of -60, so a win adds 15 and the total becomes 215. A loss with a diff
						// of 40 subtracts 7.
						int battlePointDiff = udat_.tmTotalData_[5] - tmData.GetTMLv(0, false);
						int add = 0;
						if (resultDataIndex == 2)
						{
							if (battlePointDiff <= -100)
							{
								add = 25;
							}
							else if (battlePointDiff <= -30)
							{
								add = 15;
							}
							else
							{
								add = 5;
							}
						}
						else
						{
							if (battlePointDiff >= 100)
							{
								add = -15;
							}
							else if (battlePointDiff >= 30)
							{
								add = -7;
							}
							else
							{
								add = -3;
							}
						}
						udat_.tmTotalData_[5] += add;
						// tmTotalData_[4] keeps the highest rankUp_ among the tournaments won.
						if (resultDataIndex == 2 && tmData.rankUp_ > udat_.tmTotalData_[4])
						{
							udat_.tmTotalData_[4] = tmData.rankUp_;
						}
					}

					// Queues the change back to the main form, then pops this form, and returns
					// the result of the pop.
					Push(new SubForm(TYPE_CHANGE_MAINFORM));
					return Pop();
				}

				// These label checks are not exclusive. Label 3 returns at once, but labels 37 and
				// 17 can both push a form in the same frame.
				if (apdat_.IsPushSoftLabel(3))
				{
					return Pop();
				}
				if (apdat_.IsPushSoftLabel(37))
				{
					SubForm lrForm = new SubForm(18);
					Push(lrForm);
				}
				if (apdat_.IsPushSoftLabel(17))
				{
					SubForm lrForm = new SubForm(10);
					lrForm.value1_ = 1;
					Push(lrForm);
				}
			}
			else if (type_ == 39)
			{
				// Holding key 1048576 runs 3 steps per frame. On pages below 6, once the key has
				// been held for 5 frames, the step count equals the number of held frames, so on
				// the 8th held frame 8 steps run. Releasing the key resets value2_.
				int frameMax = 1;
				if (canvas_.CheckKeyState(1048576))
				{
					frameMax = 3;
					value2_++;
					if (page_ < 6 && value2_ >= 5)
					{
						frameMax = value2_;
					}
				}
				else
				{
					value2_ = 0;
				}

				for (int t1 = 0; t1 < frameMax; t1++)
				{
					// The first pass uses frame_ as it stands, and each extra pass moves it on by
					// one, so the extra passes really advance the animation.
					if (t1 != 0)
					{
						frame_++;
					}

					// Each page has a frame length in ANIME_TM_BATTLE_RESULT_DATA. An entry of -1
					// means the page never times out and ends only through its own logic below.
					int frameMaxTmp = ANIME_TM_BATTLE_RESULT_DATA[page_];
					bool bNext = false;
					if (frameMaxTmp == -1)
					{
					}
					else if (frame_ >= frameMaxTmp)
					{
						bNext = true;
					}

					if (page_ == 1)
					{
						// Pages 1 to 3 move points out of workI_[0], [1] or [2] into workI_[7], in
						// amounts bounded by ClampMax with 20. Each move keeps the sum of source
						// and total unchanged, and the page ends when the source reaches 0 or
						// below.
						int addParam = AppData.ClampMax(20, workI_[0]);
						workI_[0] -= addParam;
						workI_[7] += addParam;
						if (workI_[0] <= 0)
						{
							bNext = true;
						}
					}
					else if (page_ == 2)
					{
						int addParam = AppData.ClampMax(20, workI_[1]);
						workI_[1] -= addParam;
						workI_[7] += addParam;
						if (workI_[1] <= 0)
						{
							bNext = true;
						}
					}
					else if (page_ == 3)
					{
						int addParam = AppData.ClampMax(20, workI_[2]);
						workI_[2] -= addParam;
						workI_[7] += addParam;
						if (workI_[2] <= 0)
						{
							bNext = true;
						}
					}
					else if (page_ == 5)
					{
						if (frame_ == 1)
						{
							apdat_.PlaySe(0X18);
						}
					}
					else if (page_ == 7)
					{
						// On every frame number that is a multiple of 3, one point moves from
						// workI_[11] to workI_[10], until workI_[11] runs out.
						if (frame_ % 3 == 0)
						{
							int addParam = 1;
							workI_[11] -= addParam;
							workI_[10] += addParam;
							if (workI_[11] <= 0)
							{
								bNext = true;
							}
						}
					}

					if (bNext == true)
					{
						// Pages advance while pages remain. On the last page, a timed-out page
						// waits for a key press before the rewards are applied.
						if (page_ < ANIME_TM_BATTLE_RESULT_DATA.Length - 1)
						{
							page_++;
							frame_ = 0;
							// Page 9 opens with effect 36 and sound effect 21.
							if (page_ == 9)
							{
								AddEffectAnime(36, 150, 186, 0, 0);
								apdat_.PlaySe(21);
							}
						}
						else if (canvas_.CheckKeyPulse(1048576) == true || (bririlin.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState(64)))
						{
							// Pressing the key on the finished last page clears tm_[9] and the
							// combo record, then hands out the experience and the reward.
							udat_.tm_[9] = 0;
							TournamentManager.GetInstance().comboNumMax_ = 0;

							GuestData tmgd = null;
							// Experience goes only to the local guest, and only when playerList_
							// exists.
							if (udat_.playerList_ != null)
							{
								int[] localGuest = (int[])udat_.playerList_[0].ElementAt(0);
								tmgd = apdat_.guestData_[localGuest[2]];
							}
							if (tmgd != null)
							{
								tmgd.AddBattleExp(workI_[8]);
							}
							// An item reward replaces the heart reward: only one of the two is
							// given.
							if (itemData_ != null)
							{
								itemData_.AddItem();
								apdat_.AddPopupMessage(1, itemData_.name_);
							}
							else
							{
								udat_.AddHeart(workI_[9]);
							}

							data.TMBonusData.ChTMBonus();
							return Pop();
						}
					}
				}
			}
			else if (type_ == 40)
			{
				if (canvas_.CheckKeyPulse(1048576) == true || (bririlin.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState(64)))
				{
					// Applies the stored popularity (value2_), activity meter (value3_) and
					// optional item, then pops. This branch does not return early, so it still
					// returns true.
					udat_.AddPopularActBonus(value2_);
					udat_.AddActivityMeter(0, value3_);
					if (itemData_ != null)
					{
						itemData_.AddItem();
						apdat_.AddPopupMessage(1, itemData_.name_);
					}
					Pop();
				}
			}
			else if (type_ == 41)
			{
				// Five rows are visible, so there are ary1.Size() - 4 scroll positions, with
				// ClampMin against 0 as the lower limit. For example, 8 entries give positions 0
				// to 3, which wrap around. The max > 0 guard keeps the modulo from dividing by
				// zero when there are 4 or fewer entries.
				int selectMax = 5;
				int max = AppData.ClampMin(ary1.Size() - selectMax + 1, 0);
				if (max > 0)
				{
					if (canvas_.CheckKeyRepeat(131072) == true)
					{
						scrollValue_ = (scrollValue_ - 1 + max) % max;
					}
					if (canvas_.CheckKeyRepeat(524288) == true)
					{
						scrollValue_ = (scrollValue_ + 1) % max;
					}
				}
				if (canvas_.CheckKeyPulse(1048576) == true)
				{
					Pop();
				}
				else if (apdat_.IsPushSoftLabel(3))
				{
					Pop();
				}
			}
			else if (type_ == 42)
			{
				// Sound effect 21 plays when frame_ equals the first ANIME_TMBONUS entry.
				if (frame_ == ANIME_TMBONUS[0])
				{
					apdat_.PlaySe(21);
				}

				// Uses key repeat, so holding the key goes through all three steps: jump to one
				// frame before ANIME_TMBONUS[0], then to the last entry, then claim the prize.
				if (canvas_.CheckKeyRepeat(1048576) == true)
				{
					if (frame_ < ANIME_TMBONUS[0] - 1)
					{
						frame_ = ANIME_TMBONUS[0] - 1;
					}
					else if (frame_ < ANIME_TMBONUS[ANIME_TMBONUS.Length - 1] )
					{
						frame_ = ANIME_TMBONUS[ANIME_TMBONUS.Length-1];
					}
					else
					{
						// Prize type 0 gives prize_num_ hearts. Type 1 gives prize_num_ copies of
						// item prize_dataId_, and uses popup 21 instead of 20 when more than one
						// copy is given.
						if (tmBonusData_.prize_type_ == 0)
						{
							udat_.AddHeart(tmBonusData_.prize_num_);
							apdat_.AddPopupMessage(9, tmBonusData_.prize_num_ + "");
						}
						else if (tmBonusData_.prize_type_ == 1)
						{
							ItemData itemData = apdat_.itemData_[tmBonusData_.prize_dataId_];
							itemData.AddItem(tmBonusData_.prize_num_);
							int msgtype = 20;
							if (tmBonusData_.prize_num_ > 1)
							{
								msgtype = 21;
							}
							apdat_.AddPopupMessage(msgtype, itemData.name_+"\t"+tmBonusData_.prize_num_);
						}

						// The bonus moves to state 2 before ChTMBonus runs, and only then does the
						// form pop.
						tmBonusData_.ChangeState(2);

						data.TMBonusData.ChTMBonus();
						return Pop();
					}
				}
			}//ACTIVITY PLAN
			else if (type_ == 43)
			{
				// value1_ and value2_ count down to 0 from the 3 set by the left and right keys
				// below.
				if (value1_ > 0)
				{
					value1_--;
				}
				if (value2_ > 0)
				{
					value2_--;
				}
				// The cursor wraps through 0 to 3: going up from 0 gives (0 - 1 + 4) % 4 = 3.
				int selectMax = 4;
				if (canvas_.CheckKeyRepeat(131072) == true)
				{
					select_ = (select_ - 1 + selectMax) % selectMax;
				}
				if (canvas_.CheckKeyRepeat(524288) == true)
				{
					select_ = (select_ + 1) % selectMax;
				}
				

				// A change of row restarts the animation at Human.HUMAN_ANIME[3][0]. oldSelect_ is
				// only updated after this check, so a change is seen on the frame it happens.
				if (oldSelect_ != select_)
				{
					frame_ = Human.HUMAN_ANIME[3][0];
				}
				// When select_ is -1, left and right (and key 1048576) cycle activityCapData_[0]
				// through 0 to 2 and start the matching three-frame countdown.
				if (select_ == -1)
				{
					int max = 3;
					if (canvas_.CheckKeyRepeat(65536) == true)
					{
						udat_.activityCapData_[0] = (udat_.activityCapData_[0] - 1 + max) % max;
						value1_ = 0x3;
					}
					if (canvas_.CheckKeyRepeat(262144) == true || canvas_.CheckKeyRepeat(1048576) == true)
					{
						udat_.activityCapData_[0] = (udat_.activityCapData_[0] + 1 + max) % max;
						value2_ = 0x3;
					}
				}


				// Keeps select_ inside a five-row window. For example, select_ 6 with scrollValue_
				// 0 fails the second test (0 <= 1), so scrollValue_ becomes 2.
				int selectMax_ = 5;
				if(scrollValue_ > select_)
				{
					scrollValue_ = select_;
				}
				if(scrollValue_ <= select_ - selectMax_)
				{
					scrollValue_ = select_ - selectMax_ + 1;
				}



				oldSelect_ = select_;

				if (canvas_.CheckKeyPulse(1048576) == true)
				{
					SubForm newForm = null;
					if (select_ == 0)
					{
						newForm = new SubForm(44);
					}
					else if (select_ == 1)
					{
						newForm = new SubForm(45);
					}
					else if (select_ == 2 || select_ == 3)
					{
						if (select_ == 2)
						{
							// The plan needs at least two guests in activityCapList_. With 0 or 1,
							// event 93 or 120 is shown and the frame returns false.
							if (udat_.activityCapList_.Size() == 0)
							{
								apdat_.ExecEvent(93, null, null);
								return false;
							}
							else if (udat_.activityCapList_.Size() == 1)
							{
								apdat_.ExecEvent(120, null, null);
								return false;
							}
							else
							{
								ActivityData ad = activityData_;
								GameData gd = udat_.GetVacanceGameData();
								java.util.Vector ary = udat_.activityCapList_;
								// The total cost adds the activity's cost, the join cost of the
								// vacant game and the join cost of each listed guest. If
								// ChPayMoney rejects the total, event 7 is shown and nothing is
								// charged.
								int payMoney = ad.GetCost() + gd.GetActivityJoinCost();
								for (int i = 0; i < ary.Size(); i++)
								{
									GuestData o = (GuestData)ary.ElementAt(i);
									payMoney += o.GetActivityJoinCost();
								}

								if (apdat_.ChPayMoney(payMoney) == false)
								{
									apdat_.ExecEvent(7, null, null);
									return false;
								}
								apdat_.SubMoney(payMoney, 4);

								// Pushes the plan event form with the chosen activity and sets
								// result_ 0, while row 3 sets result_ 1. In both cases this form
								// then pops.
								SubForm subForm = new SubForm(47);
								subForm.activityData_ = activityData_;
								Push(subForm);
								result_ = 0;
								Pop();
							}
						}
						else
						{
							result_ = 1;
							Pop();
						}
					}
					if (newForm != null)
					{
						Push(newForm);
					}
				}
				else if (apdat_.IsPushSoftLabel(3))
				{
					Pop();
				}
				else if (apdat_.IsPushSoftLabel(54))
				{
					Proc_activityCapListSuffle();
				}
			}
			else if (type_ == 44)
			{
				Update_gameSelectCommon(type_);
			}
			else if (type_ == 45 || type_ == 46)
			{
				Update_guestSelectCommon(type_);
			}
			else if (type_ == 47)
			{
				Update_eventCommon(type_);
			}
			else if (type_ == 48)
			{
				// select_ wraps through 0 to 3 with up and down, and page_ wraps through 0 and 1
				// with left and right. Only page 0 acts on the key.
				int selectMax = 4;
				if (canvas_.CheckKeyRepeat(131072) == true)
				{
					select_ = (select_ - 1 + selectMax) % selectMax;
				}
				if (canvas_.CheckKeyRepeat(524288) == true)
				{
					select_ = (select_ + 1) % selectMax;
				}

				int selectMax2 = 2;
				if (canvas_.CheckKeyRepeat(65536) == true)
				{
					page_ = (page_ - 1 + selectMax2) % selectMax2;
				}
				if (canvas_.CheckKeyRepeat(262144) == true)
				{
					page_ = (page_ + 1) % selectMax2;
				}

				if (canvas_.CheckKeyPulse(1048576) == true || (bririlin.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState(64)))
				{
					if (page_ == 0)
					{
						if (select_ == 1)
						{
							SubForm newForm = new SubForm(TYPE_DEVEL_NV_SELE_DEVELOPER);
							return Push(newForm);
						}
						else if (select_ == 0)
						{
							SubForm newForm = new SubForm(50);
							return Push(newForm);
						}
						else if (select_ == 2)
						{
							GameData gd = udat_.GetGameDevelGameData();
							int enableNum = gd.GetDevelItemNum();
							int max = gd.GetDevelCapacity();
							// A new item can only be chosen while GetDevelItemNum is below
							// GetDevelCapacity. Otherwise event 18 is shown.
							if (enableNum >= max)
							{
								apdat_.ExecEvent(18, null, null);
								return false;
							}

							SubForm newForm = new SubForm(TYPE_DEVEL_NV_SELE_ITEM);
							newForm.value1_ = select_;
							return Push(newForm);
						}
						else
						{
							// Row 3 needs enough money in data param 0 of the base game for
							// GetDevelItemCost (else event 100), and at least two entries in
							// develBtmItemList_ (else event 101). Both checks run before develNum_
							// is incremented.
							GameData gd = udat_.GetGameDevelGameData();
							BaseGameData bgd = gd.GetBaseGameData();
							int cost = udat_.GetDevelItemCost();
							int money = bgd.GetDataParam(0);
							if (cost > money)
							{
								apdat_.ExecEvent(100, null, null);
								return false;
							}
							if (udat_.develBtmItemList_.Size() <= 1)
							{
								apdat_.ExecEvent(101, null, null);
								return false;
							}
							bgd.develNum_++;

							SubForm newForm = new SubForm(TYPE_DEVEL_NV_ANIME_ITEM);
							newForm.gameData_ = gd;
							Push(newForm);

							Pop();
						}
					}
				}
				else if (apdat_.IsPushSoftLabel(3))
				{
					return Pop();
				}
				else if (apdat_.IsPushSoftLabel(19))
				{
				}
			}
			else if ( type_ == TYPE_DEVEL_NV_SELE_DEVELOPER)
			{
				Update_guestSelectCommon(type_);
			}
			else if ( type_ == 50)
			{
				Update_gameSelectCommon(type_);
			}
			else if ( type_ == TYPE_DEVEL_NV_SELE_ITEM)
			{
				Update_itemSelectCommon(type_);
			}
			else if ( type_ == TYPE_DEVEL_NV_ANIME)
			{
				if (page_ == 0)
				{
					Update_anime(type_);
					// Once animeData_[0] is at least 1, a sparkle is spawned on every frame where
					// frame_ % 4 is 1.
					if (animeData_[0] >= 1)
					{
						if (frame_ % 4 == 1)
						{
							int effectSizeH = 29;
							int effectSizeV = 15;
							// 29 / 2 truncates to 14, so basex is 106. The sparkle is placed at
							// 106 plus Random(29) across and 126 plus Random(15) down.
							int basex = 120 - effectSizeH / 2;
							int basey = 126;
							
							int randomh = basex + game.GameUtil.Random(effectSizeH);
							int randomv = basey + game.GameUtil.Random(effectSizeV);

							AddEffectAnime(29, randomh, randomv, 0,0);
						}

						// Each int[] in ary2 holds a start frame, a type and two parameters. An
						// effect fires on the exact frame where frame_ equals a[0].
						for (int i = 0; i < ary2.Size(); i++)
						{
							int[] a = (int[])ary2.ElementAt(i);

							int newFrame = frame_ - a[0];
							if (newFrame == 0)
							{
								int ofsx = 120;
								int ofsy = 120;
								int type = a[1];
								int typeParamx = a[2];
								int typeParamy = a[3];
								if (type == 0)
								{
									AddEffectVStop(25, ofsx, ofsy, 0, 0x08, typeParamx, typeParamy);
								}
								else
								{
									// Types other than 0 use flag 0x1c and mirror the x parameter
									// as 1 - typeParamx, so 0 becomes 1.
									AddEffectVStop(25, ofsx, ofsy, 0, 0x1c, 1 - typeParamx, typeParamy);
								}
								apdat_.PlaySe(0x18);
							}
						}
					}
				}
				else if (page_ == 1)
				{

				}
				if (canvas_.CheckKeyPulse(1048576) == true || (bririlin.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState(64)))
				{
					if (page_ == 0)
					{
						// Page 0 only accepts the key once animeData_[0] is 999. On page 1 the
						// first press jumps to frame 40, and a press at frame 40 or later opens
						// the parameter-up form.
						if (animeData_[0] == 999)
						{
							frame_ = 0;
							page_ = 1;
						}
					}
					else if (page_ == 1)
					{
						if (frame_ < 40)
						{
							frame_ = 40;
						}
						else if (frame_ >= 40)
						{
							GameData gameData = udat_.GetGameDevelGameData();

							SubForm nextForm = new SubForm(TYPE_DEVEL_NV_PARAMUP);
							nextForm.gameData_ = gameData;
							Push(nextForm);
							return Pop();
						}
					}
				}
			}
			else if ( type_ == TYPE_DEVEL_NV_ANIME_ITEM)
			{
				// Holding key 1048576 runs Update_devel twice per frame.
				int frameMax = 1;
				if (canvas_.CheckKeyState(1048576))
				{
					frameMax = 2;
				}

				for (int t1 = 0; t1 < frameMax; t1++)
				{
					Update_devel();
				}

				if ((canvas_.CheckKeyPulse(1048576) == true || (bririlin.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState(64))))
				{
					// The key moves on only when devel_[0] is 4 and devel_[1] has reached the last
					// ANIME_DEVEL entry.
					bool next = (devel_[0] == 4 && devel_[1] >= ANIME_DEVEL[ANIME_DEVEL.Length - 1]);
					if (next)
					{
						SubForm nextForm = new SubForm(57);
						Push(nextForm);

						apdat_.PlayBgmMain();
						return Pop();
					}
				}
			}
			else if ( type_ == TYPE_DEVEL_NV_DEVELSTART)
			{
				if (frame_ % 4 == 1)
				{
					int effectSizeH = 29;
					int effectSizeV = 15;
					int basex = 120 - effectSizeH / 2;
					int basey = 126;

					int randomh = basex + game.GameUtil.Random(effectSizeH);
					int randomv = basey + game.GameUtil.Random(effectSizeV);

					AddEffectAnime(29, randomh, randomv, 0,0);
				}

				if ((canvas_.CheckKeyPulse(1048576) == true || (bririlin.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState(64))))
				{
					apdat_.AddPopupMessage(16, null);
					Pop();
				}
			}
			else if ( type_ == TYPE_DEVEL_NV_PARAMUP || type_ == 57 || type_ == TYPE_DEVEL_NV_NEWGAME)
			{
				// TYPE_DEVEL_NV_NEWGAME is always treated as finished. The other two types read
				// the flag that is set once the gains have been applied.
				bool finishAnime = (workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] == 1);
				if (type_ == TYPE_DEVEL_NV_NEWGAME)
				{
					finishAnime = true;
				}
				if (finishAnime == false && (page_ == 0 || page_ == 1))
				{
					if (frame_ == 1)
					{
						apdat_.PlaySe(0x15);
					}
				}
				if (finishAnime == true)
				{
					int pageMax = 2;
					if (canvas_.CheckKeyRepeat(65536) == true)
					{
						page_ = (page_ - 1 + pageMax) % pageMax;
					}
					if (canvas_.CheckKeyRepeat(262144) == true)
					{
						page_ = (page_ + 1) % pageMax;
					}
				}
				if (type_ == TYPE_DEVEL_NV_NEWGAME)
				{
					int max = 2;
					if (canvas_.CheckKeyRepeat(131072) == true)
					{
						select_ = (select_ - 1 + max) % max;
					}
					if (canvas_.CheckKeyRepeat(524288) == true)
					{
						select_ = (select_ + 1) % max;
					}
				}
				if (canvas_.CheckKeyPulse(1048576) == true)
				{
					if (finishAnime == false)
					{
						if (page_ == 0 || page_ == 1)
						{
							// Each press before the end jumps to the next mark in
							// ANIME_DEVEL_RESULT: entry 1, then entry 3, then the last entry.
							// After that, a press moves from page 0 to page 1, and a press on page
							// 1 applies the gains.
							if (frame_ < ANIME_DEVEL_RESULT[1])
							{
								frame_ = ANIME_DEVEL_RESULT[1];
							}
							else if (frame_ < ANIME_DEVEL_RESULT[3])
							{
								frame_ = ANIME_DEVEL_RESULT[3];
							}
							else if (frame_ < ANIME_DEVEL_RESULT[ANIME_DEVEL_RESULT.Length - 1])
							{
								frame_ = ANIME_DEVEL_RESULT[ANIME_DEVEL_RESULT.Length - 1];
							}
							else if (page_ == 0)
							{
								page_ = 1;
								frame_ = 0;
							}
							else if (page_ == 1)
							{
								page_ = 2;
								frame_ = 0;

								GameData gameData = GameData.Get_develGameData();

								// ary_develAdd_ entries 0 to 3 go to game params 3, 0, 1 and 2.
								// Entries 4 to 9 go to generation popularity 0 to 5, and entries
								// 10 onward go to gender popularity starting at 0. For example, i
								// = 7 calls AddGenerationPopuar(3, value).
								for (int i = 0; i < udat_.ary_develAdd_.Length; i++)
								{
									int value = udat_.ary_develAdd_[i];
									int param = 0;
									if (i < 4)
									{
										if (i == 0)
										{
											param = 3;
										}
										else if (i == 1)
										{
											param = 0;
										}
										else if (i == 2)
										{
											param = 1;
										}
										else if (i == 3)
										{
											param = 2;
										}
										gameData.AddParam(param, value);
									}
									else if (i < 10)
									{
										param = i - 4;
										gameData.AddGenerationPopuar(param, value);
									}
									else
									{
										param = i - 10;
										gameData.AddGenderPopuar(param, value);
									}
								}
								udat_.ChangeDevelParamState(2);

								// page_ ends at 0, so the finished view starts on its first page,
								// and the flag stops the gains from being applied again.
								page_ = 0;
								frame_ = 0;
								workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] = 1;
							}
						}
					}
					else if (type_ == TYPE_DEVEL_NV_NEWGAME)
					{
						// Row 0 (and soft label 3) raises event 142 and closes the form. Row 1
						// opens a name input panel whose callback is
						// SetGameDataName1_onFinishMethod.
						if (select_ == 0)
						{
							apdat_.ExecEvent(142, null, null);
							return Pop();
						}
						else if (select_ == 1)
						{
							GameData gameData = gameData_;
							bririlin.kfw.panel.MainPanel createName = new bririlin.kfw.panel.MainPanel("ゲームの名前(全角７文字)", gameData.name_, 14);
							createName.Show(canvas_, new bririlin.kfw.panel.MainPanel.OnFinishMethod(SetGameDataName1_onFinishMethod));
						}
					}
					else
					{
						// Finishing the other two types changes the build state only when
						// develParam_[3] is 2.
						if (udat_.develParam_[3] == 2)
						{
							GameData gameData = GameData.Get_develGameData();
							Proc_changeBuildState(gameData, gameData.uid_);
						}
						return Pop();
					}
				}
				else if (apdat_.IsPushSoftLabel(3))
				{
					if (type_ == TYPE_DEVEL_NV_NEWGAME)
					{
						apdat_.ExecEvent(142, null, null);
						return Pop();
					}
				}
			}
			else if ( type_ == TYPE_DEVEL_NV_LOCATIONTEST)
			{
				Update_locationTest();
			}
			else if ( type_ == TYPE_APLAN_TOP_NEWVER)
			{
				Update_activitySelectCommon(type_);
			}
			else if ( type_ == TYPE_APLAN_TOP_NEWVER_P2)
			{
				Update_eventCommon(type_);
			}
			else if ( type_ == TYPE_APLAN_TOP_FINISH)
			{
				if (frame_ == 1)
				{
					apdat_.PlayJingle(7);
				}
				if (canvas_.CheckKeyPulse(1048576) == true || (bririlin.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState(64)))
				{
					// The first press jumps to frame 40. A later press applies the activity
					// effect: 1 adds popularity, 2 adds hearts and 9 adds activity meter. Any
					// other effect value applies nothing but still pops the form.
					if (frame_ < 40)
					{
						frame_ = 40;
					}
					else if (frame_ >= 40)
					{
						ActivityData activityData = activityData_;
						if (activityData.effect_[0] == 1)
						{
							udat_.AddPopularActBonus(activityData.effect_[1]);
							apdat_.AddPopupMessage(18, LT("お店の人気")+"\t" + activityData.effect_[1]);
						}
						else if (activityData.effect_[0] == 2)
						{
							udat_.AddHeart(activityData.effect_[1]);
							apdat_.AddPopupMessage(18, LT("満足ﾎﾟｲﾝﾄ")+"\t" + activityData.effect_[1]);
						}
						else if (activityData.effect_[0] == 9)
						{
							udat_.AddActivityMeter(0, activityData.effect_[1]);
							apdat_.AddPopupMessage(18, LT("活動ﾎﾟｲﾝﾄ")+"\t" + activityData.effect_[1]);
						}
						Pop();
					}
				}
			}
			else if ( type_ == TYPE_VACATION_TOP)
			{
				// A dialog result of 0 closes this form. Any other result clears dialog_ and the
				// selection carries on in the same frame.
				if (dialog_ != null)
				{
					if (dialog_.result_ == 0)
					{
						return Pop();
					}
					dialog_ = null;
				}
				Update_vacationEventSelectCommon(type_);
			}
			else if ( type_ == TYPE_ASSO_CHALLENGE_TOP)
			{
				Update_hscTopSelectCommon(type_);
			}
			else if ( type_ == TYPE_ASSO_CHALLENGE)
			{
				Update_eventCommon(type_);
			}
			else if ( type_ == TYPE_ASSO_CHALLENGE_P2)
			{
				Update_3GuestSelectCommon(type_);
			}
			else if ( type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
			{
				Update_eventCommon(type_);
			}
			else if ( type_ == TYPE_ASSO_CHALLENGE_BONUS)
			{
				if (frame_ == 41)
				{
					apdat_.PlaySe(21);
				}
				if (canvas_.CheckKeyPulse(1048576) == true || (bririlin.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState(64)))
				{
					// The first press jumps to frame 40. The next press adds
					// RANKUP_ADDPRICE[value1_] to data param 3 of the base game data for
					// hsc.game_.
					if (frame_ < 40)
					{
						frame_ = 40;
					}
					else
					{
						HscData hsc = hscData_;
						BaseGameData bgd = apdat_.baseGameData_[hsc.game_];
						int value = HscData.RANKUP_ADDPRICE[value1_];
						bgd.AddParam(3, value);
						Pop();
					}
				}
			}
			else if ( type_ == TYPE_AS_RANKUP_TOWN)
			{
				// Repeats the branch condition, so this block always runs. select_ wraps through 0
				// to 4.
				if (type_ == TYPE_AS_RANKUP_TOWN)
				{
					if (canvas_.CheckKeyRepeat(131072) == true)
					{
						if (select_ == 0)
						{
							select_ = 4;
						}
						else
						{
							select_--;
						}
					}
					if (canvas_.CheckKeyRepeat(524288) == true)
					{
						if (select_ == 4)
						{
							select_ = 0;
						}
						else
						{
							select_++;
						}
					}
				}
				if (canvas_.CheckKeyPulse(1048576) == true || (bririlin.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState(64)))
				{
					// Rows 1 to 4 show the event for term select_ - 1. Values of 9 and above map
					// to 157 + value - 9, and lower values map to 55 + value. For example, 3 gives
					// event 58 and 11 gives event 159.
					if (select_ != 0)
					{
						RankUpTerm rankUpTerm = apdat_.rankUpTerm_[udat_.nowRank_];
						int eventValue = rankUpTerm.terms_[select_ - 1];
						int eventId = eventValue >= 9 ? 157 + eventValue - 9 : 55 + eventValue;
						apdat_.ExecEvent(eventId, null, null);
						return false;
					}

					bool bRankUp = true;
					int ch = 0;
					// When UserData.rankup_ok is nonzero the term check is skipped and the rank-up
					// always goes ahead. Otherwise every rankUpTerm_ch entry must be true, and ch
					// counts how many are.
					if (UserData.rankup_ok == 0)
					{
						for (int i = 0; i < RankUpTerm.rankUpTerm_ch.Length; i++)
						{
							if (RankUpTerm.rankUpTerm_ch[i] == false)
							{
								bRankUp = false;
							}
							else
							{
								ch++;
							}
						}
					}
					if (bRankUp && type_ == TYPE_AS_RANKUP_TOWN)
					{
						if (value1_ == 1)
						{
							apdat_.ExecEvent(44, null, null);
						}

						RankUpTerm.UpRank();

						// After the rank-up, every activity in state 0 whose appearRank_ is from 0
						// up to the new rank is unlocked, with a popup naming it.
						for (int i = 0; i < apdat_.activityData_.Length; i++)
						{
							ActivityData ad = apdat_.activityData_[i];
							if (ad.state_ != 0)
							{
								continue;
							}

							if (ad.appearRank_ < 0)
							{
								continue;
							}

							if (ad.appearRank_ <= udat_.nowRank_)
							{
								ad.ChangeState(1);
								apdat_.AddPopupMessage(5, ad.name_);
							}
						}

						SubForm newForm = new SubForm(TYPE_AS_RANKUP_TOWN_ANIME);
						Push(newForm);

						apdat_.ExecEvent(47, null, null);
						// Ranks 1 to 4 show events 49 to 52 (for example, rank 3 shows event 51).
						// Rank 5 shows event 53. The player name and the rank are passed as
						// tab-separated text.
						if (udat_.nowRank_ < 5)
						{
							apdat_.ExecEvent(49 + (udat_.nowRank_ - 1), apdat_.save_.strs[0] + "\t" + udat_.nowRank_, null);
						}
						else if (udat_.nowRank_ == 5)
						{
							apdat_.ExecEvent(53, apdat_.save_.strs[0] + "\t" + udat_.nowRank_, null);
						}
						udat_.OffEventFlg(131072);
						Pop();
					}
					else if (type_ == TYPE_AS_RANKUP_TOWN)
					{
						// A refused rank-up shows event 46 when exactly 3 terms are met, and event
						// 45 otherwise.
						if (ch == 3)
						{
							apdat_.ExecEvent(46, null, null);
						}
						else
						{
							apdat_.ExecEvent(45, null, null);
						}
					}
				}
				else if (apdat_.IsPushSoftLabel(3))
				{
					Pop();
				}
			}
			else if ( type_ == TYPE_AS_RANKUP_TOWN_ANIME)
			{
				if (page_ == 1 && frame_ == TOWNRANKUP_ANIME_ALL[1][0])
				{
					apdat_.PlayJingle(7);
				}
				// && binds tighter than ||. value1_ counts frames from the jingle frame of page 1
				// through all of page 2, and value2_ stays at 0 before that.
				if (page_ == 1 && frame_ >= TOWNRANKUP_ANIME_ALL[1][0] || page_ == 2)
				{
					value1_++;
				}
				else
				{
					value2_ = 0;
				}


				if (page_ == 0)
				{
					// Pages 0 and 1 move on by themselves once frame_ reaches the last entry of
					// their TOWNRANKUP_ANIME_ALL row.
					if (frame_ >= TOWNRANKUP_ANIME_ALL[0][TOWNRANKUP_ANIME_ALL[0].Length - 1])
					{
						page_ = 1;
						frame_ = 0;
					}
				}
				else if (page_ == 1)
				{
					if (frame_ >= TOWNRANKUP_ANIME_ALL[1][TOWNRANKUP_ANIME_ALL[1].Length - 1])
					{
						page_ = 2;
						frame_ = 0;
					}
				}

				if (canvas_.CheckKeyPulse(1048576) == true || (bririlin.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState(64)))
				{
					// The key is only accepted after page 2 has played to its last frame. It then
					// restores the main BGM and pops.
					if (page_ == 2 && frame_ >= TOWNRANKUP_ANIME_ALL[2][TOWNRANKUP_ANIME_ALL[2].Length - 1])
					{
						apdat_.PlayBgmMain();
						return Pop();
					}
				}
			}
			else
			{
				// Every type not matched above is handled by Update3, and its result is returned.
				return Update3();
			}

			return true;
		}
	}
}
