using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///道具排行消息
///</remarks> 
public class JiaoYouSendGiftUserInfo : JceStruct
{
	///<remarks>
	/// 是否是主播
	///</remarks>
	public bool bIsPresenter
		{get;set;}
	///<remarks>
	/// 麦位
	///</remarks>
	public string sSeatPos {get;set;} = "";
	///<remarks>
	/// 用户Id
	///</remarks>
	public long lUserId
		{get;set;}
	///<remarks>
	/// 头像
	///</remarks>
	public string sAvatar {get;set;} = "";
	///<remarks>
	/// 昵称
	///</remarks>
	public string sNick {get;set;} = "";

/// <summary>
/// Tags 0 to 4 here match ReadFrom. Instances of this type are nested inside
/// JiaoYouSeatListChangeNotice's list.
/// </summary>
public override void WriteTo(JceOutputStream _os)
{_os.Write((bool) this.bIsPresenter, 0);
	_os.Write((string) this.sSeatPos, 1,false);
	_os.Write((long) this.lUserId, 2);
	_os.Write((string) this.sAvatar, 3,false);
	_os.Write((string) this.sNick, 4,false);
}

public override void ReadFrom(JceInputStream _is)
{
	// String fields default to "" when their tags are absent.
	this.bIsPresenter = (bool) _is.Read(this.bIsPresenter, 0, false);
	this.sSeatPos = (string) _is.Read(this.sSeatPos, 1, false);
	this.lUserId = (long) _is.Read(this.lUserId, 2, false);
	this.sAvatar = (string) _is.Read(this.sAvatar, 3, false);
	this.sNick = (string) _is.Read(this.sNick, 4, false);
}
}
}
