using data;
using form;
using bririlin.unity.io;
using bririlin.unity.ui;
using main;

namespace game
{
	public partial class UserData
	{
		public const int LOCATIONTEST_WEEKNUM = 4;	// ﾛｹｰｼｮﾝﾃｽﾄの期間(週)
		
		private const int ACTBAR_W = 40;
		
		//--------------------------------
		// ゲームデータ
		//--------------------------------
		public void AddGameData(GameData gameData)
		{
			gameDataList_.AddElement(gameData);
		}
		
		public void RemoveGameData(GameData gameData)
		{
			gameDataList_.RemoveElement(gameData);
			// 交流会・休暇・開発で選んでいたｹﾞｰﾑなら選び直す
			if (grData_[GRDATA_GAME] == gameData.uid_) SetInitGameRoomGameData();
			if (activityCapData_[ACTCAP_GAME] == gameData.uid_) SetInitVacanceGameData();
			if (develParam_[DEVELPARAM_GAME] == gameData.uid_) SetInitGameDevelGameData();
		}
		
		// 選択できるｹﾞｰﾑの先頭 (init_gameSelectCommonと同じ条件)
		private int GetInitGameUid(bool isPlain)
		{
			for (int i = 0; i < gameDataList_.Size(); i++)
			{
				GameData gameData = (GameData)gameDataList_.ElementAt(i);
				BaseGameData baseGameData = gameData.GetBaseGameData();
				if ((isPlain && gameData.setInfo_ != GameData.SETINFO_PLAIN) || gameData.IsLocationTestGameData() || baseGameData.state_ != 1)
				{
					continue;
				}
				if (baseGameData.playHow_ == 0 || baseGameData.playHow_ == 2 || baseGameData.playHow_ == 4)
				{
					return gameData.uid_;
				}
			}
			return DATA_NONE;
		}
		
		public void SetInitGameRoomGameData()
		{
			grData_[GRDATA_GAME] = GetInitGameUid(false);
		}
		
		public void SetInitVacanceGameData()
		{
			activityCapData_[ACTCAP_GAME] = GetInitGameUid(false);
		}
		
		public void SetInitGameDevelGameData()
		{
			develParam_[DEVELPARAM_GAME] = GetInitGameUid(true);
		}
		
		public GameData GetGameRoomGameData()
		{
			return GameData.GetGameDataFromUId(grData_[GRDATA_GAME]);
		}
		
		public GameData GetVacanceGameData()
		{
			return GameData.GetGameDataFromUId(activityCapData_[ACTCAP_GAME]);
		}
		
		public GameData GetGameDevelGameData()
		{
			return GameData.GetGameDataFromUId(develParam_[DEVELPARAM_GAME]);
		}
		
		public GuestData GetGameDevelDeveloperData()
		{
			return apdat_.guestData_[develParam_[DEVELPARAM_DEVELOPER]];
		}
		
		//--------------------------------
		// ゲーム開発
		//--------------------------------
		// 開発に使う素材(ｱｲﾃﾑ)のｼﾞｬﾝﾙﾎﾟｲﾝﾄ
		public int GetDevelItemCost()
		{
			int cost = 0;
			for (int i = 0; i < develBtmItemList_.Size(); i++)
			{
				int[][] item = develBtmItemList_.ElementAt(i);
				if (item[1][13] == 1)
				{
					cost += apdat_.itemData_[item[1][14]].develGenreCost_;
				}
			}
			return cost;
		}
		
		public void ChangeDevelParamState(int state)
		{
			develParam_[DEVELPARAM_STATE] = state;
			if (state == DEVELPARAMSTATE_LOCATIONTEST)
			{
				develParam_[DEVELPARAM_STARTWEEKNUM] = GetGameStartWeekNum();
			}
		}
		
		// 開発用ﾃﾞｰﾀから新しいｹﾞｰﾑを作る
		public GameData CreateDevelGameData()
		{
			GameData develGameData = GameData.Get_develGameData();
			GameData gameData = new GameData(develGameData.GetBaseGameData());
			gameData.name_ = develGameData.name_;
			GameData.CopyDevelParam(gameData, develGameData);
			gameData.guestFavorPoint_ = develGameData.guestFavorPoint_;	// ﾛｹｰｼｮﾝﾃｽﾄの評価
			return gameData;
		}
		
		// ﾛｹｰｼｮﾝﾃｽﾄで遊んだお客を登録 (一人一回)
		public void Regist_locationTestParam(GuestData guestData)
		{
			for (int i = 0; i < locationTestParamList_.Size(); i++)
			{
				if (((int[])locationTestParamList_.ElementAt(i))[LOCATIONTESTPARAM_ARY_GUESTDATAID] == guestData.id_)
				{
					return;
				}
			}
			int[] param = new int[LOCATIONTESTPARAM_ARY_MAX];
			param[LOCATIONTESTPARAM_ARY_GUESTDATAID] = guestData.id_;
			locationTestParamList_.AddElement(param);
		}
		
		// 試遊台の設置でﾛｹｰｼｮﾝﾃｽﾄ開始、期間が過ぎたら結果を出す
		public void Proc_chLocationTestFinish()
		{
			int state = develParam_[DEVELPARAM_STATE];
			if (state != DEVELPARAMSTATE_DEVELPARAUP_FINISH && state != DEVELPARAMSTATE_LOCATIONTEST)
			{
				return;
			}
			for (int i = 0; i < gameMachineList_.Size(); i++)
			{
				GameMachine gameMachine = (GameMachine)gameMachineList_.ElementAt(i);
				if (!gameMachine.GetGameData().IsLocationTestGameData() || gameMachine.state_ != GameMachine.STATE_NORMAL)
				{
					continue;
				}
				if (state == DEVELPARAMSTATE_DEVELPARAUP_FINISH)
				{
					ChangeDevelParamState(DEVELPARAMSTATE_LOCATIONTEST);
					return;
				}
				for (int j = 0; j < gameMachine.playList_.Size(); j++)
				{
					GuestData guestData = ((Human)gameMachine.playList_.ElementAt(j)).GetCharaData();
					if (guestData.charaType_ == GuestData.CHARATYPE_GUEST)
					{
						Regist_locationTestParam(guestData);
					}
				}
			}
			if (state == DEVELPARAMSTATE_LOCATIONTEST && GetGameStartWeekNum() - develParam_[DEVELPARAM_STARTWEEKNUM] >= LOCATIONTEST_WEEKNUM)
			{
				ChangeDevelParamState(DEVELPARAMSTATE_NOTHING);
				develParam_[DEVELPARAM_DEVELNUM]++;
				apdat_.Push(new SubForm(SubForm.TYPE_DEVEL_NV_LOCATIONTEST));
			}
		}
		
		//--------------------------------
		// 人気・活動
		//--------------------------------
		// お店の人気 (ｹﾞｰﾑ機の人気＋活動の人気)。世代・性別の内訳はstorePopularData_に
		public int GetStorePopular()
		{
			for (int i = 0; i < storePopularData_.Length; i++)
			{
				storePopularData_[i] = 0;
			}
			for (int i = 0; i < gameMachineList_.Size(); i++)
			{
				GameMachine gameMachine = (GameMachine)gameMachineList_.ElementAt(i);
				GameData gameData = gameMachine.GetGameData();
				if (gameData.IsLocationTestGameData())
				{
					continue;
				}
				storePopularData_[STOREPOPULAR_GAMEMACHINE] += gameMachine.GetPopular();
				for (int j = 0; j < apdat_.generationData_.Length; j++)
				{
					storePopularData_[STOREPOPULAR_GENE00 + j] += gameData.GetGenerationPopular(j);
				}
				for (int j = 0; j < 2; j++)
				{
					storePopularData_[STOREPOPULAR_GENDER00 + j] += gameData.GetGenderPopular(j);
				}
			}
			storePopularData_[STOREPOPULAR_ACTBONUS] = popularActBonus_;
			save_storePopular_ = storePopularData_[STOREPOPULAR_GAMEMACHINE] + storePopularData_[STOREPOPULAR_ACTBONUS];
			return save_storePopular_;
		}
		
		public void AddPopularActBonus(int add)
		{
			popularActBonus_ += add;
		}
		
		// 活動ﾎﾟｲﾝﾄを加算してLvを上げる (type: ACTM_MODE_THREEの時の種類)
		public void AddActivityMeter(int type, int add)
		{
			int o = type * ACTM_EXPERIENCE_VALUE;
			actMeter_[o + ACTM_VALUESUM] += add;
			int[] meter = ActivityData.UpdateMeterValue(actMeter_[o + ACTM_LV], actMeter_[o + ACTM_VALUE] + add);
			actMeter_[o + ACTM_LV] = meter[0];
			actMeter_[o + ACTM_VALUE] = meter[1];
		}
		
		public void Draw_activityBar(Graphics g, int x, int y, int value, int min, int max)
		{
			g.SetColor(Graphics.GetColorOfRGB(64, 0, 32));
			g.FillRect(x, y, ACTBAR_W + 2, 6);
			g.SetColor(Graphics.GetColorOfRGB(0, 200, 64));
			g.FillRect(x + 1, y + 1, GameUtil.RateConvert(value, min, max, 0, ACTBAR_W, true), 4);
		}
		
		public bool IsAbleClerkRecruit()
		{
			return clerkList_.Size() < CLERK_CAPACITY[nowRank_];
		}
		
		// 大会結果の大会ﾎﾟｲﾝﾄ
		public void AddTmDataPoint(int resultDataIndex)
		{
			tmTotalData_[TTD_DATA_POINT] += TMDATA_ADDPOINT[resultDataIndex];
		}
		
		//--------------------------------
		// 表示
		//--------------------------------
		// ｵｰﾗ(resEffect_.seb[5])のｺﾏ
		public int GetAuraFrame(int frame)
		{
			return frame % 8 / 2;
		}
		
		public static void LoadReaBririlin()
		{
			apdat_.resBririlin_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resBririlin_.Load(RecordStore.ReadRecord(1, 9), 3);
		}
		
		// 表彰式のｱﾆﾒ (ANIMETYPE_TM_AWARDS)
		public void Init_anime(int type)
		{
			animeData_ = new int[ANIME_MAX];
		}
		
		public bool Update_anime(int type)
		{
			if (animeData_[ANIME_STATE] == ANIMESTATE_FINISH)
			{
				return true;
			}
			animeData_[ANIME_STATECNT]++;
			int time = ANIME_AWARD[animeData_[ANIME_STATE]];
			if (time != -1 && animeData_[ANIME_STATECNT] >= time)
			{
				animeData_[ANIME_STATE] = animeData_[ANIME_STATE] == ANIME_AWARD.Length - 1 ? ANIMESTATE_FINISH : animeData_[ANIME_STATE] + 1;
				animeData_[ANIME_STATECNT] = 0;
			}
			return false;
		}
		
		//--------------------------------
		// 自動ドア (autoDoorList_: ADIDX_* の5つ。ﾍﾟｱの偶数側のﾏｯﾌﾟﾁｯﾌﾟに1つ)
		//--------------------------------
		// ﾍﾟｱの奇数側までのｱﾄﾞﾚｽ差 (autoDoorInfo_/2: 0,1,2)
		private static int GetAutoDoorPairOff(int info, int xy)
		{
			int pattern = info / 2;
			return xy == 0 ? pattern % 2 : (pattern == 1 ? 0 : pattern / 2 + 1);
		}
		
		public int[] GetAutoDoorData(Mapchip m)
		{
			int info = m.GetMapchipData().autoDoorInfo_;
			int odd = info % 2;
			for (int i = 0; i < autoDoorList_.Size(); i++)
			{
				int[] door = (int[])autoDoorList_.ElementAt(i);
				if (door[ADIDX_INFO] == info - odd
					&& door[ADIDX_ADDRESS_X] + odd * GetAutoDoorPairOff(info, 0) == m.address_[0]
					&& door[ADIDX_ADDRESS_Y] + odd * GetAutoDoorPairOff(info, 1) == m.address_[1])
				{
					return door;
				}
			}
			return null;
		}
		
		// 人が近くにいれば開く (ADIDX_DOORCNT 0:開 ～ AUTODOOR_OPENTIME:閉)
		public void Update_autoDoor()
		{
			for (int i = 0; i < autoDoorList_.Size(); i++)
			{
				int[] door = (int[])autoDoorList_.ElementAt(i);
				AUTODOOR_REDT[0] = door[ADIDX_ADDRESS_X] - AUTODOOR_AROUNDLEN;
				AUTODOOR_REDT[1] = door[ADIDX_ADDRESS_Y] - AUTODOOR_AROUNDLEN;
				AUTODOOR_REDT[2] = door[ADIDX_ADDRESS_X] + GetAutoDoorPairOff(door[ADIDX_INFO], 0) + AUTODOOR_AROUNDLEN;
				AUTODOOR_REDT[3] = door[ADIDX_ADDRESS_Y] + GetAutoDoorPairOff(door[ADIDX_INFO], 1) + AUTODOOR_AROUNDLEN;
				bool isNear = false;
				for (int j = 0; j < apdat_.humans_.Size() && !isNear; j++)
				{
					int[] address = ((Human)apdat_.humans_.ElementAt(j)).address_;
					isNear = AUTODOOR_REDT[0] <= address[0] && address[0] <= AUTODOOR_REDT[2]
						&& AUTODOOR_REDT[1] <= address[1] && address[1] <= AUTODOOR_REDT[3];
				}
				if (isNear)
				{
					door[ADIDX_OPENWAIT] = AUTODOOR_OPENWAIT;
					door[ADIDX_DOORCNT] = AppData.ClampMin(door[ADIDX_DOORCNT] - 1, 0);
				}
				else if (door[ADIDX_OPENWAIT] > 0)
				{
					door[ADIDX_OPENWAIT]--;
				}
				else
				{
					door[ADIDX_DOORCNT] = AppData.ClampMax(door[ADIDX_DOORCNT] + 1, AUTODOOR_OPENTIME);
				}
			}
		}
	}
}
