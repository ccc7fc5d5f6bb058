using System;
using java.lang;
using java.io;
using bririlin.unity.util;
using game;
using main;

// バトルキャラデータクラス（battleChara.txt）

namespace data
{
	public class ActChara : BaseData
	{
		// フラグ
		public const int FLAG_INIT		= 1;	// 最初から使える
		public const int CHARA_FLG_SP	= 2;	// 強攻撃ボタンで常に必殺技
		
		// 状態
		public const int STATE_UNFINDED = 0;
		public const int STATE_FINDED = 1;	// 試合に出れる
		
		public static AppData apdat_;
		public static UserData udat_;
		
		public string name_;
		public int nameLogoIndex_;			// 名前ロゴ(resTM_.seb[6])
		public int width_;
		public int height_;
		public int shadowSize_;
		public int sweat_width_;
		public int sweat_height_;
		public int[] costParsent_;			// アシストゲージ消費%(攻撃,強攻撃,ガード)
		public string[] assistFukidashi_;	// アシストセリフ(TournamentPlayer.ASSIST_STRID_*)
		
		// 保存
		public int winNum_;
		public bool isAchivePerfect_;
		
		public ActChara()
		{
			apdat_ = AppData.GetInstance();
			udat_ = UserData.GetInstance();
		}
		
		public ActChara(string src)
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
			this.name_ = sa[p ++];
			this.nameLogoIndex_ = JInteger.ParseInt(sa[p ++]);
			this.width_ = JInteger.ParseInt(sa[p ++]);
			this.height_ = JInteger.ParseInt(sa[p ++]);
			this.shadowSize_ = JInteger.ParseInt(sa[p ++]);
			this.sweat_width_ = JInteger.ParseInt(sa[p ++]);
			this.sweat_height_ = JInteger.ParseInt(sa[p ++]);
			this.costParsent_ = StringUtil.SplitIntegers(sa[p ++], "&");
			this.assistFukidashi_ = StringUtil.Split(sa[p ++], "&");
			this.flag_ = JInteger.ParseInt(sa[p ++]);
		}
		
		// 状態はシステムセーブ（UserData）に残るので、ここでは戦績を初期化する
		public void NewGame()
		{
			this.winNum_ = 0;
			this.isAchivePerfect_ = false;
			this.new_ = false;
			if (BitUtil.Check(this.flag_, FLAG_INIT) && this.state_ == STATE_UNFINDED)
			{
				this.state_ = STATE_FINDED;
			}
		}
		
		public void ChangeState(int state)
		{
			if (this.state_ == STATE_UNFINDED && state == STATE_FINDED)
			{
				this.new_ = true;
			}
			this.state_ = state;
			this.stateCnt_ = 0;
		}
		
		public void Serialize(OutputStream os)
		{
			StreamUtil.WriteBoolean(os, this.new_);
			StreamUtil.WriteInt(os, this.winNum_);
			StreamUtil.WriteBoolean(os, this.isAchivePerfect_);
		}
		
		public void Deserialize(InputStream stream)
		{
			this.new_ = StreamUtil.ReadBoolean(stream);
			this.winNum_ = StreamUtil.ReadInt(stream);
			this.isAchivePerfect_ = StreamUtil.ReadBoolean(stream);
		}
		
		public static ActChara GetActChara(int charaId)
		{
			return AppData.GetInstance().actChara_[charaId];
		}
	}
}
