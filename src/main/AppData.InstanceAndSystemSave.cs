using System;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;
using data;
using form;
using game;
using java.util;

namespace main {

// 画面(フォーム)の種類
public class FormInfo {
	public enum FormId { Boot = 0, Title = 1, Rank = 2, Sp = 3, Sub = 4, Debug = 5, Print = 6, Game = 9 }
}

// BGM の番号 (resSound_.sound の添字)
public class AppSoundInfo {
	public enum Bgm { title = 0, select = 1, halloween = 5 }
}

// 共有データ: フィールド、定数、システムセーブ、通信
public partial class AppData {

	public const int APPLI_VERSION = 1;

	// サーバ (設定 ARCADE_SERVER: この機械を指す)
	public static readonly string URL = cfg.MyConfig.URL_SERVER;
	public static readonly string SITE_URL = cfg.MyConfig.URL_SERVER + "site/";
	public string CGI_COMMON_QUERY { get { return "uid=" + sysSave_.strs[SYSSAVES_UID]; } }

	// セーブデータの大きさ (プロパティ, int, long, string, byte[])
	private const int defSaveP_ = 1, defSaveI_ = 16, defSaveL_ = 1, defSaveS_ = 1, defSaveB_ = 18;
	private const int defSysP_ = 0, defSysI_ = 16, defSysL_ = 4, defSysS_ = 12, defSysB_ = 5;
	private const int SYSSAVES_UID = 11;
	private const int RSSYS_SIZE_SYSSAME = 8192;
	// 新規ゲームの所持金
	private const long INIT_MONEY = 5000L;

	// store 0, 1 のファイル名 (store 1 の 8 番 = サウンド)
	public static readonly string[][] RSFILENAMESS = new string[][] {
		new string[] { "system", "save1", "save2", "auto1", "auto2" },
		new string[] { "", "com", "mapchip", "effect", "map", "event", "data", "title", "sound.dat", "bririlin", "tm", "gameanime", "human", "humanwoman", "clerk" } };

	// サウンド
	public static readonly int[] BGM = new int[] { 0, 1, 2, 3, 4, 5, 6 };
	public static readonly int[] SE = new int[] { 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25 };
	public static readonly int[] SHOP_SE = new int[] { 21, 22, 23 };
	public static readonly string[][] SOUND_FILENAME = new string[][] {
		new string[] { "bgm_title", "bgm_select", "bgm_tm", "bgm_event", "bgm_devel", "bgm_halloween", "bgm_night" },
		new string[] { "se_ok", "se_jingle0", "se_jingle1", "se_jingle2", "se_cancel", "se_cursor", "se_build", "se_money", "se_buzzer", "se_jingle3", "se_coin", "se_hit", "se_medal", "se_ufo", "se_door0", "se_door1", "se_door2", "se_fanfare", "se_heart" } };

	// 時間 (1日 = DAY_SECOND1 フレーム、1ヶ月 = 20日)
	public const int DAY_SECOND1 = 60;
	public const int FRAME_TIME1 = 50;
	public static readonly string[] SEASON_STR = new string[] { "春", "夏", "秋", "冬" };

	// エフェクト {種類, 移動量, 移動時間, 表示時間}
	public static readonly int[][] EFFECT_DATA = MakeEffectData();
	public static readonly int[] EFTIME_HEART = new int[] { 4, 8, 12, 16, 24 };
	public static readonly int[] EFTIME_SMOKE = new int[] { 4, 8, 12, 16 };
	private static readonly int[] EFTIME_DEVELSAT = new int[] { 6, 12, 18, 24 };
	public static float[] EFPY_HEART;
	private static readonly int[] EFF_RECOVER00_TIME = new int[] { 4, 8, 12, 16 };
	private static readonly int[] EFF_RECOVER00_SEBF = new int[] { 0, 1, 2, -1 };
	private static readonly int[] EFF_RECOVER01_TIME = new int[] { 4, 8, 12, 16 };
	private static readonly int[][] EFF_RECOVER01_POS = new int[][] { new int[] { 0, -4 }, new int[] { 0, -8 }, new int[] { 0, -12 }, new int[] { 0, -16 } };
	private static readonly int[] EFF_RECOVER02_TIME = new int[] { 4, 8, 12, 16 };
	private static readonly int[] EFF_RECOVER02_SEBF = new int[] { 0, 1, 2, 3 };
	private static readonly int[][] EFF_RECOVER02_POS = new int[][] { new int[] { 0, -4 }, new int[] { 0, -8 }, new int[] { 0, -12 }, new int[] { 0, -16 } };
	public static readonly int[][] FUKIDASHI_GENE_DATA = new int[][] { new int[] { 14, 14, 14, 14, 14, 14 }, new int[] { 0, 8, 8 } };
	public static readonly int[] BUILD_LB_FUKIDASI_HEIGHTTYPE = new int[] { 0, 0, 1, 1, 0, 1 };
	private static readonly int[] ICON_EP_LEN = new int[] { 16, 16, 16, 16, 16, 16, 16, 16 };
	private static readonly int[][] TBDATA_CONNER = new int[][] { new int[] { 0, 0, 8, 8 }, new int[] { 8, 0, 8, 8 }, new int[] { 0, 8, 8, 8 }, new int[] { 8, 8, 8, 8 } };
	private static readonly int[][] DIRECT1 = new int[][] { new int[] { 0, -1 }, new int[] { 1, 0 }, new int[] { 0, 1 }, new int[] { -1, 0 } };
	public const int EVENT_TOURNAMENT_BEFOREMORNING = 236;
	public const int EV_ATR2_EVENT = 200, EV_TM_EXHIBITIONMATCH2 = 203, EVENTIDX_THE_SECOND_DEBUT_REAL_FIRST_LINE = 204;

	// resCom_ の画像の番号
	private const int RESCOM_IMG_FUKIDASHI_BACK01 = 8, RESCOM_IMG_EFF_UP = 16, RESCOM_IMG_EFF_DOWN = 17;
	private const int RESCOM_IMG_GENERATION_CATEGORY = 18, RESCOM_IMG_GP_GETHEART = 19;

	// ソフトキーのラベル
	public static readonly string[] softLabels_ = new string[] {
		"", "決定", "はい", "戻る", "いいえ", "次へ", "前へ", "セーブ", "閉じる", "OK",
		"ｷｬﾝｾﾙ", "終了", "中止", "ｻｲﾄ", "ﾒﾆｭｰ", "情報", "一覧", "ﾋﾝﾄ", "建設", "解除",
		"移動", "情報", "開始", "購入", "雇用", "解雇", "開発", "発売", "入替", "選択",
		"確認", "追跡", "表示", "全体", "拡大", "縮小", "回転", "ｽｷｯﾌﾟ", "早送り", "ｵｰﾄ",
		"攻撃", "防御", "必殺", "降参", "再戦", "観戦", "出場", "ｴﾝﾄﾘｰ", "ﾗﾝｷﾝｸﾞ", "大会",
		"ﾎﾞｰﾅｽ", "全体", "ﾎﾞｰﾅｽ", "解雇", "入替", "入荷", "ﾘｻｲｸﾙ", "ｺｰﾅｰ", "場所", "ﾀｲﾄﾙ" };

	public static JRandom random = new JRandom();
	public static bool smallFlag;
	public static string[] talks_;

	private static AppData instance_;

	public static AppData GetInstance() {
		if (instance_ == null) {
			instance_ = new AppData();
		}
		return instance_;
	}

	// 画面
	public BootForm frmBoot_;
	public TitleForm frmTitle_;
	public GameForm frmGame_;

	// セーブ
	public Property save_;
	public Property sysSave_;
	public int currentSaveSlot_;
	public int saveLine_;
	public int errorLine;
	public int[] eventNum_;
	public string platform_ = "an";
	private int sendState_;
	private string newsName = "ｱﾐｭｰｽﾞﾒﾝﾄ通信";	// ニュースのダイアログに出す名前
	private int nowStoreIndex_;

	// リソース
	public ResourceManager resCom_, resMapChip_, resEffect_, resEvent_, resBririlin_, resTM_, resGameAnime_, resSound_, resHuman_, resHumanWoman_, resClerk_;

	// データ表
	public TMData[] tmData_;
	public TMBonusData[] tmBonusData_;
	public MapchipData[] mapchipData_;
	public BaseGameData[] baseGameData_;
	public GuestData[] guestData_;
	public ActivityData[] activityData_;
	public GenerationData[] generationData_;
	public RankUpTerm[] rankUpTerm_;
	public HscData[] hscData_;
	public ActData[] actData_;
	public AttackData[] attackData_;
	public ActChara[] actChara_;
	public ItemData[] itemData_;
	public SpCornerData[] spCornerData_;
	public EventData[] eventData_;
	public string[] manualTexts_;
	public int[] newsTypes_;
	public string[] newsTitles_;
	public string[] newsTexts_;
	public string[] eventMsgs_;

	// ゲームの状態
	public UserData udat_;
	public Map map_;
	public Mapchip[][] mapchip_;
	public int[][] mapchipRival_;
	public Camera camera;
	public Vector humans_ = new Vector();
	public Vector groups_ = new Vector();
	public Vector delayEvents_ = new Vector();
	public Vector popupMessages_ = new Vector();
	private Vector popupScriptBuffer_ = new Vector();
	private Vector effect_ = new Vector();
	private int[] effectV0_, effectA_;
	public int shopSeIndex;

	// 描画の一時領域
	public int[][][] gameObjects_ = new int[][][] { new int[0][], new int[0][], new int[0][], new int[0][] };
	public int[] gameObjectSize_ = new int[4];
	private int[] drawPopupMessage_heights = new int[32];
	private int[] ef_cpos = new int[2];
	private int[] tmpInt4_ = new int[4];
	private int[] rotatePoint_tmp = new int[2];
	private int[] getEvenlyDivisionArea_tmp_ = new int[2];
	private Image imgOutline1_, imgOutline2_;
	private Graphics graOutline1_, graOutline2_;

	private AppData() {
		instance_ = this;
		this.udat_ = UserData.GetInstance();
		this.camera = Camera.GetInstance();
	}

	private static int[][] MakeEffectData() {
		return new int[][] {
			new int[] { 1, -16, 12, 30 },	// 0 お金
			new int[] { 1, -16, 12, 30 },	// 1 お金 (ゲーム機の収入 1～7)
			new int[] { 1, -16, 12, 30 },	// 2
			new int[] { 1, -16, 12, 30 },	// 3
			new int[] { 1, -16, 12, 30 },	// 4
			new int[] { 1, -16, 12, 30 },	// 5
			new int[] { 1, -16, 12, 30 },	// 6
			new int[] { 1, -16, 12, 30 },	// 7
			new int[] { 1, -16, 12, 30 },	// 8 メダル増減
			new int[] { 1, -16, 12, 30 },	// 9 メダル
			new int[] { 0, 0, 0, 16 },	// 10 撤去の煙 (EFTIME_SMOKE)
			new int[] { 0, 0, 0, 30 },	// 11
			new int[] { 0, 0, 0, 30 },	// 12
			new int[] { 6, 0, 0, 0 },	// 13 ジャンルのフキダシ (表示時間は値)
			new int[] { 0, 0, 0, 30 },	// 14
			new int[] { 8, 0, 0, 24 },	// 15 ハート (EFTIME_HEART)
			new int[] { 1, -16, 12, 30 },	// 16 コイン
			new int[] { 9, -20, 20, 40 },	// 17 まわりに散るコイン
			new int[] { 0, 0, 0, 10 },	// 18
			new int[] { 1, -16, 12, 30 },	// 19 アイコン+値
			new int[] { 1, -16, 12, 30 },	// 20 アイコン
			new int[] { 1, 16, 12, 30 },	// 21 アイコン (SubForm)
			new int[] { 0, 0, 0, 30 },	// 22
			new int[] { 1, 16, 12, 30 },	// 23 アイコン+値 (SubForm)
			new int[] { 1, 16, 12, 60 },	// 24 UFOの景品 (人の上)
			new int[] { 1, 16, 12, 30 },	// 25 アイコン+増減値 (SubForm)
			new int[] { 0, 0, 0, 30 },	// 26
			new int[] { 10, 0, 0, 20 },	// 27 アイコン移動
			new int[] { 11, 0, 0, 0 },	// 28 アイテムの放物線移動 (時間は値)
			new int[] { 0, 0, 0, 24 },	// 29 開発の満足 (EFTIME_DEVELSAT)
			new int[] { 1, 16, 12, 30 },	// 30 スコア
			new int[] { 2, 16, 12, 30 },	// 31 右へ移動する値
			new int[] { 32, 16, 20, 20 },	// 32 放物線の値
			new int[] { 0, 0, 0, 16 },	// 33 回復 (EFF_RECOVER02_TIME)
			new int[] { 0, 0, 0, 16 },	// 34 回復 (EFF_RECOVER00_TIME)
			new int[] { 0, 0, 0, 16 },	// 35 回復 (EFF_RECOVER01_TIME)
			new int[] { 0, 0, 0, 24 },	// 36 大会の結果
			new int[] { 0, 0, 0, 18 },	// 37
			new int[] { 0, 0, 0, 16 },	// 38
			new int[] { 0, 0, 0, 6 },	// 39 大会のヒット
			new int[] { 0, 0, 0, 6 },	// 40 大会のガード
			new int[] { 0, 0, 0, 16 },	// 41 ハート獲得 (COMMON_GAME_HEARTGET_DATA)
			new int[] { 0, 0, 0, 60 },	// 42 熱中ゲージ (Human.FIREBAR_ANIME)
			new int[] { 1, -16, 12, 30 } };	// 43 数字
	}

	// max < min (要素が窓より少ないリスト) なら min
	public static int Clamp(int v, int min, int max) { v = v > max ? max : v; return v < min ? min : v; }
	public static long Clamp(long v, long min, long max) { v = v > max ? max : v; return v < min ? min : v; }
	public static int ClampMax(int v, int max) { return v > max ? max : v; }
	public static long ClampMax(long v, long max) { return v > max ? max : v; }
	public static int ClampMin(int v, int min) { return v < min ? min : v; }
	public static long ClampMin(long v, long min) { return v < min ? min : v; }

	// ソフトキー: ラベル番号 label を表示している左右のキーが押されたか
	public bool IsPushSoftLabel(int label) {
		Canvas c = Canvas.GetInstance();
		string text = softLabels_[label];
		return (c.CheckKeyPulse(CanvasKey.SOFT1) && c.GetSoftLabel(0) == text)
			|| (c.CheckKeyPulse(CanvasKey.SOFT2) && c.GetSoftLabel(1) == text);
	}

	public bool IsPushSoftLabel(int label, int key) {
		return IsPushSoftLabel(label) || Canvas.GetInstance().CheckKeyPulse(key);
	}

	public SubForm ExecEvent(int id) {
		return ExecEvent(id, null, null);
	}

	public SubForm ExecEvent(int id, string args) {
		return ExecEvent(id, args, null);
	}

	private void SetNowStoreIndex(int index) {
		this.nowStoreIndex_ = index;
	}

	// 新規ゲーム
	public void NewGame(int slot, string name) {
		this.currentSaveSlot_ = slot;
		this.sysSave_.ints[8] = slot;
		this.save_ = new Property(defSaveP_, defSaveI_, defSaveL_, defSaveS_, defSaveB_);
		this.save_.strs[0] = name;
		this.save_.lngs[0] = INIT_MONEY;
		this.eventNum_ = new int[this.eventData_.Length];
		this.save_.pros[0].ints = this.eventNum_;
		this.delayEvents_ = new Vector();
		this.popupMessages_ = new Vector();
		this.humans_ = new Vector();
		this.groups_ = new Vector();
		this.effect_ = new Vector();
		Map.CreateMap();
		this.udat_.NewGame();
		this.frmGame_.SetAllDraw();
		this.frmGame_.Update_extendMaxBuldArea();
	}

	// システムセーブ (store 0 の 0 番)
	public void InitSystemSaveData() {
		this.sysSave_ = new Property(defSysP_, defSysI_, defSysL_, defSysS_, defSysB_);
		this.sysSave_.ints[0] = APPLI_VERSION;
		this.sysSave_.ints[3] = 3;
		this.sysSave_.ints[4] = 3;
		this.sysSave_.lngs[2] = 100000L;
		// セーブなし (手動 6,7 / 中断 11,12)
		for (int i = 0; i < 2; i++) {
			this.sysSave_.ints[6 + i] = -1;
			this.sysSave_.ints[11 + i] = -1;
		}
		for (int i = 0; i < this.sysSave_.strs.Length; i++) {
			this.sysSave_.strs[i] = string.Empty;
		}
		this.sysSave_.strs[SYSSAVES_UID] = "-1";
		for (int i = 0; i < this.sysSave_.bins.Length; i++) {
			this.sysSave_.bins[i] = new byte[0];
		}
	}

	public void SaveSystem() {
		RecordStore rs = RecordStore.OpenRecordStore(0);
		try {
			rs.WriteRecord(0, this.sysSave_.ToByteArray());
		} finally {
			rs.CloseRecordStore();
		}
	}

	public bool LoadSystem() {
		try {
			byte[] b = RecordStore.ReadRecord(0, 0);
			InitSystemSaveData();
			this.sysSave_.Load(b);
			this.currentSaveSlot_ = this.sysSave_.ints[8];
			return true;
		} catch (System.Exception) {
			return false;
		}
	}

	// サーバ: 登録 (2 行目 = 最新のアプリのバージョン, 3 行目 = 登録番号)
	public byte[] CgiRegist(string uid, string type) {
		if (uid == "-1") {
			uid = this.sysSave_.strs[SYSSAVES_UID];
		}
		byte[] b = Http.Connect(URL + "regist.php?uid=" + uid + "&type=" + type, null, false);
		string[] lines = StringUtil.Split(java.lang.JString.New(b), "\n");
		if (lines.Length > 2) {
			this.sysSave_.strs[SYSSAVES_UID] = lines[2];
		}
		return b;
	}

	public byte[] CgiGetScore(string kinds) {
		return Http.Connect(URL + "getscore.php?" + CGI_COMMON_QUERY + "&kinds=" + kinds, null, false);
	}

	public byte[] CgiSetScore(int kind, long score) {
		return Http.Connect(URL + "setscore.php?" + CGI_COMMON_QUERY + "&kind=" + kind + "&score=" + score, null, false);
	}
}

}
