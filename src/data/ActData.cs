using System;
using java.lang;
using java.io;
using bririlin.unity.util;
using game;
using main;

// バトル行動データクラス（battleData.txt）

namespace data
{
	public class ActData : BaseData
	{
		// フラグ
		public const int FLAG_INIT				= 1;
		public const int FLG_AIR_BASE_SEB		= 2;	// 基本セブ（ACT_BASESEB）で描画する
		public const int FLG_ATKGUARD_MOVE		= 4;	// アタックガード時の移動データ
		
		// 状態
		public const int STATE_UNFINDED = 0;
		public const int STATE_FINDED = 1;
		
		// アニメ種類(TournamentPlayer.ANIMESEB_*) → 行動
		private static readonly int[] ANIME_ACT = {
			TournamentPlayer.ACT_TATI,			//ANIMESEB_TATI
			TournamentPlayer.ACT_ATTACK1,		//ANIMESEB_ATTACK1
			TournamentPlayer.ACT_ATTACK2,		//ANIMESEB_ATTACK2
			TournamentPlayer.ACT_ATTACK3,		//ANIMESEB_ATTACK3
			TournamentPlayer.ACT_GUARD,			//ANIMESEB_GUARD
			TournamentPlayer.ACT_ATTACK_SPCIAL,	//ANIMESEB_HADOUKEN
			TournamentPlayer.ACT_JAMP_ATTACK,	//ANIMESEB_JAMPKICK
			TournamentPlayer.ACT_JAMP_UP,		//ANIMESEB_JAMP
			TournamentPlayer.ACT_STEP_FRONT,	//ANIMESEB_STEP
			TournamentPlayer.ACT_YARARE,		//ANIMESEB_YARARE
			TournamentPlayer.ACT_YARARE_AIR,	//ANIMESEB_YARARE_AIR
			TournamentPlayer.ACT_YARARE_BLOWN	//ANIMESEB_YARARE_BLOWN
		};
		
		public static AppData apdat_;
		public static UserData udat_;
		
		// アタックガードの特殊移動データ
		public static ActData actData_atkGuardMoveData;
		
		public int charaId_;			// キャラ(battleChara.txtのID)
		public int actId_;				// 行動ID(TournamentPlayer.ACT_*)
		public int actType_;			// 行動タイプ(TournamentPlayer.ACT_TYPE_*)
		public int actWay_;				// AIの行動方針(TournamentPlayer.ACTWAY_*)
		public int actSelectValue_;		// AIの選択値
		public int attackJudge_;		// 攻撃判定(TournamentManager.JUDGE_*)
		public int attackData_;			// attackData.txtのインデックス
		public int moveTime_;			// 攻撃時の移動時間
		public int moveAnimeTime_;		// 行動時間(-1=無限)
		public int moveAirTime_;		// 吹っ飛び時間
		public int moveSpInfo_;			// 0=空中へ移行 1=立ちへ戻る
		public int moveDisX_;			// 移動距離X
		public int moveDisY_;			// 移動距離Y(高さ)
		public int staminaSub_;			// 消費スタミナ
		public int[] animeTime_;		// アニメ各コマの終了時間(累計)
		public int[] sebFrame_;			// アニメ各コマのセブフレーム
		public int seb_;				// 描画セブ(UserData.Setting()で設定)
		
		public ActData()
		{
			apdat_ = AppData.GetInstance();
			udat_ = UserData.GetInstance();
		}
		
		public ActData(string src)
		{
			apdat_ = AppData.GetInstance();
			udat_ = UserData.GetInstance();
			this.Load(src);
		}
		
		public void Load(string src)
		{
			int p = 0;
			string[] sa = StringUtil.Split(src, "\t");
			this.id_ = JInteger.ParseInt(sa[p ++]);
			this.charaId_ = JInteger.ParseInt(sa[p ++]);
			this.actId_ = JInteger.ParseInt(sa[p ++]);
			this.actType_ = JInteger.ParseInt(sa[p ++]);
			this.actWay_ = JInteger.ParseInt(sa[p ++]);
			this.actSelectValue_ = JInteger.ParseInt(sa[p ++]);
			this.attackJudge_ = JInteger.ParseInt(sa[p ++]);
			this.attackData_ = JInteger.ParseInt(sa[p ++]);
			this.moveTime_ = JInteger.ParseInt(sa[p ++]);
			this.moveAnimeTime_ = JInteger.ParseInt(sa[p ++]);
			this.moveAirTime_ = JInteger.ParseInt(sa[p ++]);
			this.moveSpInfo_ = JInteger.ParseInt(sa[p ++]);
			this.moveDisX_ = JInteger.ParseInt(sa[p ++]);
			this.moveDisY_ = JInteger.ParseInt(sa[p ++]);
			this.staminaSub_ = JInteger.ParseInt(sa[p ++]);
			this.animeTime_ = StringUtil.SplitIntegers(sa[p ++], "&");
			this.sebFrame_ = StringUtil.SplitIntegers(sa[p ++], "&");
			this.flag_ = JInteger.ParseInt(sa[p ++]);
		}
		
		public void NewGame()
		{
			this.state_ = STATE_UNFINDED;
			this.new_ = false;
			if (BitUtil.Check(this.flag_, FLAG_INIT))
			{
				this.state_ = STATE_FINDED;
			}
		}
		
		// 攻撃データ
		public AttackData GetAttackData()
		{
			return apdat_.attackData_[this.attackData_];
		}
		
		// キャラ・行動から取得（battleData.txtはキャラ順に ACT_MAX 行ずつ並ぶ）
		public static ActData GetActData(int charaId, int actId)
		{
			return AppData.GetInstance().actData_[charaId * TournamentPlayer.ACT_MAX + actId];
		}
		
		// アニメ種類から取得
		public static ActData GetActDataFromAnime(int charaId, int anime)
		{
			return GetActData(charaId, ANIME_ACT[anime]);
		}
	}
}
