namespace form {
	using game;
	using data;
	using main;
	using bririlin.unity.ui;
	using bririlin.unity.surface;
	using java.util;

	public partial class SubForm : MyFormBase {

		// はじめから：選択行
		public const int NEWGAME_SELE_NAME_0 = 0;
		public const int NEWGAME_SELE_MGRNAME_1 = 1;
		public const int NEWGAME_SELE_SEX_2 = 2;
		public const int NEWGAME_SELE_BCHARA_3 = 3;

		// イベントキャラ (Draw_eventChara の eventCharaId / eventCharaSeb / direct)
		public const int CHARATYPE_0_NETI = 0;
		public const int CHARATYPE_1_KITA = 1;
		public const int CHARATYPE_2_ANIM = 2;
		public const int CHARATYPE_4_KUMA = 4;
		public const int CHAR_PIC_3_WELCOME_NCHR = 3;
		public const int DIRT_1_BASICCHR = 1;
		public const int DIRT_2_NEWGAME_M = 2;

		// 入手イベントの種類 (ITEMGETTYPE_ と同じ並び)
		public const int GETOBJ_0_MONEY = ITEMGETTYPE_MONEY;
		public const int GETOBJ_1 = ITEMGETTYPE_GUEST;
		public const int GETOBJ_2 = ITEMGETTYPE_CLERK;
		public const int GETOBJ_3_BUILD = ITEMGETTYPE_GAMEMACHINE;
		public const int GETOBJ_4_ITEM = ITEMGETTYPE_ITEM;
		public const int GETOBJ_5_KIT = ITEMGETTYPE_GAMEDEVELKIT;
		public const int GETOBJ_6_MOVE = ITEMGETTYPE_GAMEMACHINEMOVE;
		public const int GETOBJ_8 = ITEMGETTYPE_HEART;
		public const int GETOBJ_9 = ITEMGETTYPE_DEVEL;
		public const int GETOBJ_10 = ITEMGETTYPE_ACTIVITY;
		public const int GETOBJ_11 = ITEMGETTYPE_UNIFORM;
		public const int GETOBJ_12 = ITEMGETTYPE_SPCORNER;

		// 仲良しボーナスのページ
		public const int PAGE_BF_BONUS_3 = PAGE_BEFRIEND_BONUS_GAP;
		public const int PAGE_BF_BONUS_4 = PAGE_BEFRIEND_BONUS_GENDER;
		public const int PAGE_BF_BONUS_5 = PAGE_BEFRIEND_BONUS_CLERK;

		// お客選択リストの1ページの表示数
		const int NS_NUM = 5;

		// ソフトラベル (AppData.softLabels_ の番号)
		static class FormSeere {
			public const int SCL_CLEAR = 3;		// ×
			public const int SCL_ABORT = 7;	// 切替 (実行/非実行)
		}

		// タッチした行 (131072|行番号) を選択にする
		public override int GetTouchValue(int type, int index)
		{
			return type == KEY.D2_UP ? select_ : base.GetTouchValue(type, index);
		}
		public override void SetTouchValue(int type, int value)
		{
			if (type == KEY.D2_UP) {
				select_ = value;
				return;
			}
			base.SetTouchValue(type, value);
		}

		//------------------------------------------------------------
		// はじめから
		//------------------------------------------------------------
		// 主人公の見た目と名前を設定 (name==null なら名前は変えない、未入力ならその性別の初期名)
		public void SetNewGameCharaInfo(string name, int faceImg, int faceIndex, int gender, int tmUseChara)
		{
			GuestData hero = GuestData.GetHeroData(0);
			if (name == null) {
				name = hero.name_;
				if (workI_[WORKI_NEWGAME_NAMECHANGE] == 0) {
					for (int i = 0; i < GuestData.DEFAULT_HERO_GENDER.Length; i++) {
						if (GuestData.DEFAULT_HERO_GENDER[i] == gender) {
							name = GuestData.DEFAULT_HERO_NAME[i];
							break;
						}
					}
				}
			}
			hero.SetGameInfo(name, faceImg, faceIndex, gender, tmUseChara);
		}

		// お店の名前の入力後
		public void OnFinishMethod_SetNewGameName(string text)
		{
			if (text != null && text.Length > 0) {
				apdat_.frmTitle_.newGameName_ = text;
			}
		}

		// 店長の名前の入力後
		public void OnFinishMethod_SetCharaName(string text)
		{
			if (text == null || text.Length == 0) {
				return;
			}
			GuestData hero = GuestData.GetHeroData(0);
			workI_[WORKI_NEWGAME_NAMECHANGE] = 1;
			SetNewGameCharaInfo(text, hero.faceImg_, hero.faceIndex_, hero.gender_, hero.tmUseChara_);
		}

		// 新作ゲームの名前の入力後
		public void SetGameDataName1_onFinishMethod(string text)
		{
			if (text != null && text.Length > 0) {
				gameData_.name_ = text;
			}
		}

		// 設置中の開発ゲームの名前の入力後
		public void SetGameDataName2_onFinishMethod(string text)
		{
			if (text != null && text.Length > 0) {
				(gameMachine_ != null ? gameMachine_.GetGameData() : gameData_).name_ = text;
			}
		}

		//------------------------------------------------------------
		// 配置
		//------------------------------------------------------------
		// ゲーム機を選んでマップの配置モードへ
		public void Proc_changeBuildState(GameData gameData, int index)
		{
			BaseGameData.buildGameDataIndex = index;
			BaseGameData.buildGameData = gameData;
			BaseGameData.ChangeTBMode(BaseGameData.TBMODE_B_TENANT);
			apdat_.frmGame_.ChangeState(1);
			formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
			apdat_.frmGame_.SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[GameForm.softLabels_[1][1]], null, null);
		}

		// 下部バー03 の背景 (左端・中・右端)
		public static void Draw_btmBar03_back(Graphics g, int dx, int dy, int w)
		{
			AppData apdat = AppData.GetInstance();
			Image img = apdat.resCom_.img[79];
			int[] l = btmBar03Info[0], m = btmBar03Info[1], r = btmBar03Info[2];
			g.DrawImage(img, dx, dy, l[0], l[1], l[2], l[3]);
			for (int x = dx + l[2]; x < dx + w - r[2]; x += m[2]) {
				g.DrawImage(img, x, dy, m[0], m[1], AppData.ClampMax(m[2], dx + w - r[2] - x), m[3]);
			}
			g.DrawImage(img, dx + w - r[2], dy, r[0], r[1], r[2], r[3]);
		}

		// 遊び部屋アップグレードの上昇値 [0]:活動ポイント(ランダム) [1]:ジャンルポイント(ゲームの面白さ次第)
		public static int[] GetGameRoomUpValue(BaseGameData bg)
		{
			gameRoomUpValue[0] = gameRoomUp_activiy[0] + GameUtil.Random(gameRoomUp_activiy[1] - gameRoomUp_activiy[0] + 1);
			gameRoomUpValue[1] = GameUtil.RateConvert(bg.GetParamEva(0), 0, UserData.EVA_MAX, gameRoomUp_genrePoint[0], gameRoomUp_genrePoint[1], true);
			return gameRoomUpValue;
		}
	
		//------------------------------------------------------------
		// 共通の描画部品
		//------------------------------------------------------------
		// 選択枠 (選択中は塗りつぶし)
		public void Draw_selectFrame(Graphics g, int dx, int dy, int w, int h, bool isSelect)
		{
			if (isSelect) {
				g.SetColor(SC_WINDOW_SELECT);
				g.FillRect(dx, dy, w, h);
			}
			g.SetColor(SC_WINDOW_GRAY);
			g.DrawRect(dx, dy, w - 1, h - 1);
		}

		// 半透明の黒帯
		public void Draw_blackBack(Graphics g, int dx, int dy, int w, int h)
		{
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0, 128));
			g.FillRect(dx, dy, w, h);
		}

		// 小さな枠 (colorMode: COLOR_MRW00 / COLOR_MRW01)
		public void Draw_miniRectWindow(Graphics g, int dx, int dy, int w, int h, int colorMode)
		{
			g.SetColor(colorMode == COLOR_MRW00 ? Graphics.GetColorOfRGB(255, 251, 230) : Graphics.GetColorOfRGB(230, 244, 255));
			g.FillRect(dx, dy, w, h);
			g.SetColor(colorMode == COLOR_MRW00 ? Graphics.GetColorOfRGB(148, 120, 80) : Graphics.GetColorOfRGB(80, 120, 148));
			g.DrawRect(dx, dy, w - 1, h - 1);
		}

		// 大会キャラの強さメーター (今のランクの中での進み具合)
		public static void Draw_tmParamMeter(Graphics g, int dx, int dy, int eva)
		{
			Draw_tmParamMeter(g, dx, dy, eva, true, TMPARAM_METER_W);
		}
		// isInRank:false なら最高ランクまでの進み具合
		public static void Draw_tmParamMeter(Graphics g, int dx, int dy, int eva, bool isInRank, int w)
		{
			int rank = isInRank ? GuestData.GetTmCharaRankIndex(eva) : GuestData.RANK_VALUE.Length - 1;
			int min = rank == 0 || !isInRank ? 0 : GuestData.RANK_VALUE[rank - 1];
			g.SetColor(Graphics.GetColorOfRGB(64, 0, 32));
			g.FillRect(dx, dy, w + 2, 8);
			g.SetColor(SC_WINDOW_SELECT);
			g.FillRect(dx + 1, dy + 1, GameUtil.RateConvert(eva, min, GuestData.RANK_VALUE[rank], 0, w, true), 6);
		}
		const int TMPARAM_METER_W = 40;

		// ゲーム機の今年の収支
		public void Draw_yearIncome(Graphics g, int labelX, int valueX, int dy, GameMachine gm)
		{
			int income = gm.GetRecordIncome(false);
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString(LT("年収"), labelX, dy);
			apdat_.Draw_money(g, valueX, dy + 1, income >= 0 ? income : -income, income >= 0 ? 9 : 14);
		}

		// お店情報の収支ページ (page 0:今年の収支 1:ゲーム機の稼ぎ順)
		public void Draw_incomeWindow(Graphics g, int page, int anchor)
		{
			int dy = 92;
			g.SetColor(SC_WINDOW_BLACK);
			if (page == 0) {
				// お店の記録 (ゲーム機の売上・維持費・購入、ショップ、入金 すべて)
				long[] sum = new long[2];
				for (int m = 0; m < udat_.records_.Length; m++) {
					for (int r = 0; r < udat_.records_[m].Length; r++) {
						sum[0] += udat_.records_[m][r][0];
						sum[1] += udat_.records_[m][r][1];
					}
				}
				g.DrawString(LT("今年の収支"), 120, dy, 2);
				string[] label = { LT("収入"), LT("支出"), LT("利益") };
				long[] value = { sum[0], sum[1], sum[0] - sum[1] };
				for (int i = 0; i < label.Length; i++) {
					int y = dy + 24 + 22 * i;
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(label[i], 40, y);
					apdat_.Draw_money(g, 200, y + 1, value[i] >= 0 ? value[i] : -value[i], value[i] >= 0 && i != 1 ? 9 : 14, anchor);
				}
				return;
			}
			g.DrawString(LT("よく稼ぐゲーム機"), 120, dy, 2);
			Vector list = new Vector();
			for (int i = 0; i < udat_.gameMachineList_.Size(); i++) {
				GameMachine gm = (GameMachine)udat_.gameMachineList_.ElementAt(i);
				int at = 0;
				while (at < list.Size() && ((GameMachine)list.ElementAt(at)).GetRecordIncome(false) >= gm.GetRecordIncome(false)) {
					at++;
				}
				list.InsertElementAt(gm, at);
			}
			for (int i = 0; i < AppData.ClampMax(list.Size(), 5); i++) {
				GameMachine gm = (GameMachine)list.ElementAt(i);
				int y = dy + 20 + 18 * i;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString((i + 1) + ". " + gm.GetGameData().name_, 30, y);
				int income = gm.GetRecordIncome(false);
				apdat_.Draw_money(g, 210, y + 1, income >= 0 ? income : -income, income >= 0 ? 9 : 14, anchor);
			}
		}

		// 設定画面
		public void DrawConfig(Graphics g)
		{
			apdat_.DrawWindow(g, 200, 140, 0, LT("設定"));
			apdat_.DrawBox(g, 27, 72, 213, 170);
			for (int i = 0; i < CONFIG_NAMES.Length; i++) {
				int dy = 80 + 22 * i;
				int v = GetTouchValue(CONFIG_VALUES[i], 0);
				if (CONFIG_VALUE_REVERSE[i]) {
					v = (v + 1) % 2;
				}
				bool able = i != CONFIG_SPEED || apdat_.sysSave_.ints[9] != 0;
				if (i == select_) {
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(34, dy - 2, 172, 16);
				}
				surface.GameView.AddTouch(g, 11, 34, dy - 2, 172, 16, 131072 | i, TouchOption.Create().Margin(10, 10, 3, 3));
				g.SetColor(SC_WINDOW_BLUE);
				g.DrawString(LT(CONFIG_NAMES[i]), 40, dy);
				g.SetColor(able ? SC_WINDOW_BLACK : SC_WINDOW_GRAY);
				string valueStr = CONFIG_VALUE_NAMES[i].Length > 0 ? LT(CONFIG_VALUE_NAMES[i][v]) : "" + v;
				g.DrawString(valueStr, 160, dy, 2);
				if (i == select_ && able) {
					surface.GameView.AddTouch(g, 18, 118, dy + 6, apdat_.resCom_.seb[1], 0, 16, TouchOption.Create().Margin(10, 0, 5, 5));
					surface.GameView.AddTouch(g, 18, 194, dy + 6, apdat_.resCom_.seb[1], 1, 18, TouchOption.Create().Margin(0, 10, 5, 5));
				}
			}
		}

		//------------------------------------------------------------
		// 配置リスト
		//------------------------------------------------------------
		// 配置リスト作成 (0:ゲーム機 1:設備 2:撤去・移動)
		public void CreateBuldList()
		{
			buildList_ = new Vector[] { new Vector(), new Vector(), new Vector() };
			for (int i = 0; i < udat_.gameDataList_.Size(); i++) {
				GameData gd = (GameData)udat_.gameDataList_.ElementAt(i);
				if (gd.IsLocationTestGameData()) {
					continue;
				}
				int playHow = gd.GetBaseGameData().playHow_;
				bool isGame = playHow == BaseGameData.PLAYHOW_GAMEPLAY || playHow == BaseGameData.PLAYHOW_MEDAL
						|| playHow == BaseGameData.PLAYHOW_MEDAL_EXCHANGE || playHow == BaseGameData.PLAYHOW_UFO;
				buildList_[isGame ? 0 : 1].AddElement(new java.lang.JInteger(i));
			}
			buildList_[2].AddElement(new java.lang.JInteger(-1));
			buildList_[2].AddElement(new java.lang.JInteger(-2));
		}

		// 配置リスト描画
		public void Draw_buildWindow(Graphics g)
		{
			string[] tab = { LT("ｹﾞｰﾑ機"), LT("設備"), LT("撤去・移動") };
			apdat_.DrawWindow(g, 220, DEF_WSIZE_H7, 0, LT("配置"));
			for (int i = 0; i < tab.Length; i++) {
				int tx = 24 + 66 * i;
				g.SetColor(i == page_ ? SC_BUILD_TAB_SELECT : SC_WINDOW_GRAY);
				g.FillRect(tx, 52, 62, 16);
				g.SetColor(i == page_ ? SC_BUILD_TAB_NOTSELECT : SC_WINDOW_BLACK);
				g.DrawString(tab[i], tx + 31, 54, 2);
			}
			apdat_.DrawBox(g, 17, 70, 219, 190);
			buildLbList = buildList_[page_];
			for (int i = scrollValue_ * 2; i < buildLbList.Size() && i < (scrollValue_ + 3) * 2; i++) {
				int typ = ((java.lang.JInteger)buildLbList.ElementAt(i)).IntValue();
				int dx = 22 + 98 * (i % 2);
				int dy = 74 + 38 * (i / 2 - scrollValue_);
				Draw_selectFrame(g, dx, dy, 96, 36, i == select_);
				surface.GameView.AddTouch(g, 27, dx, dy, 96, 36, 131072 | i, TouchOption.Create().Margin(2, 2, 2, 2));
				string name;
				int price;
				if (typ >= 0) {
					GameData gd = (GameData)udat_.gameDataList_.ElementAt(typ);
					BaseGameData bgd = gd.GetBaseGameData();
					Draw_icon(g, dx + 2, dy + 2, 6, bgd.icon_);
					name = gd.name_;
					price = gd.GetBuildCost();
				} else {
					name = typ == -1 ? LT("撤去") : LT("移動");
					price = typ == -1 ? 0 : 300;
				}
				g.SetColor(SC_BUILD_NAME);
				MyFormBase.PushFontSize(g, 10);
				g.DrawString(name, dx + 4, dy + 20);
				MyFormBase.BackFontSize(g);
				if (price > 0) {
					apdat_.Draw_money(g, dx + 92, dy + 21, price, apdat_.save_.lngs[0] >= price ? 9 : 14);
				}
			}
			apdat_.DrawVerticalScroll2(g, 221, 74, 4, 112, scrollValue_, AppData.ClampMin((buildLbList.Size() + 1) / 2 - 1, 0), 3);
		}

		//------------------------------------------------------------
		// お客
		//------------------------------------------------------------
		// 遊び仲間の候補を選び直す
		public void Proc_activityCapListSuffle()
		{
			int max = 7;
			Vector list = new Vector();
			for (int i = 0; i < apdat_.guestData_.Length; i++) {
				GuestData gd = apdat_.guestData_[i];
				if (gd.state_ == 1 && gd.charaType_ == 0) {
					list.AddElement(gd);
				}
			}
			udat_.activityCapList_.RemoveAllElements();
			while (list.Size() > 0 && udat_.activityCapList_.Size() < max) {
				int r = GameUtil.Random(list.Size());
				udat_.activityCapList_.AddElement(list.ElementAt(r));
				list.RemoveElementAt(r);
			}
			GuestData hero = GuestData.GetHeroData(0);
			if (udat_.activityCapList_.Size() < max && udat_.activityCapList_.IndexOf(hero) == -1) {
				udat_.activityCapList_.Add(hero);
			}
		}

		// 来店中のお客の世代・性別ごとの人数
		public void SetGenerationGuestAry()
		{
			generationGuestAry = java.util.JTool.MakeArray<int[][]>(apdat_.generationData_.Length, 2);
			for (int i = 0; i < apdat_.guestData_.Length; i++) {
				GuestData gd = apdat_.guestData_[i];
				if (gd.state_ == 1 && gd.charaType_ == 0) {
					generationGuestAry[gd.generation_][gd.gender_]++;
				}
			}
		}

		// 選んでいるアイテムを好むお客の一覧
		public void Update_popularGuestList(int select, Vector outList)
		{
			outList.RemoveAllElements();
			if (select >= ary1.Size()) {
				return;
			}
			ItemData item = (ItemData)ary1.ElementAt(select);
			for (int i = 0; i < apdat_.guestData_.Length; i++) {
				GuestData gd = apdat_.guestData_[i];
				if (gd.state_ != 1 || gd.charaType_ != 0 || gd.generation_ >= item.develGenerationPopular_.Length
						|| item.develGenerationPopular_[gd.generation_] <= 0) {
					continue;
				}
				int at = 0;
				while (at < outList.Size() && item.develGenerationPopular_[((GuestData)outList.ElementAt(at)).generation_] >= item.develGenerationPopular_[gd.generation_]) {
					at++;
				}
				outList.InsertElementAt(gd, at);
			}
		}

		//------------------------------------------------------------
		// ゲーム開発：アイテム選択
		//------------------------------------------------------------
		// アイテムの開発効果 (DEVELITEMIDX_00～11)
		static void SetDevelItemAdd(int[] row, ItemData item)
		{
			for (int i = 0; i < DEVELITEMIDX_12_COMBI; i++) {
				int v = 0;
				if (i < DEVELITEMIDX_04_GENERATION00) {
					v = i < item.itemStrenInfo_.Length ? item.itemStrenInfo_[i] : 0;
				} else if (i < DEVELITEMIDX_10_GENDER00) {
					v = i - 4 < item.develGenerationPopular_.Length ? item.develGenerationPopular_[i - 4] : 0;
				} else {
					v = i - 10 < item.develGenderPopular_.Length ? item.develGenderPopular_[i - 10] : 0;
				}
				row[i] = v;
			}
		}

		// ﾚｱ素材合成：これまでの素材(最初はゲーム)の一番の人気層とアイテムの一番の人気層が同じ
		public bool IsDevelItemCombGood(ItemData item)
		{
			SetDevelItemAdd(chCombiGood_ary_add, item);
			for (int i = 0; i < chCombiGood_ary_now.Length; i++) {
				chCombiGood_ary_now[i] = 0;
			}
			if (udat_.develBtmItemList_.Size() <= 1) {
				GameData gd = udat_.GetGameDevelGameData();
				for (int i = 0; i < 6; i++) {
					chCombiGood_ary_now[DEVELITEMIDX_04_GENERATION00 + i] = gd.GetGenerationPopular(i);
				}
				for (int i = 0; i < 2; i++) {
					chCombiGood_ary_now[DEVELITEMIDX_10_GENDER00 + i] = gd.GetGenderPopular(i);
				}
			} else {
				for (int j = 1; j < udat_.develBtmItemList_.Size(); j++) {
					int[][] it = udat_.develBtmItemList_.ElementAt(j);
					for (int i = 0; i < DEVELITEMIDX_12_COMBI; i++) {
						chCombiGood_ary_now[i] += it[DEVELITEMIDX0_ADD][i];
					}
				}
			}
			int bestNow = DEVELITEMIDX_04_GENERATION00, bestAdd = DEVELITEMIDX_04_GENERATION00;
			for (int i = DEVELITEMIDX_04_GENERATION00; i < DEVELITEMIDX_12_COMBI; i++) {
				if (chCombiGood_ary_now[i] > chCombiGood_ary_now[bestNow]) bestNow = i;
				if (chCombiGood_ary_add[i] > chCombiGood_ary_add[bestAdd]) bestAdd = i;
			}
			return chCombiGood_ary_add[bestAdd] > 0 && chCombiGood_ary_add[bestNow] == chCombiGood_ary_add[bestAdd];
		}

		// 開発素材リストにゲーム(item==null)かアイテムを追加
		public void Add_develItem(GameData gameData, ItemData item)
		{
			int[][] it = java.util.JTool.MakeArray<int[][]>(DEVELITEMIDX0_MAX, DEVELITEMIDX_99_MAX);
			if (item == null) {
				it[DEVELITEMIDX0_NOW][DEVELITEMIDX_13_DATA_TYPE] = DEVELITEM_DATATYPE_GAMEDATA;
				it[DEVELITEMIDX0_NOW][DEVELITEMIDX_14_DATA_ID] = gameData.uid_;
			} else {
				it[DEVELITEMIDX0_ADD][DEVELITEMIDX_12_COMBI] = IsDevelItemCombGood(item) ? DEVELITEM_COMBI_QUESTION : DEVELITEM_COMBI_NORMAL;
				SetDevelItemAdd(it[DEVELITEMIDX0_ADD], item);
				it[DEVELITEMIDX0_NOW][DEVELITEMIDX_13_DATA_TYPE] = DEVELITEM_DATATYPE_ITEMDATA;
				it[DEVELITEMIDX0_NOW][DEVELITEMIDX_14_DATA_ID] = item.id_;
				item.SubItem();
			}
			udat_.develBtmItemList_.Add(it);
		}

		// 最後に入れたアイテムを戻す
		public void Remove_develItem()
		{
			int last = udat_.develBtmItemList_.Size() - 1;
			int[][] it = udat_.develBtmItemList_.ElementAt(last);
			if (it[DEVELITEMIDX0_NOW][DEVELITEMIDX_13_DATA_TYPE] == DEVELITEM_DATATYPE_ITEMDATA) {
				apdat_.itemData_[it[DEVELITEMIDX0_NOW][DEVELITEMIDX_14_DATA_ID]].AddItem();
			}
			udat_.develBtmItemList_.RemoveElementAt(last);
		}

		// 素材リストの先頭は開発するゲーム
		public void Init_develItem()
		{
			if (udat_.develBtmItemList_.Size() == 0) {
				Add_develItem(udat_.GetGameDevelGameData(), null);
			}
			udat_.develBtmItemList_.ElementAt(0)[DEVELITEMIDX0_NOW][DEVELITEMIDX_14_DATA_ID] = udat_.GetGameDevelGameData().uid_;
		}

		// ベルトコンベア：素材リストと同じ並び
		public void InitDevelRoadItem()
		{
			udat_.develRoadItemList.RemoveAllElements();
			for (int i = 0; i < udat_.develBtmItemList_.Size(); i++) {
				int[][] it = udat_.develBtmItemList_.ElementAt(i);
				int[] road = NewDevelRoadItem(it);
				road[DEVELROAD_PX] = GetDevelRoadGoal(i, udat_.develBtmItemList_.Size());
				road[DEVELROAD_STATE] = DEVELROADSTATE_STOP;
				udat_.develRoadItemList.Add(road);
			}
		}
		int[] NewDevelRoadItem(int[][] it)
		{
			int[] road = new int[DEVELROAD_MAX];
			road[DEVELROAD_PX] = DEVELROAD_PX_RIGHT;
			road[DEVELROAD_STATE] = DEVELROADSTATE_MOVE;
			road[DEVELROAD_ISDISP] = DEVELROAD_DISP_ON;
			road[DEVELROAD_ITEMDATAID] = it[DEVELITEMIDX0_NOW][DEVELITEMIDX_13_DATA_TYPE] == DEVELITEM_DATATYPE_ITEMDATA ? it[DEVELITEMIDX0_NOW][DEVELITEMIDX_14_DATA_ID] : -1;
			road[DEVELROAD_COMBIID] = it[DEVELITEMIDX0_ADD][DEVELITEMIDX_12_COMBI];
			return road;
		}
		// 止まる位置 (後ろの DEVELROAD_DISPMAX 個だけ並べる)
		static int GetDevelRoadGoal(int index, int size)
		{
			return DEVELROAD_PX_LEFT + (index - AppData.ClampMin(size - DEVELROAD_DISPMAX, 0)) * DEVELROAD_ONEBLOCK_W;
		}

		public void Add_DevelRoadItem(ItemData item)
		{
			udat_.develRoadItemList.Add(NewDevelRoadItem(udat_.develBtmItemList_.ElementAt(udat_.develBtmItemList_.Size() - 1)));
		}

		public void RemoveDevelRoadItem()
		{
			udat_.develRoadItemList.RemoveElementAt(udat_.develRoadItemList.Size() - 1);
		}

		public void UpdateDevelRoadItem()
		{
			int size = udat_.develRoadItemList.Size();
			for (int i = 0; i < size; i++) {
				int[] road = (int[])udat_.develRoadItemList.ElementAt(i);
				int goal = GetDevelRoadGoal(i, size);
				road[DEVELROAD_STATECNT]++;
				road[DEVELROAD_ISDISP] = goal >= DEVELROAD_PX_LEFT ? DEVELROAD_DISP_ON : DEVELROAD_DISP_OFF;
				if (road[DEVELROAD_PX] > goal) {
					road[DEVELROAD_STATE] = DEVELROADSTATE_MOVE;
					road[DEVELROAD_PX] = AppData.ClampMin(road[DEVELROAD_PX] + DEVELROAD_MOVE_V, goal);
				} else {
					road[DEVELROAD_PX] = goal;
					if (road[DEVELROAD_STATE] == DEVELROADSTATE_MOVE && road[DEVELROAD_COMBIID] != DEVELITEM_COMBI_NORMAL) {
						road[DEVELROAD_COMBICNT] = 1;	// ﾚｱ素材合成の演出開始
					}
					road[DEVELROAD_STATE] = DEVELROADSTATE_STOP;
				}
				if (road[DEVELROAD_COMBICNT] > 0) {
					road[DEVELROAD_COMBICNT]++;
				}
			}
		}

		public void DrawDevelRoadItem(Graphics g, int dy)
		{
			g.SetColor(SC_WINDOW_GRAY);
			g.FillRect(DEVELROAD_PX_LEFT / 100 - 6, dy + 16, 200, 3);
			for (int i = 0; i < udat_.develRoadItemList.Size(); i++) {
				int[] road = (int[])udat_.develRoadItemList.ElementAt(i);
				if (road[DEVELROAD_ISDISP] == DEVELROAD_DISP_OFF || road[DEVELROAD_PX] / 100 > 230) {
					continue;
				}
				int dx = road[DEVELROAD_PX] / 100;
				if (road[DEVELROAD_ITEMDATAID] == -1) {
					Draw_icon(g, dx, dy, 6, udat_.GetGameDevelGameData().GetBaseGameData().icon_);
				} else {
					apdat_.itemData_[road[DEVELROAD_ITEMDATAID]].Draw_icon(g, dx, dy, 0);
					if (road[DEVELROAD_COMBICNT] > 0 && road[DEVELROAD_COMBICNT] % 8 < 4) {
						apdat_.DrawSeb(g, dx - 1, dy - 3, apdat_.resCom_.seb[98], apdat_.resCom_.img[382], road[DEVELROAD_COMBICNT] % 16 / 4);
					}
				}
			}
		}

		//------------------------------------------------------------
		// ゲーム開発：開発アニメ
		//------------------------------------------------------------
		// 素材を使って開発の上昇値を決める
		public void Init_devel()
		{
			Init_anime(type_);
			devel_ = new int[DEVEL_MAX];
			ary1 = new Vector();
			ary_sumItem_param = new int[4];
			ary_sumItem_pop = new int[8];
			ary_sumItem_param_addNum = new int[4];
			ary_sumItem_pop_addNum = new int[8];
			BaseGameData bgd = gameData_.GetBaseGameData();
			bgd.AddDataParam(0, -udat_.GetDevelItemCost());
			for (int j = 1; j < udat_.develBtmItemList_.Size(); j++) {
				int[][] it = udat_.develBtmItemList_.ElementAt(j);
				float rate = it[DEVELITEMIDX0_ADD][DEVELITEMIDX_12_COMBI] == DEVELITEM_COMBI_NORMAL ? 1 : ItemData.COMBIRATE_SUCCESS;
				for (int i = 0; i < DEVELITEMIDX_12_COMBI; i++) {
					int v = (int)(it[DEVELITEMIDX0_ADD][i] * rate);
					if (i < 4) {
						ary_sumItem_param_addNum[i] += v;
					} else {
						ary_sumItem_pop_addNum[i - 4] += v;
					}
				}
				gameData_.develItemList_.AddElement(new java.lang.JInteger(it[DEVELITEMIDX0_NOW][DEVELITEMIDX_14_DATA_ID]));
				ary1.AddElement(it);
			}
			for (int i = 0; i < udat_.ary_develAdd_.Length; i++) {
				udat_.ary_develAdd_[i] = i < 4 ? ary_sumItem_param_addNum[i] : ary_sumItem_pop_addNum[i - 4];
			}
			udat_.develBtmItemList_.RemoveAllElements();
			udat_.develRoadItemList.RemoveAllElements();
		}

		public void Update_devel()
		{
			int state = devel_[DEVEL_STATE];
			devel_[DEVEL_STATECNT]++;
			bool next = false;
			if (state == ANIMEDEVEL_STATE01_METER) {
				next = Update_anime(type_);
			} else if (state < ANIMEDEVEL_STATE04_WAIT && devel_[DEVEL_STATECNT] >= ANIME_DEVEL[state]) {
				next = true;
			}
			if (next) {
				devel_[DEVEL_STATE]++;
				devel_[DEVEL_STATECNT] = 0;
				if (devel_[DEVEL_STATE] == ANIMEDEVEL_STATE03_MSG) {
					apdat_.PlaySe(21);
				}
			}
		}

		public int GetAnimeGameDevelItemThrow_allTime()
		{
			return ANIME_GAMEDEVEL_ITEMTHROW_TIME * ary1.Size() + ANIMEGAMEDEVEL_ITEMTHROW_THROWWAIT;
		}

		// 素材を1つずつ投げ入れ、入ったらその分だけ値が増える
		public void Update_animeGameDevelItemThrow_itemThrow(int cnt)
		{
			int index = cnt / ANIME_GAMEDEVEL_ITEMTHROW_TIME - 1;
			if (cnt % ANIME_GAMEDEVEL_ITEMTHROW_TIME != 0 || index < 0 || index >= ary1.Size()) {
				return;
			}
			int[] add = ((int[][])ary1.ElementAt(index))[DEVELITEMIDX0_ADD];
			for (int i = 0; i < DEVELITEMIDX_12_COMBI; i++) {
				if (i < 4) {
					ary_sumItem_param[i] += add[i];
				} else {
					ary_sumItem_pop[i - 4] += add[i];
				}
			}
			apdat_.PlaySe(3);
		}

		public int GetAnimeGameDevelItemUp_allTime()
		{
			return ANIME_GAMEDEVEL_ITEMUP_TIME[1] + ANIMEGAMEDEVEL_ITEMUP_WAIT;
		}

		// ﾚｱ素材合成の分まで値が伸びる
		public void Update_animeGameDevelItemUp(int cnt)
		{
			if (cnt < ANIME_GAMEDEVEL_ITEMUP_TIME[0] || cnt > ANIME_GAMEDEVEL_ITEMUP_TIME[1]) {
				return;
			}
			int rest = ANIME_GAMEDEVEL_ITEMUP_TIME[1] - cnt + 1;
			for (int i = 0; i < 4; i++) {
				ary_sumItem_param[i] += (ary_sumItem_param_addNum[i] - ary_sumItem_param[i]) / rest;
			}
			for (int i = 0; i < 8; i++) {
				ary_sumItem_pop[i] += (ary_sumItem_pop_addNum[i] - ary_sumItem_pop[i]) / rest;
			}
		}

		// 開発者のゲーム力の上昇値 (パラメータ上昇の合計の 1/4)
		public int GetDevelParamUpValue()
		{
			int sum = 0;
			for (int i = 0; i < 4; i++) {
				sum += udat_.ary_develAdd_[i];
			}
			return AppData.ClampMin(sum / 4, 1);
		}

		public void Draw_devel(Graphics g)
		{
			Draw_eventCommon(g, type_);
			int state = devel_[DEVEL_STATE];
			g.SetColor(SC_WINDOW_WHITE);
			g.DrawString(gameData_.name_, 120, 72, 2);
			// 投げ入れ中の素材
			if (state == ANIMEDEVEL_STATE01_METER && animeData_[0] == ANIMESTATE_GAMEDEVELITEM_01_ITEMTHROW) {
				int t = animeData_[1] % ANIME_GAMEDEVEL_ITEMTHROW_TIME;
				int index = animeData_[1] / ANIME_GAMEDEVEL_ITEMTHROW_TIME;
				if (index < ary1.Size()) {
					int[][] it = (int[][])ary1.ElementAt(index);
					int dx = GameUtil.RateConvert(t, 0, ANIME_GAMEDEVEL_ITEMTHROW_TIME, 190, 112, true);
					int dy = 110 - (int)GameUtil.GetParabolaPos(30, ANIME_GAMEDEVEL_ITEMTHROW_TIME, t);
					apdat_.itemData_[it[DEVELITEMIDX0_NOW][DEVELITEMIDX_14_DATA_ID]].Draw_icon(g, dx, dy, 0);
				}
			}
			// 上昇値
			int[] paramIdx = { 3, 0, 1, 2 };
			for (int i = 0; i < 4; i++) {
				int dy = 145 + 14 * i;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(LT(BaseGameData.PARAM_NAME[paramIdx[i]]), 24, dy);
				g.DrawString("+" + ary_sumItem_param[i], 110, dy, 4);
			}
			for (int i = 0; i < 8; i++) {
				int dx = 122 + 50 * (i % 2);
				int dy = 145 + 14 * (i / 2);
				if (i < 6) {
					Draw_icon(g, dx, dy - 2, 8, i);
				} else {
					Draw_icon(g, dx, dy - 2, 9, i - 6);
				}
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("+" + ary_sumItem_pop[i], dx + 46, dy, 4);
			}
			if (state >= ANIMEDEVEL_STATE03_MSG) {
				int w = state == ANIMEDEVEL_STATE03_MSG ? GameUtil.RateConvert(devel_[DEVEL_STATECNT], 0, ANIME_DEVEL_MSG_SGROLLTIME, 0, 240, true) : 240;
				g.ClipRect(0, 116, w, 20, true);
				Draw_blackBack(g, 0, 116, 240, 20);
				g.SetColor(SC_WINDOW_WHITE);
				g.DrawString(LT("<0>の開発が終わりました!", gameData_.name_), 120, 119, 2);
				g.PopClip();
			}
			if (state == ANIMEDEVEL_STATE04_WAIT && devel_[DEVEL_STATECNT] >= ANIME_DEVEL[ANIME_DEVEL.Length - 1]) {
				Draw_btmCursor(g, devel_[DEVEL_STATECNT]);
			}
		}

		// ゲームの情報 (mode DEVELINFO_INBODY_PARAM:機能値 GENERATION:層別人気(gameData==null ならお店全体) ITEMNUM:使った開発ｱｲﾃﾑ)
		public void Draw_gameDevelInfoInBody(Graphics g, int type, int mode, GameData gameData)
		{
			if (mode == DEVELINFO_INBODY_PARAM) {
				for (int i = 0; i < 4; i++) {
					int dx = 28 + 96 * (i % 2);
					int dy = 162 + 16 * (i / 2);
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString(LT(BaseGameData.PARAM_NAME[i]), dx, dy);
					apdat_.DrawNumImage(g, 11, gameData.GetParam(i), dx + 86, dy + 1, 0, 4);
				}
			} else if (mode == DEVELINFO_INBODY_GENERATION) {
				int rows = apdat_.generationData_.Length + 2;
				int[] value = new int[rows];
				int max = 1;
				for (int i = 0; i < rows; i++) {
					bool gender = i >= apdat_.generationData_.Length;
					int id = gender ? i - apdat_.generationData_.Length : i;
					if (gameData != null) {
						value[i] = gender ? gameData.GetGenderPopular(id) : gameData.GetGenerationPopular(id);
					} else {
						value[i] = gender ? GenerationData.GetGenerationGenderEva(id) : GenerationData.GetGenerationEva(id);
					}
					max = System.Math.Max(max, value[i]);
				}
				for (int i = 0; i < rows; i++) {
					bool gender = i >= apdat_.generationData_.Length;
					int id = gender ? i - apdat_.generationData_.Length : i;
					int dy = 88 + 12 * i;
					Draw_icon(g, 26, dy - 2, gender ? 9 : 8, id);
					g.SetColor(SC_WINDOW_BLACK);
					MyFormBase.PushFontSize(g, 10);
					g.DrawString(gender ? LT(GenerationData.GENDER_NAME[id]) : apdat_.generationData_[id].name_, 44, dy);
					MyFormBase.BackFontSize(g);
					g.SetColor(gender ? SC_WINDOW_RED : SC_WINDOW_BLUE);
					g.FillRect(110, dy + 2, GameUtil.RateConvert(value[i], 0, max, 0, 96, true), 7);
				}
			} else if (mode == DEVELINFO_INBODY_ITEMNUM) {
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(LT("開発ｱｲﾃﾑ <0>/<1>", gameData.GetDevelItemNum() + "\t" + gameData.GetDevelCapacity()), 120, 88, 2);
				for (int i = 0; i < gameData.develItemList_.Size(); i++) {
					int id = ((java.lang.JInteger)gameData.develItemList_.ElementAt(i)).IntValue();
					apdat_.itemData_[id].Draw_icon(g, 30 + 18 * (i % 10), 106 + 18 * (i / 10), 0);
				}
			}
		}

		//------------------------------------------------------------
		// ロケーションテスト (テストしたお客の感想)
		//------------------------------------------------------------
		// ary1: {お客ID, 感想の種類(0:面白さ 1:難しさ), 評価(0:最高～3:最低), 感想の番号}
		public void Init_locationTest()
		{
			locationTest_ = new int[LOCATIONTEST_MAX];
			gameData_ = GameData.Get_develGameData();
			ary1 = new Vector();
			for (int i = 0; i < udat_.locationTestParamList_.Size(); i++) {
				int[] param = (int[])udat_.locationTestParamList_.ElementAt(i);
				int kind = GameUtil.Random(2);
				int grade = 3 - GameUtil.RateConvert(gameData_.GetParam(kind), 0, BaseGameData.PARAM_MAXVALUE[kind], 0, 3, true);
				ary1.AddElement(new int[] { param[0], kind, grade, GameUtil.Random(LOCATIONTEST_GUEST_COMMENT[kind][grade].Length) });
			}
		}

		public void Update_locationTest()
		{
			int state = locationTest_[LOCATIONTEST_STATE];
			locationTest_[LOCATIONTEST_STATECNT]++;
			bool decide = canvas_.CheckKeyPulse(1048576);
			if (state == ANIMELOCATIONTEST_STATE06_SELECT) {
				if (decide) {
					udat_.locationTestParamList_.RemoveAllElements();
					SubForm sf = new SubForm(TYPE_DEVEL_NV_NEWGAME);
					// 完成したゲームを加えて、試遊台をそのゲームに
					sf.gameData_ = udat_.CreateDevelGameData();
					udat_.AddGameData(sf.gameData_);
					for (int i = 0; i < udat_.gameMachineList_.Size(); i++) {
						GameMachine gameMachine = (GameMachine)udat_.gameMachineList_.ElementAt(i);
						if (gameMachine.GetGameData().IsLocationTestGameData()) {
							gameMachine.SetGameData(sf.gameData_);
						}
					}
					apdat_.Push(sf);
					Pop();
				}
				return;
			}
			if (state == ANIMELOCATIONTEST_STATE01_MSG) {
				locationTest_[LOCATIONTEST_MSG_CNT]++;
				if (locationTest_[LOCATIONTEST_MSG_CNT] == ANIME_LOCATIONTEST_ONE[0]) {
					Proc_locationTestComment(locationTest_[LOCATIONTEST_MSG_INDEX]);
				}
				if (locationTest_[LOCATIONTEST_MSG_CNT] >= ANIME_LOCATIONTEST_ONE[2] || decide) {
					if (locationTest_[LOCATIONTEST_MSG_CNT] < ANIME_LOCATIONTEST_ONE[0]) {
						Proc_locationTestComment(locationTest_[LOCATIONTEST_MSG_INDEX]);
					}
					locationTest_[LOCATIONTEST_MSG_INDEX]++;
					locationTest_[LOCATIONTEST_MSG_CNT] = 0;
				}
				if (locationTest_[LOCATIONTEST_MSG_INDEX] < ary1.Size()) {
					return;
				}
			} else if (locationTest_[LOCATIONTEST_STATECNT] < ANIME_LOCATIONTEST[state] && !decide) {
				return;
			}
			locationTest_[LOCATIONTEST_STATE]++;
			locationTest_[LOCATIONTEST_STATECNT] = 0;
			if (locationTest_[LOCATIONTEST_STATE] == ANIMELOCATIONTEST_STATE04_EFF_JUMP) {
				apdat_.PlaySe(21);
			}
		}

		// 感想を言ったお客の分だけゲームの人気が変わる
		void Proc_locationTestComment(int index)
		{
			if (index >= ary1.Size()) {
				return;
			}
			int[] c = (int[])ary1.ElementAt(index);
			GuestData guest = apdat_.guestData_[c[0]];
			int[] up = LOCATIONTEST_GUEST_UPDATA[c[2]];
			gameData_.AddGenerationPopuar(guest.generation_, up[0]);
			gameData_.AddGenderPopuar(guest.gender_, up[1]);
			gameData_.AddGuestFavorPoint(up[2]);
			guest.AddGameFavor(gameData_.GetBaseGameData().id_, up[3]);
		}

		public void Draw_locationTest(Graphics g)
		{
			apdat_.DrawWindow(g, 222, 170, 0, LT("ﾛｹｰｼｮﾝﾃｽﾄ"));
			apdat_.DrawBox(g, 15, 139, 224, 202);
			g.DrawImage(apdat_.resEvent_.img[17], 30, 66);
			int state = locationTest_[LOCATIONTEST_STATE];
			int index = AppData.ClampMax(locationTest_[LOCATIONTEST_MSG_INDEX], ary1.Size() - 1);
			bool jump = state == ANIMELOCATIONTEST_STATE04_EFF_JUMP;
			for (int i = 0; i < ary1.Size() && i < 5; i++) {
				int[] c = (int[])ary1.ElementAt(i);
				int dx = 48 + 36 * i;
				int dy = 130 - (jump ? (int)GameUtil.GetParabolaPos(10, ANIME_LOCATIONTEST[state], locationTest_[LOCATIONTEST_STATECNT]) : 0);
				int anime = frame_ % 16 / 4;
				UserData.SetDispPlayerData(0, apdat_.guestData_[c[0]], anime, 2, frame_);
				UserData.DrawDispPlayer(g, dx, dy);
			}
			g.SetColor(SC_WINDOW_BLACK);
			if (ary1.Size() == 0) {
				g.DrawString(LT("遊んだお客さんがいません"), 120, 160, 2);
			} else if (state >= ANIMELOCATIONTEST_STATE01_MSG && index >= 0
					&& (state > ANIMELOCATIONTEST_STATE01_MSG || locationTest_[LOCATIONTEST_MSG_CNT] >= ANIME_LOCATIONTEST_ONE[0])) {
				int[] c = (int[])ary1.ElementAt(index);
				g.DrawString(LT("<0>さんの感想", apdat_.guestData_[c[0]].name_), 120, 148, 2);
				g.SetColor(c[2] <= 1 ? SC_WINDOW_BLUE : SC_WINDOW_RED);
				g.DrawString(LT(LOCATIONTEST_GUEST_COMMENT[c[1]][c[2]][c[3]]), 120, 168, 2);
			}
			if (state == ANIMELOCATIONTEST_STATE06_SELECT) {
				Draw_btmCursor(g, locationTest_[LOCATIONTEST_STATECNT]);
			}
			surface.GameView.AddTouch(2, TouchOption.Create(2));
		}

		//------------------------------------------------------------
		// 大会
		//------------------------------------------------------------
		// 試合の結果は試合画面の上に出す
		public void Draw_tm_back(Graphics g)
		{
			if ((type_ == TYPE_TM_BATTLESCORE || type_ == TYPE_TM_RESULT)) {
				udat_.Draw_tm(g);
			}
		}

		// 大会選択
		public void Draw_tmSelectCommon(Graphics g, int type)
		{
			int drawVPos = 13;
			apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + drawVPos, 0, LT("大会選択"));
			apdat_.DrawBox(g, 17, 74 - drawVPos / 2, 219, 74 - drawVPos / 2 + 110 + drawVPos);
			for (int i = scrollValue_; i < ary1.Size() && i - scrollValue_ < 5; i++) {
				TMData td = (TMData)ary1.ElementAt(i);
				int sx = 29;
				int sy = 78 - drawVPos / 2 + (i - scrollValue_) * 22;
				if (i == select_) {
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(sx - 7, sy - 2, 191, 16);
				}
				TouchOption option = TouchOption.Create().Margin(20, 20, 10, 10);
				option.Flag(TouchOption.PARSE_KEY);
				surface.GameView.AddTouch(g, ary1.Size() > 5 ? 11 : 10, sx - 7, sy - 2, 191, 16, KEY.D2_UP | i, option);
				if (i == select_) {
					apdat_.resCom_.seb[21].Draw(g, sx - 9, sy + 8, apdat_.resCom_.img, -1);
				}
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(td.name_, sx, sy);
				apdat_.Draw_money(g, 210, sy + 1, td.joinCost_, apdat_.ChPayMoney(td.joinCost_) ? 11 : 14);
			}
			apdat_.DrawVerticalScroll2(g, 221, 85 - drawVPos / 2, 4, 110 + drawVPos, scrollValue_, ary1.Size() - 1, 5);
			TMData sel = (TMData)ary1.ElementAt(select_);
			TextLayout.Draw(g, sel.explain_, 120, 201 + drawVPos / 2, -1, -1, SC_WINDOW_BLACK, 6, 2);
		}

		// 大会ボーナス一覧 (TYPE_TM_BONUS_ACHIVE は達成したボーナスに印)
		public void Draw_tmBonusListCommon(Graphics g, int type)
		{
			apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, type == TYPE_TM_BONUS_LIST ? LT("大会ボーナス") : LT("ボーナス達成!!"));
			apdat_.DrawBox(g, 17, 74, 219, 184);
			for (int i = scrollValue_; i < ary1.Size() && i - scrollValue_ < 5; i++) {
				TMBonusData bd = (TMBonusData)ary1.ElementAt(i);
				int sx = 26;
				int sy = 80 + (i - scrollValue_) * 21;
				bool isNow = type == TYPE_TM_BONUS_ACHIVE && bd == tmBonusData_;
				if (isNow) {
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(sx - 4, sy - 2, 190, 18);
				}
				if (bd.state_ == 2 || (isNow && frame_ >= ANIME_TMBONUS[0])) {
					Draw_icon(g, sx, sy - 1, ICON_CHECK, 0);
				}
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(bd.name_, sx + 18, sy);
				if (bd.prize_type_ == TMBonusData.PRIZETYPE_ITEM) {
					apdat_.itemData_[bd.prize_dataId_].Draw_icon(g, 178, sy - 2, 0);
				} else {
					Draw_icon(g, 178, sy - 2, 18, 0);
				}
				g.DrawString("x" + bd.prize_num_, 212, sy, 4);
			}
			apdat_.DrawVerticalScroll2(g, 221, 80, 4, 104, scrollValue_, AppData.ClampMin(ary1.Size() - 5, 0), 1);
			if (type == TYPE_TM_BONUS_ACHIVE && frame_ >= ANIME_TMBONUS[ANIME_TMBONUS.Length - 1]) {
				Draw_btmCursor(g, frame_ - ANIME_TMBONUS[ANIME_TMBONUS.Length - 1]);
			}
			surface.GameView.AddTouch(2, TouchOption.Create(2));
		}

		//------------------------------------------------------------
		// ハイスコアチャレンジ：挑戦する3人
		//------------------------------------------------------------
		// 上下で人を選び、左右で入れ替え、決定で挑戦
		public void Update_3GuestSelectCommon(int type)
		{
			int rows = udat_.hscGuestAry_.Length + 1;
			if (canvas_.CheckKeyRepeat(131072)) {
				select_ = (select_ - 1 + rows) % rows;
			}
			if (canvas_.CheckKeyRepeat(524288)) {
				select_ = (select_ + 1) % rows;
			}
			if (select_ < udat_.hscGuestAry_.Length && (canvas_.CheckKeyRepeat(65536) || canvas_.CheckKeyRepeat(262144))) {
				Vector list = new Vector();
				SetHscGuestFavorList(list, hscData_);
				int add = canvas_.CheckKeyRepeat(65536) ? -1 : 1;
				int now = list.IndexOf(apdat_.guestData_[udat_.hscGuestAry_[select_]]);
				for (int n = 1; n < list.Size(); n++) {
					GuestData gd = (GuestData)list.ElementAt(((now + add * n) % list.Size() + list.Size()) % list.Size());
					if (System.Array.IndexOf(udat_.hscGuestAry_, gd.id_) == -1) {
						udat_.hscGuestAry_[select_] = gd.id_;
						Init_hscValue();
						break;
					}
				}
			}
			if (value1_ > 0) {
				value1_--;
			}
			if (select_ == udat_.hscGuestAry_.Length && canvas_.CheckKeyPulse(1048576)) {
				udat_.SubHeart(hscData_.GetCost());
				SubForm sf = new SubForm(TYPE_ASSO_CHALLENGE_ANIME_NEWVER);
				sf.hscData_ = hscData_;
				apdat_.Push(sf);
				Pop();
			} else if (apdat_.IsPushSoftLabel(3)) {
				Pop();
			}
		}

		public void Draw_3GuestSelectCommon(Graphics g, int type)
		{
			apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, HscData.HSC_NAME);
			apdat_.DrawBox(g, 17, 74, 219, 184);
			BaseGameData bgd = apdat_.baseGameData_[hscData_.game_];
			int paramId = bgd.GetHscNeedParamId();
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString(LT("挑戦する3人"), 120, 58, 2);
			for (int i = 0; i < udat_.hscGuestAry_.Length; i++) {
				GuestData gd = apdat_.guestData_[udat_.hscGuestAry_[i]];
				int dy = 80 + 30 * i;
				Draw_selectFrame(g, 24, dy, 188, 28, i == select_);
				surface.GameView.AddTouch(g, 27, 24, dy, 188, 28, 131072 | i, TouchOption.Create().Margin(5, 5, 1, 1));
				int anime = frame_ % 16 / 4;
				UserData.SetDispPlayerData(0, gd, anime, 1, frame_);
				UserData.DrawDispPlayer(g, 38, dy + 26);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(gd.name_, 56, dy + 2);
				Draw_icon(g, 56, dy + 13, 19, paramId);
				apdat_.DrawNumImage(g, 11, gd.GetParam(paramId), 110, dy + 16, 0, 4);
				g.DrawString(LT("好き度 <0>", gd.gameFavor_[bgd.id_]), 206, dy + 14, 4);
				if (i == select_) {
					surface.GameView.AddTouch(g, 18, 20, dy + 14, apdat_.resCom_.seb[1], 0, 16, TouchOption.Create().Margin(5, 0, 5, 5));
					surface.GameView.AddTouch(g, 18, 208, dy + 14, apdat_.resCom_.seb[1], 1, 18, TouchOption.Create().Margin(0, 5, 5, 5));
				}
			}
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString(LT("目標 <0>", hscData_.GetPurposValue()), 120, 172, 2);
			int startRow = udat_.hscGuestAry_.Length;
			Draw_btmMsg_touch(g, LT("挑戦する"), 120, 199, select_ == startRow, select_ == startRow, startRow);
		}
}
}
