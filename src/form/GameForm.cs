using bririlin.unity.ui;
using bririlin.unity.util;
using data;
using game;
using main;
using surface;

namespace form
{
	//--------------------------------
	// メイン画面 (お店のマップ)
	//--------------------------------
	public class GameForm : MyFormBase
	{
		// 状態 (state_)
		//   0: 通常 (カーソルで選択、時間が進む)
		//   1: 設置・撤去・移動 (BaseGameData.buildMode、時間は止まる)
		//   2: 操作キャラで歩く (デバッグ)
		//   3: お客を追跡 (camera.subPlayer_)
		//   4: ゲーム機に注目 (camera.subGameMachine_)
		//   5: お店の拡張の確認 (デバッグ)

		// 画面の大きさ (幅240基準の表示領域、上部24はステータスバー)
		public const int VIEW_W = 240;
		public const int VIEW_H = 216;
		// 実際の画面でのマップ表示領域
		public static int GAME_VIEW_W = GameView.GAME_WIDTH;
		public static int GAME_VIEW_H = GameView.GAME_HEIGHT - 24;

		// ソフトラベル (AppData.softLabels_ の番号)
		public const int SL_NONE = 0;
		public const int SL_BACK = 3;
		public const int SL_MENU = 14;
		public static readonly int[][] softLabels_ = new int[][] {
			new int[] { SL_MENU, SL_NONE },
			new int[] { SL_NONE, SL_BACK },
			new int[] { SL_NONE, SL_BACK },
			new int[] { SL_NONE, SL_BACK },
			new int[] { SL_NONE, SL_BACK },
			new int[] { SL_NONE, SL_BACK }
		};

		// 夜の暗さ
		private const int WEATHER_ALPHA_NIGHT = 170;
		// 配置移動の費用
		private const int MOVE_COST = 300;

		// 拡張 [0,1]:始点アドレス [2]:方向 [3]:距離 [4,5]:終点アドレス
		public int[] extension_ = new int[6];

		public int state_;
		public int stateCnt_;
		public int frame_;
		public int manyAppearHumanCnt_;

		// カーソルのアドレス
		private int[] cursor_ = new int[2];
		// お店(設置エリア)の範囲 minX, minY, maxX, maxY
		private int[] storeRect_ = new int[4];

		// 静的描画の保持 (SetAllDraw で描き直し)
		private bool allDraw_ = true;
		private int[][] staticObjs_ = new int[0][];
		private float staticCamX_;
		private float staticCamY_;

		// 開始したセーブデータ
		private Property startSave_;

		public GameForm() : base(9)
		{
		}

		public override string ToString()
		{
			return "GameForm:" + this.state_;
		}

		public override bool Init()
		{
			base.Init();
			GAME_VIEW_W = this.view_.GetGameWidth();
			GAME_VIEW_H = this.view_.GetGameHeight() - 24;
			if (this.startSave_ != this.apdat_.save_)
			{
				// 新しく始めた・ロードしたゲーム
				this.startSave_ = this.apdat_.save_;
				this.manyAppearHumanCnt_ = 0;
				this.state_ = 0;
				this.Update_extendMaxBuldArea();
				this.cursor_[0] = (this.storeRect_[0] + this.storeRect_[2]) / 2;
				this.cursor_[1] = (this.storeRect_[1] + this.storeRect_[3]) / 2;
				this.apdat_.camera.ChangeState(Camera.STATE_FREE);
				this.SetCursor(true);
				this.apdat_.PlayBgmMain();
			}
			this.ChangeState(this.state_);
			this.SetAllDraw();
			return true;
		}

		public override bool Resume()
		{
			this.SetStateSoftLabel();
			this.SetAllDraw();
			return true;
		}

		//--------------------------------
		// 状態
		//--------------------------------
		public void ChangeState(int state)
		{
			int prev = this.state_;
			this.state_ = state;
			this.stateCnt_ = 0;
			this.udat_.isBuildArea = state == 1;
			if (prev == 1 && state != 1)
			{
				this.ClearBuildable();
			}
			if (state == 0)
			{
				if (prev == 3 || prev == 4)
				{
					// 注目していた場所にカーソルを置く
					this.cursor_[0] = System.Math.Clamp(Camera.camera_address[0], 0, Map.MAPCHIP_WNUM - 1);
					this.cursor_[1] = System.Math.Clamp(Camera.camera_address[1], 0, Map.MAPCHIP_HNUM - 1);
				}
				if (this.apdat_.camera.state_ != Camera.STATE_FREE)
				{
					this.apdat_.camera.ChangeState(Camera.STATE_FREE);
				}
			}
			else if (state == 1)
			{
				BaseGameData.SetHelpMsgInit();
				this.Update_buildable();
			}
			else if (state == 2)
			{
				this.udat_.Set_userPlayerMode();
			}
			else if (state == 5)
			{
				this.extension_[2] = UserData.ch_extension_direct;
				this.extension_[3] = UserData.ch_extension_dis;
				this.SetExtensionAddress();
			}
			this.SetStateSoftLabel();
		}

		private void SetStateSoftLabel()
		{
			int[] sl = softLabels_[this.state_];
			this.SetSoftLabel(AppData.softLabels_[sl[0]], AppData.softLabels_[sl[1]], null, null);
		}

		//--------------------------------
		// 更新
		//--------------------------------
		public override bool Update()
		{
			this.frame_ = (this.frame_ + 1) % int.MaxValue;
			this.stateCnt_ = (this.stateCnt_ + 1) % int.MaxValue;
			this.apdat_.UpdateEffect();
			this.apdat_.UpdatePopupMessage();
			this.udat_.Update_effectBtmBar();
			if (this.state_ == 0 || this.state_ == 3 || this.state_ == 4)
			{
				// 時間を進める
				this.Update_time();
				this.Update_activity();
				this.udat_.Update();
				DelayEvent.Update_delayEvents();
			}
			if (!this.apdat_.IsTopForm(this))
			{
				// イベントなどで画面が積まれた
				return true;
			}
			if (this.state_ == 0)
			{
				return this.Update_normal();
			}
			else if (this.state_ == 1)
			{
				return this.Update_build();
			}
			else if (this.state_ == 2)
			{
				this.udat_.Update_userPlayerMode();
				if (this.apdat_.IsPushSoftLabel(SL_BACK))
				{
					this.ChangeState(0);
				}
			}
			else if (this.state_ == 3 || this.state_ == 4)
			{
				return this.Update_watch();
			}
			else if (this.state_ == 5)
			{
				if (this.canvas_.CheckKeyPulse(1048576))
				{
					this.ExtendStore();
					this.ChangeState(0);
				}
				else if (this.apdat_.IsPushSoftLabel(SL_BACK))
				{
					this.ChangeState(0);
				}
			}
			return true;
		}

		// 通常 カーソル移動、選択、メニュー
		private bool Update_normal()
		{
			this.MoveCursor();
			this.udat_.SetDispBtmBar(this.apdat_.camera.subGameMachine_ != null || this.udat_.btmBarMsgList_.Size() > 0);
			if (this.canvas_.CheckKeyPulse(1048576))
			{
				GameMachine gameMachine = this.apdat_.camera.subGameMachine_;
				if (gameMachine != null && gameMachine.state_ != 0)
				{
					// ゲーム機の情報
					SubForm sf = new SubForm(SubForm.TYPE_TENANT_INFO_NEWVER);
					sf.gameMachine_ = gameMachine;
					return this.Push(sf);
				}
				Human human = this.GetHuman(this.cursor_[0], this.cursor_[1]);
				if (human != null)
				{
					return this.Push(this.MakeCharaInfo(human));
				}
				return this.Push(new SubForm(2, 0, 40));
			}
			if (this.apdat_.IsPushSoftLabel(SL_MENU))
			{
				return this.Push(new SubForm(2, 0, 40));
			}
			return true;
		}

		// 追跡・ゲーム機に注目
		private bool Update_watch()
		{
			this.apdat_.camera.Update();
			Camera.SetPos(Camera.pos.x_, Camera.pos.y_);
			this.udat_.SetDispBtmBar(true);
			if (this.apdat_.camera.state_ == Camera.STATE_FREE)
			{
				// 追跡していた人が帰った
				this.ChangeState(0);
				return true;
			}
			if (this.canvas_.CheckKeyPulse(1048576))
			{
				if (this.state_ == 3 && this.apdat_.camera.subPlayer_ != null)
				{
					return this.Push(this.MakeCharaInfo(this.apdat_.camera.subPlayer_));
				}
				if (this.state_ == 4 && this.apdat_.camera.subGameMachine_ != null)
				{
					SubForm sf = new SubForm(SubForm.TYPE_TENANT_INFO_NEWVER);
					sf.gameMachine_ = this.apdat_.camera.subGameMachine_;
					return this.Push(sf);
				}
			}
			else if (this.apdat_.IsPushSoftLabel(SL_BACK) || this.canvas_.CheckKeyPulse(65536 | 131072 | 262144 | 524288))
			{
				this.ChangeState(0);
			}
			return true;
		}

		// 設置モード
		private bool Update_build()
		{
			BaseGameData.UpdateHelpMsg();
			Mapchip mapchip = this.MoveCursor();
			int[] address = this.cursor_;
			int mode = BaseGameData.buildMode;
			if (this.canvas_.CheckKeyPulse(1048576))
			{
				GameMachine target = mapchip.GetGameMachine();
				if (mode == 0)
				{
					// 設置
					GameData gameData = BaseGameData.buildGameData;
					if (!this.ChBuild(address[0], address[1]))
					{
						BaseGameData.SetHelpMsg(BaseGameData.TBMODE_HELPMSG_NOTSELECT);
						return true;
					}
					int cost = gameData.GetBuildCost();
					if (!this.apdat_.ChPayMoney(cost))
					{
						this.apdat_.ExecEvent(7, null, null);
						return true;
					}
					this.apdat_.SubMoney(cost, UserData.RECORD_ID_GAMEMACHINE);
					BaseGameData.Build(address, gameData, BaseGameData.buildMapchipFrame, true, true);
					SpCornerData.Update_spCornerAll();
				}
				else if (mode == 1 || mode == 4)
				{
					// 道の始点
					BaseGameData.BuildRoadFirstSelect(address);
					BaseGameData.ChangeTBMode(mode + 1);
				}
				else if (mode == 2)
				{
					// 道の終点
					GameData gameData = BaseGameData.buildGameData;
					int cost = gameData.GetBuildCost() * BaseGameData.BuildRoad(address, gameData.GetBaseGameData(), false);
					if (!this.apdat_.ChPayMoney(cost))
					{
						this.apdat_.ExecEvent(7, null, null);
						return true;
					}
					this.apdat_.SubMoney(cost, UserData.RECORD_ID_GAMEMACHINE);
					BaseGameData.BuildRoad(address, gameData.GetBaseGameData());
					BaseGameData.ChangeTBMode(1);
				}
				else if (mode == 5)
				{
					BaseGameData.DestructRoad(address);
					BaseGameData.ChangeTBMode(4);
				}
				else if (mode == 3)
				{
					// 撤去
					if (target == null)
					{
						BaseGameData.SetHelpMsg(BaseGameData.TBMODE_HELPMSG_NOTSELECT);
						return true;
					}
					this.DestructGameMachine(target.baseAddress_, target.GetGameData(), this.apdat_.mapchip_[target.baseAddress_[1]][target.baseAddress_[0]], true);
				}
				else if (mode == 6)
				{
					// 移動するゲーム機を選ぶ
					if (target == null || target.state_ == 0)
					{
						BaseGameData.SetHelpMsg(BaseGameData.TBMODE_HELPMSG_NOTMOVE);
						return true;
					}
					BaseGameData.MoveTenantFirstSelect(target.baseAddress_);
					BaseGameData.CopyGameMachine(target, BaseGameData.copyMoveTenant);
					BaseGameData.copyMoveTenant.mapchipFrame_ = target.mapchipFrame_;
					BaseGameData.DestructTenant(target.baseAddress_, false);
					BaseGameData.ChangeTBMode(7);
				}
				else if (mode == 7)
				{
					// 移動先
					if (!this.ChBuild(address[0], address[1]))
					{
						BaseGameData.SetHelpMsg(BaseGameData.TBMODE_HELPMSG_NOTMOVE);
						return true;
					}
					if (!this.apdat_.ChPayMoney(MOVE_COST))
					{
						this.apdat_.ExecEvent(7, null, null);
						return true;
					}
					this.apdat_.SubMoney(MOVE_COST, UserData.RECORD_ID_GAMEMACHINE);
					this.PutMoveTenant(address, true);
					BaseGameData.ChangeTBMode(6);
				}
				this.SetAllDraw();
				this.Update_buildable();
			}
			else if (this.apdat_.IsPushSoftLabel(SL_BACK))
			{
				if (mode == 2 || mode == 5)
				{
					BaseGameData.ChangeTBMode(mode - 1);
					return true;
				}
				if (mode == 7)
				{
					// 移動をやめて元の場所へ戻す
					this.PutMoveTenant(BaseGameData.firstSelectAddress, false);
				}
				this.ChangeState(0);
				return this.Push(new SubForm(SubForm.TYPE_BUILD));
			}
			return true;
		}

		// 配置移動のゲーム機を置く
		private void PutMoveTenant(int[] address, bool isMove)
		{
			GameMachine src = BaseGameData.copyMoveTenant;
			GameMachine gameMachine = BaseGameData.Build(address, src.GetGameData(), src.mapchipFrame_, true, isMove);
			BaseGameData.CopyGameMachine(src, gameMachine);
			gameMachine.isTenantMove_ = isMove;
			SpCornerData.Update_spCornerAll();
		}

		// 方向キーでカーソルのアドレスを動かし、カーソルの下のマップチップを返す
		private Mapchip MoveCursor()
		{
			int x = this.cursor_[0];
			int y = this.cursor_[1];
			if (this.canvas_.CheckKeyRepeat(131072))
			{
				y++;
			}
			else if (this.canvas_.CheckKeyRepeat(524288))
			{
				y--;
			}
			else if (this.canvas_.CheckKeyRepeat(262144))
			{
				x++;
			}
			else if (this.canvas_.CheckKeyRepeat(65536))
			{
				x--;
			}
			if ((x != this.cursor_[0] || y != this.cursor_[1]) && Map.IsInMap(x, y))
			{
				this.cursor_[0] = x;
				this.cursor_[1] = y;
				this.apdat_.camera.cursorCnt_ = 0;
			}
			this.SetCursor(false);
			Mapchip mapchip = Map.GetMapchip(this.cursor_[0], this.cursor_[1]);
			// カーソルの下のゲーム機 (情報表示)
			this.apdat_.camera.subGameMachine_ = mapchip.GetGameMachine();
			return mapchip;
		}

		// カーソルの位置をカメラへ (jump: 表示位置もすぐに合わせる)
		private void SetCursor(bool jump)
		{
			int[] spos = Map.MAPCHIP_SPOS[this.cursor_[1]][this.cursor_[0]];
			Camera.cursor_pos.x_ = spos[0] + Map.STEP_W / 2;
			Camera.cursor_pos.y_ = spos[1] - Map.STEP_H / 2;
			if (jump)
			{
				Camera.SetPos(Camera.cursor_pos.x_, Camera.cursor_pos.y_);
			}
			else
			{
				// カーソルへ寄る
				Camera.SetPos(Camera.pos.x_ + (Camera.cursor_pos.x_ - Camera.pos.x_) / 4, Camera.pos.y_ + (Camera.cursor_pos.y_ - Camera.pos.y_) / 4);
			}
			this.apdat_.camera.Update();
		}

		// アドレスにいる人 (お客・店員)
		private Human GetHuman(int xi, int yi)
		{
			for (int i = this.apdat_.humans_.Size() - 1; i >= 0; i--)
			{
				Human human = (Human)this.apdat_.humans_.ElementAt(i);
				if (human.address_[0] == xi && human.address_[1] == yi && human.GetCharaData().charaType_ != 2)
				{
					return human;
				}
			}
			return null;
		}

		private SubForm MakeCharaInfo(Human human)
		{
			GuestData guestData = human.GetCharaData();
			SubForm sf = new SubForm(guestData.charaType_ == 1 ? SubForm.TYPE_CLERK_INFO2 : SubForm.TYPE_CHARA_INFO);
			sf.guestData_ = guestData;
			sf.chara_ = human;
			return sf;
		}

		//--------------------------------
		// 時間 (1ヶ月 = DAY_SECOND1*20 フレーム、4週、1日 = DAY_SECOND1 フレーム)
		//--------------------------------
		private void Update_time()
		{
			int[] ints = this.apdat_.save_.ints;
			int weekFrame = AppData.DAY_SECOND1 * 20 / 4;
			this.udat_.monthCnt_++;
			if (this.udat_.monthCnt_ % AppData.DAY_SECOND1 == 0)
			{
				// 経過日数
				ints[9]++;
			}
			if (this.udat_.monthCnt_ % weekFrame != 0)
			{
				return;
			}
			// 次の週
			ints[3]++;
			if (ints[3] >= 4)
			{
				ints[3] = 0;
				this.udat_.monthCnt_ = 0;
				this.Proc_nextMonth();
			}
			// 後半の週は夜
			ints[12] = ints[3] >= 2 ? 1 : 0;
			for (int i = 0; i < this.udat_.gameDataList_.Size(); i++)
			{
				GameData gameData = (GameData)this.udat_.gameDataList_.ElementAt(i);
				gameData.weekDisCover_++;
			}
			// トーナメント後の休養
			for (int i = 0; i < this.apdat_.guestData_.Length; i++)
			{
				GuestData guestData = this.apdat_.guestData_[i];
				if (guestData.IsTmHoliday() && ++guestData.tmInfo_[GuestData.TMINFOIDX_WEEKNUM] >= GuestData.TMINFO_HOLIDAY_WEEKNUM)
				{
					guestData.tmInfo_[GuestData.TMINFOIDX_STATE] = GuestData.TMINFOSTATE_NORMAL;
				}
			}
			this.Update_passiveEvent();
			this.SetAllDraw();
		}

		private void Proc_nextMonth()
		{
			int[] ints = this.apdat_.save_.ints;
			// 維持費の支払い (SetMWData で集計済み)
			int keep = this.udat_.upKeep_[0] + this.udat_.upKeep_[1];
			if (keep > 0)
			{
				this.apdat_.SubMoney(this.udat_.upKeep_[0], UserData.RECORD_ID_CLERK);
				this.apdat_.SubMoney(this.udat_.upKeep_[1], UserData.RECORD_ID_GAMEMACHINE);
				this.apdat_.AddPopupMessage(UserData.PUPID_KEEPCOST, AppData.CommaSeparate(keep) + LT("円"));
			}
			ints[2]++;
			if (ints[2] >= 12)
			{
				ints[2] = 0;
				ints[1]++;
				if (ints[14] == 0)
				{
					// 1年目の終わり: クリアポイント発表 (以後も営業は続き、所持金のハイスコアは残さない)
					ints[14] = 1;
					this.apdat_.sysSave_.ints[9] = 1;
					this.apdat_.sysSave_.ints[10] = AppData.ClampMax(this.apdat_.sysSave_.ints[10] + 1, SubForm.TROPHY_NAME.Length - 1);
					this.Push(new SubForm(SubForm.TYPE_CLEARPOINT));
				}
			}
			// 新しい月の記録 (1年前の分) を消す
			int[][] record = this.udat_.records_[ints[2]];
			for (int i = 0; i < record.Length; i++)
			{
				record[i][0] = 0;
				record[i][1] = 0;
			}
			for (int i = 0; i < this.udat_.gameMachineList_.Size(); i++)
			{
				GameMachine gameMachine = (GameMachine)this.udat_.gameMachineList_.ElementAt(i);
				gameMachine.records_[ints[2]][0] = 0;
				gameMachine.records_[ints[2]][1] = 0;
			}
			// 中断データ
			try
			{
				this.apdat_.SaveGame(true);
			}
			catch (System.Exception e)
			{
				Log.Info(e);
			}
		}

		// 条件を満たしたイベント (一度だけ)
		private void Update_passiveEvent()
		{
			for (int i = 0; i < this.apdat_.eventData_.Length; i++)
			{
				EventData eventData = this.apdat_.eventData_[i];
				if (eventData == null || eventData.termsScript_.Length == 0 || this.apdat_.CheckAlreadyEvent(i))
				{
					continue;
				}
				if (this.apdat_.CheckTermScript(eventData.termsScript_))
				{
					this.apdat_.ExecEvent(i, null, null);
				}
			}
		}

		// 準備中の活動を進める
		private void Update_activity()
		{
			int weekFrame = AppData.DAY_SECOND1 * 20 / 4;
			for (int i = 0; i < this.apdat_.activityData_.Length; i++)
			{
				ActivityData activityData = this.apdat_.activityData_[i];
				int root = activityData.effect_[ActivityData.EFFECTIDX_ROOT];
				int value = activityData.effect_[ActivityData.EFFECTIDX_VALUE];
				if (activityData.actState_ == ActivityData.ACTSTATE_FINISH && root != ActivityData.EFFECTROOT_EXTENSION && root != ActivityData.EFFECTROOT_SET_GAMEROOM)
				{
					// 終わった活動 (店舗拡張・ゲーム教室は一度きり) は ACTIVITYPLAN_INTERVAL 週後 (店員募集は CLERKRECRUIT_REUP_WEEKNUM 週後) にまた実行できる
					int reupWeek = root == ActivityData.EFFECTROOT_CLERKRECRUIT ? ActivityData.CLERKRECRUIT_REUP_WEEKNUM : ActivityData.ACTIVITYPLAN_INTERVAL;
					if (++activityData.actStateCnt_ % weekFrame == 0 && ++activityData.actStateFinishWeek_ >= reupWeek)
					{
						activityData.ChangeActState(ActivityData.ACTSTATE_YET);
					}
					continue;
				}
				if (activityData.actState_ != ActivityData.ACTSTATE_PRIPARE)
				{
					continue;
				}
				activityData.actStateCnt_++;
				if (activityData.actStateCnt_ < activityData.pripareWeek_ * weekFrame)
				{
					continue;
				}
				activityData.ChangeActState(ActivityData.ACTSTATE_FINISH);
				activityData.isAct_ = true;
				if (root == ActivityData.EFFECTROOT_POPULAR || root == ActivityData.EFFECTROOT_HEART || root == ActivityData.EFFECTROOT_ACTIVITYPOINT)
				{
					// 完了画面 (閉じると人気・満足・活動ﾎﾟｲﾝﾄが入る)
					SubForm sf = new SubForm(SubForm.TYPE_APLAN_TOP_FINISH);
					sf.activityData_ = activityData;
					this.apdat_.Push(sf);
				}
				else if (root == ActivityData.EFFECTROOT_DEVEL)
				{
					this.udat_.AddDevelPoint(value);
					this.apdat_.AddPopupMessage(18, LT("開発ﾎﾟｲﾝﾄ") + "\t" + value);
				}
				else if (root == ActivityData.EFFECTROOT_GETEXPUP || root == ActivityData.EFFECTROOT_1PLAYMONEYUP)
				{
					// 獲得経験値・1ﾌﾟﾚｲ金額のアップ
					this.udat_.activityEffUp_[root] += value;
					this.apdat_.AddPopupMessage(18, (root == ActivityData.EFFECTROOT_GETEXPUP ? LT("獲得経験値") : LT("1ﾌﾟﾚｲ金額")) + "\t" + value);
				}
				else if (root == ActivityData.EFFECTROOT_SET_GAMEROOM)
				{
					activityData.SetDataAfterSetUp();
				}
				else if (root == ActivityData.EFFECTROOT_CLERKRECRUIT)
				{
					// 雇用しない店員から選ぶ
					this.apdat_.Push(new SubForm(SubForm.TYPE_CLERK_INFO_RECRUIT));
				}
				else if (root == ActivityData.EFFECTROOT_EXTENSION && this.udat_.extendNum_ < UserData.EXTEND_DATA.Length)
				{
					// お店の拡張
					int[] extend = UserData.EXTEND_DATA[this.udat_.extendNum_];
					this.extension_[2] = extend[0];
					this.extension_[3] = extend[1];
					this.SetExtensionAddress();
					this.ExtendStore();
				}
			}
		}

		//--------------------------------
		// 設置
		//--------------------------------
		// 設置中のゲーム
		public GameData GetSelectGame()
		{
			return BaseGameData.buildGameData;
		}

		// (x,y) に設置中(移動中)のゲーム機を置けるか
		public bool ChBuild(int x, int y)
		{
			GameData gameData = BaseGameData.buildMode == 7 ? BaseGameData.copyMoveTenant.GetGameData() : BaseGameData.buildGameData;
			if (gameData == null)
			{
				return false;
			}
			BaseGameData baseGameData = gameData.GetBaseGameData();
			int[][] adr = BaseGameData.SETMAPCHIP_ADDRESS[baseGameData.mapchipPattern_][0];
			for (int i = 0; i < adr.Length; i++)
			{
				Mapchip mapchip = Map.GetMapchip(x + adr[i][0], y + adr[i][1]);
				if (mapchip == null || mapchip.GetGameMachine() != null || !BitUtil.Check(mapchip.flag_, Mapchip.FLAG_BUILDAREA))
				{
					return false;
				}
			}
			return true;
		}

		// 設置モードで選べるマップチップに印を付ける
		public void Update_buildable()
		{
			int mode = BaseGameData.buildMode;
			for (int yi = 0; yi < this.apdat_.mapchip_.Length; yi++)
			{
				for (int xi = 0; xi < this.apdat_.mapchip_[yi].Length; xi++)
				{
					Mapchip mapchip = this.apdat_.mapchip_[yi][xi];
					bool able = false;
					if (mode == 0 || mode == 7)
					{
						able = this.ChBuild(xi, yi);
					}
					else if (mode == 3 || mode == 6)
					{
						able = mapchip.GetGameMachine() != null;
					}
					mapchip.flag_ = able ? BitUtil.On(mapchip.flag_, Mapchip.FLAG_BUILD_ABLE) : BitUtil.Off(mapchip.flag_, Mapchip.FLAG_BUILD_ABLE);
				}
			}
			this.SetAllDraw();
		}

		private void ClearBuildable()
		{
			for (int yi = 0; yi < this.apdat_.mapchip_.Length; yi++)
			{
				for (int xi = 0; xi < this.apdat_.mapchip_[yi].Length; xi++)
				{
					Mapchip mapchip = this.apdat_.mapchip_[yi][xi];
					mapchip.flag_ = BitUtil.Off(mapchip.flag_, Mapchip.FLAG_BUILD_ABLE);
				}
			}
			this.SetAllDraw();
		}

		// ゲーム機の撤去
		public void DestructGameMachine(int[] address, GameData gameData, Mapchip mapchip, bool effect)
		{
			if (mapchip.GetGameMachine() == null)
			{
				return;
			}
			if (this.apdat_.camera.subGameMachine_ == mapchip.GetGameMachine())
			{
				this.apdat_.camera.subGameMachine_ = null;
			}
			BaseGameData.DestructTenant(address, effect);
			SpCornerData.Update_spCornerAll();
			if (this.state_ == 1)
			{
				this.Update_buildable();
			}
		}

		//--------------------------------
		// お店の拡張
		//--------------------------------
		// 設置エリアの印 (Mapchip.FLAG_BUILDAREA) とお店の範囲を求め直す
		public void Update_extendMaxBuldArea()
		{
			this.storeRect_[0] = int.MaxValue;
			this.storeRect_[1] = int.MaxValue;
			this.storeRect_[2] = -1;
			this.storeRect_[3] = -1;
			for (int yi = 0; yi < this.apdat_.mapchip_.Length; yi++)
			{
				for (int xi = 0; xi < this.apdat_.mapchip_[yi].Length; xi++)
				{
					Mapchip mapchip = this.apdat_.mapchip_[yi][xi];
					MapchipData mapchipData = mapchip.GetMapchipData();
					bool area = mapchip.GetGameMachine() != null || (mapchipData != null && BitUtil.Check(mapchipData.flag_, MapchipData.FLAG_BASE_BUILDAREA));
					if (!area)
					{
						mapchip.flag_ = BitUtil.Off(mapchip.flag_, Mapchip.FLAG_BUILDAREA);
						continue;
					}
					mapchip.flag_ = BitUtil.On(mapchip.flag_, Mapchip.FLAG_BUILDAREA);
					this.storeRect_[0] = System.Math.Min(this.storeRect_[0], xi);
					this.storeRect_[1] = System.Math.Min(this.storeRect_[1], yi);
					this.storeRect_[2] = System.Math.Max(this.storeRect_[2], xi);
					this.storeRect_[3] = System.Math.Max(this.storeRect_[3], yi);
				}
			}
			if (this.storeRect_[2] < 0)
			{
				// 設置エリアが無い時はマップの中央
				this.storeRect_[0] = this.storeRect_[2] = Map.MAPCHIP_WNUM / 2;
				this.storeRect_[1] = this.storeRect_[3] = Map.MAPCHIP_HNUM / 2;
			}
		}

		// extension_[2] の方向 (0:左 1:上 2:右) へ extension_[3] マス広げる範囲を求める (元の壁の列を含む)
		public void SetExtensionAddress()
		{
			int dis = this.extension_[3];
			int[] r = this.storeRect_;
			int x0 = r[0] - 1;
			int y0 = r[1] - 1;
			int x1 = r[2] + 1;
			int y1 = r[3] + 1;
			if (this.extension_[2] == 0)
			{
				x1 = x0;
				x0 -= dis;
			}
			else if (this.extension_[2] == 1)
			{
				y0 = y1;
				y1 += dis;
			}
			else
			{
				x0 = x1;
				x1 += dis;
			}
			this.extension_[0] = System.Math.Clamp(x0, 0, Map.MAPCHIP_WNUM - 1);
			this.extension_[1] = System.Math.Clamp(y0, 0, Map.MAPCHIP_HNUM - 1);
			this.extension_[4] = System.Math.Clamp(x1, 0, Map.MAPCHIP_WNUM - 1);
			this.extension_[5] = System.Math.Clamp(y1, 0, Map.MAPCHIP_HNUM - 1);
		}

		// 範囲のマップチップを拡張後 (最大マップ) のものにする
		public void ExtendStore()
		{
			for (int yi = this.extension_[1]; yi <= this.extension_[5]; yi++)
			{
				for (int xi = this.extension_[0]; xi <= this.extension_[4]; xi++)
				{
					Mapchip mapchip = this.apdat_.mapchip_[yi][xi];
					if (mapchip.GetGameMachine() != null || mapchip.extensionMaxData_ < 0 || mapchip.extensionMaxData_ == mapchip.mapchipDataId_)
					{
						continue;
					}
					mapchip.SetMapchipDataId(mapchip.extensionMaxData_);
				}
			}
			this.udat_.extendNum_++;
			this.Update_extendMaxBuldArea();
			SpCornerData.CreateSetMathArea();
			SpCornerData.Update_spCornerAll();
			this.SetAllDraw();
		}

		//--------------------------------
		// その他
		//--------------------------------
		public int GetSeason(int month)
		{
			return this.apdat_.GetSeason(month);
		}

		// 天候(夜)の暗さ 255:通常
		public int GetWeatherAlpha()
		{
			return this.apdat_.save_.ints[12] == 1 ? WEATHER_ALPHA_NIGHT : 255;
		}

		// マップの静的描画をやり直す
		public void SetAllDraw()
		{
			this.allDraw_ = true;
		}

		//--------------------------------
		// 描画
		//--------------------------------
		public override void Draw(Graphics g)
		{
			int w = this.view_.GetGameWidth();
			int h = this.view_.GetGameHeight();
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			g.FillRect(0, 0, w, h);
			g.ClipRect(0, 24, w, h - 24, true);
			this.Draw_map(g);
			if (this.state_ == 2)
			{
				this.udat_.Draw_userPlayerMode(g, this.frame_);
			}
			if (this.state_ == 1 && (BaseGameData.buildMode == 2 || BaseGameData.buildMode == 5))
			{
				BaseGameData.Draw_roadDestructLine(g, Camera.camera_address);
			}
			this.apdat_.DrawEffect(g);
			g.PopClip();
			int btmY = this.udat_.GetOyBtmBar(1);
			this.udat_.DrawRTWindow(g);
			this.udat_.Draw_monthPlan(g, btmY);
			this.udat_.DrawMonthWindow(g);
			this.Draw_statusBar(g, w);
			if (this.state_ == 1)
			{
				this.apdat_.Draw_helpMessage(g, LT(BaseGameData.tbmode_helpMsg), 24);
			}
			else if (this.state_ == 5)
			{
				this.apdat_.Draw_helpMessage(g, LT("お店を拡張します"), 24);
			}
			this.udat_.Draw_btmBarMsg(g);
			this.udat_.DrawEffectBtmBar(g, btmY);
			this.apdat_.DrawPopupMessage(g, btmY);
		}

		// マップ・人・ゲーム機 (zソート)
		private void Draw_map(Graphics g)
		{
			this.apdat_.ClearZSortObjects(3);
			if (this.allDraw_ || this.staticCamX_ != Camera.pos.x_ || this.staticCamY_ != Camera.pos.y_)
			{
				this.apdat_.map_.Draw(g, true);
				int staticObjCount = this.apdat_.gameObjectSize_[3];
				this.staticObjs_ = new int[staticObjCount][];
				for (int i = 0; i < staticObjCount; i++)
				{
					this.staticObjs_[i] = (int[])this.apdat_.gameObjects_[3][i].Clone();
				}
				this.staticCamX_ = Camera.pos.x_;
				this.staticCamY_ = Camera.pos.y_;
				this.allDraw_ = false;
			}
			else
			{
				for (int i = 0; i < this.staticObjs_.Length; i++)
				{
					int[] o = this.staticObjs_[i];
					this.apdat_.InsertGameObject(3, o[0], o[1], o[2], o[3], o[4], o[5], o[6], o[7], o[8], o[9], o[10]);
				}
			}
			this.apdat_.map_.Draw(g, false);
			this.udat_.Draw(g);
			this.apdat_.Zsort(3);
			this.apdat_.DrawZSortObjects(g, 3);
			this.udat_.Draw_afterZSort(g);
		}

		// 上部のステータスバー (店名、日付、満足ﾎﾟｲﾝﾄ、所持金)
		private void Draw_statusBar(Graphics g, int w)
		{
			int[] ints = this.apdat_.save_.ints;
			g.SetColor(Graphics.GetColorOfRGB(245, 244, 186));
			g.FillRect(0, 0, w, 24);
			g.SetColor(Graphics.GetColorOfRGB(37, 40, 68));
			g.DrawLine(0, 23, w, 23, 1);
			PushFontSize(g, 10);
			g.SetColor(SubForm.SC_WINDOW_BLACK);
			g.DrawString(this.apdat_.save_.strs[0], 4, 1);
			g.DrawString(LT("<0>年<1>月<2>週", (ints[1] + 1) + "\t" + (ints[2] + 1) + "\t" + (ints[3] + 1)), w - 4, 1, 4);
			g.DrawString(LT(UserData.HEART_NAME_SHORT) + " " + this.udat_.heartNum_, 4, 12);
			string unit = Jp() ? LT("円") : LT("G");
			g.SetColor(this.apdat_.save_.lngs[0] >= 0 ? SubForm.SC_WINDOW_BLACK : SubForm.SC_WINDOW_RED);
			g.DrawString(AppData.CommaSeparate(this.apdat_.save_.lngs[0]) + unit, w - 4, 12, 4);
			BackFontSize(g);
		}
	}
}
