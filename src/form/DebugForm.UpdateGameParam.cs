/*
 * A debug menu's per-frame input handler that edits game and save state directly. Update_gameParam
 * reads keys from canvas_ and dispatches on two shared fields: state_ picks one of five pages and
 * select_ picks a row on that page. UP and DOWN move select_, and row 0 of every page switches
 * state_. LEFT, RIGHT or CIRCLE on other rows step counters, toggle flags, or push bulk changes
 * into apdat_, udat_ and static fields. Soft label 3 on any page returns formMan_.Pop(); otherwise
 * the method returns true.
 */
using main;
using game;
using data;
using bririlin;
using bririlin.unity;
using bririlin.unity.ui;
using UnityEngine;

namespace form
{
	public partial class DebugForm : MyFormBase
	{
		// ゲーム難易度
		public bool Update_gameParam()
		{
			// Number of pages reachable from row 0. state_ cycles through 0 to 4, and the
			// if/else-if chain below has one branch per value.
			int ch_max = 5;// 0,1,2,3,4

			// Only one page branch runs per call, so a page switch made on row 0 takes effect on
			// the next call. Because state_ only changes while select_ is 0, the new page also
			// starts on row 0.
			if (state_ == 0) {
				// Row count for page 0, which drives the wrap of UP and DOWN.
				int menu_max = 16;

				if (canvas_.CheckKeyRepeat (CanvasKey.UP)) {
					// Adding menu_max before subtracting keeps the left operand non-negative,
					// since C# % keeps the sign of the dividend. From row 0, (0 + 16 - 1) % 16 =
					// 15 wraps to the last row. If UP and DOWN are both reported in one call, the
					// two steps cancel.
					select_ = (select_ + menu_max - 1) % menu_max;
				}
				if (canvas_.CheckKeyRepeat (CanvasKey.DOWN)) {
					// From the last row, (15 + 16 + 1) % 16 = 0 wraps to the first. select_ moves
					// before the row checks, so side keys in the same call act on the newly
					// selected row.
					select_ = (select_ + menu_max + 1) % menu_max;
				}
				if (select_ == 0) {
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						// This page selector is the same on every page. LEFT steps back with wrap,
						// so from page 0 it goes to (0 + 5 - 1) % 5 = 4.
						state_ = (state_ + ch_max - 1) % ch_max;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						// RIGHT and CIRCLE both advance one page, so if both are reported in one
						// call the page advances by two.
						state_	= (state_ +  1) % ch_max;
					}
					if (canvas_.CheckKeyPulse (CanvasKey.CIRCLE)) {
						state_	= (state_ +  1) % ch_max;
					}
				}
				if (select_ == 1) {
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						// The value is stepped by 1 and then passed through AppData.ClampMin with
						// 0; on RIGHT it goes through AppData.ClampMax with 100 instead.
						apdat_.save_.ints[1]	= apdat_.save_.ints[1] -  1		;
						apdat_.save_.ints[1]	= AppData.ClampMin( apdat_.save_.ints[1], 0) ;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						apdat_.save_.ints[1]	= apdat_.save_.ints[1] +  1		;
						apdat_.save_.ints[1]	= AppData.ClampMax( apdat_.save_.ints[1], 100) ;
					}
				}
				if (select_ == 2) {
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						// save_.ints[2] cycles through 0 to 11, so LEFT from 0 gives (0 + 12 - 1)
						// % 12 = 11.
						apdat_.save_.ints[2]	= (apdat_.save_.ints[2] + 12 - 1) % 12;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						apdat_.save_.ints[2]	= (apdat_.save_.ints[2] + 12 + 1) % 12;
					}
				}
				if (select_ == 3) {
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						// save_.ints[3] cycles through 0 to 3 in the same way.
						apdat_.save_.ints[3]	= (apdat_.save_.ints[3] + 4 - 1) % 4;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						apdat_.save_.ints[3]	= (apdat_.save_.ints[3] + 4 + 1) % 4;
					}
				}
				if (select_ == 4) {
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						// LEFT and RIGHT step save_.lngs[0] by 10000 and CIRCLE by 1000000. Each
						// step is followed by AppData.ClampMin with -10000000 or AppData.ClampMax
						// with 1000000000, so the bound is applied after the step, not before.
						apdat_.save_.lngs[0]	= apdat_.save_.lngs[0] - 10000L;
						apdat_.save_.lngs[0]	= AppData.ClampMin( apdat_.save_.lngs[0], -10000000L) ;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						apdat_.save_.lngs[0]	= apdat_.save_.lngs[0] + 10000L;
						apdat_.save_.lngs[0]	= AppData.ClampMax( apdat_.save_.lngs[0], 1000000000L) ;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.CIRCLE)) {
						apdat_.save_.lngs[0]	= apdat_.save_.lngs[0] + 1000000L;
						apdat_.save_.lngs[0]	= AppData.ClampMax( apdat_.save_.lngs[0], 1000000000L) ;
					}
				}
				if (select_ == 5) {
					// tmTotalData_[4] cycles through 0 to 5.
					int max_	= 6;
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						udat_.tmTotalData_[4] = (udat_.tmTotalData_[4] + max_ - 1) % max_;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						udat_.tmTotalData_[4] = (udat_.tmTotalData_[4] + max_ + 1) % max_;
					}
				}
				if (select_ == 6) {
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						// These steps of 50 have no bound applied here, so repeated presses can
						// take tmTotalData_[3] below zero.
						udat_.tmTotalData_[3]	-= 50;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						udat_.tmTotalData_[3]	+= 50;
					}
				}
				if (select_ == 7) {
					// Any of the three keys triggers the action, so each reported press adds
					// another 100000000 to activity meter 0 and sets ch_maxLv_activity to 1 again.
					if (canvas_.CheckKeyRepeat(CanvasKey.LEFT) || canvas_.CheckKeyRepeat(CanvasKey.RIGHT) || canvas_.CheckKeyRepeat(CanvasKey.CIRCLE)) {
                        ch_maxLv_activity = 1;
                        udat_.AddActivityMeter(0, 100000000);
					}
				}
				if (select_ == 8) {
					if (canvas_.CheckKeyRepeat(CanvasKey.LEFT) || canvas_.CheckKeyRepeat(CanvasKey.RIGHT) || canvas_.CheckKeyRepeat(CanvasKey.CIRCLE)) {
                        ch_maxLv_guest = 1;
						// Only guests whose charaType_ is 0 are raised, and each of them gets LvUp
						// called 100 times per reported press.
						foreach( GuestData gd in apdat_.guestData_) {
							if( gd.charaType_ != 0)continue;

							for( int i=0; i<100; i++) {
                                gd.LvUp();
							}
						}
					}
				}
				if (select_ == 9) {
					// menu_open is a 0/1 flag. With modulus 2, stepping by +1 or -1 both flip it,
					// so LEFT, RIGHT and CIRCLE each toggle it, and two of them in one call cancel
					// out.
					int old = menu_open;
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						menu_open	= (menu_open + 2 - 1) % 2;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						menu_open	= (menu_open + 2 + 1) % 2;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.CIRCLE)) {
						menu_open	= (menu_open + 2 + 1) % 2;
					}
					if( old != menu_open) {
					}
				}
				if (select_ == 10) {
					// The count of news titles is the modulus, so this row needs newsTitles_ to be
					// non-empty. CIRCLE pushes the news sub form for the currently chosen index
					// ch_news.
					int max_news	= apdat_.newsTitles_.Length;

					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						ch_news	= (ch_news + max_news - 1) % max_news;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						ch_news	= (ch_news + max_news + 1) % max_news;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.CIRCLE)) {
						apdat_.Push( SubForm.MakeNews( ch_news, null));
					}
				}
				if (select_ == 11) {
					// The same cycling runs over AppData.talks_, which must also be non-empty.
					// CIRCLE builds a talk form for ch_talks and pushes it onto apdat_.
					int max_talk	= AppData.talks_.Length;
					
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						ch_talks	= (ch_talks + max_talk - 1) % max_talk;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						ch_talks	= (ch_talks + max_talk + 1) % max_talk;
					}
					if (canvas_.CheckKeyPulse (CanvasKey.CIRCLE)) {
						SubForm sf_	= SubForm.MakeTalkForm( ch_talks, "<x>");
						apdat_.Push( sf_);
					}
				}
				if (select_ == 12) {
					// Sets every guest's gameLv_ to 99, with no charaType_ filter, and sets the
					// static GameMachine.debug_playerAbilityEva to 1000.
					if (canvas_.CheckKeyRepeat(CanvasKey.LEFT) || canvas_.CheckKeyRepeat(CanvasKey.RIGHT) || canvas_.CheckKeyPulse(CanvasKey.CIRCLE)) {
						ch_gameLvMax = 1;
                        GameMachine.debug_playerAbilityEva = 1000;
						foreach( GuestData gd in apdat_.guestData_) {
                            gd.gameLv_ = 99;
						}
					}
				}
				if (select_ == 13) {
					if (canvas_.CheckKeyRepeat(CanvasKey.LEFT) || canvas_.CheckKeyRepeat(CanvasKey.RIGHT) || canvas_.CheckKeyPulse(CanvasKey.CIRCLE)) {
						ch_storePopularMax = 1;
						// Each reported press adds another 10000, so the bonus accumulates with no
						// cap here.
						udat_.popularActBonus_ += 10000;
					}
				}
				if (select_ == 14) {
					if (canvas_.CheckKeyRepeat(CanvasKey.LEFT) || canvas_.CheckKeyRepeat(CanvasKey.RIGHT) || canvas_.CheckKeyPulse(CanvasKey.CIRCLE)) {
						ch_eventFlg = 1;
						// Raises each of the 32 single-bit flags in turn, from 1 << 0 up to 1 <<
						// 31. The last one is int.MinValue because the shift is on an int.
						for( int i=0; i<32; i++) {
							udat_.OnEventFlg( (1 << i));
						}
					}
				}
				// 遊技機
				if( select_ == 15) {
					// Sets ch_gameElement and calls OpenGameElement once per reported key.
					if (canvas_.CheckKeyRepeat(CanvasKey.LEFT) || canvas_.CheckKeyRepeat(CanvasKey.RIGHT) || canvas_.CheckKeyPulse(CanvasKey.CIRCLE)) {
						ch_gameElement = 1;
                        OpenGameElement();
					}
				}

				// ポップアップメッセージ
				if( select_ == 51) {
					int max_	= UserData.PUP_STR.Length;
					
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						ch_pop	= (ch_pop + max_ - 1) % max_;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						ch_pop	= (ch_pop + max_ + 1) % max_;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.CIRCLE)) {
						if( ch_pop == 15) {
							ch_popFlag	= true;
						}
						apdat_.AddPopupMessage( ch_pop, string.Empty);
					}
				}

				// Soft label 3 leaves the debug form from this page, and the result of
				// formMan_.Pop() becomes this method's return value.
				if (apdat_.IsPushSoftLabel (3)) {
					return formMan_.Pop ();
				}
			}
			else if (state_ == 1) {
				// Page 1 has rows 0 to 14.
				int max_ = 15;
				
				if (canvas_.CheckKeyRepeat (CanvasKey.UP)) {
					select_ = (select_ + max_ - 1) % max_;
				}
				if (canvas_.CheckKeyRepeat (CanvasKey.DOWN)) {
					select_ = (select_ + max_ + 1) % max_;
				}
				if (select_ == 0) {
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						state_	= (state_ + ch_max - 1) % ch_max;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						state_	= (state_ +  1) % ch_max;
					}
					if (canvas_.CheckKeyPulse (CanvasKey.CIRCLE)) {
						state_	= (state_ +  1) % ch_max;
					}
				}
				// リソースの解放
				if (select_ == 1) {
					// Each resource_ row on this page is a 0/1 toggle. Comparing with the saved
					// tmp means the reset work runs only on a call where the value actually
					// changed.
					int tmp	= resource_tenant;
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						resource_tenant = (resource_tenant + 2 - 1) % 2;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						resource_tenant = (resource_tenant + 2 + 1) % 2;
					}
					if( tmp != resource_tenant) {
						// Every base game entry is put back to ResourceState.UNMINED. Entries with
						// type_ 0 also get plain game data created when GameData.GetPlainGameData
						// finds none for their id_.
						for(int i = 0; i < apdat_.baseGameData_.Length; ++i) {
							BaseGameData bgd	= apdat_.baseGameData_[i];
							bgd.ChangeState( ResourceState.UNMINED);
							if (bgd.type_ == 0 && GameData.GetPlainGameData(bgd.id_) == null) GameData.CreatePlainGameData(bgd.id_);
						}
					}
				}
				// 店拡張ランクアップ
				if (select_ == 2) {
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						// Flips a static field on UserData, so the change is shared beyond this
						// form instance.
						UserData.rankup_ok = (UserData.rankup_ok + 2 - 1) % 2;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						UserData.rankup_ok = (UserData.rankup_ok + 2 + 1) % 2;
					}
				}
				// スタンプ
				if (select_ == 3) {
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						// The same 0/1 flip is applied to the static HscData.CH_HSC_OK.
						HscData.CH_HSC_OK	= (HscData.CH_HSC_OK + 2 - 1) % 2;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						HscData.CH_HSC_OK	= (HscData.CH_HSC_OK + 2 + 1) % 2;
					}
				}
				// 遊技機のパラメータ
				if( select_ == 4) {
					if (canvas_.CheckKeyRepeat(CanvasKey.LEFT) || canvas_.CheckKeyRepeat(CanvasKey.RIGHT) || canvas_.CheckKeyRepeat(CanvasKey.CIRCLE)) {
						ch_max_gameParam = 1;
						// Adds 9999 to parameters 0 to 3 of each machine in gameMachineList_. The
						// cast throws InvalidCastException if an element is not a GameMachine.
						for( int i=0; i<udat_.gameMachineList_.Size(); i++) {
							GameMachine gam = (GameMachine)udat_.gameMachineList_.ElementAt( i);
							for( int j=0; j<4; j++) {
                                gam.AddParam( j, 9999);
							}
						}
					}
				}
				// 従業員のパラメータ
				if( select_ == 5) {
                    if (canvas_.CheckKeyRepeat(CanvasKey.LEFT) || canvas_.CheckKeyRepeat(CanvasKey.RIGHT) || canvas_.CheckKeyRepeat(CanvasKey.CIRCLE))
                    {
						ch_max_guestParam = 1;
						
						// Does the same as row 4, but for every guest, with no charaType_ filter.
						foreach( GuestData gd in apdat_.guestData_) {
							for( int j=0; j<4; j++) {
								gd.AddParam( j, 9999);
							}
						}
					}
				}
				// アシスタント
				if (select_ == 6) {
					int tmp	= resource_charaData;
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						resource_charaData	= (resource_charaData + 2 - 1) % 2;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						resource_charaData	= (resource_charaData + 2 + 1) % 2;
					}
					if( tmp != resource_charaData) {
						foreach( GuestData gd in apdat_.guestData_) {
							// Changing the toggle resets every guest to ResourceState.UNMINED.
							gd.ChangeState( ResourceState.UNMINED);
						}
					}
				}
				// 装備
				if (select_ == 7) {
					int tmp	= resource_equip;
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						resource_equip	= (resource_equip + 2 - 1) % 2;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						resource_equip	= (resource_equip + 2 + 1) % 2;
					}
					if( tmp != resource_equip) {
					}
				}
				// アイテム
				if (select_ == 8) {
					int tmp	= resource_item;
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						resource_item	= (resource_item + 2 - 1) % 2;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						resource_item	= (resource_item + 2 + 1) % 2;
					}
					if( tmp != resource_item) {
						foreach( ItemData id in apdat_.itemData_) {
							// Changing resource_item resets every item to ResourceState.UNMINED.
							id.ChangeState( ResourceState.UNMINED);
						}
					}
				}
				// 店イベント
				if (select_ == 9) {
					int tmp	= resource_asEvent;
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						resource_asEvent	= (resource_asEvent + 2 - 1) % 2;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						resource_asEvent	= (resource_asEvent + 2 + 1) % 2;
					}
					if( tmp != resource_asEvent) {
					}
				}
				// 魔法薬
				if (select_ == 10) {
					int tmp	= resource_mPotRecipe;
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						resource_mPotRecipe	= (resource_mPotRecipe + 2 - 1) % 2;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						resource_mPotRecipe	= (resource_mPotRecipe + 2 + 1) % 2;
					}
					if( tmp != resource_mPotRecipe) {
					}
				}
				// ジョブ
				if (select_ == 11) {
					int tmp	= resource_job;
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						resource_job	= (resource_job + 2 - 1) % 2;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						resource_job	= (resource_job + 2 + 1) % 2;
					}
					if( tmp != resource_job) {
					}
				}
				// モンスター
				if (select_ == 12) {
					int tmp	= resource_monster;
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						resource_monster	= (resource_monster + 2 - 1) % 2;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						resource_monster	= (resource_monster + 2 + 1) % 2;
					}
					if( tmp != resource_monster) {
					}
				}
				// ランク
				if (select_ == 13) {
					// nowRank_ cycles through 0 to 5, so LEFT from 0 gives 5.
					int tmp_rank = 6;
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						udat_.nowRank_		= (udat_.nowRank_ + tmp_rank - 1) % tmp_rank;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						udat_.nowRank_		= (udat_.nowRank_ + tmp_rank + 1) % tmp_rank;
					}
				}

				if (select_ == 14) {
				}
				if (apdat_.IsPushSoftLabel (3)) {
					return formMan_.Pop ();
				}
			}
			else if (state_ == 2) {
				// Page 2 has rows 0 to 12.
				int max_ = 13;
				
				if (canvas_.CheckKeyRepeat (CanvasKey.UP)) {
					select_ = (select_ + max_ - 1) % max_;
				}
				if (canvas_.CheckKeyRepeat (CanvasKey.DOWN)) {
					select_ = (select_ + max_ + 1) % max_;
				}
				if (select_ == 0) {
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						state_	= (state_ + ch_max - 1) % ch_max;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						state_	= (state_ +  1) % ch_max;
					}
					if (canvas_.CheckKeyPulse (CanvasKey.CIRCLE)) {
						state_	= (state_ +  1) % ch_max;
					}
				}
				if (select_ == 1) {
				}
				if (select_ == 2) {
				}
				// テナント最大時
				if (select_ == 3) {
					int tmp	= all_tenantLvMax;
					
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						all_tenantLvMax	= (all_tenantLvMax + 2 - 1) % 2;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						all_tenantLvMax	= (all_tenantLvMax + 2 + 1) % 2;
					}
					if( tmp != all_tenantLvMax) {
						for( int j=0; j<apdat_.baseGameData_.Length; j++) {
						}
					}
				}
				if (select_ == 4) {
				}
				// アイテム
				if (select_ == 5) {
					int tmp	= all_item10;
					
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						all_item10	= (all_item10 + 2 - 1) % 2;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						all_item10	= (all_item10 + 2 + 1) % 2;
					}
					// The block runs for either direction of the toggle. Turning all_item10 on or
					// off both set every item's haveNum_ to 10 before resetting its state.
					if( tmp != all_item10) {
						foreach( ItemData id in apdat_.itemData_) {
							id.haveNum_ = 10;
							id.ChangeState( ResourceState.UNMINED);
						}
					}
				}
				if (select_ == 6) {
				}
				if (select_ == 7) {
				}
				if (select_ == 8) {
					if (canvas_.CheckKeyRepeat (CanvasKey.CIRCLE)) {
					}
				}
				if (select_ == 9) {
				}
				if (select_ == 10) {
				}
				if (select_ == 11) {
				}
				// 仕事ランク
				if (select_ == 12) {
					// Uses the same 0 to 5 cycle as page 1 row 13.
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						udat_.nowRank_   = (udat_.nowRank_ + 6 - 1) % 6;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						udat_.nowRank_   = (udat_.nowRank_ + 6 + 1) % 6;
					}

					if (canvas_.CheckKeyRepeat (CanvasKey.CIRCLE)) {
						// StockShopItem runs after any rank change made in this call, so pressing
						// LEFT or RIGHT together with CIRCLE means it sees the already updated
						// nowRank_.
						udat_.StockShopItem( );
					}
				}
				if (apdat_.IsPushSoftLabel (3)) {
					return formMan_.Pop ();
				}
			}
			else if (state_ == 3) {
				// Pages 3 and 4 each have only the page selector and a row that picks chpd_yaer.
				int max_ = 2;
				
				if (canvas_.CheckKeyRepeat (CanvasKey.UP)) {
					select_ = (select_ + max_ - 1) % max_;
				}
				if (canvas_.CheckKeyRepeat (CanvasKey.DOWN)) {
					select_ = (select_ + max_ + 1) % max_;
				}
				if (select_ == 0) {
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						state_	= (state_ + ch_max - 1) % ch_max;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						state_	= (state_ +  1) % ch_max;
					}
					if (canvas_.CheckKeyPulse (CanvasKey.CIRCLE)) {
						state_	= (state_ +  1) % ch_max;
					}
				}
				if (select_ == 1) {
					// chpd_yaer cycles over the entries of dList_, which must be non-empty since
					// its size is the modulus. With 3 entries, LEFT from 0 gives (0 + 3 - 1) % 3 =
					// 2.
					int length	= udat_.dList_.Size();

					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						chpd_yaer = (chpd_yaer + length - 1) % length;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						chpd_yaer = (chpd_yaer + length + 1) % length;
					}
				}

				if (apdat_.IsPushSoftLabel (3)) {
					return formMan_.Pop ();
				}
			}
			else if (state_ == 4) {
				// Page 4 is handled the same way as page 3 and shares chpd_yaer, so the choice
				// carries over between the two pages.
				int max_ = 2;
				
				if (canvas_.CheckKeyRepeat (CanvasKey.UP)) {
					select_ = (select_ + max_ - 1) % max_;
				}
				if (canvas_.CheckKeyRepeat (CanvasKey.DOWN)) {
					select_ = (select_ + max_ + 1) % max_;
				}
				if (select_ == 0) {
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						state_	= (state_ + ch_max - 1) % ch_max;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						state_	= (state_ +  1) % ch_max;
					}
					if (canvas_.CheckKeyPulse (CanvasKey.CIRCLE)) {
						state_	= (state_ +  1) % ch_max;
					}
				}
				if (select_ == 1) {
					int length	= udat_.dList_.Size();
					
					if (canvas_.CheckKeyRepeat (CanvasKey.LEFT)) {
						chpd_yaer = (chpd_yaer + length - 1) % length;
					}
					if (canvas_.CheckKeyRepeat (CanvasKey.RIGHT)) {
						chpd_yaer = (chpd_yaer + length + 1) % length;
					}
				}
				
				if (apdat_.IsPushSoftLabel (3)) {
					return formMan_.Pop ();
				}
			}
			// Reached when soft label 3 was not pressed, so the form stays open and true is
			// returned after any edits made in this call.
			return true;
		}
	}
}
