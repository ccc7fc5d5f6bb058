/*
 * Handles one input pass of a debug menu that edits live game state. Update_param treats state_ as
 * the current page (0 to 17) and select_ as the highlighted row. One key pair steps select_, and a
 * second key pair or a confirm key changes the value behind that row. Row 0 of every page moves
 * state_ between pages, and each page ends with a soft-label check that pops the form. Most rows
 * write straight into shared objects and static fields of other classes, so their effects outlast
 * the menu. The method returns true to stay open, or a pop's result when an action closes it.
 */
using form;
using game; 
using main;
using bririlin.unity.ui;
using data;
namespace form{
public partial class DebugForm : MyFormBase{
	/**
	 * 入力
	 */
	public bool Update_param(){
		// Page count, used as the modulus for every page turn. Stepping back from page 0 gives (0
		// + 18 - 1) % 18 = 17, and stepping forward from 17 gives 0. It must equal the number of
		// pages handled by the else-if chain below, which covers 0 through 17; a larger value
		// would land on a page with no handler.
		int STATE_MAX = 18;
		if(state_ == 0){
			// Fetched once per pass and used only by the two volume rows below.
			SoundPlayer snd = SoundPlayer.GetInstance();
			// Page 0 has rows 0 to 14, so select_ wraps within that range.
			int SELECT_MAX = 15;
			// SELECT_MAX is added before subtracting because C#'s % keeps the sign of the left
			// operand. From row 0 this gives (0 + 15 - 1) % 15 = 14 instead of -1, which would
			// select no row.
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			// Forward step with wrap: from row 14, (14 + 1 + 15) % 15 = 0.
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				// Row 0 turns pages. select_ is already 0 when this runs and is not reset, so the
				// new page also opens on row 0 and the page switch stays reachable there.
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				// The confirm key on row 0 also turns one page forward, the same as the forward
				// key.
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			//フロア開始
			if(select_ == 1){
				if(canvas_.CheckKeyRepeat(1048576)){
					// The game form is switched to state 2 first. Then this menu is popped and the
					// pop's result is returned, so no later row runs in this pass.
					apdat_.frmGame_.ChangeState(2);
					return formMan_.Pop();
				}
			}
			//changebgm
			if(select_ == 2){
				// Only chooses a music index, wrapping over AppData.SOUND_FILENAME[0]; nothing
				// plays until the confirm key is pressed.
				if(canvas_.CheckKeyRepeat(65536))
					ch_bgmIndex = (ch_bgmIndex + AppData.SOUND_FILENAME[0].Length - 1) % AppData.SOUND_FILENAME[0].Length;
				if(canvas_.CheckKeyRepeat(262144))
					ch_bgmIndex = (ch_bgmIndex + 1 + AppData.SOUND_FILENAME[0].Length) % AppData.SOUND_FILENAME[0].Length;
				if(canvas_.CheckKeyPulse(1048576)){
					// Plays the chosen music entry by its index in the music list.
					apdat_.PlayBgm(ch_bgmIndex);
				}
			}
			//changese
			if(select_ == 3){
				// Same wrapping as the music row, but over the effect list
				// AppData.SOUND_FILENAME[1].
				if(canvas_.CheckKeyRepeat(65536))
					ch_seIndex = (ch_seIndex + AppData.SOUND_FILENAME[1].Length - 1) % AppData.SOUND_FILENAME[1].Length;
				if(canvas_.CheckKeyRepeat(262144))
					ch_seIndex = (ch_seIndex + 1 + AppData.SOUND_FILENAME[1].Length) % AppData.SOUND_FILENAME[1].Length;
				if(canvas_.CheckKeyPulse(1048576)){
					// Effect ids are numbered after the music entries, so the chosen index is
					// offset by AppData.BGM.Length. If BGM.Length were 10, ch_seIndex 2 would play
					// sound 12.
					apdat_.PlaySe(ch_seIndex + AppData.BGM.Length);
				}
			}
			//bgmvolume
			if(select_ == 4){
				// The old index is kept so the volume is written and applied only when a key
				// actually changed it.
				int bgmvol = ch_bgmVolumeIndex;
				if(canvas_.CheckKeyRepeat(65536))
					ch_bgmVolumeIndex = (ch_bgmVolumeIndex + 6 - 1) % 6;
				if(canvas_.CheckKeyRepeat(262144))
					ch_bgmVolumeIndex = (ch_bgmVolumeIndex + 1 + 6) % 6;
				if(bgmvol != ch_bgmVolumeIndex){
					// The index is stored in system save slot 3, then scaled to 0..255 with
					// integer math. Index 3 gives 3 * 255 / 5 = 153, and index 5 gives 255.
					apdat_.sysSave_.ints[3] = ch_bgmVolumeIndex;
					snd.SetVolume(0,apdat_.sysSave_.ints[3] * 255 / 5);
					// Index 0 also mutes channel 0, since its scaled volume is 0 anyway.
					snd.SetMute(0,apdat_.sysSave_.ints[3] == 0);
				}
			}
			//sevolume
			if(select_ == 5){
				int sevol = ch_seVolumeIndex;
				if(canvas_.CheckKeyRepeat(65536))
					ch_seVolumeIndex = (ch_seVolumeIndex + 6 - 1) % 6;
				if(canvas_.CheckKeyRepeat(262144))
					ch_seVolumeIndex = (ch_seVolumeIndex + 1 + 6) % 6;
				if(sevol != ch_seVolumeIndex){
					// Effect volume follows the music pattern, using save slot 4 and channel 1.
					apdat_.sysSave_.ints[4] = ch_seVolumeIndex;
					snd.SetVolume(1,apdat_.sysSave_.ints[4] * 255 / 5);
					snd.SetMute(1,apdat_.sysSave_.ints[4] == 0);
					// Sound 20 is played after the new volume and mute are applied, so it is heard
					// at the new level.
					snd.Play(apdat_.resSound_.sound[20]);
				}
			}
			//activityPoint
			if(select_ == 6){
				// The amount moves in steps of 10 and is held within 0 to 10000. The confirm key
				// adds it to activity meter 0, so pressing confirm repeatedly adds it again each
				// time.
				if(canvas_.CheckKeyRepeat(65536))
					ch_activityPoint = AppData.ClampMin(ch_activityPoint - 10 , 0);
				if(canvas_.CheckKeyRepeat(262144))
					ch_activityPoint = AppData.ClampMax(ch_activityPoint + 10 , 10000);
			//addActivitypoint
				if(canvas_.CheckKeyPulse(1048576)){
					udat_.AddActivityMeter(0 , ch_activityPoint);
				}
			}
			//bestfriend
			if(select_ == 7){
				// Any of the three keys triggers the same action. ch_goodFriend is set to 1, and
				// every guest whose charaType_ is 0 gets every goodFriend_ slot set to 1000 with
				// its matching appear flag set true. Guests of other types are left untouched.
				if(canvas_.CheckKeyRepeat(65536) || canvas_.CheckKeyRepeat(262144) || canvas_.CheckKeyPulse(1048576)){
					ch_goodFriend = 1;
					for(int i = 0 ; i < apdat_.guestData_.Length ; i++){
						GuestData gdat = apdat_.guestData_[i];
						if(gdat.charaType_ != 0){ continue; }
						for(int n = 0 ; n < gdat.goodFriend_.Length ; n++){
							gdat.goodFriend_[n] = 1000;
							gdat.goodFriend_appearWin_[n]= true;
						}
					}
				}
			}
			//changeshopse
			if(select_ == 8){
				// shopSeIndex is stored on apdat_ rather than on this form, so the choice is seen
				// by the rest of the game at once.
				int SELECT_SHOPSENUM = AppData.SHOP_SE.Length;
				if(canvas_.CheckKeyRepeat(65536))
					apdat_.shopSeIndex = (apdat_.shopSeIndex + SELECT_SHOPSENUM - 1) % SELECT_SHOPSENUM;
				if(canvas_.CheckKeyRepeat(262144))
					apdat_.shopSeIndex = (apdat_.shopSeIndex + 1 + SELECT_SHOPSENUM) % SELECT_SHOPSENUM;
			}
			//0:閉めない。1:閉める最大
			if(select_ == 9){
				// Only values 0 and 1 exist, so either key flips between them. For example, (1 + 1
				// + 2) % 2 = 0.
				int SELECT_OPENPOINTNUM = 2;
				int ch = ch_openPointMax;
				if(canvas_.CheckKeyRepeat(65536))
					ch_openPointMax = (ch_openPointMax + SELECT_OPENPOINTNUM - 1) % SELECT_OPENPOINTNUM;
				if(canvas_.CheckKeyRepeat(262144))
					ch_openPointMax = (ch_openPointMax + 1 + SELECT_OPENPOINTNUM) % SELECT_OPENPOINTNUM;
				// OpenGamePoint runs only when the value changed in this pass.
				if(ch != ch_openPointMax){ OpenGamePoint(); }
			}
			if(select_ == 10){
				if(canvas_.CheckKeyPulse(1048576)){
					// One confirm grants 500 popularity bonus and 100 on activity meter 0, then
					// marks ch_eventFlg.
					udat_.AddPopularActBonus(500);
					udat_.AddActivityMeter(0 , 100);
					ch_eventFlg = 1;
					// Turns on all 32 flag bits one call at a time. The last call passes 1 << 31,
					// which in a 32-bit int is the sign bit.
					for(int i = 0 ; i < 32 ; i++){
						udat_.OnEventFlg(1<<i);
					}
					// The form is popped, but false is returned instead of the pop's result.
					Pop();
					return false;
				}//event
			}
			//forcer
			if(select_ == 11){
				if(canvas_.CheckKeyPulse(1048576)){
					// Unlike the friend row, this applies to every guest regardless of type,
					// setting each to entry 2 of GuestData.PARAM_VALUE_MAX2.
					for(int i = 0 ; i < apdat_.guestData_.Length ; i++){
						GuestData gdat = apdat_.guestData_[i];
						gdat.SetFireParam(GuestData.PARAM_VALUE_MAX2[2]);
					}
					Pop();
					return false;
				}//event
			}
			if(select_ == 12){
				if(canvas_.CheckKeyPulse(1048576)){
					// For every machine in gameMachineList_, each generation index 0 to
					// generationData_.Length - 1 gets 999 added through that machine's game data.
					for(int k = 0 ; k < udat_.gameMachineList_.Size() ; k++){
						GameMachine gameMachine = (GameMachine)udat_.gameMachineList_.ElementAt( k );
						GameData gdat = gameMachine.GetGameData();
						for(int i = 0 ; i < apdat_.generationData_.Length ; i++){
							gdat.AddGenderPopuar(i , 999);
						}
					}
					int point = udat_.GetStorePopular();
					Pop();
					return false;
				}//event
			}
			//拡張データ
			if(select_ == 13){
				int SELECT_EXTENSION_MAX = UserData.EXTEND_DATA.Length;
				if(canvas_.CheckKeyRepeat(65536))
					ch_extend = (ch_extend + SELECT_EXTENSION_MAX - 1) % SELECT_EXTENSION_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					ch_extend = (ch_extend + 1 + SELECT_EXTENSION_MAX) % SELECT_EXTENSION_MAX;
				//拡張実行
				if(canvas_.CheckKeyPulse(1048576)){
					// The chosen entry's first two values go into extension_[2] and extension_[3].
					// SetExtensionAddress and ExtendStore then run in that order, so the store is
					// extended using the values just written.
					int[] extend = UserData.EXTEND_DATA[ch_extend];
					apdat_.frmGame_.extension_[2] = extend[0];
					apdat_.frmGame_.extension_[3] = extend[1];
					apdat_.frmGame_.SetExtensionAddress();
					apdat_.frmGame_.ExtendStore();
					// Pop is called without returning. This pass still reaches the soft-label
					// check and, unless that label is pushed, the final return true.
					Pop();
				}
			}
			if(select_ == 14){
				if(canvas_.CheckKeyPulse(1048576)){
					// OpenGameElement runs first. Then every EXTEND_DATA entry is applied in table
					// order, using the same three-step sequence as row 13.
					OpenGameElement();
					for(int i = 0 ; i < UserData.EXTEND_DATA.Length ; i++){
						int[] extend = UserData.EXTEND_DATA[i];
						apdat_.frmGame_.extension_[2] = extend[0];
						apdat_.frmGame_.extension_[3] = extend[1];
						apdat_.frmGame_.SetExtensionAddress();
						apdat_.frmGame_.ExtendStore();
					}
					//建設
					int build = 0;
					// Every map chip is scanned row by row; y indexes the outer array and x the
					// inner one.
					for(int y = 0 ; y < apdat_.mapchip_.Length ; y++){
						for(int x = 0 ; x < apdat_.mapchip_[y].Length ; x++){
							Mapchip mapchip = apdat_.mapchip_[y][x];
							// A chip is skipped when it already holds a machine or when its
							// buildAreaInfo_ is nonzero.
							if(mapchip.GetGameMachine() != null){ continue; }
							MapchipData mapchipData = mapchip.GetMapchipData();
							if(mapchipData.buildAreaInfo_ != 0){ continue; }
							// ゲームマシンをビルドするエリアを算出する
							GameData defaultGdat = null;
							int defaultGdatIndex = -1;
							// Draws up to 10 random entries from gameDataList_. A draw is rejected
							// when it is a location-test entry, or when its base game data's map
							// chip data holds no game data. The first acceptable draw ends the
							// loop.
							for(int k = 0 ; k < 10 ; k++){	//10回ランダマイズしてみる
								defaultGdatIndex = GameUtil.Random(udat_.gameDataList_.Size());
								defaultGdat = (GameData)udat_.gameDataList_.ElementAt( defaultGdatIndex ); 
								if(defaultGdat.IsLocationTestGameData()){ continue; }
								//置いてる台化 チェック
								BaseGameData bg = defaultGdat.GetBaseGameData();
								MapchipData baseMapchipData = bg.GetMapchipData();
								if(baseMapchipData.GetGameData() == null){ continue;}
								break;
							}
							if(defaultGdat == null){ continue; }
							// The static build fields are assigned before Build is called, holding
							// the same index, data and frame that this chip is built with.
							BaseGameData.buildGameDataIndex = defaultGdatIndex;
							BaseGameData.buildGameData = defaultGdat;
							BaseGameData.buildMapchipFrame = SpCornerData.GetSetMathDirectInfo(mapchip);
							// A machine is built at {x, y} with the frame found from the chip's
							// corner data. build counts each chip processed this way.
							GameMachine gameMachine = BaseGameData.Build( new int[]{x,y}, defaultGdat , BaseGameData.buildMapchipFrame , false, false) ;
							build++;
						}
					}
					// The form is popped once, after the whole map has been filled.
					Pop();
				}
			}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		else if(state_ == 1){
			// Page 1 previews a seated human's face offsets and has 11 rows.
			int SELECT_MAX = 11;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			int[] animeFaceOff_now = null;
			// Looked up every pass from the current direction and animation index. This is the
			// int[] stored inside Human.face_off_sit, not a copy, so rows 7 to 10 edit that shared
			// table directly.
			animeFaceOff_now = Human.face_off_sit[ human_direct ][ human_animeIndex ];
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			//dataid
			if(select_ == 1){
				//通常顧客データ 数
				int GUEST_MAX = apdat_.guestData_.Length;
				// Wraps over the guest count. The forward step needs no added GUEST_MAX because
				// the sum is never negative.
				if(canvas_.CheckKeyRepeat(65536))
					human_dataId = (human_dataId + GUEST_MAX - 1) % GUEST_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					human_dataId = (human_dataId + 1) % GUEST_MAX;
			}
			//way data
			if(select_ == 2){
				// Four directions, 0 to 3.
				int DIRECT_MAX = 4;
				if(canvas_.CheckKeyRepeat(65536))
					human_direct = (human_direct + DIRECT_MAX - 1) % DIRECT_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					human_direct = (human_direct + 1) % DIRECT_MAX;
			}
			//human_seb
			if(select_ == 3){
				//アニメの種類
				int SEB_MAX = Human.SEB_NAME.Length;
				// Changing the animation kind also changes how many frames row 4 can reach.
				if(canvas_.CheckKeyRepeat(65536))
					human_seb = (human_seb + SEB_MAX - 1) % SEB_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					human_seb = (human_seb + 1) % SEB_MAX;
			}
			//human_anime_index
			if(select_ == 4){
				//アニメの種類
				int ANIME_MAX = Human.HUMAN_ANIME[ human_seb ].Length;
				// The bound comes from the frame list of the current human_seb.
				if(canvas_.CheckKeyRepeat(65536))
					human_animeIndex = (human_animeIndex + ANIME_MAX - 1) % ANIME_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					human_animeIndex = (human_animeIndex + 1) % ANIME_MAX;
				// The wrap already keeps an in-range value in range. The clamp also catches an
				// index left over from a longer frame list, for example index 6 with a new
				// ANIME_MAX of 4 becomes 3.
				human_animeIndex = AppData.Clamp( human_animeIndex , 0 , ANIME_MAX-1 );
			}
			//human_anime
			if(select_ == 5){
				// 1 - x flips between 0 and 1, so both keys do the same thing.
				if(canvas_.CheckKeyRepeat(65536))
					human_anime = 1 - human_anime;
				if(canvas_.CheckKeyRepeat(262144))
					human_anime = 1 - human_anime;
			}
			//human_haveObj
			if(select_ == 6){
				// Wraps over the HUMAN_HAVEOBJ table length.
				int HAVE_OBJ_MAX = HUMAN_HAVEOBJ.Length;
				if(canvas_.CheckKeyRepeat(65536))
					human_haveObjIndex = (human_haveObjIndex + HAVE_OBJ_MAX - 1) % HAVE_OBJ_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					human_haveObjIndex = (human_haveObjIndex + 1) % HAVE_OBJ_MAX;
			}
			//足し算
			if(select_ == 7 && animeFaceOff_now != null){
				// Offsets move by 1 and stay within -100 to 100. The null check skips the row when
				// the table has no entry for this direction and frame.
				if(canvas_.CheckKeyRepeat(65536))
					animeFaceOff_now[0] = AppData.ClampMin( animeFaceOff_now[0] - 1 , -100 );
				if(canvas_.CheckKeyRepeat(262144))
					animeFaceOff_now[0] = AppData.ClampMax( animeFaceOff_now[0] + 1 , 100 );
			}
			//足し算
			if(select_ == 8 && animeFaceOff_now != null){
				if(canvas_.CheckKeyRepeat(65536))
					animeFaceOff_now[1] = AppData.ClampMin( animeFaceOff_now[1] - 1 , -100 );
				if(canvas_.CheckKeyRepeat(262144))
					animeFaceOff_now[1] = AppData.ClampMax( animeFaceOff_now[1] + 1 , 100 );
			}
			//足し算
			if(select_ == 9 && animeFaceOff_now != null){
				if(canvas_.CheckKeyRepeat(65536))
					animeFaceOff_now[0] = AppData.ClampMin( animeFaceOff_now[0] - 1 , -100 );
				if(canvas_.CheckKeyRepeat(262144))
					animeFaceOff_now[0] = AppData.ClampMax( animeFaceOff_now[0] + 1 , 100 );
			}
			//足し算
			if(select_ == 10 && animeFaceOff_now != null){
				if(canvas_.CheckKeyRepeat(65536))
					animeFaceOff_now[1] = AppData.ClampMin( animeFaceOff_now[1] - 1 , -100 );
				if(canvas_.CheckKeyRepeat(262144))
					animeFaceOff_now[1] = AppData.ClampMax( animeFaceOff_now[1] + 1 , 100 );
			}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//ゲーム内キャラクターアニメ設定
		else if(state_ == 2){
			// Fetched at the top of the pass. Row 3 and the final clamp use this object even when
			// row 2 changes bririlin_charaId_ in the same pass.
			ActData actData = ActData.GetActData( bririlin_charaId_ , bririlin_actId_ );
			int SELECT_MAX = 11;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			//way
			if(select_ == 1){
				int DIRECT_MAX = 4;
				if(canvas_.CheckKeyRepeat(65536))
					bririlin_direct = (bririlin_direct + DIRECT_MAX - 1) % DIRECT_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					bririlin_direct = (bririlin_direct + 1) % DIRECT_MAX;
			}
			//dispchara
			if(select_ == 2){
				// Character index wraps over apdat_.actChara_.
				int SELECT_MAX2 = apdat_.actChara_.Length;
				if(canvas_.CheckKeyRepeat(65536))
					bririlin_charaId_ = (bririlin_charaId_ + SELECT_MAX2 - 1) % SELECT_MAX2;
				if(canvas_.CheckKeyRepeat(262144))
					bririlin_charaId_ = (bririlin_charaId_ + 1) % SELECT_MAX2;
			}
			//anime
			if(select_ == 3){
				//アニメの種類
				int SELECT_MAX2 = actData.animeTime_.Length;
				// Wraps over this action's animeTime_ list.
				if(canvas_.CheckKeyRepeat(65536))
					bririlin_animeIndex = (bririlin_animeIndex + SELECT_MAX2 - 1) % SELECT_MAX2;
				if(canvas_.CheckKeyRepeat(262144))
					bririlin_animeIndex = (bririlin_animeIndex + 1) % SELECT_MAX2;
			}
			//anime
			if(select_ == 4){
				if(canvas_.CheckKeyRepeat(65536))
					bririlin_anime = 1 - bririlin_anime;
				if(canvas_.CheckKeyRepeat(262144))
					bririlin_anime = 1 - bririlin_anime;
			}
			if(select_ == 5){
				if(canvas_.CheckKeyRepeat(65536))
					TournamentManager.DEBUG_DISP_COLLISON = 1 - TournamentManager.DEBUG_DISP_COLLISON;
				if(canvas_.CheckKeyRepeat(262144))
					TournamentManager.DEBUG_DISP_COLLISON = 1 - TournamentManager.DEBUG_DISP_COLLISON;
			}
			if(select_ == 6){
			}
			// Fetched every pass. Rows 7 to 10 change its four atk_range_ values in place, one per
			// press, with no bounds.
			AttackData ad = actData.GetAttackData();
			if(select_ == 7){
				if(canvas_.CheckKeyRepeat(65536))
					ad.atk_range_[0]--;
				if(canvas_.CheckKeyRepeat(262144))
					ad.atk_range_[0]++;
			}
			if(select_ == 8){
				if(canvas_.CheckKeyRepeat(65536))
					ad.atk_range_[1]--;
				if(canvas_.CheckKeyRepeat(262144))
					ad.atk_range_[1]++;
			}
			if(select_ == 9){
				if(canvas_.CheckKeyRepeat(65536))
					ad.atk_range_[2]--;
				if(canvas_.CheckKeyRepeat(262144))
					ad.atk_range_[2]++;
			}
			if(select_ == 10){
				if(canvas_.CheckKeyRepeat(65536))
					ad.atk_range_[3]--;
				if(canvas_.CheckKeyRepeat(262144))
					ad.atk_range_[3]++;
			}
			// Re-clamps the animation index against the current action each pass. With 3 entries,
			// an index of 5 becomes 2.
			int ANIME_MAX2 = actData.animeTime_.Length;
			bririlin_animeIndex = AppData.Clamp( bririlin_animeIndex , 0 , ANIME_MAX2-1 );
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//エフェクトアニメ設定
		else if(state_ == 3){
			// The effect list is advanced every pass while this page is open.
			apdat_.UpdateEffect();
			int px = 120;
			int py = 190;
			int[] TOUCHRIP_LEFT_POS = new int[]{ px + 0 , py + 0 };
			int SELECT_MAX = 10;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = ( select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			if(select_ == 1){
	
			}
			if(select_ == 2){
			
			}
			if(select_ == 3){
	
			}
			if(select_ == 4){
	
			}
			if(select_ == 5){
		
			}
			if(select_ == 6){
			
			}
			if(select_ == 7){
	
			}
			if(select_ == 8){
	
			}
			if(select_ == 9){
	
			}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
			
		}
		//SeBOARD SETTING
		else if(state_ == 4){
			// Page 4 has only the page-turn row and the close check.
			int SELECT_MAX = 4;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//shi-room3-1-1
		else if(state_ == 5){
			// Page 5 has only the page-turn row and the close check.
			int SELECT_MAX = 4;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//shi-item3-1-2
		else if(state_ == 6){
			int SELECT_MAX = 11;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			if(select_ == 1){
				// The static customer limit moves by 1 within 0 to 100 and takes effect wherever
				// UserData.HUMAN_MAX is read.
				if(canvas_.CheckKeyRepeat(65536))
					UserData.HUMAN_MAX = AppData.ClampMin( UserData.HUMAN_MAX - 1 , 0 );
				if(canvas_.CheckKeyRepeat(262144))
					UserData.HUMAN_MAX = AppData.ClampMax( UserData.HUMAN_MAX + 1 , 100 );
			}
			if(select_ == 2){}
			if(select_ == 3){}
			if(select_ == 4){}
			if(select_ == 5){}
			if(select_ == 6){}
			if(select_ == 7){}
			if(select_ == 8){}
			if(select_ == 9){}
			if(select_ == 10){}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//shi-item3-1-3
		else if(state_ == 7){
			int SELECT_MAX = 10;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			// Resets the scene to one test customer. HUMAN_MAX goes to 0, existing humans are
			// removed, and one human is created from guest entry humanDataIndex with attitude 0.
			// It is placed at the map centre found by integer halving.
			if(select_ == 1 && canvas_.CheckKeyRepeat(1048576)){
				UserData.HUMAN_MAX = 0;
				if(apdat_.humans_.Size() > 0){
					apdat_.humans_.RemoveAllElements();
				}
				int[] strtPos = new int[]{ Map.MAPCHIP_WNUM / 2 , Map.MAPCHIP_HNUM / 2 };
				int[] endPos = new int[]{ Map.MAPCHIP_WNUM / 2 , Map.MAPCHIP_HNUM / 2 + 2 };
				int pAttitude = 0;
				Human pHuman = udat_.AppearHuman(0 , pAttitude , humanDataIndex );
				udat_.SetInitPosData(strtPos , pHuman );
				apdat_.humans_.AddElement(pHuman);
				// Camera and cursor are both moved to the start chip's screen position.
				// MAPCHIP_SPOS is indexed row first, so strtPos[1] comes before strtPos[0].
				Camera.pos.x_ = Map.MAPCHIP_SPOS[ strtPos[1] ][ strtPos[0] ][ 0];
				Camera.pos.y_ = Map.MAPCHIP_SPOS[ strtPos[1] ][ strtPos[0] ][ 1];
				Camera.cursor_pos.x_ =  Map.MAPCHIP_SPOS[ strtPos[1] ][ strtPos[0] ][ 0];
				Camera.cursor_pos.y_ =  Map.MAPCHIP_SPOS[ strtPos[1] ][ strtPos[0] ][ 1];
				// Pops the form without returning, so the rest of this pass still runs.
				Pop();
				
			}
			//通常顧客データ 数
			if(select_ == 2){
				int GUEST_MAX = apdat_.guestData_.Length;
				if(canvas_.CheckKeyRepeat(65536))
					humanDataIndex = (humanDataIndex + GUEST_MAX - 1) % GUEST_MAX;
				// Chooses which guest entry the spawn row on row 1 uses.
				if(canvas_.CheckKeyRepeat(262144))
					humanDataIndex = (humanDataIndex + 1 + GUEST_MAX) % GUEST_MAX;
			}
			if(select_ == 3){}
			if(select_ == 4){}
			if(select_ == 5){}
			if(select_ == 6){}
			if(select_ == 7){}
			if(select_ == 8){}
			if(select_ == 9){
				// Removes every human and sets the static customer limit back to 5 before popping.
				if(canvas_.CheckKeyRepeat(1048576)){
					if(apdat_.humans_.Size() > 0){
						apdat_.humans_.RemoveAllElements();
					}
					UserData.HUMAN_MAX = 5;
					Pop();
				}
			}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//person robby
		else if(state_ == 8){
			int SELECT_MAX = 3;
			// Both the app's effects and the displayed human's effects advance every pass on this
			// page.
			apdat_.UpdateEffect();
			UserData.dispHuman_.UpdateEffect();
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			if(select_ == 1){
				
			}
			if(select_ == 2){
				
			}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//human speed setting
		else if(state_ == 9){
			int SELECT_MAX = 2;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			if(select_ == 1){
				float tmp = Human.MOVE_SPEED;
				if(canvas_.CheckKeyRepeat(65536))
					Human.MOVE_SPEED -= 0.1f;
				if(canvas_.CheckKeyRepeat(262144))
					Human.MOVE_SPEED += 0.1f;
			}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//shop door
		else if(state_ == 10){
			int SELECT_MAX = 6;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			int[][] offPos = null;
			// The offset table is chosen every pass from ch_autoDoorOpen: the close table for 0
			// and the open table otherwise.
			if(ch_autoDoorOpen == 0){ offPos = MapchipData.AUTODOOR_OFFPOS_CLOSE; }
			else{ offPos = MapchipData.AUTODOOR_OFFPOS_OPEN; }
			//maptip
			if(select_ == 1){
				// Six door patterns. Writing -1 + DOOR_PATTERN gives the same non-negative wrap as
				// the other rows.
				int DOOR_PATTERN = 6;
				if(canvas_.CheckKeyRepeat(65536))
					ch_autoDoorPattern = (ch_autoDoorPattern - 1 + DOOR_PATTERN) % DOOR_PATTERN;
				if(canvas_.CheckKeyRepeat(262144))
					ch_autoDoorPattern = (ch_autoDoorPattern + 1 + DOOR_PATTERN) % DOOR_PATTERN;
			}
			//offset x
			if(select_ == 2){
				// Rows 2 to 4 change x, y and depth of the selected pattern directly inside
				// MapchipData's static table.
				if(canvas_.CheckKeyRepeat(65536))
					offPos[ch_autoDoorPattern][0]--;
				if(canvas_.CheckKeyRepeat(262144))
					offPos[ch_autoDoorPattern][0]++;
			}
			//offset y
			if(select_ == 3){
				if(canvas_.CheckKeyRepeat(65536))
					offPos[ch_autoDoorPattern][1]--;
				if(canvas_.CheckKeyRepeat(262144))
					offPos[ch_autoDoorPattern][1]++;
			}
			//depth
			if(select_ == 4){
				if(canvas_.CheckKeyRepeat(65536))
					offPos[ch_autoDoorPattern][2]--;
				if(canvas_.CheckKeyRepeat(262144))
					offPos[ch_autoDoorPattern][2]++;
			}
			//OPEN
			if(select_ == 5){
				int OPEN_MAX = 2;
				if(canvas_.CheckKeyRepeat(65536))
					ch_autoDoorOpen = (ch_autoDoorOpen - 1 + OPEN_MAX) % OPEN_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					ch_autoDoorOpen = (ch_autoDoorOpen + 1 + OPEN_MAX) % OPEN_MAX;
			}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//shelfvender
		else if(state_ == 11){
			//マップチップエディター専用
			MapchipData mapchipData = apdat_.mapchipData_[ cmapchipDataIndex ];
			// Reads the map chip data at cmapchipDataIndex and its sprite set each pass. Those
			// sprites are not used further in this branch.
			Seb mseb = apdat_.resMapChip_.seb[ mapchipData.seb_ ];
			int[] baseImg = mseb.GetSprite( 0 , 0);
			int[] maskImg = mseb.GetSprite( 1 , 0);
			int SELECT_MAX = 8;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			if(select_ == 1){
				int i = cmapchipDataIndex;
				int MAPCHIP_MAX = apdat_.mapchipData_.Length;
				if(canvas_.CheckKeyRepeat(65536))
					cmapchipDataIndex = (cmapchipDataIndex + MAPCHIP_MAX - 1) % MAPCHIP_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					cmapchipDataIndex = (cmapchipDataIndex + 1 + MAPCHIP_MAX) % MAPCHIP_MAX;
				// UpdateMapchipData runs only when the index changed, and it is passed
				// cmapchipDataFrame.
				if(i != cmapchipDataIndex){
					UpdateMapchipData( cmapchipDataIndex , cmapchipDataFrame );
				}
			}
			if(select_ == 2){
				int i = ch_sx; 
				if(canvas_.CheckKeyRepeat(65536))
					ch_sx--;
				if(canvas_.CheckKeyRepeat(262144))
					ch_sx++;
				if(i != ch_sx){
					// The new x offset is written into the current frame's offPos_, then
					// Setting_mapchipDataOffGPos recomputes derived positions. Without that call
					// the change would not be recomputed.
					mapchipData.offPos_[ cmapchipDataFrame ][0] = ch_sx;
					MapchipData.Setting_mapchipDataOffGPos();
				}
			}
			if(select_ == 3){
				int i = ch_sy; 
				if(canvas_.CheckKeyRepeat(65536))
					ch_sy--;
				if(canvas_.CheckKeyRepeat(262144))
					ch_sy++;
				if(i != ch_sy){
					// Same as row 2, but for the y offset.
					mapchipData.offPos_[ cmapchipDataFrame ][1] = ch_sy;
					MapchipData.Setting_mapchipDataOffGPos();
				}
			}
			//通常顧客データ 数
			if(select_ == 4){
				// Customer count is held within 1 to 10.
				if(canvas_.CheckKeyRepeat(65536))
					ch_humanNum = AppData.ClampMin( ch_humanNum - 1 , 1 );
				if(canvas_.CheckKeyRepeat(262144))
					ch_humanNum = AppData.ClampMax( ch_humanNum + 1 , 10 );
			}
			//姿勢
			if(select_ == 5){
				// Attitude wraps over the CH_ATTITUDE table.
				int ATTITUDE_MAX = CH_ATTITUDE.Length;
				if(canvas_.CheckKeyRepeat(65536))
					ch_attitude = (ch_attitude + ATTITUDE_MAX - 1) % ATTITUDE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					ch_attitude = (ch_attitude + 1 + ATTITUDE_MAX) % ATTITUDE_MAX;
			}
			//向き
			if(select_ == 6){
				int DIRECT_MAX = 4;
				if(canvas_.CheckKeyRepeat(65536))
					ch_humanDirect = (ch_humanDirect + DIRECT_MAX - 1) % DIRECT_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					ch_humanDirect = (ch_humanDirect + 1 + DIRECT_MAX) % DIRECT_MAX;
			}
			if(select_ == 7){
				// The stand index wraps over the map chip data count.
				int STAND_MAX = apdat_.mapchipData_.Length;
				if(canvas_.CheckKeyRepeat(65536))
					ch_statndIndex = (ch_statndIndex + STAND_MAX - 1) % STAND_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					ch_statndIndex = (ch_statndIndex + 1 + STAND_MAX) % STAND_MAX;
			}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//project tekikakusei
		else if(state_ == 12){
			// Page 12 tunes game machine animation and player ability; it has 10 rows.
			int SELECT_MAX = 10;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			//nothing
			if(select_ == 1){
				
			}
			//nothing
			if(select_ == 2){
				if(canvas_.CheckKeyPulse(1048576)){
				}
			}
			//tenmetime mode
			if(select_ == 3){
				// Flips the static animation mode. Mode 1 drives the preview at the end of this
				// page.
				if(canvas_.CheckKeyRepeat(65536))
					GameMachine.GAMEANIME_CHMODE = 1 - GameMachine.GAMEANIME_CHMODE;
				if(canvas_.CheckKeyRepeat(262144))
					GameMachine.GAMEANIME_CHMODE = 1 - GameMachine.GAMEANIME_CHMODE;
			}
			//tenmetime anime
			if(select_ == 4){
				// Rows 4 and 5 change static animation values by 1 with no bounds.
				if(canvas_.CheckKeyRepeat(65536))
					GameMachine.GAMEANIME_CHVALUE1--;
				if(canvas_.CheckKeyRepeat(262144))
					GameMachine.GAMEANIME_CHVALUE1++;
			}
			//紛糾時 演出
			if(select_ == 5){
				if(canvas_.CheckKeyRepeat(65536))
					GameMachine.GAMEANIME_CHVALUE2--;
				if(canvas_.CheckKeyRepeat(262144))
					GameMachine.GAMEANIME_CHVALUE2++;
			}
			//歴戦プレイヤー力
			if(select_ == 6){
				// The previous value is kept so the guest update below runs only on an actual
				// change.
				int PREV = GameMachine.debug_playerAbilityEva;
				if(canvas_.CheckKeyRepeat(65536))
					GameMachine.debug_playerAbilityEva = AppData.ClampMin( GameMachine.debug_playerAbilityEva - 100 , 0 );
				if(canvas_.CheckKeyRepeat(262144))
					GameMachine.debug_playerAbilityEva = AppData.ClampMax( GameMachine.debug_playerAbilityEva + 100 , 1000 );
				// On a change, debug_playerAbilityEvaUse is set and every guest's gameLv_ becomes
				// the ability divided by 10. For example, 700 gives level 70.
				if(PREV != GameMachine.debug_playerAbilityEva){
					GameMachine.debug_playerAbilityEvaUse = 1;
					for(int i = 0 ; i < apdat_.guestData_.Length ; i++){
						GuestData gdat = apdat_.guestData_[ i ];
						gdat.gameLv_ = GameMachine.debug_playerAbilityEva / 10;
					}
				}
			}
			if(select_ == 7){}
			if(select_ == 8){}
			if(select_ == 9){
				if(canvas_.CheckKeyPulse(1048576)){}
			}
			//game
			if(GameMachine.GAMEANIME_CHMODE == 0 ){}
			else if(UserData.dispGameMachine1_ != null){
				UserData.dispGameMachine1_.Update_gameAnime();
			}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//project ufo catcher setting
		else if(state_ == 13){
			// Page 13 tunes a UFO catcher machine and has 8 rows.
			int SELECT_MAX = 8;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			// Looked up every pass. gpara is that machine's game_ array itself, so rows 2 to 4
			// change the machine's own values.
			GameMachine ufoGameMachine = GetUfoGameMachine();
			int[] gpara = null;
			if(ufoGameMachine != null){ gpara = ufoGameMachine.game_; }
			// Rows 2 and 3 move their values by 200 within 0 to 10000.
			int CH_COUNT = 200;
			if(select_ == 1){
				if(canvas_.CheckKeyPulse(1048576)){
					ufoGameMachine = GetUfoGameMachine();
					if(ufoGameMachine != null){ ufoGameMachine.Start_gameAnime(); }
				}
			}
			// Rows 2 to 4 do nothing when no UFO machine was found.
			if(select_ == 2 && gpara != null){
				if(canvas_.CheckKeyRepeat(65536))
					gpara[8] = AppData.ClampMin( gpara[8] - CH_COUNT , 0 );
				if(canvas_.CheckKeyRepeat(262144))
					gpara[8] = AppData.ClampMax( gpara[8] + CH_COUNT , 10000 );
			}
			if(select_ == 3 && gpara != null){
				if(canvas_.CheckKeyRepeat(65536))
					gpara[9] = AppData.ClampMin( gpara[9] - CH_COUNT , 0 );
				if(canvas_.CheckKeyRepeat(262144))
					gpara[9] = AppData.ClampMax( gpara[9] + CH_COUNT , 10000 );
			}
			if(select_ == 4 && gpara != null){
				// The held-piece value wraps over 0 to 15. From 15, (15 + 1 + 16) % 16 = 0.
				int UFO_HAVEPIECE_MAX = 16;
				int tmp = gpara[5];
				if(canvas_.CheckKeyRepeat(65536))
					gpara[5] = (gpara[5] + UFO_HAVEPIECE_MAX - 1) % UFO_HAVEPIECE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					gpara[5] = (gpara[5] + 1 + UFO_HAVEPIECE_MAX) % UFO_HAVEPIECE_MAX;
			}
			if(select_ == 5){
				if(canvas_.CheckKeyRepeat(65536))
					ch_ufo_anime = 1 - ch_ufo_anime;
				if(canvas_.CheckKeyRepeat(262144))
					ch_ufo_anime = 1 - ch_ufo_anime;
			}
			if(select_ == 6){
				// Flips the static auto-result flag.
				if(canvas_.CheckKeyRepeat(65536))
					GameMachine.UFORESULT_AUTO = 1 - GameMachine.UFORESULT_AUTO;
				if(canvas_.CheckKeyRepeat(262144))
					GameMachine.UFORESULT_AUTO = 1 - GameMachine.UFORESULT_AUTO;
			}
			if(select_ == 7){
				// The result id wraps over 0 to 5.
				int MAX = 6;
				if(canvas_.CheckKeyRepeat(65536))
					GameMachine.UFORESULT_ID = (GameMachine.UFORESULT_ID+ MAX - 1) % MAX;
				if(canvas_.CheckKeyRepeat(262144))
					GameMachine.UFORESULT_ID = (GameMachine.UFORESULT_ID+ 1 + MAX) % MAX;
			}
			//game
			if(ufoGameMachine != null){
				// With the animation on, the catcher advances once per pass. With it off, gpara[6]
				// is reset to 0 every pass.
				if(ch_ufo_anime == 1){
					ufoGameMachine.Update_ufoCatcher();
				}else{
					gpara[6] = 0;
				}
			}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//economy
		else if(state_ == 14){
			//マップチップエディター専用
			MapchipData mapchipData = apdat_.mapchipData_[ cmapchipDataIndex ];
			// Reads the map chip data at cmapchipDataIndex each pass. Rows 10 and 11 use it to
			// reach that chip's depth options.
			Seb mseb = apdat_.resMapChip_.seb[ mapchipData.seb_ ];
			int[] baseImg = mseb.GetSprite( 0 , 0);
			int[] maskImg = mseb.GetSprite( 1 , 0);
			// Page 14 edits map chip data, frames and depth options; it has 12 rows.
			int SELECT_MAX = 12;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			if(select_ == 1){
				int i = cmapchipDataIndex;
				int MAPCHIP_MAX = apdat_.mapchipData_.Length;
				if(canvas_.CheckKeyRepeat(65536))
					cmapchipDataIndex = (cmapchipDataIndex + MAPCHIP_MAX - 1) % MAPCHIP_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					cmapchipDataIndex = (cmapchipDataIndex + 1 + MAPCHIP_MAX) % MAPCHIP_MAX;
				if(i != cmapchipDataIndex){
					// On this page the reload uses ch_mapchipFrame rather than cmapchipDataFrame.
					UpdateMapchipData( cmapchipDataIndex , ch_mapchipFrame);
				}
			}
			//マップチップオフセット
			if(select_ == 2){
				if(canvas_.CheckKeyRepeat(65536))
					ch_sx--;
				if(canvas_.CheckKeyRepeat(262144))
					ch_sx++;
			}
			if(select_ == 3){
				if(canvas_.CheckKeyRepeat(65536))
					ch_sy--;
				if(canvas_.CheckKeyRepeat(262144))
					ch_sy++;
			}
			//通常顧客データ 数
			if(select_ == 4){
				if(canvas_.CheckKeyRepeat(65536))
					ch_humanNum = AppData.ClampMin( ch_humanNum - 1 , 1 );
				if(canvas_.CheckKeyRepeat(262144))
					ch_humanNum = AppData.ClampMax( ch_humanNum + 1 , 10 );
			}
			//姿勢
			if(select_ == 5){
				int ATTITUDE_MAX = CH_ATTITUDE.Length;
				if(canvas_.CheckKeyRepeat(65536))
					ch_attitude = (ch_attitude + ATTITUDE_MAX - 1) % ATTITUDE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					ch_attitude = (ch_attitude + 1 + ATTITUDE_MAX) % ATTITUDE_MAX;
			}
			//向き
			if(select_ == 6){
				int DIRECT_MAX = 4;
				if(canvas_.CheckKeyRepeat(65536))
					ch_humanDirect = (ch_humanDirect + DIRECT_MAX - 1) % DIRECT_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					ch_humanDirect = (ch_humanDirect + 1 + DIRECT_MAX) % DIRECT_MAX;
			}
			//マップチップフレーム
			if(select_ == 7){
				int FRAME_MAX = 4;
				// Changing the frame reloads the chip data for the new frame.
				int prev = ch_mapchipFrame;
				if(canvas_.CheckKeyRepeat(65536))
					ch_mapchipFrame = (ch_mapchipFrame + FRAME_MAX - 1) % FRAME_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					ch_mapchipFrame = (ch_mapchipFrame + 1 + FRAME_MAX) % FRAME_MAX;
				if(prev != ch_mapchipFrame){
					UpdateMapchipData( cmapchipDataIndex , ch_mapchipFrame);
				}
			}
			//depth
			if(select_ == 8){
				int prev = cdepth; 
				if(canvas_.CheckKeyRepeat(65536))
					cdepth += -1;
				if(canvas_.CheckKeyRepeat(262144))
					cdepth ++;
				// On a change the entry at the current index is fetched again and cdepth is
				// written into its depth_.
				if(prev != cdepth){
					mapchipData = apdat_.mapchipData_[ cmapchipDataIndex ];
					mapchipData.depth_ = cdepth;
				}
			}
			//character
			if(select_ == 9){
				int GUEST_MAX = apdat_.guestData_.Length;
				if(canvas_.CheckKeyRepeat(65536))
					ch_charaData = (ch_charaData + GUEST_MAX - 1) % GUEST_MAX;
				// The character index wraps over the guest count.
				if(canvas_.CheckKeyRepeat(262144))
					ch_charaData = (ch_charaData + 1 + GUEST_MAX) % GUEST_MAX;
			}
			//depth option
			if(select_ == 10){
				int OPTION_MAX = mapchipData.depthOption_[ ch_mapchipFrame ].Length;
				// Rows 10 and 11 do nothing when this frame has no depth options. This also keeps
				// % from running with 0, which throws in C#.
				if(OPTION_MAX > 0){
					if(canvas_.CheckKeyRepeat(65536))
						cdepthOptionIndex = (cdepthOptionIndex + OPTION_MAX - 1) % OPTION_MAX;
					if(canvas_.CheckKeyRepeat(262144))
						cdepthOptionIndex = (cdepthOptionIndex + 1 + OPTION_MAX) % OPTION_MAX;
				}
			}
			//option data
			if(select_ == 11){
				int OPTION_MAX = mapchipData.depthOption_[ ch_mapchipFrame ].Length;
				if(OPTION_MAX > 0){
					// The option index can be left over from a frame with more options, so it is
					// reset to 0 when it no longer fits.
					if(cdepthOptionIndex >= mapchipData.depthOption_[ ch_mapchipFrame ].Length ){ cdepthOptionIndex = 0; }
					if(canvas_.CheckKeyRepeat(65536))
						mapchipData.depthOption_[ ch_mapchipFrame ][ cdepthOptionIndex ] --;
					if(canvas_.CheckKeyRepeat(262144))
						mapchipData.depthOption_[ ch_mapchipFrame ][ cdepthOptionIndex ] ++;
				}
			}
			//アニメ
			if(canvas_.CheckKeyRepeat(2))
				ch_anime = 1 - ch_anime;
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//project depth
		else if(state_ == 15){
			// Page 15 moves a position and edits chip depth and offsets; it has 7 rows.
			int SELECT_MAX = 7;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			//offset
			if(select_ == 1){
				// Rows 1, 2, 5 and 6 move their values by 1 with no bounds.
				if(canvas_.CheckKeyRepeat(65536))
					cposx += -1;
				if(canvas_.CheckKeyRepeat(262144))
					cposx++;
			}
			if(select_ == 2){
				if(canvas_.CheckKeyRepeat(65536))
					cposy += -1;
				if(canvas_.CheckKeyRepeat(262144))
					cposy++;
			}
			//depth
			if(select_ == 3){
				int prev = cdepth; 
				if(canvas_.CheckKeyRepeat(65536))
					cdepth += -1;
				if(canvas_.CheckKeyRepeat(262144))
					cdepth ++;
				// Same depth write as on page 14.
				if(prev != cdepth){
					MapchipData mapchipData = apdat_.mapchipData_[ cmapchipDataIndex ];
					mapchipData.depth_ = cdepth;
				}
			}
			//data
			if(select_ == 4){
				int i = cmapchipDataIndex;
				int MAPCHIP_MAX = apdat_.mapchipData_.Length;
				if(canvas_.CheckKeyRepeat(65536))
					cmapchipDataIndex = (cmapchipDataIndex + MAPCHIP_MAX - 1) % MAPCHIP_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					cmapchipDataIndex = (cmapchipDataIndex + 1 + MAPCHIP_MAX) % MAPCHIP_MAX;
				if(i != cmapchipDataIndex){
					// Reloads the chip data with cmapchipDataFrame when the index changed.
					UpdateMapchipData( cmapchipDataIndex , cmapchipDataFrame );
				}
			}
			if(select_ == 5){
				if(canvas_.CheckKeyRepeat(65536))
					ch_sx--;
				if(canvas_.CheckKeyRepeat(262144))
					ch_sx++;
			}
			if(select_ == 6){
				if(canvas_.CheckKeyRepeat(65536))
					ch_sy--;
				if(canvas_.CheckKeyRepeat(262144))
					ch_sy++;
			}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//project visual
		else if(state_ == 16){
			// Page 16 has 16 rows of display toggles and shortcut actions.
			int SELECT_MAX = 16;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			if(select_ == 1){
				int prev = UserData.DEBUG_DISP_SELECTRATE;
				if(canvas_.CheckKeyRepeat(65536))
					UserData.DEBUG_DISP_SELECTRATE = 1 - UserData.DEBUG_DISP_SELECTRATE;
				if(canvas_.CheckKeyRepeat(262144))
					UserData.DEBUG_DISP_SELECTRATE = 1 - UserData.DEBUG_DISP_SELECTRATE;
				// The update flag is raised only when the display turns on, going from 0 to 1, not
				// when it turns off.
				if(prev != UserData.DEBUG_DISP_SELECTRATE && UserData.DEBUG_DISP_SELECTRATE == 1){ UserData.DEBUG_DISP_SELECTRATE_UPDATE = 1; }
			}
			//ゲーム展開画面
			if(select_ == 2){
				int prev = value_gameElement;
				if(canvas_.CheckKeyRepeat(65536))
					value_gameElement = 1 -value_gameElement;
				if(canvas_.CheckKeyRepeat(262144))
					value_gameElement = 1 -value_gameElement;
				// Proc_gameElementOpen runs only on turning the view on.
				if(prev != value_gameElement && value_gameElement == 1){
					Proc_gameElementOpen();
				}
			}
			//rulebook
			if(select_ == 3){
				if(canvas_.CheckKeyRepeat(1048576)){
					apdat_.frmGame_.ChangeState(2);
					return formMan_.Pop();
				}
			}
			//rtdeal
			if(select_ == 4){
				if(canvas_.CheckKeyRepeat(1048576)){
					// Puts the tournament manager into state 1, then closes the menu.
					TournamentManager.GetInstance().ChangeState(1);
					return formMan_.Pop();
				}
			}
			//changefriend
			if(select_ == 5){
				int MAX = UserData.RTWIN_TYPE_NAME.Length;
				// ch_rtWin wraps over the window type names. Confirm adds a window with the fixed
				// arguments 0, 0, 1 and closes the menu.
				if(canvas_.CheckKeyRepeat(65536))
					ch_rtWin = (ch_rtWin + MAX - 1) % MAX;
				if(canvas_.CheckKeyRepeat(262144))
					ch_rtWin = (ch_rtWin + 1) % MAX;
				if(canvas_.CheckKeyPulse(1048576)){
					udat_.AddRTWindow(0 , 0 , 1 );
					return formMan_.Pop();
				}
			}
			if(select_ == 6){
				if(canvas_.CheckKeyRepeat(1048576)){
					// Clears the held list before refilling it.
					if(udat_.tHoldList_.Size() > 0){
						udat_.tHoldList_.RemoveAllElements();
					}
					java.util.Vector v = new java.util.Vector();
					for(int i = 0 ; i < apdat_.guestData_.Length ; i++){
						v.AddElement( apdat_.guestData_[ i ] );
					}
					// Picks four guests without repeats. Each pick is removed from v, so the next
					// draw only sees the guests not yet taken.
					for(int i = 0 ; i < 4 ; i++){
						int vIndex = GameUtil.Random( v.Size() );
						GuestData gdat = (GuestData)v.ElementAt( vIndex );
						udat_.tHoldList_.AddElement( gdat );
						v.RemoveElementAt(vIndex);
					}
					// Init_tm runs before SubForm 38 is pushed, so the new form starts after the
					// held list is set up.
					udat_.Init_tm();
					SubForm subForm = new SubForm(38);
					apdat_.Push(subForm);
					return Pop();
				}
			}
			if(select_ == 7){
				if(canvas_.CheckKeyRepeat(1048576)){
					// Makes the last guest entry appear as a clerk, passing false.
					udat_.AppearClerk( apdat_.guestData_[ apdat_.guestData_.Length - 1 ] , false );
					return Pop();
				}
			}
			if(select_ == 8){
				if(canvas_.CheckKeyRepeat(65536))
					UserData.DEBUG_BENCH = 1 - UserData.DEBUG_BENCH;
				if(canvas_.CheckKeyRepeat(262144))
					UserData.DEBUG_BENCH = 1 - UserData.DEBUG_BENCH;
			}
			if(select_ == 9){
				if(canvas_.CheckKeyRepeat(65536))
					UserData.DEBUG_USEOBJ = 1 - UserData.DEBUG_USEOBJ;
				if(canvas_.CheckKeyRepeat(262144))
					UserData.DEBUG_USEOBJ = 1 - UserData.DEBUG_USEOBJ;
			}
			//方向
			if(select_ == 10){
				// Three direction values. Confirm on this row or row 11 switches the game form to
				// state 5 and closes the menu.
				int ATTITUDE_MAX = 3;
				if(canvas_.CheckKeyRepeat(65536))
					UserData.ch_extension_direct = (UserData.ch_extension_direct + ATTITUDE_MAX - 1) % ATTITUDE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					UserData.ch_extension_direct = (UserData.ch_extension_direct + 1 + ATTITUDE_MAX) % ATTITUDE_MAX;
				//end 
				if(canvas_.CheckKeyRepeat(1048576)){	
					apdat_.frmGame_.ChangeState(5);
					return Pop();
				}
			}
			//幅！
			if(select_ == 11){
				// Distance is held within 1 to 10.
				if(canvas_.CheckKeyRepeat(65536))
					UserData.ch_extension_dis = AppData.ClampMin( UserData.ch_extension_dis - 1 , 1 );
				if(canvas_.CheckKeyRepeat(262144))
					UserData.ch_extension_dis = AppData.ClampMax( UserData.ch_extension_dis + 1 , 10 );
				//end 
				if(canvas_.CheckKeyRepeat(1048576)){
					apdat_.frmGame_.ChangeState(5);
					return Pop();
				}
			}
			//床柄絞込
			if(select_ == 12){
				int MAX = MapchipData.baseRoadMapchipData.Length;
				int prev = udat_.mapchipFloorId_;
				// Floor id wraps over baseRoadMapchipData. On a change the game form redraws
				// everything.
				if(canvas_.CheckKeyRepeat(65536))
					udat_.mapchipFloorId_ = (udat_.mapchipFloorId_ + MAX - 1) % MAX;
				if(canvas_.CheckKeyRepeat(262144))
					udat_.mapchipFloorId_ = (udat_.mapchipFloorId_ + 1 + MAX) % MAX;
				if(prev != udat_.mapchipFloorId_){
					apdat_.frmGame_.SetAllDraw();
				}
			}
			//自動ドアの透過
			if(select_ == 13){
				int MAX = 255;
				// Alpha moves in steps of 5 modulo 255. From 250 upward, (250 + 5 + 255) % 255 =
				// 0, and from 0 downward, (0 + 255 - 5) % 255 = 250.
				if(canvas_.CheckKeyRepeat(65536))
					MapchipData.AUTODOOR_ALPHA = (MapchipData.AUTODOOR_ALPHA + MAX - 5) % MAX;
				if(canvas_.CheckKeyRepeat(262144))
					MapchipData.AUTODOOR_ALPHA = (MapchipData.AUTODOOR_ALPHA + 5 + MAX) % MAX;
			}
			//窓の透過
			if(select_ == 14){
				int MAX = 255;
				// Same stepping as the door alpha, applied to the window alpha.
				if(canvas_.CheckKeyRepeat(65536))
					MapchipData.WINDOW_ALPHA = (MapchipData.WINDOW_ALPHA + MAX - 5) % MAX;
				if(canvas_.CheckKeyRepeat(262144))
					MapchipData.WINDOW_ALPHA = (MapchipData.WINDOW_ALPHA + 5 + MAX) % MAX;
			}
			//ライバルショップ
			if(select_ == 15){
				int RIVAL_NUM = 2;
				int prev = ch_rival;
				if(canvas_.CheckKeyRepeat(65536))
					ch_rival = (ch_rival + RIVAL_NUM - 1) % RIVAL_NUM;
				if(canvas_.CheckKeyRepeat(262144))
					ch_rival = (ch_rival + 1) % RIVAL_NUM;
				// OpenGameElement_rival runs only when the rival choice changed.
				if(prev != ch_rival){
					OpenGameElement_rival();
				}
			}
			//end
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		//tournament setting
		else if(state_ == 17){
			// Page 17 sets tournament debug options and has 10 rows.
			int SELECT_MAX = 10;
			if(canvas_.CheckKeyRepeat(131072))
				select_ = (select_ + SELECT_MAX - 1) % SELECT_MAX;
			if(canvas_.CheckKeyRepeat(524288))
				select_ = (select_ + 1 + SELECT_MAX) % SELECT_MAX;
			//none
			if(select_ == 0){
				if(canvas_.CheckKeyRepeat(65536))
					state_ = (state_ + STATE_MAX - 1) % STATE_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					state_ = (state_ + 1) % STATE_MAX;
				if(canvas_.CheckKeyPulse(1048576))
					state_ = (state_ + 1) % STATE_MAX;
			}
			//nothing
			if(select_ == 1){}
			if(select_ == 2){
				int CHARA_MAX = apdat_.actChara_.Length;
				// Rows 2 and 3 pick characters for slots 0 and 1, wrapping over apdat_.actChara_.
				if(canvas_.CheckKeyRepeat(65536))
					TournamentManager.DEBUG_CHARACHANGE_DATA[0] = (TournamentManager.DEBUG_CHARACHANGE_DATA[0] + CHARA_MAX - 1 ) % CHARA_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					TournamentManager.DEBUG_CHARACHANGE_DATA[0] = (TournamentManager.DEBUG_CHARACHANGE_DATA[0] + 1 ) % CHARA_MAX;
			}
			if(select_ == 3){
				int CHARA_MAX = apdat_.actChara_.Length;
				if(canvas_.CheckKeyRepeat(65536))
					TournamentManager.DEBUG_CHARACHANGE_DATA[1] = (TournamentManager.DEBUG_CHARACHANGE_DATA[1] + CHARA_MAX - 1) % CHARA_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					TournamentManager.DEBUG_CHARACHANGE_DATA[1] = (TournamentManager.DEBUG_CHARACHANGE_DATA[1] + 1) % CHARA_MAX;
			}
			//player自動でアクション
			if(select_ == 4){
				int PLAYER_MAX = 17;
				// Rows 4 to 6 set automatic action keys for players 0 to 2, each wrapping over 0
				// to 16.
				if(canvas_.CheckKeyRepeat(65536))
					TournamentPlayer.ACTKEY[0] = (TournamentPlayer.ACTKEY[0] + PLAYER_MAX - 1) % PLAYER_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					TournamentPlayer.ACTKEY[0] = (TournamentPlayer.ACTKEY[0] + 1 ) % PLAYER_MAX;
			}
			if(select_ == 5){
				int PLAYER_MAX = 17;
				if(canvas_.CheckKeyRepeat(65536))
					TournamentPlayer.ACTKEY[1] = (TournamentPlayer.ACTKEY[1] + PLAYER_MAX - 1) % PLAYER_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					TournamentPlayer.ACTKEY[1] = (TournamentPlayer.ACTKEY[1] + 1 ) % PLAYER_MAX;
			}
			if(select_ == 6){
				int PLAYER_MAX = 17;
				if(canvas_.CheckKeyRepeat(65536))
					TournamentPlayer.ACTKEY[2] = (TournamentPlayer.ACTKEY[2] + PLAYER_MAX - 1) % PLAYER_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					TournamentPlayer.ACTKEY[2] = (TournamentPlayer.ACTKEY[2] + 1 ) % PLAYER_MAX;
			}
			if(select_ == 7){
				int POSEVA_MAX = 2;
				// Display mode flips between 0 and 1.
				if(canvas_.CheckKeyRepeat(65536))
					ch_posEva_dispMode = (ch_posEva_dispMode + POSEVA_MAX  - 1 ) % POSEVA_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					ch_posEva_dispMode = (ch_posEva_dispMode + 1 ) % POSEVA_MAX;
			}
			//do nothing
			if(select_ == 8){}
			if(select_ == 9){
				int PLAYER_MAX = 2;
				// Auto-guard mode flips between 0 and 1.
				if(canvas_.CheckKeyRepeat(65536))
					TournamentManager.autoGuardMode = (TournamentManager.autoGuardMode + PLAYER_MAX - 1) % PLAYER_MAX;
				if(canvas_.CheckKeyRepeat(262144))
					TournamentManager.autoGuardMode = (TournamentManager.autoGuardMode + 1 ) % PLAYER_MAX;
			}
			if(apdat_.IsPushSoftLabel(3)){ return formMan_.Pop(); }
		}
		// Reached when no action closed or popped with a return. true keeps the menu open for the
		// next pass.
		return true;
	}
	
}}
