namespace form
{
	// 印刷用の画面(BootForm.CreateAllClass で生成される。独自の処理は持たない)
	public class PrintForm : MyFormBase
	{
		public PrintForm() : base(6)
		{
		}

		public override string ToString()
		{
			return "PrintForm";
		}
	}
}
