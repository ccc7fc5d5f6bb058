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

		// ジングルの後に鳴らし直す BGM (なし -1) と、それまでのフレーム数
		private static int jingleBgm_ = -1, jingleWait_;

		// ジングルを鳴らす間、流れている BGM を止め、wait フレーム後にまた鳴らす
		public static void SetJingle(Sound jingle, int wait) {
			int bgm = PlayingBgm();
			if (bgm >= 0) {
				jingleBgm_ = bgm;
			}
			jingleWait_ = wait;
			AppData.GetInstance().StopBgm();
		}

		// 毎フレーム (FormManager の更新後): wait が過ぎたら止めた BGM を鳴らす (その間に別の BGM が始まっていればそのまま)
		public static void Update() {
			if (jingleBgm_ < 0 || --jingleWait_ > 0) {
				return;
			}
			if (PlayingBgm() < 0) {
				AppData.GetInstance().PlayBgm(jingleBgm_);
			}
			jingleBgm_ = -1;
		}

		// 流れている BGM の番号 (なし -1)
		private static int PlayingBgm() {
			foreach (int bgm in AppData.BGM) {
				if (AppData.GetInstance().resSound_.sound[bgm].GetState() == 2) {
					return bgm;
				}
			}
			return -1;
		}
	}

	internal static class Program {
		private static void Main(string[] args) {
			Host.Run(main.Main.Start(), Console.In, Console.Out);
		}
	}
}
