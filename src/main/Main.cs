using System;
using bririlin.unity.host;
using bririlin.unity.ui;
using form;

namespace main {

	// 起動クラス (エンジンのシーンが行っていたこと): AppData と画面を作り、BootForm を積む
	public class Main {

		public static FormManager Start() {
			AppData apdat = AppData.GetInstance();
			apdat.frmBoot_ = new BootForm();
			apdat.frmTitle_ = new TitleForm();
			apdat.frmGame_ = new GameForm();
			FormManager fm = FormManager.GetInstance();
			fm.Push(apdat.frmBoot_);
			return fm;
		}

		// ジングルを鳴らす間、流れている BGM を止める
		public static void SetJingle(Sound jingle, int wait) {
			AppData.GetInstance().StopBgm();
		}
	}

	internal static class Program {
		private static void Main(string[] args) {
			Host.Run(main.Main.Start(), Console.In, Console.Out);
		}
	}
}
