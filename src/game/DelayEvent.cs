using bririlin.unity.util;
using java.io;
using main;

namespace game
{
	//--------------------------------
	// 遅延イベント (スクリプトの「予定」で登録され、指定日数後に続きの行から実行する)
	//--------------------------------
	public class DelayEvent
	{
		public int id_;			// 遅延ID (AppData.GetDelayId)
		public int line_;		// 再開するスクリプトの行
		public int wait_;		// 待ち日数
		public int hour_;		// 実行する時刻 (-1:指定なし)
		public int date_;		// 登録した日 (save_.ints[9])
		public string args_;
		public int[] argi_;

		public DelayEvent()
		{
			hour_ = -1;
		}

		public DelayEvent(int id, int line, int wait, int hour, int date, string args, int[] argi)
		{
			id_ = id;
			line_ = line;
			wait_ = wait;
			hour_ = hour;
			date_ = date;
			args_ = args;
			argi_ = argi;
		}

		//--------------------------------
		// 実行する時になったか
		//--------------------------------
		public bool IsExec()
		{
			AppData apdat = AppData.GetInstance();
			int elapsed = apdat.save_.ints[9] - date_;
			if (elapsed < wait_)
			{
				return false;
			}
			if (elapsed == wait_ && hour_ != -1)
			{
				// 1日を24時間として現在の時刻を求める
				int hour = UserData.GetInstance().monthCnt_ % AppData.DAY_SECOND1 * 24 / AppData.DAY_SECOND1;
				return hour >= hour_;
			}
			return true;
		}

		//--------------------------------
		// スクリプトの続きを実行
		//--------------------------------
		public form.SubForm Exec()
		{
			AppData apdat = AppData.GetInstance();
			return apdat.ExecuteScript(apdat.GetDelayScript(id_), true, args_, argi_, line_);
		}

		//--------------------------------
		// 登録中の遅延イベントを調べ、時が来たものを実行 (毎フレーム)
		//--------------------------------
		public static void Update_delayEvents()
		{
			AppData apdat = AppData.GetInstance();
			for (int i = 0; i < apdat.delayEvents_.Size(); i++)
			{
				DelayEvent d = (DelayEvent)apdat.delayEvents_.ElementAt(i);
				if (d.IsExec())
				{
					apdat.delayEvents_.RemoveElementAt(i);
					d.Exec();
					return;
				}
			}
		}

		public void Serialize(OutputStream os)
		{
			StreamUtil.WriteInt(os, id_);
			StreamUtil.WriteShort(os, (short)line_);
			StreamUtil.WriteInt(os, wait_);
			StreamUtil.WriteInt(os, hour_);
			StreamUtil.WriteInt(os, date_);
			StreamUtil.WriteString(os, args_);
			if (argi_ == null)
			{
				StreamUtil.WriteShort(os, -1);
			}
			else
			{
				StreamUtil.WriteShort(os, (short)argi_.Length);
				for (int i = 0; i < argi_.Length; i++)
				{
					StreamUtil.WriteInt(os, argi_[i]);
				}
			}
		}

		public void Deserialize(InputStream stream)
		{
			id_ = StreamUtil.ReadInt(stream);
			line_ = StreamUtil.ReadShort(stream);
			wait_ = StreamUtil.ReadInt(stream);
			hour_ = StreamUtil.ReadInt(stream);
			date_ = StreamUtil.ReadInt(stream);
			args_ = StreamUtil.ReadString(stream);
			int argiCount = StreamUtil.ReadShort(stream);
			argi_ = null;
			if (argiCount >= 0)
			{
				argi_ = new int[argiCount];
				for (int i = 0; i < argiCount; i++)
				{
					argi_[i] = StreamUtil.ReadInt(stream);
				}
			}
		}
	}
}
