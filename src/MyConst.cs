// 共通の定数
public static class MyConst
{
	// キー
	public const int J_LT = 65536;		// 左
	public const int J_UP = 131072;		// 上
	public const int J_RT = 262144;		// 右
	public const int J_DW = 524288;		// 下
	public const int J_A = 1048576;		// 決定

	// ソフトラベル(AppData.softLabels_ の番号)
	public const int SL_RIGHT = 3;		// 戻る

	// 状態
	public const int ST_STOP = 0;		// 停止中(未発見)
}
