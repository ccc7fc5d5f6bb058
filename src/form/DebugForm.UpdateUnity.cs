/*
 * Runs one frame of a two-page debug menu. On every call it first rebuilds TEXT_P0, the label and
 * value text for each page-0 row, from the current save, user and app data. It then reads the keys
 * for the page chosen by state_. Up and down move select_ with wraparound. The counter s is
 * incremented once per if-block, so block N handles row N of TEXT_P0, and the rows and blocks must
 * stay in the same order. Left and right change the row's value, and A runs its action, which
 * often pushes a SubForm. Some actions return early with the result of Pop or Push, or with false.
 */
namespace form
{
	public partial class DebugForm : MyFormBase
	{
	public bool Update_unity()
	{

		// ﾒｯｾｰｼﾞ
		string oLine = main.AppData.talks_[ch_talks];
		string[] oMsg = bririlin.unity.util.StringUtil.Split(oLine, "\t");
		string oKey = oMsg[0];

		// There are two pages: 0 is the long list built into TEXT_P0, and 1 is the fixed 11-row
		// page.
		int stateMax = 2;

		// This table is rebuilt on every frame, even while page 1 is showing. So every index used
		// inside it (rankStr, on_off, newsTitles_, SOUND_FILENAME, EXTEND_DATA, PUP_STR,
		// eventMsgs_ and the others) must already be in range before the input code below runs.
		// Each row is a pair of label text and value text. Year, month and week are shown as
		// stored value plus 1.
		TEXT_P0 = new string[][]
		{
			new string[]{"<< 次のページへ"+state_+" >> ","　　　　"},
			new string[]{"年","　　"+(apdat_.save_.ints[1]+1)},
			new string[]{"月","　　"+(apdat_.save_.ints[2]+1)},
			new string[]{"週","　　"+(apdat_.save_.ints[3]+1)},
			new string[]{"お金(決定+)","　　"+main.AppData.CommaSeparate(apdat_.save_.lngs[0])+"万"},
			new string[]{"大会rank","　　"+rankStr[udat_.tmTotalData_[4]]},
			new string[]{"大会point","　　"+(udat_.tmTotalData_[3])},
			new string[]{"活動LvMax","　　"+on_off[ch_maxLv_activity]},
			new string[]{"お客LvMax","　　"+on_off[ch_maxLv_guest]},
			new string[]{"ﾒﾆｭｰ全てopen","　　"+on_off[menu_open]},
			new string[]{"新聞チェック","　　"+(ch_news+1)+":"+apdat_.newsTitles_[ch_news]},
			new string[]{"会話文チェック","　　"+(ch_talks+1)+":"+oKey},
			new string[]{"ｹﾞｰﾑのウデMAX","　　"+on_off[ch_gameLvMax]},
			new string[]{"お店の人気MAX","　　"+on_off[ch_storePopularMax]},
			new string[]{"eventFlg_open","　　"+on_off[ch_eventFlg]},
			new string[]{"ｹﾞｰﾑ要素open","　　"+on_off[ch_gameElement]},
			new string[]{"ｹﾞｰﾑ要素open2","　　"+on_off[ch_gameElement2]},
			new string[]{"ch_MAX(決定)",""},
			new string[]{"BGM_テスト",""+main.AppData.SOUND_FILENAME[0][ch_bgmIndex]},
			new string[]{"SE_テスト",""+main.AppData.SOUND_FILENAME[1][ch_seIndex]},
			new string[]{"活動Pの獲得"+ch_activityPoint+" (v,s,lv)=("+udat_.actMeter_[0]+","+udat_.actMeter_[1]+","+udat_.actMeter_[2]+")",""},
			new string[]{"ポイントＭＡＸ",""+on_off[ch_openPointMax]},
			new string[]{"ﾗﾝｸｱｯﾌﾟOK",""+on_off[game.UserData.rankup_ok]},
			new string[]{"ch_仲良しALL",""+on_off[ch_goodFriend]},
			new string[]{"ch_ランク達成(決定)",""},
			new string[]{"ch_全員ｵｰﾗ(決定)",""},
			new string[]{"ch_全ｹﾞｰﾑ機世代人気MAX(決定)",""},
			new string[]{"ch_拡張(決定)","★"+(ch_extend+1)+" : "+game.UserData.EXTENSIONMODE_NAME[game.UserData.EXTEND_DATA[ch_extend][0]]+""+game.UserData.EXTEND_DATA[ch_extend][1]},
			new string[]{"ch_季節ｲﾍﾞﾝﾄ(決定)",""},
			new string[]{"ch_専門ｺｰﾅｰ発見(決定)","　　"+apdat_.spCornerData_[ch_spconner_discover].name_},
			new string[]{"ch_ｽｺｱﾎﾞｰﾅｽ(決定)",""},
			new string[]{"ch_ﾊｲｽｺｱﾁｬﾚﾝｼﾞｸﾘｱ(決定)","　　　　　"+on_off[data.HscData.CH_HSC_OK]},
			new string[]{"ch_お客来場(決定)","　　　"},
			new string[]{"ch_NEWGAME(決定)","　　　"},
			new string[]{"ch_獲得obj(決定)","　 "+SubForm.CH_TYPE_GET_NAME[chW_itemGet_type]},
			new string[]{"ch_獲得obj_item","　 "+SubForm.ITEMGETTYPE_NAME[chW_itemGet]},
			new string[]{"ch_大会ﾎﾞｰﾅｽ(決定)","　　　"},
			new string[]{"ch_大会ﾎﾞｰﾅｽ達成(決定)","　　　"},
			new string[]{"ch_ｸﾘｱﾎﾟｲﾝﾄ(決定)","　　　"},
			new string[]{"ch_ﾚﾎﾟｰﾄ(決定)","　　　"},
			new string[]{"ch_活動Lv(決定)","　　　"},
			new string[]{"ch_開発_item(決定)","　　　"},
			new string[]{"ch_開発_study(決定)","　　　"},
			new string[]{"ch_開発_結果(決定)","　　　"},
			new string[]{"ch_開発_ﾛｹﾃ結果(決定)","　　　"},
			new string[]{"ch_5人仲良し(決定)","　　　"},
			new string[]{"ch_10人仲良し(決定)","　　　"},
			new string[]{"ch_仲良し(決定)","　　　"+BE_FRIEND_STR[ch_beFriend]},
			new string[]{"ch_世代_ﾎﾞｰﾅｽUP(決定)","　　　"},
			new string[]{"ch_世代_情報ALL(決定)","　　　"},
			new string[]{"ch_専門ｺｰﾅｰTOP(決定)","　　　"},
			new string[]{"ポップアップ1：","　　"+(ch_pop+1)+":"+game.UserData.PUP_STR[ch_pop]},
			new string[]{"ｲﾍﾞﾝﾄﾒｯｾｰｼﾞﾁｪｯｸ","　　"+(ch_eventMsgs+1)+":"+apdat_.eventMsgs_[ch_eventMsgs]},
			new string[]{"ｴｷｼﾋﾞｼﾞｮﾝ","　　"+(ch_ex+1)+":"},
		};

		if(state_==0){

			if(TEXT_P0==null){ return false; }

			// On this page the row count comes from the table length. For example, from row 0
			// pressing up gives (0-1+yMax)%yMax, which is the last row.
			int yMax = TEXT_P0.Length;

			if(canvas_.CheckKeyRepeat(MyConst.J_UP)){ select_ = (select_-1+yMax)%yMax; }
			if(canvas_.CheckKeyRepeat(MyConst.J_DW)){ select_ = (select_+1)%yMax;  }

			// 移動量
			int scrollMoveMax = 16;
				// 選択項目の位置が移動量外
				if (scrollValue_ > select_)
				{
					// The scroll window is 16 rows tall. Selecting above the window pulls the
					// window's top up to the selection.
					scrollValue_ = select_;
				}
				if (scrollValue_ + scrollMoveMax <= select_)
				{
					// Selecting below the window moves it so the selection is its bottom row. For
					// example, with select_ 20 and scrollValue_ 0, 0+16<=20 holds, so scrollValue_
					// becomes 5 and rows 5 to 20 are visible. Wrapping up from row 0 to row 53
					// gives 38.
					scrollValue_ = select_ - scrollMoveMax + 1;
				}


			//**********************************************
			// 変更
			//
			int s = 0;

			//この画面へ
			if(select_==s++){
				// Page switching only happens on row 0 of either page. So select_ is always 0 when
				// the page changes, which keeps it inside page 1's 11 rows.
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ state_ = (state_-1+stateMax)%stateMax; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ state_ = (state_+1)%stateMax;  }
				if(canvas_.CheckKeyPulse(MyConst.J_A)){ state_ = (state_+1)%stateMax;  }
			}

			if(select_==s++){
				// The year is lowered through ClampMin with 0 and raised through ClampMax with
				// 100.
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ apdat_.save_.ints[1]  = main.AppData.ClampMin(apdat_.save_.ints[1]-1,0);  }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ apdat_.save_.ints[1]  = main.AppData.ClampMax(apdat_.save_.ints[1]+1,100);  }
			}
			if(select_==s++){
				// The month cycles through 0..11 and is shown as 1..12. Adding 12 before the
				// modulo keeps the result from going negative.
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ apdat_.save_.ints[2]  = (apdat_.save_.ints[2]-1+12)%12;  }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ apdat_.save_.ints[2]  = (apdat_.save_.ints[2]+1+12)%12;  }
			}
			if(select_==s++){
				// The week cycles through 0..3 in the same way.
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ apdat_.save_.ints[3]  = (apdat_.save_.ints[3]-1+4)%4;  }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ apdat_.save_.ints[3]  = (apdat_.save_.ints[3]+1+4)%4;  }
			}
			if(select_==s++){
				// Left and right step by 10000 between the bounds given to ClampMin and ClampMax.
				// Holding A adds 1000000 at a time toward the same cap.
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ apdat_.save_.lngs[0]   = main.AppData.ClampMin(apdat_.save_.lngs[0]-10000,-10000000);  }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ apdat_.save_.lngs[0]   = main.AppData.ClampMax(apdat_.save_.lngs[0]+10000,1000000000);  }
				if(canvas_.CheckKeyRepeat(MyConst.J_A)){ apdat_.save_.lngs[0]   = main.AppData.ClampMax(apdat_.save_.lngs[0]+1000000,1000000000);  }
			}
			if(select_==s++){
				int max = 6;
				// The rank cycles through 0..5. Its value is used as the index into rankStr when
				// the table is built, so rankStr needs at least six entries.
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ udat_.tmTotalData_[4]  = (udat_.tmTotalData_[4]-1+max)%max;  }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ udat_.tmTotalData_[4]  = (udat_.tmTotalData_[4]+1+max)%max;  }
			}
			if(select_==s++){
				// Points change by 50 per step with no bounds, so they can go below zero.
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ udat_.tmTotalData_[3] = udat_.tmTotalData_[3]-50;  }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ udat_.tmTotalData_[3] = udat_.tmTotalData_[3]+50;  }
			}
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_LT) || canvas_.CheckKeyRepeat(MyConst.J_RT) || canvas_.CheckKeyRepeat(MyConst.J_A)){
					// The flag only drives the row's on_off text, and nothing here sets it back to
					// 0. Each press adds 100000000 to activity meter 0.
					ch_maxLv_activity = 1;
					udat_.AddActivityMeter(0, 100000000);
				}
			}
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_LT) || canvas_.CheckKeyRepeat(MyConst.J_RT) || canvas_.CheckKeyRepeat(MyConst.J_A)){
					ch_maxLv_guest = 1;
					// Only guests with charaType_ 0 are levelled. Each one gets 100 LvUp calls per
					// trigger.
					for(int i=0; i<apdat_.guestData_.Length; i++){
						data.GuestData gd = apdat_.guestData_[i];
						if (gd.charaType_ != 0) { continue; }
						for(int j=0; j<100; j++){
							gd.LvUp();
						}
					}
				}
			}
			if(select_==s++){
				// The previous value is kept so that the unlock below runs on any toggle, in
				// either direction. Nothing here clears the flags when the toggle is turned back
				// off.
				int now = menu_open;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ menu_open = (menu_open-1+2)%2; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ menu_open = (menu_open+1+2)%2; }
				if(canvas_.CheckKeyRepeat(MyConst.J_A)){ menu_open = (menu_open+1+2)%2; }
				
				// メニュー全可視
				if(now!=menu_open){
					// Turns on all 32 event flag bits one at a time, from 1<<0 up to 1<<31.
					for(int i=0; i<32; i++){ udat_.OnEventFlg(1<<i); }
				
					// 新聞
					udat_.tmTotalData_[0] = 1;
					apdat_.tmData_[0].ChangeState( data.TMData.STATE_FINDED );
				}
			}
			if(select_==s++){
				// Right/left pick a news title, and A pushes the matching news form with a null
				// second argument.
				int max = apdat_.newsTitles_.Length;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ ch_news = (ch_news-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ ch_news = (ch_news+1+max)%max; }

				if(canvas_.CheckKeyRepeat(MyConst.J_A)){
					apdat_.Push(SubForm.MakeNews(ch_news, null));
				}
			}

			if(select_==s++){
				// The talk index wraps over the whole talks_ array. A pushes a talk form for that
				// index, with the tag "<x>".
				int max = main.AppData.talks_.Length;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ ch_talks = (ch_talks-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ ch_talks = (ch_talks+1+max)%max; }
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					SubForm subForm_ = SubForm.MakeTalkForm(ch_talks, "<x>");
					apdat_.Push(subForm_);
				}
			}
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_LT) || canvas_.CheckKeyRepeat(MyConst.J_RT) || canvas_.CheckKeyPulse(MyConst.J_A)){
					ch_gameLvMax = 1;
					// This sets the static play-evaluation value. Unlike the LvMax rows, it sets
					// gameLv_ to 99 for every guest whatever their charaType_.
					game.GameMachine.debug_playerAbilityEva = 1000;	// 精度
					for(int i=0; i<apdat_.guestData_.Length; i++){
						data.GuestData gd = apdat_.guestData_[i];
						gd.gameLv_ = 99;
					}
				}
			}

			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_LT) || canvas_.CheckKeyRepeat(MyConst.J_RT) || canvas_.CheckKeyPulse(MyConst.J_A)){
					ch_storePopularMax = 1;
					// The bonus grows by 10000 on every trigger, so repeated presses keep adding.
					udat_.popularActBonus_ += 10000;
				}
			}
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_LT) || canvas_.CheckKeyRepeat(MyConst.J_RT) || canvas_.CheckKeyPulse(MyConst.J_A)){
					// Sets the same 32 event bits as the menu-open row, but does not touch the
					// newspaper data.
					ch_eventFlg = 1;
					for(int i=0; i<32;i++){
						udat_.OnEventFlg(1<<i);
					}
				}
			}
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_LT) || canvas_.CheckKeyRepeat(MyConst.J_RT) || canvas_.CheckKeyPulse(MyConst.J_A)){
					// Both rows call OpenGameElement, with false here and true on the next row.
					ch_gameElement=1;
					OpenGameElement(false);
				}
			}

			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_LT) || canvas_.CheckKeyRepeat(MyConst.J_RT) || canvas_.CheckKeyPulse(MyConst.J_A)){
					ch_gameElement2=1;
					OpenGameElement(true);
				}
			}
			if(select_==s++){
				// This combines several rows into one action. It opens game elements, applies
				// every extension entry, fills the map with machines, and then pops this form.
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					ch_gameElement2=1;
					OpenGameElement(true);

					// 機種
					for(int i=0; i<game.UserData.EXTEND_DATA.Length; i++){
						// Each extension entry is applied in array order. Its two values are
						// written into extension_[2] and [3] before SetExtensionAddress and
						// ExtendStore run.
						int[] arr = game.UserData.EXTEND_DATA[i];
						apdat_.frmGame_.extension_[2]= arr[0];
						apdat_.frmGame_.extension_[3]= arr[1];
						apdat_.frmGame_.SetExtensionAddress();
						apdat_.frmGame_.ExtendStore();
					}
					int cnt = 0;
					// Walks every mapchip cell, with i as the row and j as the column. It skips
					// cells that already hold a machine or whose buildAreaInfo_ is non-zero.
					for(int i=0; i<apdat_.mapchip_.Length; i++){
					for(int j=0; j<apdat_.mapchip_[i].Length; j++){
						game.Mapchip chip = apdat_.mapchip_[i][j];
						if (chip.GetGameMachine() != null)
						{
							continue; // 台あった
						}
						data.MapchipData mcd = chip.GetMapchipData();
						if (mcd.buildAreaInfo_ != 0)
						{
							continue;
						}
						data.GameData gm = null;

						// ユーザーが持ってる機種から
						int index = -1;
						// Up to 10 random picks are made from the player's game list, looking for
						// one whose base game's mapchip data has GameData. If none of the 10
						// qualifies, the last pick is kept.
						for (int key = 0; key < 10; key++)
						{
							index = game.GameUtil.Random(udat_.gameDataList_.Size());
							gm = (data.GameData) udat_.gameDataList_.ElementAt(index);
							data.MapchipData md = gm.GetBaseGameData().GetMapchipData();
							
							if (md.GetGameData() == null) { continue; }
							
							break;
						}
						if (gm == null) { continue; }

						// データセット
						data.BaseGameData.buildGameDataIndex = index;
						data.BaseGameData.buildGameData = gm;
						data.BaseGameData.buildMapchipFrame = data.SpCornerData.GetSetMathDirectInfo(chip);

						// 機器設置
						game.GameMachine gamemachine = data.BaseGameData.Build(new int[]{j, i}, gm, data.BaseGameData.buildMapchipFrame, false, false);

						cnt++;
					}
					}
					Pop();
				}
			}

			if(select_==s++){
				// The BGM index wraps over the first SOUND_FILENAME list, and A plays it.
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ ch_bgmIndex = (ch_bgmIndex-1+main.AppData.SOUND_FILENAME[0].Length)%main.AppData.SOUND_FILENAME[0].Length;  }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ ch_bgmIndex = (ch_bgmIndex+1+main.AppData.SOUND_FILENAME[0].Length)%main.AppData.SOUND_FILENAME[0].Length;  }

				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					apdat_.PlayBgm(ch_bgmIndex);
				}
			}
			
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ ch_seIndex = (ch_seIndex-1+main.AppData.SOUND_FILENAME[1].Length)%main.AppData.SOUND_FILENAME[1].Length;  }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ ch_seIndex = (ch_seIndex+1+main.AppData.SOUND_FILENAME[1].Length)%main.AppData.SOUND_FILENAME[1].Length;  }

				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					// SE numbers come after the BGM entries in one shared numbering. For example,
					// if BGM had 10 entries, SE index 2 would be played as 12.
					apdat_.PlaySe(ch_seIndex+main.AppData.BGM.Length);
				}
			}

			if(select_==s++){
				// The amount moves in steps of 10 within the bounds passed as 0 and 10000. A adds
				// it to activity meter 0, and the row label shows the meter values.
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ ch_activityPoint = main.AppData.ClampMin(ch_activityPoint-10,0);  }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ ch_activityPoint = main.AppData.ClampMax(ch_activityPoint+10,10000);  }
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					udat_.AddActivityMeter(0, ch_activityPoint);
				}
			}

			if(select_==s++){
				int max = 2;
				// OpenGamePoint runs only when the 0/1 value actually changed this frame.
				int now = ch_openPointMax;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ ch_openPointMax = (ch_openPointMax-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ ch_openPointMax = (ch_openPointMax+1+max)%max; }

				if(now!=ch_openPointMax){
					OpenGamePoint();
				}
			}

			//
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_LT) || canvas_.CheckKeyRepeat(MyConst.J_RT)){
					// Subtracting from 1 flips the static flag between 0 and 1.
					game.UserData.rankup_ok = (1 - game.UserData.rankup_ok);
				}
			}
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_LT) || canvas_.CheckKeyRepeat(MyConst.J_RT) || canvas_.CheckKeyPulse(MyConst.J_A)){
					ch_goodFriend = 1;
					// Applies only to charaType_ 0 guests. goodFriend_appearWin_ is indexed with
					// goodFriend_'s length, so it must be at least as long.
					for(int i=0; i<apdat_.guestData_.Length; i++){
						data.GuestData gd = apdat_.guestData_[i];
						if (gd.charaType_ != 0) { continue; }
						for(int j=0; j<gd.goodFriend_.Length; j++){
							gd.goodFriend_[j] = 1000;
							gd.goodFriend_appearWin_[j] = true;
						}
					}
				}
			}

			// ﾗﾝｸｱｯﾌﾟ
			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					
					// ﾗﾝｸｱｯﾌﾟ
					if(udat_.nowRank_ < 5) {
						// The rank is raised only while nowRank_ is below 5. The rank-up form is
						// still pushed and popped at the top rank.
						data.RankUpTerm.UpRank();
					}

					// RNAKUPform
					SubForm subForm = new SubForm(70);
					Push(subForm);
					
					Pop();
				}
			}


			// 全員ｵｰﾗを獲得
			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					for(int i=0; i<apdat_.guestData_.Length; i++){
						data.GuestData gd = apdat_.guestData_[i];
						// Every guest, whatever their charaType_, gets the fire parameter set to
						// its PARAM_VALUE_MAX2 entry.
						gd.SetFireParam(data.GuestData.PARAM_VALUE_MAX2[data.GuestData.PARAM_FIRE]);
					}
					Pop();
					return false;
				}
			}


			// 全ｹﾞｰﾑ機存在する世代人気MAX
			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					// 台あった
					for (int i = 0; i < udat_.gameMachineList_.Size(); i++)
					{
						// Adds 999 for each generation index to the GameData of each placed
						// machine. GetStorePopular is then called once after all the machines are
						// done.
						game.GameMachine gamemachine = (game.GameMachine) udat_.gameMachineList_.ElementAt(i);
						data.GameData gameData = gamemachine.GetGameData();

						for (int j = 0; j < apdat_.generationData_.Length; j++)
						{
							gameData.AddGenderPopuar(j, 999);
						}
					}
					int storePopularity = udat_.GetStorePopular();
					Pop();
					return false;
				}
			}


			// 拡張
			if(select_==s++){
				// This applies only the one selected extension entry, in the same four steps as
				// the ch_MAX row, and then pops.
				int max = game.UserData.EXTEND_DATA.Length;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ ch_extend = (ch_extend-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ ch_extend = (ch_extend+1+max)%max; }
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					int[] arr = game.UserData.EXTEND_DATA[ch_extend];
					apdat_.frmGame_.extension_[2]= arr[0];
					apdat_.frmGame_.extension_[3]= arr[1];
					apdat_.frmGame_.SetExtensionAddress();
					apdat_.frmGame_.ExtendStore();
					Pop();
				}
			}

			// 季節イベント
			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					// Pushes form 63 and pops straight away, as the rank-up row does with form 70.
					SubForm subForm = new SubForm(63);
					Push(subForm);
					Pop();
				}
			}

			// 専門コーナー発見
			if(select_==s++){
				int max = apdat_.spCornerData_.Length;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ ch_spconner_discover = (ch_spconner_discover-1+max)%max; }
				// The selected special corner is handed to form 33. The early return passes Pop's
				// result on as this frame's result.
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ ch_spconner_discover = (ch_spconner_discover+1)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_A)){
					SubForm subForm2 = new SubForm(33);
					subForm2.spCornerData_ = apdat_.spCornerData_[ch_spconner_discover];
					apdat_.Push(subForm2);

					return Pop();
				}
			}

			// ｽｺｱﾎﾞｰﾅｽ
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_A)){
					// Form 39 is pushed with value1_ set to 0.
					SubForm subForm_dat = new SubForm(39);
					subForm_dat.value1_ = 0;
					apdat_.Push(subForm_dat);
				}
			}

			// ﾊｲｽｺｱﾁｬﾚﾝｼﾞｸﾘｱ
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_LT) || canvas_.CheckKeyRepeat(MyConst.J_RT) || canvas_.CheckKeyRepeat(MyConst.J_A)){ 
					// Any of the three keys flips the static HSC flag between 0 and 1.
					data.HscData.CH_HSC_OK = 1 - data.HscData.CH_HSC_OK;
				}
			}
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_A)){
					// Form 78 is pushed with value1_ set to 3.
					SubForm hiscoreDemoForm = new SubForm(78);
					hiscoreDemoForm.value1_ = 3;
					apdat_.Push(hiscoreDemoForm);
				}
			}
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_A)){
					SubForm subForm2 = new SubForm(94);
					apdat_.Push(subForm2);
				}
			}

			if(select_==s++){
				// This row chooses which form id from CH_TYPE_GET is used. The next row chooses
				// the object type. Both rows push the same setup, so either one can be used to
				// test a pairing.
				int max = SubForm.CH_TYPE_GET.Length;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ chW_itemGet_type = (chW_itemGet_type-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ chW_itemGet_type = (chW_itemGet_type+1)%max; }

				if(canvas_.CheckKeyRepeat(MyConst.J_A)){
					SubForm subForm2 = new SubForm( SubForm.CH_TYPE_GET[chW_itemGet_type] );
					subForm2.getObjType_ = chW_itemGet;
					subForm2.getObjValue_ = SubForm.ITEMGETTYPE_VALUE[chW_itemGet];
					subForm2.getObjValue2_ = SubForm.ITEMGETTYPE_VALUE2[chW_itemGet];
					apdat_.Push(subForm2);
				}
			}
			if(select_==s++){
				// The object index cycles through a fixed 13 values. ITEMGETTYPE_NAME,
				// ITEMGETTYPE_VALUE and ITEMGETTYPE_VALUE2 therefore each need at least 13
				// entries.
				int max = 13;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ chW_itemGet = (chW_itemGet-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ chW_itemGet = (chW_itemGet+1+max)%max; }
				
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					SubForm subForm2 = new SubForm( SubForm.CH_TYPE_GET[chW_itemGet_type] );
					subForm2.getObjType_ = chW_itemGet;
					subForm2.getObjValue_ = SubForm.ITEMGETTYPE_VALUE[chW_itemGet];
					subForm2.getObjValue2_ = SubForm.ITEMGETTYPE_VALUE2[chW_itemGet];
					apdat_.Push(subForm2);
				}
			}


			// 大会ﾎﾞｰﾅｽ(記録更新)
			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					SubForm subForm2 = new SubForm(41);
					apdat_.Push(subForm2);
				}
			}

			// 大会ﾎﾞｰﾅｽ報酬(記録更新)
			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					SubForm subForm2 = new SubForm(42);
					data.TMBonusData tmBonusData = null;
					// Uses the first bonus entry whose state_ is not ST_STOP. If every entry is
					// stopped, it uses entry 0.
					foreach(data.TMBonusData w in apdat_.tmBonusData_){
						if(w.state_!=MyConst.ST_STOP){
							tmBonusData = w;
							break;
						}
					}
					if(tmBonusData==null){ tmBonusData = apdat_.tmBonusData_[0]; }
					subForm2.tmBonusData_ = tmBonusData;
					apdat_.Push(subForm2);
				}
			}

			// 大会ｸﾘｱ(記録更新)
			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					SubForm subForm2 = new SubForm(14);
					apdat_.Push(subForm2);
					
				}
			}

			// ﾚﾎﾟｰﾄ
			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					SubForm subForm2 = new SubForm(110);
					// The report form is given tournament entry 0.
					subForm2.tmData_ = apdat_.tmData_[0];
					apdat_.Push(subForm2);
				}
			}

			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					// Adds a fixed 100 to activity meter 0.
					udat_.AddActivityMeter(0, 100);
				}
			}
			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					SubForm subForm2 = new SubForm(53);
					apdat_.Push(subForm2);
				}
			}
			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
				}
			}
			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					for(int i=0; i<udat_.ary_develAdd_.Length; i++){
						// Entry 0 of ary_develAdd_ gets 330 and every other entry gets 33 before
						// form 57 is pushed through this form's own Push.
						udat_.ary_develAdd_[i] = (i==0? 330:33);
					}
					SubForm subForm2 = new SubForm(57);
					Push(subForm2);
				}
			}
			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					debugLoca = true;
					debugLocaC = 0;
					// Registration walks guestData_ 0..50, so at least 51 guests must exist.
					// debugLocaC counts the guests registered.
					if(debugLoca_){
						for(int i=0; i<51; i++){
							data.GuestData guestData = apdat_.guestData_[i];
							udat_.Regist_locationTestParam(guestData);
							debugLocaC++;
						}
					}
					SubForm subForm2 = new SubForm(58);
					Push(subForm2);

					// 入ったらやらせない
					debugLoca_ = false;
					
				}
			}
			//--------ｽﾍﾟﾝﾌｫｰﾑ
			// 404(R)ﾌﾟﾚｾﾞﾝﾄspinget
			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					// Guest 0's appear flags are all set to true before it is handed to form 105.
					// The next row does the same for form 106.
					data.GuestData guestData = apdat_.guestData_[0];
					for(int i=0; i<guestData.goodFriend_appearWin_.Length;i++){
						guestData.goodFriend_appearWin_[i]=true;
					}
					SubForm subForm2 = new SubForm(105);
					subForm2.guestData_ = guestData;
					apdat_.Push(subForm2);
					
				}
			}

			// 406(R)ﾌﾟﾚｾﾞﾝﾄ選択
			if(select_==s++){
				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					data.GuestData guestData = apdat_.guestData_[0];
					for(int i=0; i<guestData.goodFriend_appearWin_.Length;i++){
						guestData.goodFriend_appearWin_[i]=true;
					}
					SubForm subForm2 = new SubForm(106);
					subForm2.guestData_ = guestData;
					apdat_.Push(subForm2);
					
				}
			}

				// 仲良しtop(bonus処理)
			if(select_==s++){
				int max = BE_FRIEND_STR.Length;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ ch_beFriend = (ch_beFriend-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ ch_beFriend = (ch_beFriend+1)%max; }

				if(canvas_.CheckKeyRepeat(MyConst.J_A)){
					SubForm subForm2 = new SubForm(104);
					// BONUSID is indexed with the same index as BE_FRIEND_STR. It needs a row for
					// each label, and each row holds the two values.
					subForm2.value1_ = BONUSID[ch_beFriend][0];
					subForm2.value2_ = BONUSID[ch_beFriend][1];

					apdat_.Push(subForm2);
				}
			}
			
				// ランキング
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_A)){
						// master
					SubForm subForm2 = new SubForm(107);
					// Form 107 is pushed with both values set to 0.
					subForm2.value1_ = 0;
					subForm2.value2_ = 0;
					apdat_.Push(subForm2);
				}
			}

			// ランキング(外部)
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_A)){
					SubForm subForm = new SubForm(108);
					apdat_.Push(subForm);
				}
			}

			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_A)){
					// 	搬入作業までスキップ
					SubForm subForm2 = new SubForm(30);
					apdat_.Push(subForm2);
				}
			}

			// ポップアップ1：
			if(select_==s++){
				int max = game.UserData.PUP_STR.Length;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ ch_pop = (ch_pop-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ ch_pop = (ch_pop+1+max)%max; }

				if(canvas_.CheckKeyRepeat(MyConst.J_A)){
					// Choosing popup 13 or 14 also sets ch_popFlag before the popup is added with
					// empty text.
					if(ch_pop==13 || ch_pop==14){
						ch_popFlag = true;
					}
					apdat_.AddPopupMessage(ch_pop, "");
				}
			}

			// ｲﾍﾞﾝﾄﾒｯｾｰｼﾞﾁｪｯｸ
			if(select_==s++){
				int max = apdat_.eventMsgs_.Length;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ ch_eventMsgs = (ch_eventMsgs-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ ch_eventMsgs = (ch_eventMsgs+1+max)%max; }

				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					// Event messages 0..9, except 6, are shown with "(未使用)" appended. All others
					// are shown as stored.
					if(ch_eventMsgs<=9 && ch_eventMsgs!=6){
						SubForm subForm_ = SubForm.MakeEvent(apdat_.eventMsgs_[ch_eventMsgs]+"(未使用)", "<x>");
						apdat_.Push(subForm_);
					}else{
						SubForm subForm_ = SubForm.MakeEvent(apdat_.eventMsgs_[ch_eventMsgs], "<x>");
						apdat_.Push(subForm_);
					}
				}
			}
			
			// ★エキシビジョン
			if(select_==s++){
				int max = 108;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ ch_ex = (ch_ex-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ ch_ex = (ch_ex+1+max)%max; }

				if(canvas_.CheckKeyPulse(MyConst.J_A)){
					// debugEx is true only while the tournament data is set, the before-morning
					// event runs and form 37 is pushed. It is cleared as soon as Push returns.
					debugEx = true;

					data.TMData tmData = apdat_.tmData_[0];
					data.TMData.SetTmData(tmData);
					apdat_.ExecEvent(main.AppData.EVENT_TOURNAMENT_BEFOREMORNING, tmData.name_, null);

					SubForm subForm = new SubForm(37);
					subForm.tmData_ = tmData;
					Push(subForm);

					debugEx = false;

				}
			}
			//
			//**********************************************

			if(apdat_.IsPushSoftLabel(MyConst.SL_RIGHT)){
				// The right soft key leaves the menu, and the result of formMan_.Pop becomes this
				// frame's result.
				return formMan_.Pop();
			}

		// 大台設定
		}else if(state_==1){

			int s = 0;

			// The row count is fixed at 11 and matches the 11 if-blocks below, the empty one
			// included. This page has no scrolling.
			int yMax = 11;

			if(canvas_.CheckKeyRepeat(MyConst.J_UP)){ select_ = (select_-1+yMax)%yMax; }
			if(canvas_.CheckKeyRepeat(MyConst.J_DW)){ select_ = (select_+1+yMax)%yMax;  }

			//この画面へ
			if(select_==s++){
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ state_ = (state_-1+stateMax)%stateMax; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ state_ = (state_+1)%stateMax;  }
				if(canvas_.CheckKeyPulse(MyConst.J_A)){ state_ = (state_+1)%stateMax;  }
			}

			// TMﾓｰﾄﾞ
			if(select_==s++){
				int max = TMMODE_STR.Length;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ ch_tmMode = (ch_tmMode-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ ch_tmMode = (ch_tmMode+1)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_A)){

					// Sets up tournament entry 2. Its id goes into tHold_[3] and tm_[2], and its
					// month into tHold_[5]. The hold list is emptied, and then one randomly chosen
					// charaType_ 1 guest is added to it.
					game.TournamentManager.DEBUG_FLG_CHANGECHARA = true;
					data.TMData tmData = apdat_.tmData_[2];
					udat_.tHold_[3] = tmData.id_;
					udat_.tHold_[4] = 0;
					udat_.tHold_[5] = tmData.GetTmMonth();

					udat_.tm_[2] = tmData.id_;
					udat_.tm_[3] = 0;


					// 来場汚すかマスター取得
					if(udat_.tHoldList_.Size()>0){
						udat_.tHoldList_.RemoveAllElements();
					}

					// ｼｻﾑｵｰﾀｰを追加
					java.util.Vector cloneGuestList = new java.util.Vector();
					for(int i=0; i<apdat_.guestData_.Length; i++){
						data.GuestData guestData = apdat_.guestData_[i];
						if (guestData.charaType_ != 1) { continue; }
						cloneGuestList.AddElement(guestData);
					}
					// Removing each pick from the copied list means that if the count is raised
					// above 1, the same guest cannot be picked twice.
					for (int i = 0; i < 1; i++)
					{
						int index = game.GameUtil.Random(cloneGuestList.Size());
						data.GuestData guestData = (data.GuestData) cloneGuestList.ElementAt(index);
						udat_.tHoldList_.AddElement(guestData);
						cloneGuestList.RemoveElementAt(index);
					}

					game.TournamentManager.GetInstance().fromStartForm_ = 1;
					// Init_tm runs before the mode switch. Mode 0 goes to the introduction state.
					// Mode 2 passes through TM_START to CURTAIN_OPEN3. Any other mode keeps
					// whatever state Init_tm left.
					udat_.Init_tm();

					SubForm subForm_dat = new SubForm(38);

					if(ch_tmMode==0){
						udat_.ChangeTmState(game.UserData.TMSTATE_INTRODUCT2);

					}else if(ch_tmMode==2){
						udat_.ChangeTmState(game.UserData.TMSTATE_TM_START);
						udat_.ChangeTmState(game.UserData.TMSTATE_CURTAIN_OPEN3);
					}
					return apdat_.Push(subForm_dat);
				}
			}

			// NEWPOPキャラ
			if(select_==s++){
				int max = apdat_.actChara_.Length;
				// Both character-change entries wrap over the actChara_ length.
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ game.TournamentManager.DEBUG_CHARACHANGE_DATA[0] = (game.TournamentManager.DEBUG_CHARACHANGE_DATA[0]-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ game.TournamentManager.DEBUG_CHARACHANGE_DATA[0] = (game.TournamentManager.DEBUG_CHARACHANGE_DATA[0]+1)%max; }
			}

			// ｵｰﾗﾊ行く人タイプ
			if(select_==s++){
				int max = apdat_.actChara_.Length;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ game.TournamentManager.DEBUG_CHARACHANGE_DATA[1] = (game.TournamentManager.DEBUG_CHARACHANGE_DATA[1]-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ game.TournamentManager.DEBUG_CHARACHANGE_DATA[1] = (game.TournamentManager.DEBUG_CHARACHANGE_DATA[1]+1)%max; }
			}

			// 技１
			if(select_==s++){
				int max = 17;
				// Each of the three ACTKEY entries cycles through 0..16.
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ game.TournamentPlayer.ACTKEY[0] = (game.TournamentPlayer.ACTKEY[0]-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ game.TournamentPlayer.ACTKEY[0] = (game.TournamentPlayer.ACTKEY[0]+1)%max; }
			}

			// 技２
			if(select_==s++){
				int max = 17;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ game.TournamentPlayer.ACTKEY[1] = (game.TournamentPlayer.ACTKEY[1]-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ game.TournamentPlayer.ACTKEY[1] = (game.TournamentPlayer.ACTKEY[1]+1)%max; }
			}

			// 技３
			if(select_==s++){
				int max = 17;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ game.TournamentPlayer.ACTKEY[2] = (game.TournamentPlayer.ACTKEY[2]-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ game.TournamentPlayer.ACTKEY[2] = (game.TournamentPlayer.ACTKEY[2]+1)%max; }
			}

			// 位置評価表記
			if(select_==s++){
				int max = 2;
				// The display mode and the auto-guard mode each toggle between 0 and 1.
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ ch_posEva_dispMode = (ch_posEva_dispMode-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ ch_posEva_dispMode = (ch_posEva_dispMode+1)%max; }
			}

			// パンチョ確率
			if(select_==s++){
			}

			// オートガードモード
			if(select_==s++){
				int max = 2;
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ game.TournamentManager.autoGuardMode = (game.TournamentManager.autoGuardMode-1+max)%max; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ game.TournamentManager.autoGuardMode = (game.TournamentManager.autoGuardMode+1)%max; }
			}

			// NEWPOP吹出しインデックス
			if(select_==s++){
				int index = fukiIndex_;
				// The balloon index wraps over 0 up to FUKIDASHI_END-1.
				if(canvas_.CheckKeyRepeat(MyConst.J_LT)){ fukiIndex_ = (fukiIndex_-1+game.Human.FUKIDASHI_END)%game.Human.FUKIDASHI_END; }
				if(canvas_.CheckKeyRepeat(MyConst.J_RT)){ fukiIndex_ = (fukiIndex_+1+game.Human.FUKIDASHI_END)%game.Human.FUKIDASHI_END; }
			}

			//**********************************************
			//

			if(apdat_.IsPushSoftLabel(MyConst.SL_RIGHT)){
				return formMan_.Pop();
			}
		}

		// This is reached when no row ended the frame early.
		return true;
	}

	}
}
