using System;
using bririlin.unity.ui;
using bririlin.unity.util;
using data;
using main;

namespace game
{
	/**
	 * トーナメントの試合（格闘バトル）管理
	 * UserData.Update_tm()/Draw_tm() から毎フレーム呼ばれる
	 */
	public class TournamentManager
	{
		//向き
		public const int DIR_RIGHT				= 1;
		public const int DIR_LEFT				= 2;
		
		//コート(ワールド座標)
		public const int WALLPX_LEFT			= 20;
		public const int WALLPX_RIGHT			= 320;
		
		//攻撃範囲 (AttackData.atk_range_)
		public const int ATK_ATTACKBOX_OX		= 0;
		public const int ATK_ATTACKBOX_OY		= 1;
		public const int ATK_ATTACKBOX_SIZEX	= 2;
		public const int ATK_ATTACKBOX_SIZEY	= 3;
		
		//やられ判定 (COLLISION_DATA)
		public const int COL_AREA_OX			= 0;
		public const int COL_AREA_OY			= 1;
		public const int COL_AREA_SIZEX			= 2;
		public const int COL_AREA_SIZEY			= 3;
		public const int COL_AREA_MAX			= 4;
		
		//キャラごとのやられ判定（battleChara.txtの幅・高さから作る）
		public static int[][] COLLISION_DATA;
		
		//攻撃判定 (ActData.attackJudge_)
		public const int JUDGE_NONE				= 0;
		public const int JUDGE_ATTACK			= 1;
		
		//ボタン
		public const int BJUTTON_BUST			= 0;
		public const int BJUTTON_ATKSP			= 1;
		public const int BJUTTON_GUARD			= 2;
		public const int BJUTTON_MAX			= 3;
		//ボタンのタッチは キーコード 10+i を押している状態になる（UserData.Draw_tm の AddTouch）
		private const int BUTTON_KEYCODE		= 10;
		//キーパッド : 左, 決定, 右
		private static readonly int[] KEYPAD	= {65536, 1048576, 262144};
		
		//ゴーゴー
		public const int GO_CHECK				= 0;
		public const int GO_CNT					= 1;
		public const int GO_MAX					= 2;
		private const int GOGO_POWERRATE		= 30;	//体力がこの%を切ったら
		private const int GOGO_TIME				= 100;
		
		//リングゲージ
		private const int FP_STATE				= 0;	//1=マックス
		private const int FP_VALUE				= 1;
		private const int FP_USE				= 2;	//必殺技を使用中
		private const int FP_MAX				= 3;
		private const int FIREPOINT_MAX			= 300;
		private const int AURA_DAMAGE_RATE		= 150;
		
		//状態
		public const int STATE_NONE				= 0;
		public const int STATE_INIT				= 1;
		public const int STATE_READY			= 2;
		public const int STATE_MAIN				= 3;
		public const int STATE_FINISH			= 4;
		public const int STATE_AWARD			= 5;
		private const int READY_TIME			= 40;
		private const int FIGHT_DISP_TIME		= 20;
		private const int FINISH_TIME			= 60;
		
		//試合時間
		private const int FIGHTTIME_MAX			= 2500;
		private const int FIGHTTIME_DIV			= 25;
		
		//操作モード
		public const int OPEMODE_ASSIST			= 0;	//通常:AI+アシスト入力
		public const int OPEMODE_1P2C_WATCH		= 1;	//1Pを手動操作(ACTKEY),2Pは見ているだけ
		public const int OPEMODE_CPUEVA			= 2;	//CPU評価
		public static int operationMode			= OPEMODE_ASSIST;
		public static int autoGuardMode			= 0;
		
		//表示
		private const int VIEW_OX				= 30;
		private const int VIEW_W				= 180;
		private const int VIEW_H				= 80;
		private const int GROUND_OY				= 60;
		private const int BASEDRAW_Y			= 48;
		private const int CAMERA_MARGIN			= 20;
		private const int QUAKE_TIME			= 8;
		private const int BAR_W					= 70;
		public static int[][] button_pos		= {new int[2], new int[2], new int[2]};
		public static int[] bgCameraPos			= new int[2];	//0=X, 1=揺れ
		
		//応援の吹出し
		public const int CHEER_HIT				= 0;
		public const int CHEER_DAMAGE			= 1;
		public const int CHEER_GAGE0			= 2;
		public const int CHEER_GOGO				= 3;
		public const int CHEER_WIN				= 4;
		public static readonly string[][] PARAMFUKIDASHI_STR = {
			new[] {"いいぞ!", "その調子!", "ナイス!"},
			new[] {"あぶない!", "負けるな!", "しっかり!"},
			TournamentPlayer.ASSIST_GAGE0_FUKIDASHI,
			new[] {"いけー!", "今だ!", "ファイト!"},
			new[] {"やったー!", "ばんざーい!", "最高!"}
		};
		private static readonly int[] CHEER_RATE = {40, 40, 100, 100, 100};
		
		//デバッグ
		public static int DEBUG_DISP_COLLISON	= 0;
		public static int[] DEBUG_CHARACHANGE_DATA = {0, 1};
		public static bool DEBUG_FLG_CHANGECHARA = false;
		
		private static TournamentManager instance_;
		
		public AppData apdat_;
		public UserData udat_;
		public Canvas canvas_;
		
		public int state_, stateCnt_;
		public TournamentPlayer[] bp_;
		public TournamentPlayer testP_;
		public bool[] isOnButton_;
		public bool[] isOnKeyPad_;
		public int[][] goGo_;
		public int[][] firePoint_;
		public int[] param_;		//吹出し 0=種類(-1=なし),1=文字,2=カウント
		public int fightCnt_;
		public int comboNumMax_;
		public int fromStartForm_;
		private int cheerReq_;
		private int quakeCnt_;
		
		public static TournamentManager GetInstance()
		{
			if(instance_ == null)
			{
				instance_ = new TournamentManager(STATE_NONE);
			}
			return instance_;
		}
		
		public TournamentManager(int state)
		{
			apdat_ = AppData.GetInstance();
			udat_ = UserData.GetInstance();
			canvas_ = Canvas.GetInstance();
			
			COLLISION_DATA = new int[apdat_.actChara_.Length][];
			for(int i = 0; i < COLLISION_DATA.Length; i++)
			{
				ActChara ac = apdat_.actChara_[i];
				COLLISION_DATA[i] = new int[]{-ac.width_ / 4, ac.height_, ac.width_ / 2, ac.height_};
			}
			
			bp_ = new TournamentPlayer[]{new TournamentPlayer(0, 0, 0), new TournamentPlayer(1, 0, 0)};
			testP_ = new TournamentPlayer(0, 0, 0);
			isOnButton_ = new bool[BJUTTON_MAX];
			isOnKeyPad_ = new bool[BJUTTON_MAX];
			goGo_ = new int[][]{new int[GO_MAX], new int[GO_MAX]};
			firePoint_ = new int[][]{new int[FP_MAX], new int[FP_MAX]};
			param_ = new int[]{-1, 0, 0};
			cheerReq_ = -1;
			ChangeState(state);
		}
		
		public void ChangeState(int state)
		{
			state_ = state;
			stateCnt_ = 0;
			if(state == STATE_INIT)
			{
				Init_fight();
			}
			else if(state == STATE_FINISH && IsWin1P())
			{
				cheerReq_ = CHEER_WIN;
			}
		}
		
		/**
		 * 試合の準備 : 1Pは出場するお客さん、2Pは大会の対戦相手
		 */
		private void Init_fight()
		{
			TMData tmData = apdat_.tmData_[udat_.tm_[2]];
			int index = udat_.tm_[0] >= 13 ? 0 : udat_.tm_[11];	//決勝は0番
			int[] pl = (int[])udat_.playerList_[0].ElementAt(0);
			GuestData guest = apdat_.guestData_[pl[2]];
			
			int chara1 = guest.tmUseChara_;
			int chara2 = tmData.ntmChara_[index];
			if(DEBUG_FLG_CHANGECHARA)
			{
				chara1 = DEBUG_CHARACHANGE_DATA[0];
				chara2 = DEBUG_CHARACHANGE_DATA[1];
			}
			bp_[0] = new TournamentPlayer(0, chara1, guest.GetTmCharaEva());
			bp_[1] = new TournamentPlayer(1, chara2, tmData.GetTMLv(index, false));
			
			int start = (WALLPX_RIGHT - WALLPX_LEFT) * 30 / 100;
			bp_[0].pos_.x_ = WALLPX_LEFT + start;
			bp_[0].direct_ = DIR_RIGHT;
			bp_[1].pos_.x_ = WALLPX_RIGHT - start;
			bp_[1].direct_ = DIR_LEFT;
			
			for(int i = 0; i < 2; i++)
			{
				for(int j = 0; j < FP_MAX; j++) firePoint_[i][j] = 0;
				for(int j = 0; j < GO_MAX; j++) goGo_[i][j] = 0;
			}
			for(int i = 0; i < BJUTTON_MAX; i++)
			{
				isOnButton_[i] = false;
				isOnKeyPad_[i] = false;
			}
			param_[0] = -1;
			param_[2] = 0;
			cheerReq_ = -1;
			fightCnt_ = 0;
			quakeCnt_ = 0;
			//大会の最初の試合ではコンボ記録を消す
			if(fromStartForm_ == 1)
			{
				comboNumMax_ = 0;
				fromStartForm_ = 0;
			}
			Update_position();
			bgCameraPos[0] = GetCameraTarget();
			bgCameraPos[1] = 0;
		}
		
		public void Update()
		{
			stateCnt_++;
			apdat_.UpdateEffect();
			Update_input();
			
			if(state_ == STATE_INIT)
			{
				ChangeState(STATE_READY);
			}
			else if(state_ == STATE_READY)
			{
				Update_players(false);
				if(stateCnt_ >= READY_TIME)
				{
					ChangeState(STATE_MAIN);
				}
			}
			else if(state_ == STATE_MAIN)
			{
				TournamentPlayer p = bp_[0];
				if(p.IsAssistStateGage0() && p.IsAssistGage0SpeedUp())
				{
					p.assist_[TournamentPlayer.ASSISTIDX_GAGE_STATECNT]++;//連打で早く回復
				}
				Update_players(true);
				Update_attack(bp_[0], bp_[1]);
				Update_attack(bp_[1], bp_[0]);
				fightCnt_++;
				if(bp_[0].powerP_[TournamentPlayer.POWERP_NOW] <= 0 || bp_[1].powerP_[TournamentPlayer.POWERP_NOW] <= 0 || IsTimeUp())
				{
					ChangeState(STATE_FINISH);
				}
			}
			else if(state_ == STATE_FINISH)
			{
				Update_players(false);
				if(stateCnt_ >= FINISH_TIME)
				{
					ChangeState(STATE_NONE);
				}
			}
			
			//カメラ
			int target = GetCameraTarget();
			bgCameraPos[0] += (target - bgCameraPos[0]) / 4;
			if(quakeCnt_ > 0)
			{
				quakeCnt_--;
				bgCameraPos[1] = quakeCnt_ % 2 == 0 ? 2 : -2;
			}
			else
			{
				bgCameraPos[1] = 0;
			}
		}
		
		private void Update_input()
		{
			for(int i = 0; i < BJUTTON_MAX; i++)
			{
				bool on = canvas_.CheckKeyState(1 << (BUTTON_KEYCODE + i));
				bool pad = canvas_.CheckKeyState(KEYPAD[i]);
				bool push = (on && !isOnButton_[i]) || (pad && !isOnKeyPad_[i]);
				isOnButton_[i] = on;
				isOnKeyPad_[i] = pad;
				if(push && state_ == STATE_MAIN)
				{
					PushButton(i);
				}
			}
			//手動モードはテンキーで行動
			if(operationMode != OPEMODE_ASSIST && state_ == STATE_MAIN)
			{
				for(int k = 0; k < TournamentPlayer.ACTKEY_10KEY.Length; k++)
				{
					if(canvas_.CheckKeyPulse(1 << k))
					{
						ChangeActManual(TournamentPlayer.ACTKEY_10KEY[k]);
					}
				}
			}
		}
		
		private void PushButton(int buttonId)
		{
			TournamentPlayer p = bp_[0];
			if(p.IsAssistStateGage0())
			{
				p.assist_[TournamentPlayer.ASSISTIDX_GAGE0_TOUCHNUM]++;
				cheerReq_ = CHEER_GAGE0;
				return;
			}
			if(operationMode != OPEMODE_ASSIST)
			{
				ChangeActManual(TournamentPlayer.ACTKEY[buttonId]);
				return;
			}
			if(buttonId == BJUTTON_GUARD)
			{
				return;//ガードは押している間 TournamentPlayer.Update_guardButton
			}
			ActData next = p.GetAssistActionData(buttonId);
			if(next != null)
			{
				p.SetAssistInput(next.actId_);
				p.assist_[TournamentPlayer.ASSISTIDX_INPUT_TOUCHID] = buttonId;
			}
		}
		
		private void ChangeActManual(int actId)
		{
			TournamentPlayer p = bp_[0];
			ActData now = ActData.GetActData(p.charaId_, p.actId_);
			ActData next = ActData.GetActData(p.charaId_, actId);
			if(p.IsAbleCancel(now, next))
			{
				p.ChangeAct(actId);
			}
		}
		
		private void Update_players(bool decide)
		{
			if(decide)
			{
				bp_[0].DecideAct();
				bp_[1].DecideAct();
			}
			bp_[0].Update();
			bp_[1].Update();
			Update_position();
		}
		
		/**
		 * 押し合い・壁・向き・間合い
		 */
		private void Update_position()
		{
			TournamentPlayer p0 = bp_[0];
			TournamentPlayer p1 = bp_[1];
			int[] c0 = COLLISION_DATA[p0.charaId_];
			int[] c1 = COLLISION_DATA[p1.charaId_];
			float minLen = (c0[COL_AREA_SIZEX] + c1[COL_AREA_SIZEX]) / 2f;
			float len = p1.pos_.x_ - p0.pos_.x_;
			float dir = len >= 0 ? 1f : -1f;
			bool overlapY = p0.pos_.y_ < p1.pos_.y_ + c1[COL_AREA_SIZEY] / 2 && p1.pos_.y_ < p0.pos_.y_ + c0[COL_AREA_SIZEY] / 2;
			if(overlapY && System.Math.Abs(len) < minLen)
			{
				float push = (minLen - System.Math.Abs(len)) / 2f;
				p0.pos_.x_ -= push * dir;
				p1.pos_.x_ += push * dir;
			}
			ClampWall(p0);
			ClampWall(p1);
			if(overlapY && System.Math.Abs(p1.pos_.x_ - p0.pos_.x_) < minLen)
			{
				//壁際は壁でない方を押し出す
				if(p0.pos_.x_ <= WALLPX_LEFT || p0.pos_.x_ >= WALLPX_RIGHT)
				{
					p1.pos_.x_ = p0.pos_.x_ + minLen * dir;
				}
				else
				{
					p0.pos_.x_ = p1.pos_.x_ - minLen * dir;
				}
			}
			
			for(int i = 0; i < 2; i++)
			{
				TournamentPlayer p = bp_[i];
				TournamentPlayer e = bp_[1 - i];
				int type = ActData.GetActData(p.charaId_, p.actId_).actType_;
				if(p.pos_.y_ == 0 && (type == TournamentPlayer.ACT_TYPE_BASE || type == TournamentPlayer.ACT_TYPE_MOVE_GROUND))
				{
					p.direct_ = p.pos_.x_ <= e.pos_.x_ ? DIR_RIGHT : DIR_LEFT;
				}
				p.battleLen_ = System.Math.Abs(e.pos_.x_ - p.pos_.x_) - COLLISION_DATA[e.charaId_][COL_AREA_SIZEX] / 2;
			}
		}
		
		private void ClampWall(TournamentPlayer p)
		{
			if(p.pos_.x_ < WALLPX_LEFT) p.pos_.x_ = WALLPX_LEFT;
			if(p.pos_.x_ > WALLPX_RIGHT) p.pos_.x_ = WALLPX_RIGHT;
		}
		
		private int GetCameraTarget()
		{
			int target = (int)(bp_[0].pos_.x_ + bp_[1].pos_.x_) / 2 - VIEW_W / 2;
			return AppData.Clamp(target, WALLPX_LEFT - CAMERA_MARGIN, WALLPX_RIGHT + CAMERA_MARGIN - VIEW_W);
		}
		
		/**
		 * 攻撃の当たり判定
		 */
		private void Update_attack(TournamentPlayer atk, TournamentPlayer def)
		{
			if(!atk.IsAttackCollision()) return;
			if(def.hit_[TournamentPlayer.HIT_STATE] == 1 && def.hit_[TournamentPlayer.HIT_CNT] < TournamentPlayer.HITDATA[TournamentPlayer.HIT_CNT]) return;
			
			AttackData atkData = ActData.GetActData(atk.charaId_, atk.actId_).GetAttackData();
			int[] r = atkData.atk_range_;
			int ax = (int)atk.pos_.x_ + (atk.direct_ == DIR_LEFT ? -r[ATK_ATTACKBOX_OX] - r[ATK_ATTACKBOX_SIZEX] : r[ATK_ATTACKBOX_OX]);
			int ay = (int)atk.pos_.y_ + r[ATK_ATTACKBOX_OY];
			int[] c = COLLISION_DATA[def.charaId_];
			int cx = (int)def.pos_.x_ + c[COL_AREA_OX];
			int cy = (int)def.pos_.y_ + c[COL_AREA_OY];
			if(ax + r[ATK_ATTACKBOX_SIZEX] <= cx || cx + c[COL_AREA_SIZEX] <= ax) return;
			if(ay - r[ATK_ATTACKBOX_SIZEY] >= cy || cy - c[COL_AREA_SIZEY] >= ay) return;
			
			atk.actAttackHitNum_++;
			
			//ガード
			bool isFacing = (def.direct_ == DIR_RIGHT) == (def.pos_.x_ <= atk.pos_.x_);
			bool isGuard = def.actId_ == TournamentPlayer.ACT_GUARD && isFacing;
			if(!isGuard && autoGuardMode == 1 && def.id_ == 0 && isFacing)
			{
				isGuard = def.IsAbleCancel_Assist(ActData.GetActData(def.charaId_, def.actId_), ActData.GetActData(def.charaId_, TournamentPlayer.ACT_GUARD));
			}
			def.hit_[TournamentPlayer.HIT_STATE] = 1;
			def.hit_[TournamentPlayer.HIT_CNT] = 0;
			def.hit_[TournamentPlayer.HIT_VALUE] = 0;
			if(isGuard)
			{
				def.ChangeActAtkGuard(atk.actId_);
				return;
			}
			
			//ダメージ
			float rate = GameUtil.RateConvert(atk.playerAbilityEva_, 0f, 1000f, 1f, TournamentPlayer.TP_LVRATE_ATK, true);
			int damage = (int)(atkData.atk_damage_ * rate);
			bool isAura = atk.actId_ == TournamentPlayer.ACT_ATTACK_SPCIAL && atk.IsAura();
			if(isAura)
			{
				damage = damage * AURA_DAMAGE_RATE / 100;
			}
			damage = AppData.ClampMin(damage, 1);
			def.AddDamage(damage);
			def.powerP_[TournamentPlayer.POWERP_NOW] = AppData.ClampMin(def.powerP_[TournamentPlayer.POWERP_NOW], 0);
			def.hit_[TournamentPlayer.HIT_VALUE] = damage;
			
			//やられ
			def.direct_ = def.pos_.x_ <= atk.pos_.x_ ? DIR_RIGHT : DIR_LEFT;
			int yarare = def.pos_.y_ > 0 ? atkData.atk_yarareAir_ : atkData.atk_yarareGround_;
			if(def.powerP_[TournamentPlayer.POWERP_NOW] == 0)
			{
				yarare = TournamentPlayer.ACT_YARARE_BLOWN;
			}
			def.ChangeAct(yarare);
			def.ResetComboData();
			if(yarare == TournamentPlayer.ACT_YARARE_BLOWN || isAura)
			{
				quakeCnt_ = QUAKE_TIME;
			}
			
			//コンボ・スコア
			atk.assist_[TournamentPlayer.ASSISTIDX_COMBO_NUM]++;
			atk.assist_[TournamentPlayer.ASSISTIDX_COMBO_CNT] = 0;
			int combo = atk.assist_[TournamentPlayer.ASSISTIDX_COMBO_NUM];
			if(atk.id_ == 0)
			{
				comboNumMax_ = AppData.ClampMin(comboNumMax_, combo);
			}
			int score = damage * 10 * combo;
			atk.score_ += score;
			udat_.tm_[9 + atk.id_] = AppData.ClampMax(udat_.tm_[9 + atk.id_] + score, 999999);
			
			//リングゲージ : 与えたダメージと受けたダメージで溜まる
			int add = damage * 1000 / def.GetPowerMax();
			firePoint_[atk.id_][FP_VALUE] += add / 2;
			firePoint_[def.id_][FP_VALUE] += add;
			
			cheerReq_ = atk.id_ == 0 ? CHEER_HIT : CHEER_DAMAGE;
			
			//ヒットエフェクト
			int hx = (System.Math.Max(ax, cx) + System.Math.Min(ax + r[ATK_ATTACKBOX_SIZEX], cx + c[COL_AREA_SIZEX])) / 2;
			int hy = (System.Math.Min(ay, cy) + System.Math.Max(ay - r[ATK_ATTACKBOX_SIZEY], cy - c[COL_AREA_SIZEY])) / 2;
			apdat_.AddEffectAnime(39, VIEW_OX + hx - bgCameraPos[0], GetGroundY() - hy, 0, atk.GetHitEffIndex());
		}
		
		//画面上の地面の高さ
		private int GetGroundY()
		{
			int viewHeight = surface.GameView.GetInstance().GetGameHeight();
			return 13 + (viewHeight - 240) / 2 + GetBaseDrawY() + GROUND_OY;
		}
		
		public int GetBaseDrawY()
		{
			return BASEDRAW_Y + bgCameraPos[1];
		}
		
		public bool IsTimeUp()
		{
			return fightCnt_ >= FIGHTTIME_MAX;
		}
		
		//残り時間(秒)
		public int GetDispCnt()
		{
			return AppData.Clamp((FIGHTTIME_MAX - fightCnt_ + FIGHTTIME_DIV - 1) / FIGHTTIME_DIV, 0, 99);
		}
		
		public bool IsWin1P()
		{
			int p0 = bp_[0].powerP_[TournamentPlayer.POWERP_NOW];
			int p1 = bp_[1].powerP_[TournamentPlayer.POWERP_NOW];
			if(p1 <= 0) return true;
			if(p0 <= 0) return false;
			//時間切れは残り体力の割合
			return (long)p0 * bp_[1].GetPowerMax() >= (long)p1 * bp_[0].GetPowerMax();
		}
		
		/**
		 * リングゲージ : マックスになると必殺技が強化され、必殺技を出し終えると空になる
		 */
		public void Update_firePoint(int id)
		{
			if(state_ != STATE_MAIN) return;
			int[] fp = firePoint_[id];
			if(fp[FP_STATE] == 0)
			{
				if(fp[FP_VALUE] >= FIREPOINT_MAX)
				{
					fp[FP_STATE] = 1;
					fp[FP_VALUE] = FIREPOINT_MAX;
				}
			}
			else if(bp_[id].actId_ == TournamentPlayer.ACT_ATTACK_SPCIAL)
			{
				fp[FP_USE] = 1;
			}
			else if(fp[FP_USE] == 1)
			{
				fp[FP_STATE] = 0;
				fp[FP_VALUE] = 0;
				fp[FP_USE] = 0;
			}
		}
		
		/**
		 * ゴーゴー : 体力が減ると1試合に1回、仲間の応援で積極的になる
		 */
		public void Update_gogo(int id)
		{
			if(state_ != STATE_MAIN) return;
			int[] go = goGo_[id];
			if(go[GO_CHECK] == 1)
			{
				go[GO_CNT]++;
				if(go[GO_CNT] >= GOGO_TIME)
				{
					go[GO_CHECK] = 0;
				}
			}
			else if(go[GO_CNT] == 0)
			{
				TournamentPlayer p = bp_[id];
				if(p.powerP_[TournamentPlayer.POWERP_NOW] < p.GetPowerMax() * GOGO_POWERRATE / 100)
				{
					go[GO_CHECK] = 1;
					if(id == 0)
					{
						cheerReq_ = CHEER_GOGO;
					}
				}
			}
		}
		
		/**
		 * 仲間の応援の吹出し（UserData.Draw_tm が param_ を表示）
		 */
		public void Update_cheer()
		{
			if(state_ == STATE_AWARD && GameUtil.Random(100) < 3)
			{
				cheerReq_ = CHEER_WIN;
			}
			if(cheerReq_ == -1) return;
			if(param_[0] == -1 && GameUtil.Random(100) < CHEER_RATE[cheerReq_])
			{
				param_[0] = cheerReq_;
				param_[1] = GameUtil.Random(PARAMFUKIDASHI_STR[cheerReq_].Length);
				param_[2] = 0;
			}
			cheerReq_ = -1;
		}
		
		/**
		 * 試合画面の描画 oy:画面上端(GetBaseDrawY()込み) isOnlyChara:キャラだけ描く
		 */
		public void Draw(Graphics g, int oy, bool isOnlyChara)
		{
			int groundY = oy + GROUND_OY;
			g.ClipRect(VIEW_OX, oy, VIEW_W, VIEW_H, true);
			if(!isOnlyChara)
			{
				g.SetColor(Graphics.GetColorOfRGB(96, 160, 224));
				g.FillRect(VIEW_OX, oy, VIEW_W, VIEW_H);
				g.DrawImage(apdat_.resTM_.img[3], VIEW_OX + WALLPX_LEFT - CAMERA_MARGIN - bgCameraPos[0], oy);
				g.SetColor(Graphics.GetColorOfRGB(150, 110, 70));
				g.FillRect(VIEW_OX, groundY, VIEW_W, VIEW_H - GROUND_OY);
			}
			//攻撃中のキャラを手前に
			int front = ActData.GetActData(bp_[1].charaId_, bp_[1].actId_).attackJudge_ != JUDGE_NONE ? 1 : 0;
			for(int k = 0; k < 2; k++)
			{
				TournamentPlayer p = bp_[k == 0 ? 1 - front : front];
				int dx = VIEW_OX + (int)p.pos_.x_ - bgCameraPos[0];
				int dy = groundY - (int)p.pos_.y_;
				p.SetDrawParam();
				p.Draw(g, dx, dy, groundY);
				p.Draw_eff(g, dx, dy);
				if(p.hit_[TournamentPlayer.HIT_STATE] == 1 && p.hit_[TournamentPlayer.HIT_VALUE] > 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					g.DrawString("" + p.hit_[TournamentPlayer.HIT_VALUE], dx, dy - ActChara.GetActChara(p.charaId_).height_ - 10 - p.hit_[TournamentPlayer.HIT_CNT], 2);
				}
			}
			apdat_.DrawEffect(g);
			g.PopClip();
			if(isOnlyChara) return;
			
			//体力・リングゲージ・アシストゲージ
			for(int i = 0; i < 2; i++)
			{
				TournamentPlayer p = bp_[i];
				int bx = i == 0 ? VIEW_OX + 4 : VIEW_OX + VIEW_W - 4 - BAR_W;
				int by = oy + 4;
				int max = p.GetPowerMax();
				int wNow = BAR_W * p.powerP_[TournamentPlayer.POWERP_NOW] / max;
				int wMeter = BAR_W * AppData.Clamp(p.powerP_[TournamentPlayer.POWERP_METER], 0, max) / max;
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
				g.FillRect(bx - 1, by - 1, BAR_W + 2, 7);
				g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
				g.FillRect(i == 0 ? bx + BAR_W - wMeter : bx, by, wMeter, 5);
				g.SetColor(p.powerP_[TournamentPlayer.POWERP_EFFICON_CNT] % 2 == 1 ? Graphics.GetColorOfRGB(255, 255, 255) : Graphics.GetColorOfRGB(255, 220, 0));
				g.FillRect(i == 0 ? bx + BAR_W - wNow : bx, by, wNow, 5);
				
				int[] fp = firePoint_[i];
				int wFire = (BAR_W / 2) * fp[FP_VALUE] / FIREPOINT_MAX;
				g.SetColor(fp[FP_STATE] == 1 && stateCnt_ % 4 < 2 ? Graphics.GetColorOfRGB(255, 255, 255) : Graphics.GetColorOfRGB(255, 128, 0));
				g.FillRect(i == 0 ? bx + BAR_W - wFire : bx, by + 7, wFire, 2);
				
				int combo = p.assist_[TournamentPlayer.ASSISTIDX_COMBO_NUM];
				if(combo >= 2)
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 0));
					g.DrawString(Language.LT("<0>ヒット!", "" + combo), i == 0 ? bx : bx + BAR_W, by + 12, i == 0 ? 1 : 4);
				}
			}
			TournamentPlayer p1 = bp_[0];
			int gw = BAR_W * p1.assist_[TournamentPlayer.ASSISTIDX_GAGE_POWER] / TournamentPlayer.ASSISTGAGE_POWERMAX;
			g.SetColor(p1.IsAssistStateGage0() ? Graphics.GetColorOfRGB(128, 128, 128) : Graphics.GetColorOfRGB(0, 200, 255));
			g.FillRect(VIEW_OX + 4, oy + VIEW_H - 6, gw, 3);
			
			//残り時間・メッセージ
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.DrawString("" + GetDispCnt(), VIEW_OX + VIEW_W / 2, oy + 2, 2);
			string msg = null;
			if(state_ == STATE_READY)
			{
				msg = Language.LT("レディー", string.Empty);
			}
			else if(state_ == STATE_MAIN && fightCnt_ < FIGHT_DISP_TIME)
			{
				msg = Language.LT("ファイト!", string.Empty);
			}
			else if(state_ == STATE_FINISH)
			{
				msg = IsTimeUp() ? Language.LT("タイムアップ", string.Empty) : Language.LT("ケーオー!", string.Empty);
			}
			if(msg != null)
			{
				g.DrawString(msg, VIEW_OX + VIEW_W / 2, oy + VIEW_H / 2 - 8, 2);
			}
		}
	}
}
