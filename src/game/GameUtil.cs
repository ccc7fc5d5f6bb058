using System;

using java.util;

namespace game
{
	//--------------------------------
	// ゲーム共通の計算ユーティリティ
	//--------------------------------
	public class GameUtil
	{
		//方向 (アドレス増分 0:+y(右上) 1:+x(右下) 2:-y(左下) 3:-x(左上)) 0と2、1と3が逆向き
		public static readonly int[][] DIRECT = {
			new int[]{ 0, 1 },
			new int[]{ 1, 0 },
			new int[]{ 0, -1 },
			new int[]{ -1, 0 }
		};

		//ギャラリーの立ち位置(スクリーン座標)
		private const int RANDPOS_X = 16;
		private const int RANDPOS_Y = 172;
		private const int RANDPOS_W = 14;
		private const int RANDPOS_H = 3;
		private const int RANDPOS_STEP = 16;

		private static System.Random random_ = new System.Random();
		private static Vector randPos_ = new Vector();

		//--------------------------------
		// 乱数 0～n-1
		//--------------------------------
		public static int Random(int n)
		{
			if (n <= 0)
			{
				return 0;
			}
			return random_.Next(n);
		}

		//--------------------------------
		// 値の範囲変換 (min～max を outMin～outMax へ)
		//--------------------------------
		public static int RateConvert(int value, int min, int max, int outMin, int outMax, bool clamp)
		{
			if (min == max)
			{
				return (value < min) ? outMin : outMax;
			}
			if (clamp)
			{
				value = Math.Clamp(value, Math.Min(min, max), Math.Max(min, max));
			}
			return (int)(outMin + (long)(value - min) * (outMax - outMin) / (max - min));
		}

		public static float RateConvert(float value, float min, float max, float outMin, float outMax, bool clamp)
		{
			if (min == max)
			{
				return (value < min) ? outMin : outMax;
			}
			if (clamp)
			{
				value = Math.Clamp(value, Math.Min(min, max), Math.Max(min, max));
			}
			return outMin + (value - min) * (outMax - outMin) / (max - min);
		}

		//--------------------------------
		// 放物線の高さ (0とtimeで0、time/2で最高点height)
		//--------------------------------
		public static float GetParabolaValue(float height, int time, int t)
		{
			if (time <= 0)
			{
				return 0f;
			}
			float half = time / 2f;
			float d = (t - half) / half;
			return height * (1f - d * d);
		}

		public static float GetParabolaPos(float height, int time, int t)
		{
			return GetParabolaValue(height, time, t);
		}

		//--------------------------------
		// 等減速でtimeフレーム後にdis進んで止まる初速
		//--------------------------------
		public static float SetVStop(float dis, float time)
		{
			if (time <= 0)
			{
				return dis;
			}
			return 2f * dis / time;
		}

		//--------------------------------
		// 等減速でtimeフレーム後にdis進んで止まる加速度
		//--------------------------------
		public static float SetAStop(float dis, float time)
		{
			if (time <= 0)
			{
				return 0f;
			}
			return -2f * dis / (time * time);
		}

		//--------------------------------
		// 等減速移動の各フレームの位置テーブル (0～time)
		//--------------------------------
		public static float[] SetMoveData1(float dis, int time)
		{
			float[] ret = new float[time + 1];
			float v0 = SetVStop(dis, time);
			float a = SetAStop(dis, time);
			for (int i = 0; i <= time; i++)
			{
				ret[i] = v0 * i + a * i * i / 2f;
			}
			return ret;
		}

		//--------------------------------
		// 確率配列から抽選したインデックスを返す
		//--------------------------------
		public static int GetAryRateIndex2(int[] rate)
		{
			int total = 0;
			for (int i = 0; i < rate.Length; i++)
			{
				total += rate[i];
			}
			int r = Random(total);
			for (int i = 0; i < rate.Length; i++)
			{
				if (r < rate[i])
				{
					return i;
				}
				r -= rate[i];
			}
			return rate.Length - 1;
		}

		//--------------------------------
		// 矩形同士の当たり判定
		// isInside : trueなら矩形1が矩形2の中に完全に入っている時のみ
		//--------------------------------
		public static bool ChRectHitRect(int x1, int y1, int w1, int h1, int x2, int y2, int w2, int h2, bool isInside)
		{
			if (isInside)
			{
				return x1 >= x2 && y1 >= y2 && x1 + w1 <= x2 + w2 && y1 + h1 <= y2 + h2;
			}
			return x1 < x2 + w2 && x2 < x1 + w1 && y1 < y2 + h2 && y2 < y1 + h1;
		}

		//--------------------------------
		// パラメータ値(0～999)を評価値(0～1000)に変換
		//--------------------------------
		public static int ConvertGameEva(int param)
		{
			return RateConvert(param, 0, data.BaseGameData.PARAM_MAXVALUE[0], 0, UserData.EVA_MAX, true);
		}

		//--------------------------------
		// 重ならないランダム位置の準備
		//--------------------------------
		public static void InitRandPos()
		{
			randPos_.RemoveAllElements();
			for (int y = 0; y < RANDPOS_H; y++)
			{
				for (int x = 0; x < RANDPOS_W; x++)
				{
					randPos_.AddElement(new int[]{ RANDPOS_X + x * RANDPOS_STEP + (y % 2) * RANDPOS_STEP / 2, RANDPOS_Y + y * RANDPOS_STEP / 2 });
				}
			}
		}

		//--------------------------------
		// 重ならないランダム位置を１つ取り出す
		//--------------------------------
		public static int[] GetRandPos()
		{
			if (randPos_.Size() == 0)
			{
				InitRandPos();
			}
			int index = Random(randPos_.Size());
			int[] pos = (int[])randPos_.ElementAt(index);
			randPos_.RemoveElementAt(index);
			return pos;
		}
	}
}
