using bririlin.unity.m3d4.util3d;
using bririlin.unity.util;
using java.io;
using main;

namespace game
{
	//--------------------------------
	// カメラ (マップの表示位置)
	// 座標系
	//   グローバル : x_,z_ がマップ平面 (1マス=100)、y_ が高さ
	//   スクリーン : 斜め見下ろしの平面座標 (上が+)、Map.MAPCHIP_SPOS と同じ
	//   カメラ     : 画面のピクセル座標 (下が+)
	//--------------------------------
	public class Camera
	{
		public const int STATE_GAMEMACHINE = 0;	// ゲーム機に注目
		public const int STATE_CHASE = 1;		// 人を追跡
		public const int STATE_FREE = 2;		// 自由スクロール

		// 注目先へ寄る速さ (残り距離の1/n)
		private const int CHASE_RATE = 4;

		// スクリーン座標で見た画面中央の位置
		public static Vector3D pos = new Vector3D();
		// カーソルの位置 (スクリーン座標)
		public static Vector3D cursor_pos = new Vector3D();
		// カーソルのあるマップチップのアドレス
		public static int[] camera_address = new int[2];

		private static Camera instance = null;
		private static Vector3D temp_gpos = new Vector3D();
		private static int[] temp_spos = new int[2];

		public int state_;
		public int stateCnt_;
		// 追跡中の人
		public Human subPlayer_;
		// 注目中のゲーム機
		public GameMachine subGameMachine_;
		// カーソル表示
		public bool flg_disp;
		// 注目してからのフレーム数
		public int cursorCnt_;

		public Camera()
		{
			state_ = STATE_FREE;
			flg_disp = true;
		}

		public static Camera GetInstance()
		{
			if (instance == null)
			{
				instance = new Camera();
			}
			return instance;
		}

		public void ChangeState(int state)
		{
			state_ = state;
			stateCnt_ = 0;
			cursorCnt_ = 0;
			flg_disp = state != STATE_CHASE;
			if (state == STATE_FREE)
			{
				subPlayer_ = null;
				subGameMachine_ = null;
			}
		}

		//--------------------------------
		// 更新 (毎フレーム) 注目先へ寄り、カーソルのアドレスを求める
		//--------------------------------
		public void Update()
		{
			stateCnt_++;
			cursorCnt_++;
			if (state_ == STATE_CHASE && subPlayer_ != null)
			{
				if (AppData.GetInstance().humans_.IndexOf(subPlayer_) < 0)
				{
					// 追跡中の人が帰った
					ChangeState(STATE_FREE);
				}
				else
				{
					MoveTo(subPlayer_.screen_pos_[0], subPlayer_.screen_pos_[1]);
				}
			}
			else if (state_ == STATE_GAMEMACHINE && subGameMachine_ != null)
			{
				int[] spos = subGameMachine_.GetCenterSpos();
				MoveTo(spos[0], spos[1]);
			}
			if (state_ != STATE_FREE)
			{
				cursor_pos.x_ = pos.x_;
				cursor_pos.y_ = pos.y_;
			}
			temp_spos[0] = (int)cursor_pos.x_;
			temp_spos[1] = (int)cursor_pos.y_;
			ConvertScreenToAddress(temp_spos, camera_address);
		}

		private void MoveTo(int sx, int sy)
		{
			pos.x_ += (sx - pos.x_) / CHASE_RATE;
			pos.y_ += (sy - pos.y_) / CHASE_RATE;
		}

		//--------------------------------
		// 表示位置をマップの範囲内で設定
		//--------------------------------
		public static void SetPos(float sx, float sy)
		{
			float maxX = (Map.MAPCHIP_WNUM + Map.MAPCHIP_HNUM) * Map.STEP_W / 2;
			float minY = -Map.MAPCHIP_WNUM * Map.STEP_H / 2;
			float maxY = Map.MAPCHIP_HNUM * Map.STEP_H / 2;
			pos.x_ = System.Math.Clamp(sx, 0f, maxX);
			pos.y_ = System.Math.Clamp(sy, minY, maxY);
		}

		//--------------------------------
		// 座標変換
		//--------------------------------
		private static int GetCenterX()
		{
			return surface.GameView.GetInstance().GetGameWidth() / 2;
		}

		private static int GetCenterY()
		{
			return surface.GameView.GetInstance().GetGameHeight() / 2;
		}

		public static void ConvertScreenToCamera(int[] spos, int[] cpos)
		{
			ConvertScreenToCamera(spos[0], spos[1], cpos);
		}

		public static void ConvertScreenToCamera(int sx, int sy, int[] cpos)
		{
			cpos[0] = sx - (int)pos.x_ + GetCenterX();
			cpos[1] = -(sy - (int)pos.y_) + GetCenterY();
		}

		// 静的描画 (カメラ位置に依らない) 用の変換 奥行きの計算に使う
		public static void ConvertScreenToCamera_staticRender(int[] spos, int[] cpos)
		{
			cpos[0] = spos[0];
			cpos[1] = -spos[1] + Map.MAPCHIP_WNUM * Map.STEP_H / 2;
		}

		public static void ConvertGlobalToScreen(Vector3D gpos, int[] spos)
		{
			spos[0] = (int)((gpos.x_ + gpos.z_) * Map.STEP_W / 200f);
			spos[1] = (int)((gpos.z_ - gpos.x_) * Map.STEP_H / 200f + gpos.y_);
		}

		public static void ConvertScreenToGlobal(int[] spos, Vector3D gpos)
		{
			ConvertScreenToGlobal(spos[0], spos[1], gpos);
		}

		public static void ConvertScreenToGlobal(Vector3D spos, Vector3D gpos)
		{
			ConvertScreenToGlobal(spos.x_, spos.y_, gpos);
		}

		private static void ConvertScreenToGlobal(float sx, float sy, Vector3D gpos)
		{
			float sum = sx * 200f / Map.STEP_W;		// x + z
			float diff = sy * 200f / Map.STEP_H;	// z - x
			gpos.x_ = (sum - diff) / 2f;
			gpos.y_ = 0f;
			gpos.z_ = (sum + diff) / 2f;
		}

		public static void ConvertGlobalToAddress(Vector3D gpos, int[] address)
		{
			address[0] = (int)System.Math.Floor(gpos.x_ / 100f);
			address[1] = (int)System.Math.Floor(gpos.z_ / 100f);
		}

		// 1マスを3x3に分けたブロック単位のアドレス
		public static void ConvertGlobalToAddress2(Vector3D gpos, int[] address)
		{
			address[0] = (int)System.Math.Floor(gpos.x_ * 3f / 100f);
			address[1] = (int)System.Math.Floor(gpos.z_ * 3f / 100f);
		}

		public static void ConvertAddressToGlobal(int[] address, Vector3D gpos)
		{
			gpos.x_ = address[0] * 100;
			gpos.z_ = address[1] * 100;
		}

		public static void ConvertScreenToAddress(int[] spos, int[] address)
		{
			ConvertScreenToGlobal(spos, temp_gpos);
			ConvertGlobalToAddress(temp_gpos, address);
		}

		//--------------------------------
		// セーブ
		//--------------------------------
		public void Serialize(OutputStream os)
		{
			StreamUtil.WriteVector3D(os, pos);
			StreamUtil.WriteVector3D(os, cursor_pos);
		}

		public void Deserialize(InputStream stream)
		{
			Vector3D p = StreamUtil.ReadVector3D(stream);
			Vector3D c = StreamUtil.ReadVector3D(stream);
			pos.Set(p.x_, p.y_, p.z_);
			cursor_pos.Set(c.x_, c.y_, c.z_);
			ChangeState(STATE_FREE);
		}
	}
}
