/*
 * Runs one frame of a debug menu with five pages, chosen by state_, each with its own row count
 * for select_. One key code pair moves select_ up and down with wrap-around, and on row 0 another
 * pair turns the page; on the other rows a confirm key builds a SubForm with a numeric id, fills
 * it from apdat_ or udat_, then calls Push and Pop, or runs a script or event directly. The page
 * index and several cursors (ch_beFriend, chW_itemGet, ch_guestData_, tpp_index, ch_rank,
 * ch_tmIndex) are fields, so they survive between frames. The soft label 3 check on every page
 * returns formMan_.Pop(), and otherwise the method returns true.
 */
using System;
using data;
using game;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace form
{
    //**********************************************************
    // デバック用フォーム
    //**********************************************************
    public partial class DebugForm : MyFormBase
    {
		#region Update_window()
		/// <summary>
		/// 更新処理を行う。
		/// </summary>
		/// <returns>false = 終了させる</returns>
		public Boolean Update_window() 
		{
			// state数
			int stateNum = 5;
			
			// Only one page branch runs per call, so a page change made on row 0 shows its new
			// rows from the next frame on, not in this one.
			if (state_ == 0)  
			{
			    SoundPlayer sp = SoundPlayer.GetInstance();
			    //------------------------------------------
			    //  選択
			    //------------------------------------------
				int selectNum = 16;
				
				// Adding selectNum before the modulo keeps the result non-negative, because C# %
				// takes the sign of the dividend: with 16 rows, moving back from 0 gives (0 - 1 +
				// 16) % 16 = 15, and moving forward from 15 gives (15 + 1 + 16) % 16 = 0.
				if( this.canvas_.CheckKeyRepeat( 131072 ))
				{
					select_ = ( select_ -1 + selectNum ) % selectNum;
				}
				if( this.canvas_.CheckKeyRepeat( 524288 ))
				{
					select_ = ( select_ +1 + selectNum )%selectNum;
				}
				
				//------------------------------------------
				//  進行
				//------------------------------------------
				if( select_ == 0 )
				{
					// Pages change only while select_ is 0, and select_ changes only through the
					// wrapped arithmetic in this method, so a page is always entered on row 0,
					// which every page has. Going back from page 0 gives (0 - 1 + 5) % 5 = 4.
					if( this.canvas_.CheckKeyRepeat( 65536 ))
					{
						state_ = (state_ -1 + stateNum) % stateNum;
					}
					if( this.canvas_.CheckKeyRepeat( 262144 ))
					{
						state_ = (state_ +1) % stateNum;
					}
					// The confirm key 1048576 also moves to the next page, just like 262144, and
					// it is checked by pulse rather than by repeat.
					if( this.canvas_.CheckKeyPulse( 1048576 ))
					{
						state_ = (state_ +1) % stateNum;
					}
				}
				if( select_ == 1 )
				{
				    // The cursor wraps on the length of BE_FRIEND_STR but is used as a row index
				    // into BONUSID, so BONUSID needs at least that many rows, each with at least
				    // two entries.
				    int len = BE_FRIEND_STR.Length;
					if( this.canvas_.CheckKeyRepeat( 65536 ))
					{
						ch_beFriend = ( ch_beFriend -1 + len ) % len;
					}
					if( this.canvas_.CheckKeyRepeat( 262144 ))
					{
						ch_beFriend = ( ch_beFriend +1 ) % len;
					}
					if( this.canvas_.CheckKeyRepeat( 1048576 ))
					{
						// Elements 0 and 1 of the chosen BONUSID row go into value1_ and value2_.
						// The subform goes through apdat_.Push, not this form's Push.
						SubForm subform = new SubForm(104);

                        subform.value1_ = BONUSID[ch_beFriend][0];
                        subform.value2_ = BONUSID[ch_beFriend][1];
						
						apdat_.Push(subform);

                        Pop();
					}
				}
				if( select_ == 2 )
				{
					
				}
				if (select_ == 3)
				{
				    
				}
				if (select_ == 4)
				{
				    
					if( this.canvas_.CheckKeyRepeat( 65536 ))
					{
                        // The item type cursor wraps over 13 values, 0 to 12; from 12, moving
                        // forward gives (12 + 1 + 13) % 13 = 0.
                        chW_itemGet = (chW_itemGet - 1 + 13) % 13;
					}
					if( this.canvas_.CheckKeyRepeat( 262144 ))
					{
                        chW_itemGet = (chW_itemGet + 1 + 13) % 13;
					}
                    if (this.canvas_.CheckKeyPulse(1048576))
                    {
                        SubForm subform = new SubForm(95);
                        subform.getObjType_ = chW_itemGet;
                        // The cursor is used both as the type and as the index into
                        // SubForm.ITEMGETTYPE_VALUE, so that table needs at least 13 entries.
                        // Unlike most rows, this one never calls Pop.
                        subform.getObjValue_ = SubForm.ITEMGETTYPE_VALUE[chW_itemGet];
                        apdat_.Push(subform);
                    }
				}

				if( select_ == 5 )
				{

                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
						SubForm subform = new SubForm(107);
						subform.value1_ = 0;
                        subform.value2_ = 0;
						apdat_.Push(subform);

                        Pop();

                    }

                }

				if (select_ == 6)
                {
					
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
                        // Only the first entry of hscData_ is used. Its game_ selects the base
                        // game data, and its rank_ goes into value1_.
                        HscData tmpHsc = apdat_.hscData_[0];
                  

                        SubForm subform = new SubForm(68);
                        subform.hscData_ = tmpHsc;
                        subform.baseGameData_ = apdat_.baseGameData_[tmpHsc.game_];
                        subform.value1_ = tmpHsc.rank_;

                        apdat_.Push(subform);
						
						Pop();
                    }

                }

				if (select_ == 7)
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {

                        SubForm subform = new SubForm(47);

                        Push(subform);

                        Pop();
                    }
                }

				if (select_ == 8)
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
                        SubForm subform = new SubForm(108);

                        Push(subform);

                        Pop();
                    }
                }

				if (select_ == 9)
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
                        SubForm subform = new SubForm(40);

                        Push(subform);
                        Pop();
                    }
                }
				if (select_ == 10)
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
                        UserData udat = udat_;
                        GameData tmpGame = null;

                        // The list is walked in order and the first game whose base data has
                        // playInfo_ equal to 1 wins. If none matches, gameData_ stays null and the
                        // subform is still pushed.
                        for (int i = 0; i < udat.gameDataList_.Size(); i++)
                        {
                            GameData game = (GameData)udat.gameDataList_.ElementAt(i);

                            if (game.GetBaseGameData().playInfo_ == 1)
                            {
                                tmpGame = game;
                                break;
                            }
                        }

                        SubForm subform = new SubForm(56);
                        
                        subform.gameData_ = tmpGame;
                        
                        Push(subform);

                        Pop();
                    }
                }
				if (select_ == 11)
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
                        // OpenGameElement runs before the search, so the setInfo_ values the loop
                        // checks are the ones as they stand after that call.
                        OpenGameElement();
                        UserData udat = udat_;
                        GameData tmpGame = null;

                        for (int i = 0; i < udat.gameDataList_.Size(); i++)
                        {
                            GameData game = (GameData)udat.gameDataList_.ElementAt(i);

                            if (game.GetBaseGameData().playInfo_ == 1
                                 && game.setInfo_ == 1)
                            {
                                tmpGame = game;
                                break;
                            }
                        }

                        //      ゲームが見つからないとBGM再開で止まる対策
                        if (tmpGame != null)
                        {
                            SubForm subform = new SubForm(21);
                            subform.gameData_ = tmpGame;

                            Push(subform);
                            Pop();
                        }
                    }
                }

				if (select_ == 12)
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
					    SubForm subform = new SubForm(90);
					    
					    GameMachine machine = null;
					    
					    // Same first-match search as row 10, but over the game machine list. If no
					    // machine has playInfo_ 1, gameMachine_ is pushed as null.
					    for( int index = 0; index < udat_.gameMachineList_.Size();index++ )
					    {
					        GameMachine tmp = (GameMachine)udat_.gameMachineList_.ElementAt(index);

					        if( tmp.GetBaseGameData().playInfo_ == 1 )
					        {
					            machine = tmp;
					            break;
					        }
					    }
					    
					    subform.gameMachine_ = machine;
					    
					    Push( subform );
					    Pop();
                    }
				}

				if (select_ == 13)
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
						SubForm subform = new SubForm(105);
                        GuestData guestData = apdat_.guestData_[0];
						// Only slots 1 to 5 of the first guest's goodFriend_appearWin_ are set,
						// and slot 0 is left as it was. The change is made on the guest object
						// before the subform is pushed.
						for (int i= 1; i < 6; i++)
						{
							guestData.goodFriend_appearWin_[i] = true;
						}

						subform.guestData_ = guestData;
						Push(subform);
						Pop();
                    }
				}

                if (select_ == 14)
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
                        //デバック用　レベルアップ
                        for (int i = 0; i < apdat_.guestData_.Length; i++)
                        {
                            GuestData guest = apdat_.guestData_[i];

                            if (guest.charaType_ == 0)
                            {
                                for (int j = 0; j < apdat_.guestData_.Length; j++)
                                {
                                    GuestData friendGuest = apdat_.guestData_[j];

                                    if (i == j)
                                    {
                                        continue;
                                    }

                                    if (friendGuest.charaType_ != 0)
                                    {
                                        continue;
                                    }

                                    guest.AddGoodFriendPoint(friendGuest.id_, 500);

                                    
                                }

                            }
                            
                        }

                        Pop();
                    }
                }
				
                if (select_ == 15)
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
                        SubForm subform = new SubForm(48);
                        Push(subform);
                        Pop();
                    }
                }
				
				// This check follows the row actions, so in a frame where a row has just acted,
				// soft label 3 can still end the form through formMan_.Pop(), whose result becomes
				// the return value.
				if (apdat_.IsPushSoftLabel(3)) 
				{
					return formMan_.Pop();
				}
			} 
			else if (state_ == 1) 
			{
				// This page also has 16 rows, handled with the same wrapped cursor and the same
				// row 0 page turning as page 0, but its rows do different things.
				int selectNum = 16;
				
			    if( this.canvas_.CheckKeyRepeat( 131072 ))
				{
					select_ = ( select_ -1 + selectNum ) % selectNum;
				}
				if( this.canvas_.CheckKeyRepeat( 524288 ))
				{
					select_ = ( select_ +1 + selectNum )%selectNum;
				}
				
				//------------------------------------------
				//  進行
				//------------------------------------------
				if( select_ == 0 )
				{
					if( this.canvas_.CheckKeyRepeat( 65536 ))
					{
						state_ = (state_ -1 + stateNum) % stateNum;
					}
					if( this.canvas_.CheckKeyRepeat( 262144 ))
					{
						state_ = (state_ +1) % stateNum;
					}
					if( this.canvas_.CheckKeyPulse( 1048576 ))
					{
						state_ = (state_ +1) % stateNum;
					}
				}

                if (select_ == 1)
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
			            SubForm subform = new SubForm(63);
                        Push(subform);
                        Pop();
		            }
		        }

                if (select_ == 2)
                {
					if (this.canvas_.CheckKeyRepeat(1048576))
					{
						Log.Info("ああ", null);
						SubForm subform = new SubForm(77);
						Push(subform);
						Pop();
					}

				}

                if (select_ == 3)
                {
                    if (canvas_.CheckKeyRepeat(1048576))
                    {
                        SubForm subform = new SubForm(78);
						int appNo = 3;
						for ( int i = 0;i< apdat_.guestData_.Length; i++)
							{
							GuestData guest = apdat_.guestData_[i];

							// Every guest whose first appearActGroup_ entry equals appNo, here 3,
							// is reset through ChangeState(0) before the subform carrying that
							// same number in value1_ is pushed.
							if (guest.appearActGroup_[0] == appNo)
							{
								guest.ChangeState(0);
							}

						}
						subform.value1_ = appNo;

                        Push(subform);
                        Pop();
                    }
                }

                if (select_ == 4)
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
                        SubForm subform = new SubForm(67);

                        Push(subform);
                        Pop();
                    }
                }

                if (select_ == 5)
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
                        SubForm subform = new SubForm(69);

                        Push(subform);
                        Pop();
                    }
                }
                
                if (select_ == 6 )
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
						// UpRank is called only while nowRank_ is below 5, but subform 70 is
						// pushed whatever the rank is.
						if (udat_.nowRank_ < 5)
						{
							RankUpTerm.UpRank();
						}
                        SubForm subform = new SubForm(70);

                        Push(subform);
                        Pop();
                    }
                }
                
                if (select_ == 7 )
                {
                }
                
                if (select_ == 8 )
                {
                }
                
                if (select_ == 9 )
                {
                    // Rows 9, 13, 14 and 15 of this page share ch_guestData_, so the guest picked
                    // on one row stays picked on the others. If guestData_ were empty, the modulo
                    // by a length of zero would throw DivideByZeroException.
                    int len = apdat_.guestData_.Length;
                    if (this.canvas_.CheckKeyRepeat(65536))
                    {
                        ch_guestData_ = (ch_guestData_ - 1 + len) % len;
                    }
                    if (this.canvas_.CheckKeyRepeat(262144))
                    {
                        ch_guestData_ = (ch_guestData_ + 1) % len;
                    }
                    if (this.canvas_.CheckKeyPulse(1048576))
                    {
                        GuestData guest = apdat_.guestData_[ch_guestData_];

                        SubForm subform = new SubForm(106);

						// Slots 1 to 10 of the chosen guest's goodFriend_appearWin_ are set; rows
						// 13 of page 0 and 14 of this page set only slots 1 to 5.
						for (int i = 1; i < 11; i++)
						{
							guest.goodFriend_appearWin_[i] = true;
						}

						subform.guestData_ = guest;
                        Push(subform);

                        // The order is Push, then the guest's execsScript_goodFriend3_ script run
                        // with the first save string, then Pop.
                        apdat_.ExecuteScript(guest.execsScript_goodFriend3_, true, apdat_.save_.strs[0], null, 0, 0, -1);

                        Pop();

                    }
                }
                if (select_ == 10)
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
                        SubForm subform = new SubForm(91);

                        Push(subform);
                        Pop();
                    }
                }
                
                if (select_ == 11 )
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
                        SubForm subform = new SubForm(85);

                        Push(subform);
                        Pop();
                    }
                }
                
                if (select_ == 12 )
                {
                    if (this.canvas_.CheckKeyRepeat(1048576))
                    {
                        SubForm subform = new SubForm(86);

                        Push(subform);
                        Pop();
                    }
                }
				
				if (select_ == 13)
				{
					int len = apdat_.guestData_.Length;
					if (this.canvas_.CheckKeyRepeat(65536))
					{
						ch_guestData_ = (ch_guestData_ - 1 + len) % len;
					}
					if (this.canvas_.CheckKeyRepeat(262144))
					{
						ch_guestData_ = (ch_guestData_ + 1) % len;
					}
					if (this.canvas_.CheckKeyPulse(1048576))
					{
						GuestData guest = apdat_.guestData_[ch_guestData_];
						
						// This row runs the guest's execsScript_goodFriend1_ script directly and
						// pushes no subform before calling Pop.
						apdat_.ExecuteScript(guest.execsScript_goodFriend1_, true, apdat_.save_.strs[0], null, 0, 0, -1);

						Pop();
						
					}
				}
				
				if (select_ == 14)
				{
					int len = apdat_.guestData_.Length;
					if (this.canvas_.CheckKeyRepeat(65536))
					{
						ch_guestData_ = (ch_guestData_ - 1 + len) % len;
					}
					if (this.canvas_.CheckKeyRepeat(262144))
					{
						ch_guestData_ = (ch_guestData_ + 1) % len;
					}
					if (this.canvas_.CheckKeyPulse(1048576))
					{
						GuestData guest = apdat_.guestData_[ch_guestData_];

						SubForm subform = new SubForm(105);

						var iterSize = 6;

						// Matches row 13 of page 0, with slots 1 to 5 and subform 105, but for the
						// chosen guest instead of guest 0, and it then also runs
						// execsScript_goodFriend2_.
						for(var iter = 1; iter < iterSize; iter++)
						{
							guest.goodFriend_appearWin_[iter] = true;
						}

						subform.guestData_ = guest;

						Push(subform);

						apdat_.ExecuteScript(guest.execsScript_goodFriend2_, true, apdat_.save_.strs[0], null, 0, 0, -1);

						Pop();

					}
				}
				
				if (select_ == 15)
				{
					int len = apdat_.guestData_.Length;
					if (this.canvas_.CheckKeyRepeat(65536))
					{
						ch_guestData_ = (ch_guestData_ - 1 + len) % len;
					}
					if (this.canvas_.CheckKeyRepeat(262144))
					{
						ch_guestData_ = (ch_guestData_ + 1) % len;
					}
					if (this.canvas_.CheckKeyPulse(1048576))
					{
						GuestData guest = apdat_.guestData_[ch_guestData_];
						
						// Runs the chosen guest's execsScript_appear script with the same
						// arguments as the other script rows, and no subform is pushed.
						apdat_.ExecuteScript(guest.execsScript_appear, true, apdat_.save_.strs[0], null, 0, 0, -1);

						Pop();
						
					}
				}

				if (apdat_.IsPushSoftLabel(3)) 
				{
					return formMan_.Pop();
				}
			} 
			else if (state_ == 2) 
			{
				int selectNum = 2;
				
			    if( this.canvas_.CheckKeyRepeat( 131072 ))
				{
					select_ = ( select_ -1 + selectNum ) % selectNum;
				}
				if( this.canvas_.CheckKeyRepeat( 524288 ))
				{
					select_ = ( select_ +1 + selectNum )%selectNum;
				}
				
				//------------------------------------------
				//  進行
				//------------------------------------------
				if( select_ == 0 )
				{
					if( this.canvas_.CheckKeyRepeat( 65536 ))
					{
						state_ = (state_ -1 + stateNum) % stateNum;
					}
					if( this.canvas_.CheckKeyRepeat( 262144 ))
					{
						state_ = (state_ +1) % stateNum;
					}
					if( this.canvas_.CheckKeyPulse( 1048576 ))
					{
						state_ = (state_ +1) % stateNum;
					}
				}

				if( select_ == 1 )
				{
				    // tpp_index wraps over the length of udat_.tpplay_stock. This page only moves
				    // the cursor and triggers nothing itself.
				    int len = udat_.tpplay_stock.Length;
					if( this.canvas_.CheckKeyRepeat( 65536 ))
					{
						tpp_index = ( tpp_index -1 + len ) % len;
					}
					if( this.canvas_.CheckKeyRepeat( 262144 ))
					{
						tpp_index = ( tpp_index +1 + len ) % len;
					}
				}

				if (apdat_.IsPushSoftLabel(3)) 
				{
					return formMan_.Pop();
				}
			} 
			else if (state_ == 3) 
			{
				// With one row, both wrap expressions always give 0, so this page only offers the
				// page turning controls and the soft label exit.
				int selectNum = 1;
				
			    if( this.canvas_.CheckKeyRepeat( 131072 ))
				{
					select_ = ( select_ -1 + selectNum ) % selectNum;
				}
				if( this.canvas_.CheckKeyRepeat( 524288 ))
				{
					select_ = ( select_ +1 + selectNum )%selectNum;
				}
				
				//------------------------------------------
				//  進行
				//------------------------------------------
				if( select_ == 0 )
				{
					if( this.canvas_.CheckKeyRepeat( 65536 ))
					{
						state_ = (state_ -1 + stateNum) % stateNum;
					}
					if( this.canvas_.CheckKeyRepeat( 262144 ))
					{
						state_ = (state_ +1) % stateNum;
					}
					if( this.canvas_.CheckKeyPulse( 1048576 ))
					{
						state_ = (state_ +1) % stateNum;
					}
				}

				if (apdat_.IsPushSoftLabel(3)) 
				{
					return formMan_.Pop();
				}
			} 
			else if (state_ == 4) 
			{
				int selectNum = 6;
				
			    if( this.canvas_.CheckKeyRepeat( 131072 ))
				{
					select_ = ( select_ -1 + selectNum ) % selectNum;
				}
				if( this.canvas_.CheckKeyRepeat( 524288 ))
				{
					select_ = ( select_ +1 + selectNum )%selectNum;
				}
				
				//------------------------------------------
				//  進行
				//------------------------------------------
				if( select_ == 0 )
				{
					if( this.canvas_.CheckKeyRepeat( 65536 ))
					{
						state_ = (state_ -1 + stateNum) % stateNum;
					}
					if( this.canvas_.CheckKeyRepeat( 262144 ))
					{
						state_ = (state_ +1) % stateNum;
					}
					if( this.canvas_.CheckKeyPulse( 1048576 ))
					{
						state_ = (state_ +1) % stateNum;
					}
				}
				// The row test and the pulse test share one condition. The subform gets a new
				// GameData built from baseGameData_[4].
				if (select_ == 1 && canvas_.CheckKeyPulse(1048576))
				{
					SubForm subform = new SubForm(54);

					subform.gameData_ = new GameData(apdat_.baseGameData_[4]);

					Push(subform);

					Pop();
				}
				if (select_ == 2)
                {
					int len = 5;
                    if (this.canvas_.CheckKeyRepeat(65536))
                    {
                        ch_rank = (ch_rank - 1 + len) % len;
                    }
                    if (this.canvas_.CheckKeyRepeat(262144))
                    {
                        ch_rank = (ch_rank + 1) % len;
                    }
                    if (this.canvas_.CheckKeyPulse(1048576))
                    {
						// ch_rank 0 to 4 maps to events 49 to 53, and the argument is the first
						// save string, a tab, and the rank counted from 1. For example, ch_rank 2
						// gives event 51 with "...\t3".
						apdat_.ExecEvent(49 + ch_rank, apdat_.save_.strs[0] + "\t" + (ch_rank + 1), null);

                        Pop();
                    }
                }
				
				if (select_ == 3)
				{
				}
				if (select_ == 4)
				{
				}
				if (select_ == 5)
				{
					// ch_tmIndex wraps over tmData_. Confirming runs that entry's
					// execsScript_prize_ script and then calls Pop, with no subform.
					int len = apdat_.tmData_.Length;
					if (this.canvas_.CheckKeyRepeat(65536))
					{
						ch_tmIndex = (ch_tmIndex - 1 + len) % len;
					}
					if (this.canvas_.CheckKeyRepeat(262144))
					{
						ch_tmIndex = (ch_tmIndex + 1) % len;
					}
					if (this.canvas_.CheckKeyPulse(1048576))
					{
						TMData tm = apdat_.tmData_[ch_tmIndex];

						apdat_.ExecuteScript(tm.execsScript_prize_, true, apdat_.save_.strs[0], null, 0, 0, -1);

						Pop();

					}
				}

				if (apdat_.IsPushSoftLabel(3)) 
				{
					return formMan_.Pop();
				}
			} 
			
			// Reached when soft label 3 was not pressed; returning true keeps the form running,
			// since false is documented as ending it.
			return true;
		}
		#endregion
    }
}
