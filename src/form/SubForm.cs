/*
 * Declares the constants and per-instance state of the SubForm form class, with no methods: an
 * integer code for each kind of form held in type_, private menu ids, page and animation-step
 * numbers, layout sizes, and groups of slot indexes that each end in a _MAX count. Most groups
 * restart at 0, so the same small integer means different things in different groups and has
 * meaning only within its own group. Instance fields hold the form's selection, paging, text,
 * dialog values and the game data it shows, and dialog_, dialog2_ and subForm_ let one form hold
 * other SubForm instances. Static fields are shared by every instance.
 */
using UnityEngine;
using bririlin.unity.ui;
using bririlin.unity.m3d4.util3d;

namespace form {
public partial class SubForm : MyFormBase
{
	/// <summary>
	/// Kind codes for type_. The TYPE_ values run without a gap from TYPE_TALK at 0 to TYPE_REPORT
	/// at 110, 111 kinds in all, so the next free code is 111. Reusing a number already taken here
	/// would make two kinds impossible to tell apart in any comparison on type_.
	/// </summary>
	public const int TYPE_TALK = 0;
	public const int TYPE_DIALOG = 1;

	/// <summary>
	/// From here on the codes are menus and screens, grouped by feature. The numbering continues
	/// straight on from the dialog codes, so the blank lines only separate groups and skip no
	/// values.
	/// </summary>
	public const int TYPE_MAIN_MENU = 2;
	public const int TYPE_GAME_MENU = 3;
	public const int TYPE_ACT_MENU = 4;
	public const int TYPE_SETTING_MENU = 5;
	public const int TYPE_INFO_MENU = 6;
	public const int TYPE_SYSTEM_MENU = 7;
	public const int TYPE_EVENT = 8;
	public const int TYPE_CONFIG = 9;
	public const int TYPE_MANUAL = 10;
	public const int TYPE_SAVE = 11; // セーブデータ新規作成
	public const int TYPE_NEWS = 12; // ニュース
	public const int TYPE_WAIT = 13;
	public const int TYPE_CLEARPOINT = 14;
	public const int TYPE_ENDING = 15;
	public const int TYPE_NO_MYMENU = 16;
	public const int TYPE_SAVE_MENU = 17;
	public const int TYPE_MATCH_MENU = 18;
	public const int TYPE_DIALOG_SYSTEM = 19;

	public const int TYPE_BUILD = 20;
	public const int TYPE_DESTRUCT_DEVELGAME = 21;

	public const int TYPE_INFO_TOWN = 22;
	public const int TYPE_INFO_GUESTLIST = 23;
	public const int TYPE_INFO_GAMELIST = 24;
	public const int TYPE_INFO_INCOME = 25;
	public const int TYPE_INFO_ITEM = 26;
	public const int TYPE_INFO_GAMEMACHINE_NEW = 27;
	public const int TYPE_INFO_GAMEMACHINE_SETUP = 28;
	public const int TYPE_INFO_GAMEMACHINE_SETUP_BUNCH = 29;
	public const int TYPE_INFO_SPCORNER_TOP = 30;
	public const int TYPE_INFO_SPCORNER_DICTIONARY = 31;
	public const int TYPE_INFO_SPCORNER_CONFIRM = 32;
	public const int TYPE_INFO_SPCORNER_DISCOVER = 33;

	public const int TYPE_TM_P3_CHARASELECT = 34;
	public const int TYPE_TM_P3ENEMYINFO = 35;
	public const int TYPE_TM_TOP = 36;
	public const int TYPE_TM_P2 = 37; // 選曲
	public const int TYPE_TM = 38;
	public const int TYPE_TM_BATTLESCORE = 39;
	public const int TYPE_TM_RESULT = 40;
	public const int TYPE_TM_BONUS_LIST = 41;
	public const int TYPE_TM_BONUS_ACHIVE = 42;

	public const int TYPE_VACATION_P2_CAP = 43;
	public const int TYPE_VACATION_P2_CAP_SELE_GAME = 44;
	public const int TYPE_VACATION_P2_CAP_SELE_G = 45;
	public const int TYPE_VACATION_P2_CAP_SELE_GADD = 46;
	public const int TYPE_VACATION_P2_CAP_FINISH = 47;

	public const int TYPE_DEVEL_NV_TOP = 48;
	public const int TYPE_DEVEL_NV_SELE_DEVELOPER = 49;
	public const int TYPE_DEVEL_NV_SELE_GAME = 50;
	public const int TYPE_DEVEL_NV_SELE_ITEM = 51;
	public const int TYPE_DEVEL_NV_ANIME = 52;
	public const int TYPE_DEVEL_NV_ANIME_ITEM = 53;
	public const int TYPE_DEVEL_NV_NEWGAME = 54;
	public const int TYPE_DEVEL_NV_DEVELSTART = 55;
	public const int TYPE_DEVEL_NV_PARAMUP = 56;
	public const int TYPE_DEVEL_NV_PARAMUP2 = 57;
	public const int TYPE_DEVEL_NV_LOCATIONTEST = 58;
	public const int TYPE_DEVEL_NV_COMPLETE = 59;

	public const int TYPE_APLAN_TOP_NEWVER = 60;
	public const int TYPE_APLAN_TOP_NEWVER_P2 = 61;
	public const int TYPE_APLAN_TOP_FINISH = 62;

	public const int TYPE_VACATION_TOP = 63;

	public const int TYPE_ASSO_CHALLENGE_TOP = 64;
	public const int TYPE_ASSO_CHALLENGE = 65;
	public const int TYPE_ASSO_CHALLENGE_P2 = 66;
	public const int TYPE_ASSO_CHALLENGE_ANIME_NEWVER = 67;
	public const int TYPE_ASSO_CHALLENGE_BONUS = 68;

	public const int TYPE_AS_RANKUP_TOWN = 69;
	public const int TYPE_AS_RANKUP_TOWN_ANIME = 70;
	
	public const int TYPE_GAMEROOM2_TOP = 71;
	public const int TYPE_GAMEROOM2_SELE_GAME = 72;
	public const int TYPE_GAMEROOM2_SELE_GUEST = 73;
	public const int TYPE_GAMEROOM2_SELE_GUESTADD = 74;
	public const int TYPE_GAMEROOM2_FINISH = 75;
	public const int TYPE_GAMEROOM2_FINISH_BONUS = 76;

	public const int TYPE_MANYAPPEAHUMAN = 77;
	public const int TYPE_GETGUEST_CAP_FINISH = 78;
	public const int TYPE_GETGUEST_POPULAR_BUILD = 79;

	public const int TYPE_CHARA_INFO = 80;
	public const int TYPE_CHARA_INFO_ITEMSELECT = 81;
	public const int TYPE_CHARA_INFO_ITEMSELECT_UFO = 82;
	public const int TYPE_CHARA_INFO_FAVORGAME_LIST = 83;
	public const int TYPE_CHARA_INFO_GOODFRIEND_LIST = 84;

	public const int TYPE_CLERK_MANAGE = 85;
	public const int TYPE_CLERK_INFO_RECRUIT = 86;
	public const int TYPE_CLERK_INFO2 = 87;

	public const int TYPE_TENANT_INFO_NEWVER = 88;
	public const int TYPE_TENANT_INFO_ITEMSELECT_UFO = 89;
	public const int TYPE_TENANT_SETUP_CHANGE = 90;

	public const int TYPE_SHOPPING_TOP = 91;
	public const int TYPE_SHOPPING_ITEMSELECT = 92;
	public const int TYPE_SHOPPING_ITEMSELECT2 = 93;
    
	public const int TYPE_NEWGAME = 94;

	public const int TYPE_GET_OBJ = 95;
	public const int TYPE_GET_OBJ_FROM_CHARA = 96;
	public const int TYPE_GET_OBJ_FROM_AWARD = 97;
	public const int TYPE_GET_OBJ_FROM_AWARD_MANY = 98;
	public const int TYPE_GET_OBJ_FROM_TMAWARD = 99;
	public const int TYPE_GET_OBJ_FROM_HSC = 100;
	public const int TYPE_GET_OBJ_TOGATHER = 101;
	public const int TYPE_GET_OBJ_KUMAX = 102;
	public const int TYPE_GET_OBJ_WIN = 103;

	public const int TYPE_BEFRIEND_ACTIVITY = 104;
	public const int TYPE_BEFRIEND5 = 105;
	public const int TYPE_BEFRIEND10 = 106;
	public const int TYPE_GENERATION_BONUSUP = 107;

	public const int TYPE_GENERATION_ALLINFO = 108;

	public const int TYPE_CHANGE_MAINFORM = 109;

	public const int TYPE_REPORT = 110;
	
	/// <summary>
	/// Private menu entry ids, 0 through 48 with no gap, including the two debug entries at 47 and
	/// 48. Being private constants, they can be used only inside SubForm.
	/// </summary>
	const int MENU_BUILD = 0;
	const int MENU_TM = 1;
	const int MENU_GAME = 2;
	const int MENU_ACT = 3;
	const int MENU_GUEST = 4;
	const int MENU_DEVELOP = 5;
	const int MENU_MAKER = 6;
	const int MENU_ACTIVITY = 7;
	const int MENU_ACCOCIATION = 8;
	const int MENU_INFO = 9;
	const int MENU_SYSTEM = 10;
	const int MENU_TM_RANKING = 11;
	const int MENU_GAME_GAMEMACHINE = 12;
	const int MENU_GAME_GAMEMACHINE_SETUP = 13;
	const int MENU_GAME_DEVELOP = 14;
	const int MENU_GAME_INVENSION = 15;
	const int MENU_GAME_GAMEDAY = 16;
	const int MENU_GAME_ROOM = 17;

	const int MENU_GUEST_CLASSUP = 18;
	const int MENU_GUEST_EQUIP = 19;
	const int MENU_GUEST_CHALLENGE = 20;	

	const int MENU_ACT_RIVAL = 21;
	const int MENU_ACT_ACTIVITYPLAN = 22;
	const int MENU_ACT_SHOP = 23;
	const int MENU_ACT_ASSOCIATION = 24;
	const int MENU_ACT_CLERK = 25;
	const int MENU_ACT_DEVELOP = 26;
	const int MENU_ACT_TOURNAMENT = 27;
	const int MENU_ACT_EVENT = 28;
	const int MENU_ACT_CANGE_SETTING = 29;
	const int MENU_SHOP = 30;
	const int MENU_TOURNAMENT = 31;
	
	const int MENU_INFO_TOWN = 32;
	const int MENU_INFO_GAMELIST = 33;
	const int MENU_INFO_INCOME = 34;
	const int MENU_INFO_ITEMLIST = 35;
	const int MENU_INFO_CLERKLIST = 36;
	const int MENU_INFO_GUESTLIST = 37;
	const int MENU_INFO_SPCORNER = 38;
	
	const int MENU_SAVE = 39;
	const int MENU_CONFIG = 40;
	const int MENU_TUTORIAL = 41;
	const int MENU_RANKING = 42;
	const int MENU_EXIT = 43;
	const int MENU_CONTINUE = 44;
	const int MENU_NEWGAME = 45;
	const int MENU_DELETE = 46;


	//**** DEBUG

	const int MENU_DEBUG_MATCH_WIN = 47;
	/// <summary>
	/// This is the last menu id, so the next free one is 49.
	/// </summary>
	const int MENU_DEBUG_MATCH_LOSE = 48;

	/// <summary>
	/// Two labels held in one string and separated by a tab character, not by separate array
	/// elements.
	/// </summary>
	public const string BUTTONSTR_HAI_IIE = "はい\tいいえ";
	
	public const int CHARAINFO_CHASE_NG = 0;
	public const int CHARAINFO_CHASE_OK = 1;
	public const int PAGEVIEW_NONE = 0; // ページビューの見ないための鉄板
	public const int PAGEVIEW_GUEST_APPEAR = 1; // ゲストの出現状況をみる
	public const int PAGEVIEW_GUEST_FINDDATA = 2; // ゲストの出現状況をパラメータ絞込みしてみる

	/// <summary>
	/// EVENT_END at 3 equals the count of the three event kinds before it, so it can bound a loop
	/// over them or size an array for them.
	/// </summary>
	public const int EVENT_HAPPY = 0;
	public const int EVENT_UNHAPPY = 1;
	public const int EVENT_SPECIAL = 2;
	public const int EVENT_END = 3;

	const int NEWS_LINES = 6;

	public const int DIALOGID_CLERKRECRUIT_EMPLOY = 0;
	public const int DIALOGID_CLERKRECRUIT_STOP = 1;

	/// <summary>
	/// Talk kinds 0 through 3. These numbers overlap the TYPE_ and EVENT_ values, so they mean
	/// something only where a talk kind is expected.
	/// </summary>
	public const int TALK_TYPE_SPCHARA = 0;
	public const int TALK_TYPE_CHARA = 1;
	public const int TALK_TYPE_MAKER = 2;
	public const int TALK_TYPE_TM = 3;

	/// <summary>
	/// Default window sizes as width and height pairs that share a suffix. Suffixes 1, 2, 3, 6, 7
	/// and 8 are defined. Sizes 3 and 6 have the same width, 228, but different heights, 204 and
	/// 176.
	/// </summary>
	public const int DEF_WSIZE_W1 = 220;
	public const int DEF_WSIZE_H1 = 168;
	public const int DEF_WSIZE_W2 = 110;
	public const int DEF_WSIZE_H2 = 80;
	public const int DEF_WSIZE_W3 = 228;
	public const int DEF_WSIZE_H3 = 204;
	public const int DEF_WSIZE_W6 = 228;
	public const int DEF_WSIZE_H6 = 176;
	public const int DEF_WSIZE_W7 = 220;
	public const int DEF_WSIZE_H7 = 186;
	public const int DEF_WSIZE_W8 = 232;
	public const int DEF_WSIZE_H8 = 189;

	/// <summary>
	/// A private bound of 3, written the same way as EVENT_END, after a set numbered from 0.
	/// </summary>
	const int BCATEGORY_END = 3;

	/// <summary>
	/// Slot indexes 0 through 5 of a buy meter record. BUYMETER_MAX is 6 because six slots are
	/// used; an array with fewer elements throws IndexOutOfRangeException once BUYMETER_PHASECNT is
	/// used as an index.
	/// </summary>
	public const int BUYMETER = 0;
	public const int BUYMETER_LV = 1;
	public const int BUYMETER_ADD = 2;
	public const int BUYMETER_ADD_STOCK = 3;
	public const int BUYMETER_PHASE = 4;
	public const int BUYMETER_PHASECNT = 5;
	public const int BUYMETER_MAX = 6;

	/// <summary>
	/// Buy phases in order from 0 to 4. The digit after BUYPHASE_ is not the value:
	/// BUYPHASE_1_UPEF_WAIT is 2 because BUYPHASE_0_WAIT already took 1.
	/// </summary>
	public const int BUYPHASE_0_NORMAL = 0;
	public const int BUYPHASE_0_WAIT = 1;
	public const int BUYPHASE_1_UPEF_WAIT = 2;
	public const int BUYPHASE_2_CNTANIME = 3;
	public const int BUYPHASE_3_END_WAIT = 4;
	public const int BUYSPEED = 50;

	public const string HISHOKO_NAME = "世田谷ヒカリ";
	public const string PUMPKIN_NAME = "ﾊﾟﾝﾌﾟｷﾝ商会";
	public const string KUMAX_NAME = "クマックス";
	public const string AWARD_NAME = "日本ｹﾞｰｾﾝ協議会";

	/// <summary>
	/// Kinds of obtained object, 0 through 12. ITEMGETTYPE_MAX at 13 counts them for loops and
	/// array sizes.
	/// </summary>
	public const int ITEMGETTYPE_MONEY = 0;
	public const int ITEMGETTYPE_GUEST = 1;
	public const int ITEMGETTYPE_CLERK = 2;
	public const int ITEMGETTYPE_GAMEMACHINE = 3;
	public const int ITEMGETTYPE_ITEM = 4;
	public const int ITEMGETTYPE_GAMEDEVELKIT = 5;
	public const int ITEMGETTYPE_GAMEMACHINEMOVE = 6;
	public const int ITEMGETTYPE_POPULAR = 7;
	public const int ITEMGETTYPE_HEART = 8;
	public const int ITEMGETTYPE_DEVEL = 9;
	public const int ITEMGETTYPE_ACTIVITY = 10;
	public const int ITEMGETTYPE_UNIFORM = 11;
	public const int ITEMGETTYPE_SPCORNER = 12;
	public const int ITEMGETTYPE_MAX = 13;

	/// <summary>
	/// Bounds of 100 and 200 for a gather animation time. The static DUNGEONGATHER_ANIME_TIME field
	/// further down is a separate mutable value, and nothing declared here ties it to these bounds.
	/// </summary>
	public const int DUNGEONGATHER_ANIME_TIME_MIN = 100;
	public const int DUNGEONGATHER_ANIME_TIME_MAX = 200;
	public const int DUNGEON_NAMETIME = 10;
	public const int EVENTMSG_ANIME_TIME = 40;
	public const int EVENT_GAMEPARTY_BARTIME = 80;
	public const int EVENT_GAMEROOM_BARTIME = 130;



	int err_line = 0;

	//====================
	// ユーザー数量
	//====================
	game.UserData udat_;


	/// <summary>
	/// Starts at -1, outside the 0 to 110 range of the TYPE_ codes, so a form whose kind has not
	/// been set matches none of them.
	/// </summary>
	public int type_ = -1; // フォームの種類
    int scrollValue_;
    int old_scrollValue_;
	public bool untilActiveHide_ = false;
	public int select_ = -1; // 選択モジュールの性格を決めている
	/// <summary>
	/// Starts at -1 like select_, so the two compare equal before anything is chosen.
	/// </summary>
	public int oldSelect_ = -1;
	int x_;
	int y_;
	int loopCounter_;
	public int frame_; // タブメニュー内の頁
	public int frame2_; // タブメニュー内モード切替

	/// <summary>
	/// Null until assigned, so any reader has to allow for a missing name.
	/// </summary>
	string name_ = null;

	bririlin.unity.ui.TextLayout textLay_;

	int[][] menus_;


	string[] selectButtons_; // 文字列ボタンの構成に使っていた

	//====================
	// DIALOG
	//====================
	public int value1_; // DIALOGや処理の冗長性を高めたい
	/// <summary>
	/// General-purpose integers beside value1_. No fixed meaning is declared for them, and all
	/// start at 0.
	/// </summary>
	public int value2_;
	public int value3_;
	public int value4_;


	//====================
	// TALK 会話フォーム
	//====================
	string text_;
	public string[] textAry_;
	int textIdx_;
	public int eventPage_;
	public int eventId_;
	int pagesNum_;
	/// <summary>
	/// Pairs with old_page_. Both start at 0, so they compare equal until page_ changes.
	/// </summary>
	public int page_;
	public int old_page_;	
    public int page2_;
    /// <summary>
    /// A mode value and its counter, both starting at 0.
    /// </summary>
    public int mode_;
    public int modeCnt_;
    
    public int humanCharaType_;
    public int humanCharaIndex_;
	/// <summary>
	/// Child forms of the same SubForm class, so one form can hold up to two dialogs and one
	/// further sub form at a time. Each is null until assigned.
	/// </summary>
	SubForm dialog_;
	SubForm dialog2_;
	SubForm subForm_;

	public game.DelayEvent delayEvent_;
	string talkArg_;
	
	int nextIndex_;

	/// <summary>
	/// References to the game and data objects that a form works with. None is assigned here, so
	/// all start null, and a form kind can only rely on the ones that were actually set for it.
	/// </summary>
	public game.Human chara_;
	public data.GuestData guestData_;
	public game.GameMachine gameMachine_;
	public data.BaseGameData baseGameData_;
	public data.GameData gameData_;
	public data.ActivityData activityData_;
	public data.HscData hscData_;
	public data.ItemData itemData_;
	public data.TMData tmData_;
	public data.TMBonusData tmBonusData_;
	public data.SpCornerData spCornerData_;


	//====================
	// GET_OBJ アイテムGET
	//====================
	public int getObjType_;
	/// <summary>
	/// Values that go with getObjType_, whose ITEMGETTYPE_ codes run from 0 to 12. All start at 0.
	/// </summary>
	public int getObjValue_;
	public int getObjValue2_;
	public int getObjFromDataId_; // キャラクター経由の「もらう」のときのキャラID

	public int presentEva_;
	public string presentMsg_;


	//====================
	// WIN_MEDALLIST
	//====================
	public bool firstMedalList = false;
    /// <summary>
    /// Both flags start false.
    /// </summary>
    public bool changeName = false;
	
	public int[][] hscValue_;

	// BUILD
	public int charaInfoChase_;

	/// <summary>
	/// Defaults to 0, which is the value of PAGEVIEW_NONE.
	/// </summary>
	public int pageView_;

	int[] eventIds_;
	string[] eventTexts_;	
	int jingle_;
	int saveState_;
	public int arg1_;
	public int arg2_;
	public int wait_;

	int inputFig_;

	/// <summary>
	/// Static and mutable, so these are shared by every SubForm instance. A change made while one
	/// form runs is seen by all the others, including the forms held in dialog_ and subForm_.
	/// </summary>
	public static int DUNGEONGATHER_ANIME_TIME;
	public static int DUNGEONGATHER_ANIME_END;
	public static int dungen_nameCnt;
	public static int dungen_listCnt;

	public java.util.Vector[] buildList_; // ビルド時メニュー表示
	public int[] buy_;

	/// <summary>
	/// Three general vectors and an array of them. None is created when declared, so all are null
	/// until assigned.
	/// </summary>
	public java.util.Vector ary1;
	public java.util.Vector ary2;
	public java.util.Vector ary3;
	public java.util.Vector[] arys;

	public int[][][] highScoreAry_;

	/// <summary>
	/// Scratch int arrays that are null until allocated. workI2_ is jagged, so each of its rows has
	/// to be allocated separately.
	/// </summary>
	public int[] workI_;
	public int[][] workI2_;

	public int twoFaceChara1_;
	public int twoFaceChara2_;

	public int questCommentIndex_;

	public float makerArea_cameraPx = 0; // IMPORTENT: Debugで保存できないので、アプリ起動中格納する形とする
	/// <summary>
	/// The current user position and the previous one, both starting at 0, so they match until the
	/// position changes.
	/// </summary>
	public int makerArea_userPx = 0;
	public int makerArea_userPxOld = 0;

	/// <summary>
	/// Static and null until assigned, and shared by all instances.
	/// </summary>
	public static int[][] MAKERAREA_POS_OFF;
	public const int MAKERAREA_MODE_SELECT = 0;
	public const int MAKERAREA_MODE_MOVE_PAGE = 1;
	public const int MAKERAREA_MODE_MOVE_SELECT = 2;

	/// <summary>
	/// Widths of 180 and 80 and an offset of -30. The private MAKER_TEMP_ margins and width between
	/// them can be used only inside SubForm.
	/// </summary>
	public const int MAKERAREA_ONE_W = 180;
	public const int MAKERAREA_BACK_W = 80;
	const int MAKER_TEMP_MA1 = 5;
	const int MAKER_TEMP_MA2 = 2;
	const int MAKER_TEMP_W = 57;
	public const int MAKERAREA_USER_AX = -30;


	public const int INFO_GAMEMACHINE_TOPINDEX = 999; // アイテム画面の上にゲーム機が選ばれた
	/// <summary>
	/// The INFOGM_ codes jump from 1 to 99, and INFOGM_SIGNTIME is a separate value of 16. They are
	/// labels, not a contiguous range that could size an array.
	/// </summary>
	public const int INFOGM_INCOME = 0;
	public const int INFOGM_POPULAR = 1;
	public const int INFOGM_DIFFICULT = 99;
	public const int INFOGM_SIGNTIME = 16;
	
	/// <summary>
	/// Slot indexes 0 to 2 of a three-int record, with HIGHSCORE_MAX at 3. The two DATATYPE_ codes
	/// reuse the values 0 and 1.
	/// </summary>
	public const int HIGHSCORE_DATATYPE = 0;
	public const int HIGHSCORE_DATAINDEX = 1;
	public const int HIGHSCORE_SCORE = 2;
	public const int HIGHSCORE_MAX = 3;
	public const int HIGHSCORE_DATATYPE_GUEST = 0;
	public const int HIGHSCORE_DATATYPE_NPC = 1;

	public bririlin.unity.m3d4.util3d.Vector3D wm_cameraPos_;
	public bririlin.unity.m3d4.util3d.Vector3D wm_cursorPos_;
	public bririlin.unity.m3d4.util3d.Vector3D wm_cursorGoalPos_;

	public int udArrowCnt;

	// ワールドマップのカメラの位置計算
	const int WORLDMAP_OX = 77;
	/// <summary>
	/// World map geometry: a 163 by 163 region at offset 77, 24 inside a 240 by 240 image. The
	/// region's right edge lands at 77 + 163 = 240, exactly the image edge, and its bottom at 24 +
	/// 163 = 187.
	/// </summary>
	const int WORLDMAP_OY = 24;
	const int WORLDMAP_W = 163;
	const int WORLDMAP_H = 163;
	const int WORLDMAP_IMGW = 240;
	const int WORLDMAP_IMGH = 240;
	const int WORLDMAP_CENTER_PX = 164;
	const int WORLDMAP_CENTER_PY = 130;

	public const int GSET_W = 186;
	
	/// <summary>
	/// Slot indexes 0 to 5 of a six-int record, with CAPARY_MAX at 6. CAP_JAMP_DIS is a distance,
	/// not a slot.
	/// </summary>
	public const int CAPARY_JAMPSTART_CNT = 0;
	public const int CAPARY_VAEVENT_DATA = 1;
	public const int CAPARY_VAEVENT_VALUE = 2;
	public const int CAPARY_VAEVENT_VALUE2 = 3;
	public const int CAPARY_VAEVENT_FIRE_UP = 4;
	public const int CAPARY_VAEVENT_IS_FIRE = 5;
	public const int CAPARY_MAX = 6;
	public const int CAP_JAMP_DIS = 10;

	/// <summary>
	/// A two-slot record with HSCARY_MAX at 2. It is followed by a Y position and by an effect
	/// distance and time, each 10.
	/// </summary>
	public const int HSCARY_EFFSTART_CNT = 0;
	public const int HSCARY_SCORE = 1;
	public const int HSCARY_MAX = 2;
	public const int HSCPOS_Y = 123;
	public const int HSCEFF_DIS = 10;
	public const int HSCEFF_TIME = 10;

	/// <summary>
	/// A nine-slot record, HSC_DISP through HSC_IS_FIRE at 0 to 8, with HSC_MAX at 9.
	/// HSC_GETSCORENUM is a separate count of 5, not a slot index.
	/// </summary>
	public const int HSC_DISP = 0;
	public const int HSC_DISPGOAL = 1;
	public const int HSC_GOAL = 2;
	public const int HSC_FUKIDASHI_START = 3;
	public const int HSC_FUKIDASHI_END_DATA = 4;
	public const int HSC_FUKIDASHI_END_INDEX = 5;
	public const int HSC_CONDITION = 6;
	public const int HSC_FACEICON = 7;
	public const int HSC_IS_FIRE = 8;
	public const int HSC_MAX = 9;
	public const int HSC_GETSCORENUM = 5;
	
	/// <summary>
	/// A two-slot record with GRARY_EFF_MAX at 2.
	/// </summary>
	public const int GRARY_EFFSTART_CNT = 0;
	public const int GRARY_EFF_VALUE = 1;
	public const int GRARY_EFF_MAX = 2;

	public const int BUILDROTATE_ARROWTIME = 6;	
	public const int BUILDROTATE_ARROWTIME_UPDOWN = 6;
	
	public const int TR_DIS = 100; // この移動を20フレームで
	/// <summary>
	/// Spreading TR_DIS evenly over these frames gives 100 / 20 = 5 per frame.
	/// </summary>
	public const int TR_MOVETIME = 20;	
	public const int TRCX = 137;
	public const int TRCY = 130;
	public const int TRW = 14;
	public const int TRH1 = 13;
	public const int TRH2 = 5;

	// 移動記録
	public const int TRUIDX_PX = 0;
	/// <summary>
	/// A five-slot movement record, PX through DIRECT at 0 to 4, with TRUIDX_MAX at 5.
	/// </summary>
	public const int TRUIDX_PY = 1;
	public const int TRUIDX_DATA = 2; // 汎用増減値
	public const int TRUIDX_CHARATYPE = 3;
	public const int TRUIDX_DIRECT = 4;
	public const int TRUIDX_MAX = 5;
	private const int HSCGATHER_ONETIME = 5;
	private const int HSCGATHER_ONEWAIT = -3;


	/// <summary>
	/// The score fields are long, so they hold values past the int limit of 2,147,483,647 without
	/// overflowing.
	/// </summary>
	public int clearPoint_mode;
	public int clearPoint_cnt;
	public int clearPoint_index;
	public long clearPoint_score;
	public long clearPoint_highScore;
	public long clearPoint_highScore_disp;
	/// <summary>
	/// Also a long, starting at 0.
	/// </summary>
	public long touchInvalidTime_;

	public const int TEST_BUILDROTATE_MODE = 1;
	public const int TEST_BUILDLST_MODE = 1;

	public const int YOKOLINE_CENTERMA = 4;
	public const int YOKOLINE_CENTERMA2 = 4;

	public const int ADD_LIST_W = 40;
	public const int ADD_TSIZE = 30; // リストの下限

	public const int UPARROW_ADDH = -10;

	/// <summary>
	/// Result animation steps in order from 0 to 5.
	/// </summary>
	public const int ANMEDEVELRESULT_00_WAIT = 0;
	public const int ANMEDEVELRESULT_01_FLASH = 1;
	public const int ANMEDEVELRESULT_02_ADDDISPWAIT = 2;
	public const int ANMEDEVELRESULT_03_WAIT = 3;
	public const int ANMEDEVELRESULT_04_SCROLL = 4;
	public const int ANMEDEVELRESULT_05_WAIT = 5;

	/// <summary>
	/// Shop item pages 0 to 3. PAGE_SHOPITEM_P99_MAX is 4, not 99, and counts those four pages.
	/// </summary>
	public const int PAGE_SHOPITEM_P00_CRANE1 = 0;
	public const int PAGE_SHOPITEM_P01_CRANE2 = 1;
	public const int PAGE_SHOPITEM_P02_DEVEL1 = 2;
	public const int PAGE_SHOPITEM_P03_DEVEL2 = 3;
	public const int PAGE_SHOPITEM_P99_MAX = 4;
	
	public bool isConfirm_;	

	public const int ANIME_RECYCLE_P00_WAIT = 0;
	public const int ANIME_RECYCLE_P01_SATEFF = 1;
	public const int ANIME_RECYCLE_P02_WAIT = 2;
	public const int ANIME_RECYCLE_P03_SCROLL = 3;
	public const int ANIME_RECYCLE_P04_WAIT = 4;
	public const int C_WAIT = 15; // ジングル演出の風味

	/// <summary>
	/// Static help message state shared across instances. The count starts at -1 rather than 0.
	/// </summary>
	public static int shopMode_helpMsgCnt = -1;
	public static int shopMode_helpMsg_itemId;
	public static int shopMode_helpMsg_price;
	public static int shopMode_helpMsg_num;

	public bool isRecycle_;

	public int hscPlayNum_;

	/// <summary>
	/// Clear point steps 0 to 7 in name order, ending at CLEARPOINT_MODE_END.
	/// </summary>
	public const int CLEARPOINT_MODE_INIT = 0;
	public const int CLEARPOINT_MODE_NAME = 1;
	public const int CLEARPOINT_MODE_CPOINT = 2;
	public const int CLEARPOINT_MODE_SCORE = 3;
	public const int CLEARPOINT_MODE_HIGHSCORE = 4;
	public const int CLEARPOINT_MODE_NEXT = 5;
	public const int CLEARPOINT_MODE_RESULT = 6;
	public const int CLEARPOINT_MODE_END = 7;

	/// <summary>
	/// Private character ids numbered differently from the public SPCHARA_ID_ and EVENTCHARA_ID_
	/// sets below. The pumpkin stem is 2 here and 3 in each of the other two sets, so an id from
	/// one set cannot stand in for another.
	/// </summary>
	const int SPCHARA_HISHO = 0;
	const int SPCHARA_PRESIDENT = 1;
	const int SPCHARA_PUMPKIN = 2;

	/// <summary>
	/// Icon ids from 0 to 42 with no gaps.
	/// </summary>
	public const int ICON_MENU = 0;
	public const int ICON_ITEM = 1;
	public const int ICON_ITEM_BACK = 2;
	public const int ICON_ITEM_DATA = 3;
	public const int ICON_BACK = 4;
	public const int ICON_PRIZE = 5;
	public const int ICON_GENRE = 6;
	public const int ICON_GAMEROOT = 7;
	public const int ICON_GENERATION = 8;
	public const int ICON_GENDER = 9;
	public const int ICON_INSPIRE = 10;
	public const int ICON_NICO = 11;
	public const int ICON_TM_PLAYER_1P = 12;
	public const int ICON_TM_PLAYER_1P_FRAME = 13;
	public const int ICON_TM_PLAYER_2P = 14;
	public const int ICON_TM_PLAYER_2P_FRAME = 15;
	public const int ICON_TM_PLAYERYARARE_1P = 16;
	public const int ICON_TM_PLAYERYARARE_2P = 17;
	public const int ICON_STATUS = 18;
	public const int ICON_GUESTPARAM = 19;
    public const int ICON_CHECK = 20;
    public const int ICON_ACTIVITYSET = 21;
    public const int ICON_ACTIVITY_EVENT = 22;
    public const int ICON_RANK = 23;
	public const int ICON_CHARA = 24;
	public const int ICON_CHARA_LEFT = 25;
	public const int ICON_CHARA_QUESTION = 26;
	public const int ICON_EVENTCHARA = 27;
	public const int ICON_HEART = 28;
	public const int ICON_SECRET = 29;
	public const int ICON_ACTIVITY = 30;
	public const int ICON_MONEY = 31;
	public const int ICON_TROPHY = 32;
	public const int ICON_TROPHY01 = 33;
	public const int ICON_SIGN_MINI = 34;
	public const int ICON_SIGN_MINI2 = 35;
	public const int ICON_SIGN_MINI3 = 36;
	public const int ICON_SIGN_MINI4 = 37;
	public const int ICON_BUILD_TAB02 = 38;
	public const int ICON_STOREPOPULAR = 39;
	public const int ICON_DEVEL = 40;
	public const int ICON_OKNG = 41;
	public const int ICON_QUESTION = 42;
	

	public const int ICONIDX_STA_HEART = 0;
	public const int ICONIDX_STA_FLAG = 1;
	public const int ICONIDX_STA_DEVEL = 2;
	public const int ICONIDX_STA_EXP = 3;
	public const int ICONIDX_STA_CHARM = 4;
	public const int ICONIDX_STA_DIFFICULT = 5;
	public const int ICONIDX_STA_QUALITY = 6;
	/// <summary>
	/// Shares the value 4 with ICONIDX_STA_CHARM, so both names pick the same index, and they
	/// cannot appear as separate case labels in one switch.
	/// </summary>
	public const int ICONIDX_STA_ATTRACT = 4;
	public const int ICONIDX_STA_QUESTION = 7;	
	public const int ICONIDX_STA_UPKEEP = 8;



	/// <summary>
	/// Nine ids from 0 to 8.
	/// </summary>
	public const int SPCHARA_ID_HISHO = 0;
	public const int SPCHARA_ID_HISHO2 = 1;
	public const int SPCHARA_ID_PRESIDENT = 2;
	public const int SPCHARA_ID_PUMPKIN = 3;
	public const int SPCHARA_ID_AWARD = 4;
	public const int SPCHARA_ID_MINI_AWARD = 5;
	public const int SPCHARA_ID_MINI_HISHO = 6;
	public const int SPCHARA_ID_MINI_PRESIDENT = 7;
	public const int SPCHARA_ID_TM_PRESENTER = 8;

	public const int SPCHARA_SEB_TATI = 0;
	public const int SPCHARA_SEB_GLAD = 1;
	public const int SPCHARA_SEB_SAD = 2;
	public const int SPCHARA_SEB_PASS = 3;
	public const int SPCHARA_SEB_LEFTMOVE = 4;


	public const int EVENTCHARA_ID_PRESIDENT = 0; // 特殊キャラ
	public const int EVENTCHARA_ID_HISHO = 1;
	public const int EVENTCHARA_ID_AWARD = 2;
	public const int EVENTCHARA_ID_PUMPKIN = 3;
	public const int EVENTCHARA_ID_KUMAX = 4;

    public const int EVENTCHARA_SEB_MOVE = 0; // 演出の中身
	public const int EVENTCHARA_SEB_OVATION = 1;
	public const int EVENTCHARA_SEB_PASS = 2;
	public const int EVENTCHARA_SEB_CHEER = 3;
	public const int EVENTCHARA_SEB_GLAD = 4;
	public const int EVENTCHARA_SEB_SAD = 5;

	public const string TBMODE_HELPMSG_WELCOME = "いらっしゃいませ";
	public const string TBMODE_HELPMSG_ALLWAYS = "まいどあり!";


    /// <summary>
    /// A two-slot effect record with EFFDATA_MAX at 2.
    /// </summary>
    public const int EFFDATA_STATE = 0;
    public const int EFFDATA_STATECNT = 1;
    public const int EFFDATA_MAX = 2;
	
    /// <summary>
    /// A six-slot value record with EFFVALUE_MAX at 6, followed by a three-slot meter record with
    /// EFFMETER_MAX at 3. Both layouts count from 0, so the same index names a different field in
    /// each.
    /// </summary>
    public const int EFFVALUE_VALUE = 0;
    public const int EFFVALUE_VALUE_START = 1;
    public const int EFFVALUE_VALUE_GOAL = 2;
    public const int EFFVALUE_ADD = 3;
    public const int EFFVALUE_VALUE_DISP = 4;
    public const int EFFVALUE_EFFVALUE = 5;
    public const int EFFVALUE_MAX = 6;
    public const int EFFMETER_VALUE = 0;
    public const int EFFMETER_VALUESUM = 1;
    public const int EFFMETER_LV = 2;
    public const int EFFMETER_MAX = 3;

    /// <summary>
    /// Effect states in order from 0 to 6, ending at EFFDATASTATE_6_FINISH.
    /// </summary>
    public const int EFFDATASTATE_0_NONE = 0;
    public const int EFFDATASTATE_1_WAIT = 1;
    public const int EFFDATASTATE_2_ADD = 2;
    public const int EFFDATASTATE_3_WAIT = 3;
    public const int EFFDATASTATE_4_CNTANIME = 4;
    public const int EFFDATASTATE_5_WAIT = 5;
    public const int EFFDATASTATE_6_FINISH = 6;

    public const int EFFADD_WAIT = 8;
    public const int EFFADD_JAMP_TIME = 10;
    public const int EFFADD_JAMP_DIS = 6;

    /// <summary>
    /// Bounds for the count animation time, from 10 to 45.
    /// </summary>
    public const int EFFCNTANIME_TIME_MIN = 10;
    public const int EFFCNTANIME_TIME_MAX = 45;
    
    public const int METERUPDATE_MODE_ACTIVITY = 0;
    public const int METERUPDATE_MODE_DEVEL = 1;

    /// <summary>
    /// Seven indexes from 0 to 6 with no _MAX declared beside them, so an array used with them
    /// needs at least 7 elements.
    /// </summary>
    public const int EFFVP_OX = 0;
    public const int EFFVP_OY = 1;
    public const int EFFVP_LINEH = 2;
    public const int EFFVP_OX_NOW = 3;
    public const int EFFVP_OX_ADD = 4;
    public const int EFFVP_METER_OX = 5;
    public const int EFFVP_METER_INDEX = 6;
    
    /// <summary>
    /// Effect arrays that are null until allocated. effValue_ and effMeter_ are jagged, so each of
    /// their rows is allocated separately.
    /// </summary>
    public int[] effData_;
    public int[][] effValue_;
    public int[][] effMeter_;
    
    public int[] tempEffData_;

    /// <summary>
    /// A four-slot animation record with ANIME_MAX at 4.
    /// </summary>
    public const int ANIME_STATE = 0;
    public const int ANIME_STATECNT = 1;
    public const int ANIME_VALUE1 = 2;
    public const int ANIME_VALUE1_DISP = 3;
    public const int ANIME_MAX = 4;

    /// <summary>
    /// 999 is above every ANIMESTATE_ step declared here, the largest of which is 10, so it never
    /// collides with a step number.
    /// </summary>
    public const int ANIMESTATE_FINISH = 999;

    // 営業力アップ
    public const int ANIMESTATE_ACTLVUP_0_WAIT = 0;
    /// <summary>
    /// Each ANIMESTATE_ group restarts at 0, so a state number alone does not tell which group's
    /// step is meant.
    /// </summary>
    public const int ANIMESTATE_ACTLVUP_1_MOVE = 1;
    public const int ANIMESTATE_ACTLVUP_2_WAIT = 2;

    // HSC animeState
    public const int ANIMESTATE_HSC_0_WAIT = 0;
    public const int ANIMESTATE_HSC_1_START = 1;
    public const int ANIMESTATE_HSC_2_WAIT = 2;
    public const int ANIMESTATE_HSC_3_PLAY = 3;
    public const int ANIMESTATE_HSC_4_PLAYFINISH = 4;
    public const int ANIMESTATE_HSC_5_WAIT = 5;
    public const int ANIMESTATE_HSC_6_RET_NEWRECORD = 6;
    public const int ANIMESTATE_HSC_7_RET_FAIL = 7;
    public const int ANIMESTATE_HSC_8_STOREPOPULAR = 8;
    
    // プレイイメージ予測：ヌルシミュレーション
    public int[] animeData_;
    public const int HSC_PLAYTIME = 90;

    // HSC2 animeState
    public const int ANIMESTATE_HSC2_0_WAIT = 0;
    /// <summary>
    /// The two-digit numbers in these names are not the values. HSC2_11_PLAY is 1 and HSC2_40_WAIT
    /// is 10, and the values run from 0 to 10 in declaration order.
    /// </summary>
    public const int ANIMESTATE_HSC2_11_PLAY = 1;
	public const int ANIMESTATE_HSC2_12_RET = 2;
	public const int ANIMESTATE_HSC2_13_WAIT = 3;
	public const int ANIMESTATE_HSC2_21_PLAY = 4;
	public const int ANIMESTATE_HSC2_22_RET = 5;
	public const int ANIMESTATE_HSC2_23_WAIT = 6;
	public const int ANIMESTATE_HSC2_31_PLAY = 7;
	public const int ANIMESTATE_HSC2_32_RET = 8;
	public const int ANIMESTATE_HSC2_33_WAIT = 9;
	public const int ANIMESTATE_HSC2_40_WAIT = 10;


	// ACTIVITY(BEFRIEND)
	public const int ANIMESTATE_ACTBEFRIEND_0_WAIT = 0;
	public const int ANIMESTATE_ACTBEFRIEND_1_MOVE = 1;
	public const int ANIMESTATE_ACTBEFRIEND_2_WAIT = 2;	
	public const int ANIMESTATE_ACTBEFRIEND_3_FUKI_YAA = 3;
	public const int ANIMESTATE_ACTBEFRIEND_4_WAIT = 4;	
	public const int ANIMESTATE_ACTBEFRIEND_5_FUKI_HELLO = 5;
	public const int ANIMESTATE_ACTBEFRIEND_6_WAIT = 6;
	

	// ACTIVITY(GAMESTREN)
	public const int ANIMESTATE_GAMESTREN_0_WAIT = 0;
	public const int ANIMESTATE_GAMESTREN_1_MOVE = 1;
	public const int ANIMESTATE_GAMESTREN_2_WAIT = 2;	
	
	// ACTIVITY(GAMEDEVEL)
	public const int ANIMESTATE_GAMEDEVEL_0_WAIT = 0;
	public const int ANIMESTATE_GAMEDEVEL_1_EFF = 1;	

	/// <summary>
	/// Position modes 0 to 3. HCPOS_OLDER_W is a separate width of 16.
	/// </summary>
	public const int HCPOSMODE_PLAY = 0;
	public const int HCPOSMODE_OLDER = 1;
	public const int HCPOSMODE_GAMEMACHINE = 2;
	public const int HCPOSMODE_ASSO = 3;
	const int HCPOS_OLDER_W = 16;
	const int BASES_PX = 110; // この場所「から」中央へスワイプで動く
	/// <summary>
	/// This expression evaluates to 134 at compile time.
	/// </summary>
	const int BASES_PY = (154 - 20);

	public const int SRU_CHARAID_PRESIDENT = 0;
	public const int SRU_CHARAID_ASSO = 1;

	public const int DRAW_WB_MODE_DEVELP2 = 0;
	public const int DRAW_WB_MODE_DEVELP_ANIME = 1;
  
	public const int METER_W_MODE_GAMEGENERATION = 0;
	public const int METER_W_MODE_GAMEGENDER = 1;
	public const int METER_W_MODE_GAMEGENERATION_ONE = 2;
	public const int METER_W_MODE_GAMEGENDER_ONE = 3;

	public const int FRIENDMODE_GAMEROOM = 0;
	public const int FRIENDMODE_HSC = 1;
	public const int FRIENDMODE_VACATION = 2; // ゲーム化大会３
	public const int FRIENDMODE_VACATION_2 = 3; // ゲーム化大会３２

	/// <summary>
	/// Private weights that add up to 0.2 + 0.2 + 0.1 + 0.5 = 1.0. A weighted sum of four inputs
	/// that each lie in 0 to 1 therefore also stays within 0 to 1.
	/// </summary>
	const float w_guestGoodFriendNum = 0.2f;
	const float w_guestFavorNum = 0.2f;
	const float w_gameGenreP = 0.1f;
	const float w_joinNum = 0.5f;

	const int COLOR_MRW00 = 0;
	const int COLOR_MRW01 = 1;

	public const int DEVELINFO_INBODY_PARAM = 0;
	public const int DEVELINFO_INBODY_GENERATION = 1;
	public const int DEVELINFO_INBODY_ITEMNUM = 2;

	/// <summary>
	/// Gender ids start at 6, which leaves 0 through 5 for generation ids counted from here. That
	/// is six ids, the same count as DEVELITEMIDX_04 to _09.
	/// </summary>
	public const int POPID_GENE00 = 0;

	public int[] devel_;
	public int[] ary_sumItem_param;
	public int[] ary_sumItem_pop;
	public int[] ary_sumItem_param_addNum;
	public int[] ary_sumItem_pop_addNum;

	public int[] locationTest_;
	public int[][] generationGuestAry;

	public const int POPID_GENDER00 = 6;
	public const int POPID_GENDER01 = 7;

	const int POPICONSCR_ONETIME = 18; // テキストバーは表示Xの１／３だから２倍高速に
	const int POPICONSCR_ONEDIS = 18;

	/// <summary>
	/// An eight-slot road record, PX through COMBI_SET at 0 to 7, with DEVELROAD_MAX at 8.
	/// </summary>
	public const int DEVELROAD_PX = 0;
	public const int DEVELROAD_STATE = 1;
	public const int DEVELROAD_STATECNT = 2;
	public const int DEVELROAD_ISDISP = 3;
	public const int DEVELROAD_ITEMDATAID = 4;
	public const int DEVELROAD_COMBIID = 5;
	public const int DEVELROAD_COMBICNT = 6;
	public const int DEVELROAD_COMBI_SET = 7;
	public const int DEVELROAD_MAX = 8;

	public const int DEVELROADSTATE_MOVE = 0;
	public const int DEVELROADSTATE_STOP = 1;
	/// <summary>
	/// The left and right X limits span 20000 - 3000 = 17000. That is a little over ten blocks of
	/// DEVELROAD_ONEBLOCK_W, since 10 × 1600 = 16000.
	/// </summary>
	public const int DEVELROAD_PX_LEFT = 3000;
	public const int DEVELROAD_PX_RIGHT = 20000;
	public const int DEVELROAD_PY = 170;
	public const int DEVELROAD_DISPMAX = 10; // これから作られるかもしれないパターンまで.
	/// <summary>
	/// ON is 1 and OFF is 0, so a freshly allocated int array, which is all zeros, reads as off in
	/// every element.
	/// </summary>
	public const int DEVELROAD_DISP_ON = 1;
	public const int DEVELROAD_DISP_OFF = 0;

	public const int DEVELROAD_ONEBLOCK_W = 1600;	
	public const int DEVELROAD_MOVE_V = (-1000);


	/// <summary>
	/// Item animation steps in order from 0 to 4.
	/// </summary>
	public const int ANIMESTATE_GAMEDEVELITEM_00_WAIT = 0;
	public const int ANIMESTATE_GAMEDEVELITEM_01_ITEMTHROW = 1;
	public const int ANIMESTATE_GAMEDEVELITEM_02_WAIT = 2;
	public const int ANIMESTATE_GAMEDEVELITEM_03_PARAMUP = 3;
	public const int ANIMESTATE_GAMEDEVELITEM_04_WAIT = 4;

	/// <summary>
	/// A three-slot record with ITEMUPIDX_MAX at 3.
	/// </summary>
	public const int ITEMUPIDX_00_TYPE = 0;
	public const int ITEMUPIDX_01_TYPEINDEX = 1;
	public const int ITEMUPIDX_02_VALUE = 2;
	public const int ITEMUPIDX_MAX = 3;

	const int ANIMEGAMEDEVEL_ITEMTHROW_THROWWAIT = 10; // ITEM投げ入れからパラメータを元に戻す
	const int ANIMEGAMEDEVEL_ITEMUP_WAIT = 10; // 上昇待機

	/// <summary>
	/// DEVELITEMIDX0_ is a two-slot inner layout, ADD and NOW, with MAX at 2. DEVELITEMIDX_ numbers
	/// 15 fields from 0 to 14, and DEVELITEMIDX_99_MAX is 15 despite the 99 in its name.
	/// </summary>
	public const int DEVELITEMIDX0_ADD = 0;
	public const int DEVELITEMIDX0_NOW = 1; 
	public const int DEVELITEMIDX0_MAX = 2; 
	public const int DEVELITEMIDX_00_INCOME = 0;
	public const int DEVELITEMIDX_01_QUALITY = 1;
	public const int DEVELITEMIDX_02_DIFFICULT = 2;
	public const int DEVELITEMIDX_03_CHARM = 3;
	public const int DEVELITEMIDX_04_GENERATION00 = 4;
	public const int DEVELITEMIDX_05_GENERATION01 = 5;
	public const int DEVELITEMIDX_06_GENERATION02 = 6;
	public const int DEVELITEMIDX_07_GENERATION03 = 7;
	public const int DEVELITEMIDX_08_GENERATION04 = 8;
	public const int DEVELITEMIDX_09_GENERATION05 = 9;
	/// <summary>
	/// Generation slots are 4 through 9 and gender slots are 10 and 11. COMBI, DATA_TYPE and
	/// DATA_ID close the layout at 12 to 14.
	/// </summary>
	public const int DEVELITEMIDX_10_GENDER00 = 10;
	public const int DEVELITEMIDX_11_GENDER01 = 11;
	public const int DEVELITEMIDX_12_COMBI = 12;	
	public const int DEVELITEMIDX_13_DATA_TYPE = 13;
	public const int DEVELITEMIDX_14_DATA_ID = 14;	
	public const int DEVELITEMIDX_99_MAX = 15;

	public const int DEVELITEM_DATATYPE_GAMEDATA = 0;
	public const int DEVELITEM_DATATYPE_ITEMDATA = 1;

	/// <summary>
	/// Combination codes are not contiguous: 0 and 1, then 10 to 13 for the four game parameters in
	/// the same order as DEVELITEMIDX_00 to _03, then 20. For example, DEVELITEM_COMBI_GAME_INCOME
	/// + DEVELITEMIDX_02_DIFFICULT = 10 + 2 = 12, the difficulty code.
	/// </summary>
	public const int DEVELITEM_COMBI_NORMAL = 0;
	public const int DEVELITEM_COMBI_BAD = 1;
	public const int DEVELITEM_COMBI_GAME_INCOME = 10;
	public const int DEVELITEM_COMBI_GAME_QUALITY = 11;
	public const int DEVELITEM_COMBI_GAME_DIFFICULT = 12;
	public const int DEVELITEM_COMBI_GAME_CHARM = 13;
	public const int DEVELITEM_COMBI_QUESTION = 20;

	/// <summary>
	/// Thirteen slots from 0 to 12, with DEVEL_MAX at 13.
	/// </summary>
	public const int DEVEL_STATE = 0;
	public const int DEVEL_STATECNT = 1;
	public const int DEVEL_MODE = 2;
	public const int DEVEL_MODECNT = 3;
	public const int DEVEL_MODETIME = 4;
	public const int DEVEL_MODE2 = 5;
	public const int DEVEL_MODE2CNT = 6;
	public const int DEVEL_MODE2TIME = 7;
	public const int DEVEL_EFFWAIT = 8;
	public const int DEVEL_FUKIDASHI_ID = 9;
	public const int DEVEL_FUKIDASHI_CNT = 10;
	public const int DEVEL_INCOME_ADDNUM = 11;
	public const int DEVEL_INCOME_ADDNUM_GUARANTEE = 12;
	public const int DEVEL_MAX = 13;

	// 開発前に時間が掛かるものはワンステップ待ちの方がいい
	public const int DEVELEFF_WAITTIME = 3;

	/// <summary>
	/// Development animation steps from 0 to 4.
	/// </summary>
	public const int ANIMEDEVEL_STATE00_WAIT = 0;
	public const int ANIMEDEVEL_STATE01_METER = 1;
	public const int ANIMEDEVEL_STATE02_WAIT = 2;
	public const int ANIMEDEVEL_STATE03_MSG = 3;
	public const int ANIMEDEVEL_STATE04_WAIT = 4;

	// 開発モード DEVELMODE
	public const int DEVELMODE_NORMAL = 0;
	
	/// <summary>
	/// The four game parameter modes are 1 to 4, each one above DEVELITEMIDX_00 to _03 in the same
	/// order, because 0 is DEVELMODE_NORMAL. DEVELMODE_MAX at 6 counts modes 0 through 5.
	/// </summary>
	public const int DEVELMODE_GAMEPARAM00_INCOME = 1;
	public const int DEVELMODE_GAMEPARAM01_QUALITY = 2;
	public const int DEVELMODE_GAMEPARAM02_DIFFICULT = 3;
	public const int DEVELMODE_GAMEPARAM03_CHARM = 4;
	public const int DEVELMODE_QUESTION = 5;

	public const int DEVELMODE_MAX = 6;

	/// <summary>
	/// Speed modes 0 to 2 with DEVELMODE2_MAX at 3. Their values equal the DEVEL_FUKIDASHIID_MODE2_
	/// ids.
	/// </summary>
	public const int DEVELMODE2_SLOW = 0;
	public const int DEVELMODE2_NORMAL = 1;
	public const int DEVELMODE2_FAST = 2;
	public const int DEVELMODE2_MAX = 3;

	public const int DEVEL_FUKIDASHIID_MODE2_SLOW = 0;
	public const int DEVEL_FUKIDASHIID_MODE2_NORMAL = 1;
	public const int DEVEL_FUKIDASHIID_MODE2_FAST = 2;
	/// <summary>
	/// Each MODE1 id is the matching DEVELMODE value plus 2. DEVELMODE_GAMEPARAM02_DIFFICULT is 3,
	/// and 3 + 2 = 5 gives DEVEL_FUKIDASHIID_MODE1_DIFFICULT; likewise DEVELMODE_QUESTION at 5 maps
	/// to 7.
	/// </summary>
	public const int DEVEL_FUKIDASHIID_MODE1_INCOME = 3;
	public const int DEVEL_FUKIDASHIID_MODE1_QUALITY = 4;
	public const int DEVEL_FUKIDASHIID_MODE1_DIFFICULT = 5;
	public const int DEVEL_FUKIDASHIID_MODE1_CHARM = 6;
	public const int DEVEL_FUKIDASHIID_MODE1_QUESTION = 7;
	
	// ゲーム性格診断系
	public const int ANIMELOCATIONTEST_STATE00_WAIT = 0;
	/// <summary>
	/// Steps from 0 to 6. STATE02 and STATE03 are both waits but have distinct values.
	/// </summary>
	public const int ANIMELOCATIONTEST_STATE01_MSG = 1;
	public const int ANIMELOCATIONTEST_STATE02_WAIT = 2;
	public const int ANIMELOCATIONTEST_STATE03_WAIT = 3;
	public const int ANIMELOCATIONTEST_STATE04_EFF_JUMP = 4;
	public const int ANIMELOCATIONTEST_STATE05_WAIT = 5;
	public const int ANIMELOCATIONTEST_STATE06_SELECT = 6;

	/// <summary>
	/// A four-slot record with LOCATIONTEST_MAX at 4.
	/// </summary>
	public const int LOCATIONTEST_STATE = 0;
	public const int LOCATIONTEST_STATECNT = 1;
	public const int LOCATIONTEST_MSG_INDEX = 2;
	public const int LOCATIONTEST_MSG_CNT = 3;
	public const int LOCATIONTEST_MAX = 4;

	/// <summary>
	/// PAGE_HSC_ and PAGE_GR_ give the same numbers, 0 to 2, to the same page roles, and PAGE_GR_
	/// adds a fourth page at 3.
	/// </summary>
	public const int PAGE_HSC_PLAY = 0;
	public const int PAGE_HSC_RET = 1;
	public const int PAGE_HSC_POPULAR = 2;

	public const int PAGE_GR_PLAY = 0;
	public const int PAGE_GR_RET = 1;
	public const int PAGE_GR_POPULAR = 2;
	public const int PAGE_GR_UPGUESTPARAM = 3;
	
	public const int PAGE_DEVEL_METER = 0;
	public const int PAGE_DEVEL_LVUP = 1;
	public const int PAGE_DEVEL_PARAMUP = 2;
	
	/// <summary>
	/// Befriend pages run from 0 to 6. BEFRIEND_EFF_WAIT is also 6 but is a wait length, not a
	/// page.
	/// </summary>
	public const int PAGE_BEFRIEND_START = 0;
	public const int PAGE_BEFRIEND_BEFRIEND = 1;
	public const int PAGE_BEFRIEND_GETHEART = 2;
	public const int PAGE_BEFRIEND_BONUS_GAP = 3;
	public const int PAGE_BEFRIEND_BONUS_GENDER = 4;
	public const int PAGE_BEFRIEND_BONUS_CLERK = 5;
	public const int PAGE_BEFRIEND_END = 6;
	public const int BEFRIEND_EFF_WAIT = 6;
	
	public const int PAGE_TENANTITEM_ITEM = 0;
	public const int PAGE_TENANTITEM_PUP = 1;

	/// <summary>
	/// Special bonus ids from 0 to 5, with GAMEROOM_SPBONUS_MAX at 6.
	/// </summary>
	public const int GAMEROOM_SPBONUS_COMMON_GENERATION = 0;
	public const int GAMEROOM_SPBONUS_ALL_MAN = 1;
	public const int GAMEROOM_SPBONUS_ALL_WOMAN = 2;
	public const int GAMEROOM_SPBONUS_ALL_GENERATION = 3;
	public const int GAMEROOM_SPBONUS_ALL_CLERK = 4;
	public const int GAMEROOM_SPBONUS_2PAIR_3 = 5;
	public const int GAMEROOM_SPBONUS_MAX	= 6;

	/// <summary>
	/// Static, so shared by every instance, and null until assigned.
	/// </summary>
	static java.util.Vector gameRoomSpBonusList;
	
	public const int PAGE_GUEST_P1_TOP1 = -1; // 周辺フォームを表示する
	/// <summary>
	/// PMAX at 4 counts pages 0 to 3. PAGE_GUEST_P1_TOP1 at -1 lies outside that range, so a loop
	/// from 0 up to PMAX never reaches it.
	/// </summary>
	public const int PAGE_GUEST_P2_TOP2 = 0;
	public const int PAGE_GUEST_P25_TOP3 = 1;
	public const int PAGE_GUEST_P3_FAVOR = 2;
	public const int PAGE_GUEST_P4_GOODFRIEND = 3;
	public const int PAGE_GUEST_PMAX = 4;
	
	public const int PAGE_CLERK_P1_TOP = 0;
	public const int PAGE_CLERK_P2_GOODFRIEND = 1;
	public const int PAGE_CLERK_PMAX = 2;

	public const int PAGE_DEVEL_DEVEL = 0;
	public const int PAGE_DEVEL_FINISH = 1;

	/// <summary>
	/// Only P1_TOP at 0, P3_GENE at 1 and P6_SPCOR at 2 fall within 0 to PAGEMAX - 1. P2_INFO and
	/// P4_GENDER are both -1 and P5_DITEM is 99, so all three lie outside a walk over pages 0 to 2,
	/// and the two -1 values are equal.
	/// </summary>
	public const int PAGE_GAMEMACHINEINFO_P1_TOP = 0;
	public const int PAGE_GAMEMACHINEINFO_P2_INFO = -1; // ゲーム機情報参照
	public const int PAGE_GAMEMACHINEINFO_P3_GENE = 1;
	public const int PAGE_GAMEMACHINEINFO_P4_GENDER = -1;
	public const int PAGE_GAMEMACHINEINFO_P5_DITEM = 99;	
	public const int PAGE_GAMEMACHINEINFO_P6_SPCOR = 2;
	public const int PAGE_GAMEMACHINEINFO_PAGEMAX = 3;
	
	/// <summary>
	/// PMAX at 3 covers pages 0 to 2. P4_INFO_ITEM at -1 is outside that span.
	/// </summary>
	public const int PAGE_DEVEL_P1_TOP = 0;
	public const int PAGE_DEVEL_P2_INFO_PARAM = 1;
	public const int PAGE_DEVEL_P3_INFO_POPULAR = 2;
	public const int PAGE_DEVEL_P4_INFO_ITEM = -1;
	public const int PAGE_DEVEL_PMAX = 3;

	/// <summary>
	/// Indexes from 0 to 4. DEVEL_INDEX_SELECT_MAX is 3, so a walk bounded by it covers GAME,
	/// DEVELOPER and ITEM only and leaves DEVELOPMONTH and ITEMSUM outside.
	/// </summary>
	public const int DEVEL_INDEX_00_GAME = 0;
	public const int DEVEL_INDEX_01_DEVELOPER = 1;
	public const int DEVEL_INDEX_02_ITEM = 2;
	public const int DEVEL_INDEX_03_DEVELOPMONTH = 3;
	public const int DEVEL_INDEX_04_ITEMSUM = 4;
	public const int DEVEL_INDEX_SELECT_MAX = 3;

	/// <summary>
	/// Pages 0 to 2 with PMAX at 3. P4_INFO_ITEM at 99 lies above that bound.
	/// </summary>
	public const int PAGE_DEVELFINISH_P1_TOP = 0;
	public const int PAGE_DEVELFINISH_P2_INFO_PARAM = 1;
	public const int PAGE_DEVELFINISH_P3_INFO_POPULAR = 2;
	public const int PAGE_DEVELFINISH_PMAX = 3;
	public const int PAGE_DEVELFINISH_P4_INFO_ITEM = 99;
	
	/// <summary>
	/// Five pages from 0 to 4, with PMAX at 5.
	/// </summary>
	public const int PAGE_GINFO_P1_ALL = 0;
	public const int PAGE_GINFO_P11_ALL2 = 1;
	public const int PAGE_GINFO_P2_VI00 = 2;
	public const int PAGE_GINFO_P3_ME00 = 3;
	public const int PAGE_GINFO_P4_UFO00 = 4;
	public const int PAGE_GINFO_PMAX = 5;
	
	public const int PAGE_GAMEROOM_P00_METER = 0;
	public const int PAGE_GAMEROOM_P01_SPBONUS = 1;
	public const int PAGE_GAMEROOM_P02_ACTIVITY = 2;
	public const int PAGE_GAMEROOM_P03_TEXT = 3;

	/// <summary>
	/// Steps in order from 0 to 10. ANIME_TM_BATTLE_RESULT_99_WAIT is 10, not 99.
	/// </summary>
	public const int ANIME_TM_BATTLE_RESULT_00_WAIT = 0;
	public const int ANIME_TM_BATTLE_RESULT_01_ADD1 = 1;
	public const int ANIME_TM_BATTLE_RESULT_02_ADD2 = 2;
	public const int ANIME_TM_BATTLE_RESULT_03_ADD3 = 3;
	public const int ANIME_TM_BATTLE_RESULT_04_WAIT = 4;
	public const int ANIME_TM_BATTLE_RESULT_05_EXP = 5;
	public const int ANIME_TM_BATTLE_RESULT_06_WAIT = 6;
	public const int ANIME_TM_BATTLE_RESULT_07_EXPANIME = 7;
	public const int ANIME_TM_BATTLE_RESULT_08_WAIT = 8;
	public const int ANIME_TM_BATTLE_RESULT_09_KIRAN = 9;
	public const int ANIME_TM_BATTLE_RESULT_99_WAIT = 10;
	/// <summary>
	/// Twelve slots from 0 to 11, with TMBATTLERESULT_I_MAX at 12.
	/// </summary>
	public const int TMBATTLERESULT_I_ADD1 = 0;
	public const int TMBATTLERESULT_I_ADD2 = 1;
	public const int TMBATTLERESULT_I_ADD3 = 2;
	public const int TMBATTLERESULT_I_DISP1 = 3;
	public const int TMBATTLERESULT_I_DISP2 = 4;
	public const int TMBATTLERESULT_I_DISP3 = 5;
	public const int TMBATTLERESULT_I_COMBONUM = 6;
	public const int TMBATTLERESULT_I_SCORE = 7;
	public const int TMBATTLERESULT_I_GETEXP = 8;
	public const int TMBATTLERESULT_I_GETHEART = 9;
	public const int TMBATTLERESULT_I_B_EXP = 10;
	public const int TMBATTLERESULT_I_B_ADDEXP = 11;
	public const int TMBATTLERESULT_I_MAX = 12;

	/// <summary>
	/// Both loss codes, 0 and 1, are lower than both win codes, 2 and 3.
	/// </summary>
	public const int TMBATTLERESULT_RESULT_LOSE1 = 0;
	public const int TMBATTLERESULT_RESULT_LOSE2 = 1;
	public const int TMBATTLERESULT_RESULT_WIN1 = 2;
	public const int TMBATTLERESULT_RESULT_WIN2 = 3;
}

}
