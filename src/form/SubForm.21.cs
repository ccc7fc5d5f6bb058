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
			public const int SCL_ABORT = 19;	// 実行/非実行の切り替え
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

		// 遊び部屋アップグレードの上昇値 [0]:活動ポイント [1]:ジャンルポイント
		public static int[] GetGameRoomUpValue(BaseGameData bg)
		{
			gameRoomUpValue[0] = gameRoomUp_activiy[0] + GameUtil.Random(gameRoomUp_activiy[1] - gameRoomUp_activiy[0] + 1);
			gameRoomUpValue[1] = gameRoomUp_genrePoint[0] + GameUtil.Random(gameRoomUp_genrePoint[1] - gameRoomUp_genrePoint[0] + 1);
			gameRoomUpValue[1] += bg.gameRoomUpValue_[1];
			return gameRoomUpValue;
		}
	}
}
