using bririlin.unity.m3d4.util3d;
using bririlin.unity.ui;
using bririlin.unity.util;
using java.io;
using java.util;
using main;

namespace game
{
	using data;

	//--------------------------------
	// 人 (お客さん・店員・通行人)
	// 行動はコマンドの列 (script_) で管理し、Control() で先頭から実行する
	//--------------------------------
	public class Human
	{
		// 状態 -----
		public const int STATE_NONE = 0;	// 待機
		public const int STATE_MOVE = 1;	// 移動中
		public const int STATE_LINE = 2;	// 順番待ち
		public const int STATE_PLAY = 3;	// 遊び中
		public const int STATE_WORK = 4;	// 店員の仕事中
		public const int STATE_EXIT = 5;	// 帰宅中

		// コマンド -----
		public const int CMD_GOTENANT = 0;	// 目的地へ行って利用する [種類]
		public const int CMD_WAIT = 1;		// 待つ [フレーム]
		public const int CMD_CHANGESEB = 2;	// アニメ変更 [seb]
		public const int CMD_JUMP = 3;		// 喜びジャンプ
		public const int CMD_SUBMOVE = 4;	// グループのリーダーに付いて行く
		public const int CMD_EXIT = 5;		// 出口へ行って帰る

		// 行き先の種類 (AddCommandGoTenant)
		public const int GOTENANT_GAMEMACHINE = 0;	// ゲーム機
		public const int GOTENANT_PASSER = 4;		// 通行人 (通りを歩く)

		// アニメ (seb) -----
		public static readonly string[] SEB_NAME = {
			"歩き", "立ち", "座りﾌﾟﾚｲ", "立ちﾌﾟﾚｲ", "ﾒﾀﾞﾙ", "待ち", "落ち込み", "怒り", "喜び", "ｼﾞｬﾝﾌﾟ",
			"驚き", "見る", "店員歩き", "店員作業", "店員喜び", "店員座り", "店員立ち", "店員待ち"
		};
		// 各アニメのコマ切り替えフレーム (累計)
		public const int SEB_H_WALK_ASPEED = 4;
		public static readonly int[][] HUMAN_ANIME = {
			new int[]{ SEB_H_WALK_ASPEED, SEB_H_WALK_ASPEED * 2, SEB_H_WALK_ASPEED * 3, SEB_H_WALK_ASPEED * 4 },
			new int[]{ 1 },
			new int[]{ 10, 20 },
			new int[]{ 8, 16 },
			new int[]{ 6, 12 },
			new int[]{ 20, 40 },
			new int[]{ 1 },
			new int[]{ 6, 12 },
			new int[]{ 6, 12, 18, 24 },
			new int[]{ 4, 8 },
			new int[]{ 1 },
			new int[]{ 20, 40 },
			new int[]{ SEB_H_WALK_ASPEED, SEB_H_WALK_ASPEED * 2, SEB_H_WALK_ASPEED * 3, SEB_H_WALK_ASPEED * 4 },
			new int[]{ 10, 20 },
			new int[]{ 6, 12, 18, 24 },
			new int[]{ 10, 20 },
			new int[]{ 8, 16 },
			new int[]{ 20, 40 }
		};
		private const int ANIME_LEN_MAX = 4;
		// お客さんのアニメ→店員のアニメ
		private static readonly int[] CLERK_SEB = { 12, 16, 15, 16, 16, 17, 12, 14, 14, 14, 14, 17, 12, 13, 14, 15, 16, 17 };
		private static readonly bool[] SEB_SIT = {
			false, false, true, false, false, false, false, false, false, false,
			false, false, false, false, false, true, false, false
		};

		// 座りアニメの顔の位置 [方向][コマ]
		public static int[][][] face_off_sit = JTool.MakeArray<int[][][]>(new int[]{ 4, ANIME_LEN_MAX, 2 });
		// 持ち物の位置 [方向][コマ]
		public static readonly int[][][] HAVEOBJ_POS_MEDAL = {
			new int[][]{ new int[]{ 4, -10 }, new int[]{ 4, -11 }, new int[]{ 4, -10 }, new int[]{ 4, -11 } },
			new int[][]{ new int[]{ 5, -9 }, new int[]{ 5, -10 }, new int[]{ 5, -9 }, new int[]{ 5, -10 } },
			new int[][]{ new int[]{ -9, -9 }, new int[]{ -9, -10 }, new int[]{ -9, -9 }, new int[]{ -9, -10 } },
			new int[][]{ new int[]{ -8, -10 }, new int[]{ -8, -11 }, new int[]{ -8, -10 }, new int[]{ -8, -11 } }
		};
		public static readonly int[][][] HAVEOBJ_POS_PRIZE = {
			new int[][]{ new int[]{ 2, -14 }, new int[]{ 2, -15 }, new int[]{ 2, -14 }, new int[]{ 2, -15 } },
			new int[][]{ new int[]{ 3, -13 }, new int[]{ 3, -14 }, new int[]{ 3, -13 }, new int[]{ 3, -14 } },
			new int[][]{ new int[]{ -11, -13 }, new int[]{ -11, -14 }, new int[]{ -11, -13 }, new int[]{ -11, -14 } },
			new int[][]{ new int[]{ -10, -14 }, new int[]{ -10, -15 }, new int[]{ -10, -14 }, new int[]{ -10, -15 } }
		};

		// 持ち物
		public const int HAVEOBJ_NONE = 0;
		public const int HAVEOBJ_MEDAL = 1;
		public const int HAVEOBJ_PRIZE = 2;

		// スプライトパック (resHuman_ / resHumanWoman_ / resClerk_) の使い方
		private const int SEB_BODY_TOP = 20;	// 体 seb[20 + アニメ] コマ = 方向*4 + コマ
		private const int SEB_FACE = 38;		// 顔 コマ = 顔番号*4 + 方向
		private const int SEB_HAND = 39;		// 手の動き コマ = 手の動き*4 + 方向
		private const int FACE_IMGTOP = 50;		// 顔画像 img[50 + faceImg]

		// 移動速度 (グローバル座標/フレーム)
		public static float MOVE_SPEED = 4.0f;
		private const float JUMP_V = 6.0f;
		private const float GRAVITY = 1.0f;

		// 遊びの時間など
		private const int LINE_WAIT_MAX = 300;
		private const int REST_TIME = 120;
		private const int WORK_TIME = 90;
		private const int NOTFOUND_WAIT = 120;
		private const int MEDAL_EXCHANGE_NUM = 100;

		// キャラのフキダシ (resCom_.seb[50] のコマの並び) -----
		public static readonly int[][] CF_STR_SEBFRAME = {
			new int[]{ 0, 1 },		// 0 いらっしゃいませ
			new int[]{ 2 },			// 1 楽しみ
			new int[]{ 3, 4 },		// 2 おもしろい
			new int[]{ 5 },			// 3 満足
			new int[]{ 6 },			// 4 残念
			new int[]{ 7 },			// 5 疲れた
			new int[]{ 8 },			// 6 まだかな
			new int[]{ 9 },			// 7 ひと休み
			new int[]{ 10, 11 },	// 8 もう1回
			new int[]{ 12 },		// 9 当たり
			new int[]{ 13 },		// 10 はずれ
			new int[]{ 14, 15 },	// 11 レベルアップ
			new int[]{ 16 },		// 12 帰ろう
			new int[]{ 17 },		// 13 両替
			new int[]{ 18 },		// 14 おいしい
			new int[]{ 19 },		// 15 きれい
			new int[]{ 20 },		// 16 ありがとう
			new int[]{ 21 },		// 17 ｵｰﾗ
			new int[]{ 22 },		// 18 お掃除
			new int[]{ 23 },		// 19 どれにしよう
			new int[]{ 24 },		// 20 いっぱい
			new int[]{ 25, 26 }		// 21 景品GET
		};
		public static int[][] CF_STR_SEBFRAME_LEN;
		public static readonly int FUKIDASHI_END = CF_STR_SEBFRAME.Length;
		public const int FUKIDASHI_TIME = 40;
		private const int CF_GREETING = 0;
		private const int CF_TIRED = 5;
		private const int CF_WAITING = 6;
		private const int CF_REST = 7;
		private const int CF_LVUP = 11;
		private const int CF_RETURN = 12;
		private const int CF_EXCHANGE = 13;
		private const int CF_EAT = 14;
		private const int CF_VIEW = 15;
		private const int CF_FULL = 20;

		// 熱中ゲージのアニメ (待ち, 増加, 表示終了)
		public static readonly int[] FIREBAR_ANIME = { 10, 40, 60 };
		private const int FIREBAR_W = 30;
		private const int EFFECT_FIREBAR = 42;

		// 遊び中の手の動きの確率
		public static readonly int[] GP_HANDMOTION_RATE = { 50, 30, 20 };

		public static Vector3D[] HIT_POS;
		// エラー調査用の処理位置
		public static int E_LINE = 0;

		private static int[] temp_spos = new int[2];
		private static Vector3D temp_gpos = new Vector3D();

		//--------------------------------
		// メンバー変数
		//--------------------------------
		public AppData apdat_;
		public UserData udat_;

		public int uid_;
		public int charaType_;
		public int charaDataId_;
		public int passerGuestDataId_;
		public int gender_;
		public int direct_;

		public Vector3D pos_;
		public Vector3D v_;
		public int[] address_;
		public int[] address2_;
		public int[] screen_pos_;
		public int[] old_screen_pos_;
		// カメラ座標 (画面上の足元)
		public int[] camera_pos;

		public Group group_;
		public int groupOlder_;

		// ルート (通るアドレスの列)
		public Vector routeData_;
		public int routeIndex_;
		public int lastUseTenantUID_;

		public int state_;
		public int stateCnt_;

		// 表示
		public int seb_;
		public int sebCnt_;
		public int animeIndex_;
		public int faceImg_;
		public int faceIndex_;
		public int bodyImg_;
		public int handMotion_;
		public int handMotionCnt_;
		private int drawFaceImg_;
		private int drawFaceIndex_;
		private int drawBodyImg_;
		private int drawSeb_;
		private int drawAnimeIndex_;

		// パラメータ (帰る時にキャラデータへ反映)
		private int fire_;
		public int[] exp_;
		public int[] medal_;
		public int[] videoP_;
		private int haveObj_;
		private int haveObjItem_;
		private int playNum_;

		// コマンド
		private Vector script_;
		public int insertScriptIndex_;

		private GameMachine usingGameMachine_;
		private int[] fukidashi_;
		private Vector effect_;
		private bool isDelete_;

		private int deserialize_group_;
		private int deserialize_gameMachine_;

		public Human()
		{
			apdat_ = AppData.GetInstance();
			udat_ = UserData.GetInstance();
			pos_ = new Vector3D();
			v_ = new Vector3D();
			address_ = new int[2];
			address2_ = new int[2];
			screen_pos_ = new int[2];
			old_screen_pos_ = new int[2];
			camera_pos = new int[2];
			routeData_ = new Vector();
			script_ = new Vector();
			effect_ = new Vector();
			exp_ = new int[GuestData.EXP_MAX];
			medal_ = new int[GuestData.MEDAL_MAX];
			videoP_ = new int[GameMachine.VIDEOP_MAX];
			fukidashi_ = new int[]{ -1, 0 };
			insertScriptIndex_ = -1;
			lastUseTenantUID_ = -1;
		}

		//--------------------------------
		// 初期化
		// objType 0:お客さん 1:店員 2:通行人
		//--------------------------------
		public void Init(int objType, int uid, int charaDataId)
		{
			charaType_ = objType;
			uid_ = uid;
			charaDataId_ = charaDataId;
			passerGuestDataId_ = charaDataId;
			if (objType == GuestData.CHARATYPE_PASSER)
			{
				// 通行人の見た目はお客さんの誰か
				Vector list = new Vector();
				for (int i = 0; i < apdat_.guestData_.Length; i++)
				{
					if (apdat_.guestData_[i].charaType_ == GuestData.CHARATYPE_GUEST)
					{
						list.AddElement(apdat_.guestData_[i]);
					}
				}
				if (list.Size() > 0)
				{
					passerGuestDataId_ = ((GuestData)list.ElementAt(GameUtil.Random(list.Size()))).id_;
				}
			}
			SetLook();
			direct_ = 0;
			ChangeState(STATE_NONE);
			ChangeSeb(0);
			fire_ = 0;
			haveObj_ = HAVEOBJ_NONE;
			playNum_ = 0;
			usingGameMachine_ = null;
			isDelete_ = false;
		}

		// 見た目 (通行人は見た目用のお客さん)
		private void SetLook()
		{
			GuestData look = apdat_.guestData_[passerGuestDataId_];
			faceImg_ = look.faceImg_;
			faceIndex_ = look.faceIndex_;
			bodyImg_ = look.bodyImg_;
			if (look.charaType_ == GuestData.CHARATYPE_CLERK)
			{
				bodyImg_ += UserData.UNIFORM_IMGOFF[look.uniform_];
			}
			gender_ = look.gender_;
		}

		public GuestData GetCharaData()
		{
			return apdat_.guestData_[charaDataId_];
		}

		public void ChangeState(int state)
		{
			state_ = state;
			stateCnt_ = 0;
		}

		public void ChangeDirect(int direct)
		{
			direct_ = direct;
		}

		// 店員なら店員用のアニメに置き換えて設定
		private void ChangeSeb(int seb)
		{
			if (charaType_ == GuestData.CHARATYPE_CLERK)
			{
				seb = CLERK_SEB[seb];
			}
			if (seb_ != seb)
			{
				seb_ = seb;
				sebCnt_ = 0;
			}
		}

		public static int GetHumanUniqueId()
		{
			Vector humans = AppData.GetInstance().humans_;
			int id = 0;
			while (true)
			{
				bool isOk = true;
				for (int i = 0; i < humans.Size(); i++)
				{
					if (((Human)humans.ElementAt(i)).uid_ == id)
					{
						id++;
						isOk = false;
						break;
					}
				}
				if (isOk)
				{
					return id;
				}
			}
		}

		//--------------------------------
		// アニメのコマ番号
		//--------------------------------
		public static int GetAnimeIndex(int animeType, int frame)
		{
			int[] anime = HUMAN_ANIME[animeType];
			int cnt = frame % anime[anime.Length - 1];
			for (int i = 0; i < anime.Length; i++)
			{
				if (cnt < anime[i])
				{
					return i;
				}
			}
			return anime.Length - 1;
		}

		//--------------------------------
		// コマンド登録
		//--------------------------------
		private void AddCommand(int[] cmd)
		{
			if (insertScriptIndex_ < 0)
			{
				script_.AddElement(cmd);
			}
			else
			{
				script_.InsertElementAt(cmd, insertScriptIndex_);
				insertScriptIndex_++;
			}
		}

		public void AddCommandGoTenant(int mode)
		{
			// [種類, 段階, 失敗回数]
			AddCommand(new int[]{ CMD_GOTENANT, mode, 0, 0 });
		}

		public void AddCommandWait(int time)
		{
			AddCommand(new int[]{ CMD_WAIT, time });
		}

		public void AddCommandChangeSeb(int seb)
		{
			AddCommand(new int[]{ CMD_CHANGESEB, seb });
		}

		public void AddCommandSetJAMPGLADVY()
		{
			AddCommand(new int[]{ CMD_JUMP, 0 });
		}

		public void AddCommandSubMove()
		{
			AddCommand(new int[]{ CMD_SUBMOVE });
		}

		private void AddCommandExit()
		{
			AddCommand(new int[]{ CMD_EXIT, 0 });
		}

		//--------------------------------
		// 行動 (毎フレーム)
		// 戻り値 true:出口に着いたので消す
		//--------------------------------
		public bool Control()
		{
			E_LINE = 0;
			if (script_.Size() == 0)
			{
				return false;
			}
			int[] cmd = (int[])script_.ElementAt(0);
			bool finish = false;
			E_LINE = 1 + cmd[0];
			switch (cmd[0])
			{
				case CMD_GOTENANT:
					finish = Control_goTenant(cmd);
					break;
				case CMD_WAIT:
					cmd[1]--;
					finish = cmd[1] <= 0;
					break;
				case CMD_CHANGESEB:
					ChangeSeb(cmd[1]);
					finish = true;
					break;
				case CMD_JUMP:
					if (cmd[1] == 0)
					{
						v_.y_ = JUMP_V;
						cmd[1] = 1;
					}
					finish = pos_.y_ <= 0f && v_.y_ <= 0f;
					break;
				case CMD_SUBMOVE:
					Control_subMove();
					break;
				case CMD_EXIT:
					if (cmd[1] == 0)
					{
						cmd[1] = 1;
						ChangeState(STATE_EXIT);
						if (!SetExitRoute())
						{
							return true;
						}
					}
					if (MoveRoute())
					{
						return true;
					}
					break;
			}
			if (finish)
			{
				script_.RemoveElement(cmd);
			}
			return false;
		}

		// グループのリーダーに付いて行く
		private void Control_subMove()
		{
			if (group_ == null || group_.leader_ == this)
			{
				return;
			}
			Vector3D goal = group_.pos_v_[AppData.ClampMax(groupOlder_, group_.pos_v_.Length - 1)];
			MoveTo(goal.x_, goal.z_);
			address_[0] = group_.leader_.address_[0];
			address_[1] = group_.leader_.address_[1];
		}

		//--------------------------------
		// 目的地へ行って利用する
		// cmd[2] 段階 0:行き先を決める 1:移動 2:利用
		//--------------------------------
		private bool Control_goTenant(int[] cmd)
		{
			if (cmd[2] == 0)
			{
				bool found = false;
				if (cmd[1] == GOTENANT_PASSER)
				{
					found = SetPasserRoute();
				}
				else
				{
					found = SetGameMachineRoute();
				}
				if (!found)
				{
					if (charaType_ == GuestData.CHARATYPE_CLERK)
					{
						// 行き先が無ければ少し待ってやり直し
						ChangeSeb(5);
						InsertCommandNext(new int[]{ CMD_WAIT, NOTFOUND_WAIT });
						AddCommandGoTenant(cmd[1]);
					}
					else
					{
						AddCommandExit();
					}
					return true;
				}
				cmd[2] = 1;
				ChangeState(STATE_MOVE);
				ChangeSeb(0);
			}
			if (cmd[2] == 1)
			{
				if (!MoveRoute())
				{
					return false;
				}
				if (cmd[1] == GOTENANT_PASSER)
				{
					AddCommandExit();
					return true;
				}
				if (!StartUse())
				{
					// 使えなかったので別の所へ
					cmd[2] = 0;
					cmd[3]++;
					if (cmd[3] >= 3)
					{
						return NextAction();
					}
					return false;
				}
				cmd[2] = 2;
			}
			if (cmd[2] == 2)
			{
				if (Update_use())
				{
					return NextAction();
				}
			}
			return false;
		}

		// 今のコマンドの次にコマンドを入れる
		private void InsertCommandNext(int[] cmd)
		{
			script_.InsertElementAt(cmd, AppData.ClampMax(1, script_.Size()));
		}

		//--------------------------------
		// 利用が終わった後の行動を決める
		//--------------------------------
		private bool NextAction()
		{
			if (charaType_ == GuestData.CHARATYPE_GUEST)
			{
				int fireIndex = AppData.Clamp(fire_ / 10, 0, GuestData.FIRE_RETURN_DATA.Length - 1);
				if (GameUtil.Random(100) < GuestData.FIRE_RETURN_DATA[fireIndex][1])
				{
					Regist_charaFukidashi(fire_ <= 10 ? CF_TIRED : CF_RETURN);
					AddCommandExit();
					return true;
				}
			}
			AddCommandGoTenant(GOTENANT_GAMEMACHINE);
			return true;
		}

		//--------------------------------
		// ルート設定
		//--------------------------------
		private Mapchip GetNowMapchip()
		{
			return apdat_.mapchip_[address_[1]][address_[0]];
		}

		// ゲーム機を選んでルートを設定
		private bool SetGameMachineRoute()
		{
			RouteSearch rs = RouteSearch.GetInstance();
			Mapchip start = GetNowMapchip();
			Vector list = rs.RouteSearchMain1(this, start, 0, -1);
			Mapchip goal = null;
			if (charaType_ == GuestData.CHARATYPE_CLERK)
			{
				if (list.Size() > 0)
				{
					goal = (Mapchip)list.ElementAt(GameUtil.Random(list.Size()));
				}
			}
			else
			{
				// 行けるゲーム機すべてから、選ばれやすさの重みで決める (合計が100に満たない分はどれも選ばない。表示用はその台が選ばれる割合%)
				int sum = 0;
				for (int i = 0; i < list.Size(); i++)
				{
					GameMachine gm = ((Mapchip)list.ElementAt(i)).GetGameMachine();
					if (gm.state_ == GameMachine.STATE_NORMAL)
					{
						gm.SetHumanSelectRateValue(this, false);
						sum += gm.selectRateValue;
					}
				}
				int total = AppData.ClampMin(sum, 100);
				int r = GameUtil.Random(total);
				for (int i = 0; i < list.Size(); i++)
				{
					Mapchip m = (Mapchip)list.ElementAt(i);
					GameMachine gm = m.GetGameMachine();
					if (gm.state_ != GameMachine.STATE_NORMAL)
					{
						continue;
					}
					gm.selectRateValue_dispRate = gm.selectRateValue * 100 / total;
					if (goal == null && r < gm.selectRateValue)
					{
						goal = m;
					}
					r -= gm.selectRateValue;
				}
			}
			if (goal == null)
			{
				return false;
			}
			return rs.SetRouteData(this, start, goal);
		}

		// 通行人: 通りのどこかへ
		private bool SetPasserRoute()
		{
			RouteSearch rs = RouteSearch.GetInstance();
			Mapchip start = GetNowMapchip();
			Vector list = rs.RouteSearchMain1(this, start, 3, -1);
			if (list.Size() == 0)
			{
				return false;
			}
			// 遠い方の半分から選ぶ
			int index = list.Size() / 2 + GameUtil.Random(list.Size() - list.Size() / 2);
			Mapchip goal = (Mapchip)list.ElementAt(index);
			rs.RouteSearchMain2(this, start, goal, GOTENANT_PASSER);
			return rs.SetRouteData(this, start, goal);
		}

		// 一番近い出口へ
		private bool SetExitRoute()
		{
			RouteSearch rs = RouteSearch.GetInstance();
			Mapchip start = GetNowMapchip();
			int[][] points = apdat_.map_.appearPoint_;
			int[] point = points[0];
			int min = int.MaxValue;
			for (int i = 0; i < points.Length; i++)
			{
				int dis = System.Math.Abs(points[i][0] - address_[0]) + System.Math.Abs(points[i][1] - address_[1]);
				if (dis < min)
				{
					min = dis;
					point = points[i];
				}
			}
			Mapchip goal = apdat_.mapchip_[point[1]][point[0]];
			rs.RouteSearchMain2(this, start, goal, 1);
			return rs.SetRouteData(this, start, goal);
		}

		//--------------------------------
		// ルートに沿って歩く
		// 戻り値 true:到着
		//--------------------------------
		private bool MoveRoute()
		{
			if (routeIndex_ >= routeData_.Size())
			{
				ChangeSeb(1);
				return true;
			}
			ChangeSeb(0);
			int[] next = (int[])routeData_.ElementAt(routeIndex_);
			Map.GetGlobalPosFromAddressCenter(next[0], next[1], temp_gpos);
			if (MoveTo(temp_gpos.x_, temp_gpos.z_))
			{
				address_[0] = next[0];
				address_[1] = next[1];
				routeIndex_++;
			}
			return false;
		}

		// 目標へ MOVE_SPEED で近づく 戻り値 true:到着
		private bool MoveTo(float gx, float gz)
		{
			float dx = gx - pos_.x_;
			float dz = gz - pos_.z_;
			float dis = (float)System.Math.Sqrt(dx * dx + dz * dz);
			if (dis <= MOVE_SPEED)
			{
				pos_.x_ = gx;
				pos_.z_ = gz;
				return true;
			}
			pos_.x_ += dx * MOVE_SPEED / dis;
			pos_.z_ += dz * MOVE_SPEED / dis;
			if (System.Math.Abs(dz) >= System.Math.Abs(dx))
			{
				ChangeDirect(dz > 0 ? 0 : 2);
			}
			else
			{
				ChangeDirect(dx > 0 ? 1 : 3);
			}
			return false;
		}

		//--------------------------------
		// 着いた所のゲーム機を使い始める
		//--------------------------------
		private bool StartUse()
		{
			Mapchip m = GetNowMapchip();
			GameMachine gm = m.GetGameMachine();
			if (gm == null || gm.state_ != GameMachine.STATE_NORMAL)
			{
				return false;
			}
			usingGameMachine_ = gm;
			lastUseTenantUID_ = gm.uid_;
			ChangeDirect(MapchipData.GetDirectFromMapchipFrame(m.mapchipFrame_) % 4);
			if (charaType_ == GuestData.CHARATYPE_CLERK)
			{
				ChangeState(STATE_WORK);
				ChangeSeb(13);
				return true;
			}
			if (CanPlay(gm))
			{
				StartPlay(gm);
			}
			else
			{
				gm.AddLineList(this);
				ChangeState(STATE_LINE);
				ChangeSeb(5);
				Regist_charaFukidashi(CF_WAITING);
			}
			return true;
		}

		private bool IsGamePlay(BaseGameData bdat)
		{
			return bdat.playHow_ == BaseGameData.PLAYHOW_GAMEPLAY || bdat.playHow_ == BaseGameData.PLAYHOW_MEDAL
				|| bdat.playHow_ == BaseGameData.PLAYHOW_UFO;
		}

		// 空いているか (ゲームは1人ずつ、その他は定員まで)
		private bool CanPlay(GameMachine gm)
		{
			BaseGameData bdat = gm.GetBaseGameData();
			int capacity = IsGamePlay(bdat) ? 1 : AppData.ClampMin(bdat.capacityNum_, 1);
			if (gm.playList_.Size() >= capacity)
			{
				return false;
			}
			return gm.lineList_.Size() == 0 || gm.lineList_.ElementAt(0) == this;
		}

		private void StartPlay(GameMachine gm)
		{
			BaseGameData bdat = gm.GetBaseGameData();
			gm.AddPlayList(this);
			ChangeState(STATE_PLAY);
			playNum_++;
			handMotion_ = GameUtil.GetAryRateIndex2(GP_HANDMOTION_RATE);
			handMotionCnt_ = 0;
			if (IsGamePlay(bdat))
			{
				gm.Start_gameAnime();
				return;
			}
			int price = gm.GetParam(BaseGameData.PARAM_PRICE);
			switch (bdat.playHow_)
			{
				case BaseGameData.PLAYHOW_MEDAL_EXCHANGE:
					// メダルの両替
					PayMoney(gm, price);
					AddMedal(MEDAL_EXCHANGE_NUM);
					Regist_charaFukidashi(CF_EXCHANGE);
					break;
				case BaseGameData.PLAYHOW_OBJ:
				case BaseGameData.PLAYHOW_OBJ_EAT:
					PayMoney(gm, price);
					if (bdat.playHow_ == BaseGameData.PLAYHOW_OBJ_EAT)
					{
						Regist_charaFukidashi(CF_EAT);
					}
					break;
				case BaseGameData.PLAYHOW_VIEW:
					Regist_charaFukidashi(CF_VIEW);
					break;
				case BaseGameData.PLAYHOW_BENCH:
					Regist_charaFukidashi(CF_REST);
					break;
			}
		}

		private void PayMoney(GameMachine gm, int money)
		{
			if (money <= 0)
			{
				return;
			}
			int[] spos = gm.GetCenterSpos();
			apdat_.AddEffectVStop(1, spos[0], spos[1], 0, money);
			apdat_.AddMoney(money, 0);
			gm.RecordAddValue(money, apdat_.save_.ints[2]);
		}

		//--------------------------------
		// 利用中の処理
		// 戻り値 true:利用が終わった
		//--------------------------------
		private bool Update_use()
		{
			GameMachine gm = usingGameMachine_;
			if (gm == null || udat_.gameMachineList_.IndexOf(gm) < 0 || gm.state_ != GameMachine.STATE_NORMAL)
			{
				// 撤去・移動された
				if (gm != null)
				{
					gm.RemoveGameMachineUseHuman(this);
				}
				usingGameMachine_ = null;
				return true;
			}
			BaseGameData bdat = gm.GetBaseGameData();
			if (state_ == STATE_WORK)
			{
				if (stateCnt_ == WORK_TIME / 2 && gm.playList_.Size() > 0)
				{
					// 遊んでいるお客さんに挨拶
					Regist_charaFukidashi(CF_GREETING);
					udat_.AddHeart(GetCharaData().GetClerkGreetingHeart());
				}
				if (stateCnt_ >= WORK_TIME)
				{
					usingGameMachine_ = null;
					return true;
				}
				return false;
			}
			if (state_ == STATE_LINE)
			{
				if (CanPlay(gm))
				{
					StartPlay(gm);
				}
				else if (stateCnt_ >= LINE_WAIT_MAX)
				{
					gm.RemoveGameMachineUseHuman(this);
					usingGameMachine_ = null;
					return true;
				}
				return false;
			}
			// 遊び中
			handMotionCnt_++;
			if (handMotionCnt_ % 60 == 0)
			{
				handMotion_ = GameUtil.GetAryRateIndex2(GP_HANDMOTION_RATE);
			}
			if (IsGamePlay(bdat))
			{
				ChangeSeb(bdat.playHow_ == BaseGameData.PLAYHOW_MEDAL ? 4 : (bdat.preparation_ == BaseGameData.PREPARATION_SIT ? 2 : 3));
				if (gm.game_[GameMachine.COMMON_STATE] != GameMachine.COMMONSTATE_FINISH)
				{
					return false;
				}
				FinishGame(gm, gm.game_[GameMachine.COMMON_RESULT] == GameMachine.RESULT_WIN);
			}
			else
			{
				ChangeSeb(bdat.playHow_ == BaseGameData.PLAYHOW_BENCH ? 2 : (bdat.playHow_ == BaseGameData.PLAYHOW_VIEW ? 11 : 1));
				if (stateCnt_ < REST_TIME)
				{
					return false;
				}
				if (bdat.recoverFire_ > 0)
				{
					AddFireParam(bdat.recoverFire_);
				}
				if (bdat.playHow_ == BaseGameData.PLAYHOW_VIEW)
				{
					udat_.AddHeart(1);
				}
			}
			gm.RemoveGameMachineUseHuman(this);
			usingGameMachine_ = null;
			ChangeSeb(0);
			return true;
		}

		// ゲームが終わった: 経験値・熱中
		private void FinishGame(GameMachine gm, bool isWin)
		{
			GuestData guest = GetCharaData();
			int add = gm.GetAddExp() + udat_.activityEffUp_[ActivityData.EFFECTROOT_GETEXPUP];
			exp_[GuestData.EXP_VALUE_NOW] += add;
			guest.AddExp(add);
			if (guest.IsLvUp(this))
			{
				guest.LvUp();
				Regist_charaFukidashi(CF_LVUP);
			}
			if (isWin)
			{
				AddFireParam(GuestData.FIRE_PLAYUP_VALUE[1]);
			}
			int subIndex = AppData.ClampMax(playNum_, GuestData.FIRE_SUB_AFTERPLAY.Length - 1);
			AddFireParam(-GuestData.FIRE_SUB_AFTERPLAY[subIndex]);
		}

		public GameMachine GetUsingGameMachine()
		{
			return usingGameMachine_;
		}

		public GameMachine GetUsingGameMachineFromAddress()
		{
			Mapchip m = Map.GetMapchip(address_[0], address_[1]);
			if (m == null)
			{
				return null;
			}
			return m.GetGameMachine();
		}

		// 消す (店員の解雇)
		public void DeleteChara()
		{
			isDelete_ = true;
			udat_.clerkList_.RemoveElement(this);
			GetCharaData().ChangeState(0);	// 雇用していない店員に戻す (店員一覧から外れる)
		}

		//--------------------------------
		// ゲーム機から呼ばれるパラメータ
		//--------------------------------
		public int GetPlayGameRoopNum(GameMachine gm)
		{
			return 1 + GetParam(GuestData.PARAM_FIRE) / 40;
		}

		public int GetGamePlayEva(GameMachine gm)
		{
			GuestData guest = GetCharaData();
			int eva = (guest.GetParamEva(GuestData.PARAM_GAME) * 2 + guest.GetParamEva(GuestData.PARAM_BRAIN)) / 3;
			eva += AppData.ClampMax(guest.gameFavor_[gm.GetBaseGameData().id_], 100);
			if (IsAura())
			{
				eva = eva * 120 / 100;
			}
			return AppData.Clamp(eva, 0, UserData.EVA_MAX);
		}

		public int GetMedalHitRate(GameMachine gm)
		{
			int luck = GetCharaData().GetParamEva(GuestData.PARAM_LUCK);
			int rate = GameUtil.RateConvert(luck - gm.GetGameMachineDifficultEva(), -UserData.EVA_MAX, UserData.EVA_MAX, 0, 100, true);
			if (IsAura())
			{
				rate += 10;
			}
			return rate;
		}

		public int GetMedalNum(GameMachine gm, bool isHit)
		{
			if (!isHit)
			{
				return GameUtil.Random(5);
			}
			return 20 + GetCharaData().GetParamEva(GuestData.PARAM_LUCK) / 50;
		}

		public void SetHaveObj(int type)
		{
			haveObj_ = type;
			if (type == HAVEOBJ_PRIZE && usingGameMachine_ != null)
			{
				haveObjItem_ = usingGameMachine_.GetPlayUfoItem();
			}
		}

		//--------------------------------
		// 熱中・メダル・経験値 (キャラデータの写し)
		//--------------------------------
		public int GetParam(int paramId)
		{
			if (paramId == GuestData.PARAM_FIRE)
			{
				return fire_;
			}
			return GetCharaData().GetParam(paramId);
		}

		public bool IsAura()
		{
			return GetParam(GuestData.PARAM_FIRE) >= GuestData.PARAM_VALUE_MAX2[GuestData.PARAM_FIRE];
		}

		public void SetFireParam(int value)
		{
			fire_ = AppData.Clamp(value, 0, GuestData.PARAM_VALUE_MAX2[GuestData.PARAM_FIRE]);
		}

		public void AddFireParam(int add)
		{
			SetFireParam(fire_ + add);
		}

		public void ReflectFireParam()
		{
			if (charaType_ == GuestData.CHARATYPE_GUEST)
			{
				GetCharaData().SetFireParam(fire_);
			}
		}

		public void SetMedalData()
		{
			for (int i = 0; i < medal_.Length; i++)
			{
				medal_[i] = 0;
			}
			medal_[GuestData.MEDAL_NUM] = GetCharaData().medal_[GuestData.MEDAL_NUM];
		}

		public void AddMedal(int add)
		{
			medal_[GuestData.MEDAL_NUM] = AppData.ClampMin(medal_[GuestData.MEDAL_NUM] + add, 0);
			medal_[GuestData.MEDAL_ADD] += add;
			// ゲーム機は遊べる回数をキャラデータのメダルで判断するので同時に持たせる
			GetCharaData().medal_[GuestData.MEDAL_NUM] = medal_[GuestData.MEDAL_NUM];
			if (haveObj_ == HAVEOBJ_NONE && medal_[GuestData.MEDAL_NUM] > 0)
			{
				haveObj_ = HAVEOBJ_MEDAL;
			}
		}

		public void ReflectMedalData()
		{
			if (charaType_ == GuestData.CHARATYPE_GUEST)
			{
				GetCharaData().medal_[GuestData.MEDAL_NUM] = medal_[GuestData.MEDAL_NUM];
			}
		}

		public void SetExpData()
		{
			int[] exp = GetCharaData().exp_;
			for (int i = 0; i < exp_.Length && i < exp.Length; i++)
			{
				exp_[i] = exp[i];
			}
		}

		//--------------------------------
		// フキダシ・エフェクト
		//--------------------------------
		public void Regist_charaFukidashi(int id)
		{
			fukidashi_[0] = id;
			fukidashi_[1] = 0;
		}

		// 人に付いて動くエフェクト [id, cnt, 横位置, 縦位置*100, 速度, 加速度, 値1～4]
		public void AddEffectVStop(int id, int ox, int oy, int wait, int value1, int value2, int value3, int value4)
		{
			effect_.AddElement(new int[]{ id, -wait, ox, oy * 100, apdat_.GetEffectV0(id), apdat_.GetEffectA(id), value1, value2, value3, value4 });
		}

		public void AddEffectAnime(int id, int sx, int sy, int wait, int value1, int value2)
		{
			effect_.AddElement(new int[]{ id, -wait, sx - screen_pos_[0], (sy - screen_pos_[1]) * 100, 0, 0, value1, value2, 0, 0 });
		}

		public void UpdateEffect()
		{
			for (int i = effect_.Size() - 1; i >= 0; i--)
			{
				int[] eff = (int[])effect_.ElementAt(i);
				eff[1]++;
				int end;
				if (eff[0] == EFFECT_FIREBAR)
				{
					end = FIREBAR_ANIME[FIREBAR_ANIME.Length - 1];
				}
				else
				{
					int[] data = AppData.EFFECT_DATA[eff[0]];
					if (eff[1] >= 0 && eff[1] < data[2])
					{
						eff[4] += eff[5];
						eff[3] += eff[4];
					}
					end = data[3];
				}
				if (eff[1] >= end)
				{
					effect_.RemoveElementAt(i);
				}
			}
		}

		//--------------------------------
		// 更新 (毎フレーム)
		// 戻り値 true:消す
		//--------------------------------
		public bool Update()
		{
			if (isDelete_)
			{
				return true;
			}
			stateCnt_++;
			sebCnt_++;
			animeIndex_ = GetAnimeIndex(seb_, sebCnt_);
			// ジャンプ
			if (pos_.y_ > 0f || v_.y_ > 0f)
			{
				pos_.y_ += v_.y_;
				v_.y_ -= GRAVITY;
				if (pos_.y_ <= 0f)
				{
					pos_.y_ = 0f;
					v_.y_ = 0f;
				}
			}
			if (group_ != null && group_.leader_ == this)
			{
				group_.Update();
			}
			old_screen_pos_[0] = screen_pos_[0];
			old_screen_pos_[1] = screen_pos_[1];
			Camera.ConvertGlobalToScreen(pos_, screen_pos_);
			Camera.ConvertGlobalToAddress2(pos_, address2_);
			if (fukidashi_[0] >= 0)
			{
				fukidashi_[1]++;
				if (fukidashi_[1] >= FUKIDASHI_TIME)
				{
					fukidashi_[0] = -1;
				}
			}
			UpdateEffect();
			return false;
		}

		//--------------------------------
		// 描画 (Zソートへ登録)
		//--------------------------------
		public void Draw(Graphics g, int index)
		{
			Camera.ConvertScreenToCamera(screen_pos_, camera_pos);
			if (!GameUtil.ChRectHitRect(camera_pos[0] - 16, camera_pos[1] - 60, 32, 64, 0, 24, form.GameForm.VIEW_W, form.GameForm.VIEW_H, false))
			{
				return;
			}
			// 奥行きは足元 (ジャンプの高さを除く) で決める
			temp_spos[0] = screen_pos_[0];
			temp_spos[1] = screen_pos_[1] - (int)pos_.y_;
			int[] spos = new int[2];
			Camera.ConvertScreenToCamera_staticRender(temp_spos, spos);
			int depth = Map.DE1 + spos[1] + 2;
			Mapchip m = Map.GetMapchip(address_[0], address_[1]);
			bool outside = m == null || !BitUtil.Check(m.GetMapchipData().flag_, 8);
			apdat_.InsertGameObject(0, index, depth, 0, 0, 0, camera_pos[0], camera_pos[1], outside, SetDrawParam());
		}

		public int SetDrawParam()
		{
			return SetDrawParam(faceImg_, faceIndex_, bodyImg_, seb_, animeIndex_, sebCnt_);
		}

		//--------------------------------
		// 描画パラメータを決める 戻り値: 体のコマ番号
		//--------------------------------
		public int SetDrawParam(int faceImg, int faceIndex, int bodyImg, int seb, int animeIndex, int sebCnt)
		{
			drawFaceImg_ = faceImg;
			drawFaceIndex_ = faceIndex;
			drawBodyImg_ = bodyImg;
			drawSeb_ = seb;
			drawAnimeIndex_ = AppData.Clamp(animeIndex, 0, HUMAN_ANIME[seb].Length - 1);
			return direct_ * ANIME_LEN_MAX + drawAnimeIndex_;
		}

		private ResourceManager GetResource()
		{
			if (drawSeb_ >= 12 || drawBodyImg_ >= 150)
			{
				return apdat_.resClerk_;
			}
			if (gender_ == 1)
			{
				return apdat_.resHumanWoman_;
			}
			return apdat_.resHuman_;
		}

		//--------------------------------
		// 人を描く (x,y は足元)
		// isDisp true:ウィンドウ等の表示用
		//--------------------------------
		public void Draw_human(Graphics g, int x, int y, int frame, bool isDisp)
		{
			ResourceManager res = GetResource();
			int bodyImg = drawBodyImg_ % 50;
			int[] faceOff = { 0, 0 };
			if (SEB_SIT[drawSeb_])
			{
				faceOff = face_off_sit[direct_][drawAnimeIndex_];
			}
			apdat_.DrawSeb(g, x, y, res.seb[SEB_BODY_TOP + drawSeb_], res.img[bodyImg], frame);
			apdat_.DrawSeb(g, x + faceOff[0], y + faceOff[1], res.seb[SEB_FACE], res.img[FACE_IMGTOP + drawFaceImg_], drawFaceIndex_ * 4 + direct_);
			if (drawSeb_ == 2 || drawSeb_ == 3 || drawSeb_ == 15 || drawSeb_ == 16)
			{
				apdat_.DrawSeb(g, x, y, res.seb[SEB_HAND], res.img[bodyImg], handMotion_ * 4 + direct_);
			}
			if (isDisp)
			{
				return;
			}
			// 持ち物
			if (haveObj_ == HAVEOBJ_MEDAL)
			{
				int[] p = HAVEOBJ_POS_MEDAL[direct_][drawAnimeIndex_];
				g.DrawImage(apdat_.resCom_.img[213], x + p[0], y + p[1]);
			}
			else if (haveObj_ == HAVEOBJ_PRIZE)
			{
				int[] p = HAVEOBJ_POS_PRIZE[direct_][drawAnimeIndex_];
				apdat_.itemData_[haveObjItem_].Draw_icon(g, x + p[0] - 8, y + p[1] - 8, 0);
			}
			// ｵｰﾗ
			if (charaType_ == GuestData.CHARATYPE_GUEST && IsAura())
			{
				apdat_.DrawSeb(g, x, y + 2, apdat_.resEffect_.seb[5], apdat_.resEffect_.img[10], udat_.GetAuraFrame(udat_.frame_));
			}
			// フキダシ
			if (fukidashi_[0] >= 0)
			{
				int jump = fukidashi_[1] < 6 ? -(int)GameUtil.GetParabolaValue(4f, 6, fukidashi_[1]) : 0;
				Draw_charaFukidashi(g, x, y - 44 + jump, fukidashi_[0]);
			}
			Draw_effect(g, x, y);
		}

		private void Draw_effect(Graphics g, int x, int y)
		{
			for (int i = 0; i < effect_.Size(); i++)
			{
				int[] eff = (int[])effect_.ElementAt(i);
				if (eff[1] < 0)
				{
					continue;
				}
				int ex = x + eff[2];
				int ey = y - eff[3] / 100 - 40;
				if (eff[0] == EFFECT_FIREBAR)
				{
					int value = GameUtil.RateConvert(eff[1], FIREBAR_ANIME[0], FIREBAR_ANIME[1], eff[6], eff[7], true);
					Draw_fireBarValue(g, ex - FIREBAR_W / 2, ey, value);
				}
				else
				{
					// アイコン + 増えた値
					form.SubForm.Draw_icon(g, ex - 16, ey - 8, eff[6], eff[7]);
					apdat_.Draw_plusValue(g, ex + 16, ey - 5, eff[8], eff[9], 4);
				}
			}
		}

		//--------------------------------
		// フキダシ
		//--------------------------------
		private static void Draw_charaFukidashi(Graphics g, int x, int y, int id)
		{
			AppData apdat = AppData.GetInstance();
			int[] frames = CF_STR_SEBFRAME[id];
			int width = 0;
			for (int i = 0; i < frames.Length; i++)
			{
				width += CF_STR_SEBFRAME_LEN[id][i];
			}
			apdat.Draw_fukidashiBack(g, x, y, width, false);
			int sx = x - width / 2;
			for (int i = 0; i < frames.Length; i++)
			{
				apdat.resCom_.seb[50].DrawFrame(g, sx, y + 3, apdat.resCom_.img, frames[i], -1);
				sx += CF_STR_SEBFRAME_LEN[id][i];
			}
		}

		public static void Draw_charaFukidasi_cpos_debug(Graphics g, int x, int y, int id)
		{
			Draw_charaFukidashi(g, x, y, id);
		}

		//--------------------------------
		// 熱中ゲージ
		//--------------------------------
		public static void Draw_fireBar(Graphics g, int x, int y, Human human)
		{
			Draw_fireBarValue(g, x, y, human.GetParam(GuestData.PARAM_FIRE));
		}

		private static void Draw_fireBarValue(Graphics g, int x, int y, int value)
		{
			int max = GuestData.PARAM_VALUE_MAX2[GuestData.PARAM_FIRE];
			g.SetColor(Graphics.GetColorOfRGB(64, 0, 32));
			g.FillRect(x, y, FIREBAR_W + 2, 6);
			if (value >= max)
			{
				g.SetColor(Graphics.GetColorOfRGB(255, 220, 0));
			}
			else
			{
				g.SetColor(Graphics.GetColorOfRGB(255, 64, 64));
			}
			g.FillRect(x + 1, y + 1, GameUtil.RateConvert(value, 0, max, 0, FIREBAR_W, true), 4);
		}

		//--------------------------------
		// セーブ
		//--------------------------------
		public void Serialize(OutputStream os)
		{
			StreamUtil.WriteInt(os, uid_);
			StreamUtil.WriteShort(os, (short)charaType_);
			StreamUtil.WriteShort(os, (short)charaDataId_);
			StreamUtil.WriteShort(os, (short)passerGuestDataId_);
			StreamUtil.WriteShort(os, (short)direct_);
			StreamUtil.WriteVector3D(os, pos_);
			StreamUtil.WriteVector3D(os, v_);
			StreamUtil.WriteShort(os, (short)address_[0]);
			StreamUtil.WriteShort(os, (short)address_[1]);
			StreamUtil.WriteShort(os, (short)apdat_.groups_.IndexOf(group_));
			StreamUtil.WriteShort(os, (short)groupOlder_);
			StreamUtil.WriteShort(os, (short)routeData_.Size());
			for (int i = 0; i < routeData_.Size(); i++)
			{
				int[] address = (int[])routeData_.ElementAt(i);
				StreamUtil.WriteShort(os, (short)address[0]);
				StreamUtil.WriteShort(os, (short)address[1]);
			}
			StreamUtil.WriteShort(os, (short)routeIndex_);
			StreamUtil.WriteInt(os, lastUseTenantUID_);
			StreamUtil.WriteShort(os, (short)state_);
			StreamUtil.WriteInt(os, stateCnt_);
			StreamUtil.WriteShort(os, (short)seb_);
			StreamUtil.WriteInt(os, sebCnt_);
			StreamUtil.WriteShort(os, (short)fire_);
			WriteInts(os, exp_);
			WriteInts(os, medal_);
			WriteInts(os, videoP_);
			StreamUtil.WriteShort(os, (short)haveObj_);
			StreamUtil.WriteShort(os, (short)haveObjItem_);
			StreamUtil.WriteShort(os, (short)playNum_);
			StreamUtil.WriteShort(os, (short)script_.Size());
			for (int i = 0; i < script_.Size(); i++)
			{
				WriteInts(os, (int[])script_.ElementAt(i));
			}
			StreamUtil.WriteShort(os, (short)udat_.gameMachineList_.IndexOf(usingGameMachine_));
			WriteInts(os, fukidashi_);
		}

		private static void WriteInts(OutputStream os, int[] data)
		{
			StreamUtil.WriteShort(os, (short)data.Length);
			for (int i = 0; i < data.Length; i++)
			{
				StreamUtil.WriteInt(os, data[i]);
			}
		}

		private static int[] ReadInts(InputStream stream)
		{
			int[] data = new int[StreamUtil.ReadShort(stream)];
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = StreamUtil.ReadInt(stream);
			}
			return data;
		}

		public void Deserialize(InputStream stream)
		{
			uid_ = StreamUtil.ReadInt(stream);
			int type = StreamUtil.ReadShort(stream);
			int dataId = StreamUtil.ReadShort(stream);
			int passerId = StreamUtil.ReadShort(stream);
			Init(type, uid_, dataId);
			passerGuestDataId_ = passerId;
			SetLook();
			direct_ = StreamUtil.ReadShort(stream);
			pos_ = StreamUtil.ReadVector3D(stream);
			v_ = StreamUtil.ReadVector3D(stream);
			address_[0] = StreamUtil.ReadShort(stream);
			address_[1] = StreamUtil.ReadShort(stream);
			deserialize_group_ = StreamUtil.ReadShort(stream);
			groupOlder_ = StreamUtil.ReadShort(stream);
			int count = StreamUtil.ReadShort(stream);
			for (int i = 0; i < count; i++)
			{
				int ax = StreamUtil.ReadShort(stream);
				int ay = StreamUtil.ReadShort(stream);
				routeData_.AddElement(new int[]{ ax, ay });
			}
			routeIndex_ = StreamUtil.ReadShort(stream);
			lastUseTenantUID_ = StreamUtil.ReadInt(stream);
			state_ = StreamUtil.ReadShort(stream);
			stateCnt_ = StreamUtil.ReadInt(stream);
			seb_ = StreamUtil.ReadShort(stream);
			sebCnt_ = StreamUtil.ReadInt(stream);
			fire_ = StreamUtil.ReadShort(stream);
			exp_ = ReadInts(stream);
			medal_ = ReadInts(stream);
			videoP_ = ReadInts(stream);
			haveObj_ = StreamUtil.ReadShort(stream);
			haveObjItem_ = StreamUtil.ReadShort(stream);
			playNum_ = StreamUtil.ReadShort(stream);
			count = StreamUtil.ReadShort(stream);
			for (int i = 0; i < count; i++)
			{
				script_.AddElement(ReadInts(stream));
			}
			deserialize_gameMachine_ = StreamUtil.ReadShort(stream);
			fukidashi_ = ReadInts(stream);
			Camera.ConvertGlobalToScreen(pos_, screen_pos_);
			Camera.ConvertGlobalToScreen(pos_, old_screen_pos_);
			Camera.ConvertGlobalToAddress2(pos_, address2_);
		}

		public void DeserializeFinal()
		{
			group_ = null;
			if (deserialize_group_ >= 0)
			{
				group_ = (Group)apdat_.groups_.ElementAt(deserialize_group_);
			}
			usingGameMachine_ = null;
			if (deserialize_gameMachine_ >= 0)
			{
				usingGameMachine_ = (GameMachine)udat_.gameMachineList_.ElementAt(deserialize_gameMachine_);
			}
		}
	}
}
