namespace surface
{
	// タッチエフェクト1つ分
	public class TouchEffect
	{
		public int kind_;
		public int x_;
		public int y_;
		public int time_;
		public object obj_;
		public int[] arg_;
		public int startFrame_;

		public TouchEffect(int kind, int x, int y, int time, object obj, int startFrame)
		{
			this.kind_ = kind;
			this.x_ = x;
			this.y_ = y;
			this.time_ = time;
			this.obj_ = obj;
			this.startFrame_ = startFrame;
		}

		// 表示時間を過ぎた
		public bool IsEnd(int frame)
		{
			return frame - this.startFrame_ >= this.time_;
		}
	}
}
