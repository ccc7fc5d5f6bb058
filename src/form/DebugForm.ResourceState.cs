namespace form {
	public partial class DebugForm
	{
		// データの入手状態
		static class ResourceState
		{
			public const int UNMINED = 1; // 入手済み
		}
	}
}
