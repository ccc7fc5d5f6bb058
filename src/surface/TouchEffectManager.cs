using java.util;

namespace surface
{
	// タッチエフェクトの管理
	public class TouchEffectManager
	{
		public const int DEFAULT_TIME = 8;

		private static TouchEffectManager instance_;

		private Vector effects_ = new Vector();

		public static TouchEffectManager GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new TouchEffectManager();
			}
			return instance_;
		}

		public TouchEffect Add(int kind, int x, int y, int time, object obj)
		{
			int frame = form.FormManager.GetInstance().loopCounter_;
			for (int i = this.effects_.Size() - 1; i >= 0; i--)
			{
				if (((TouchEffect)this.effects_.ElementAt(i)).IsEnd(frame))
				{
					this.effects_.RemoveElementAt(i);
				}
			}
			TouchEffect effect = new TouchEffect(kind, x, y, time < 0 ? DEFAULT_TIME : time, obj, frame);
			this.effects_.AddElement(effect);
			return effect;
		}

		public void Clear()
		{
			this.effects_.RemoveAllElements();
		}
	}
}
