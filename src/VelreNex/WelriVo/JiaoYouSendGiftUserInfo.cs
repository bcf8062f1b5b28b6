/*
 * Describes one seated user with a presenter flag, seat position, user id, avatar and nickname.
 * These are encoded as JCE tags 0 to 4 in declaration order. Instances of this type travel inside
 * the seat list of JiaoYouSeatListChangeNotice.
 */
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

public override void WriteTo(JceOutputStream _os)
{_os.Write(this.bIsPresenter, 0);
	// sSeatPos is a string rather than a number, so seat positions are sent as text at tag 1.
	_os.Write(this.sSeatPos, 1,false);
	_os.Write(this.lUserId, 2);
	_os.Write(this.sAvatar, 3,false);
	_os.Write(this.sNick, 4,false);
}

public override void ReadFrom(JceInputStream _is)
{
	this.bIsPresenter = _is.Read(this.bIsPresenter, 0, false);
	this.sSeatPos = _is.Read(this.sSeatPos, 1, false);
	this.lUserId = _is.Read(this.lUserId, 2, false);
	this.sAvatar = _is.Read(this.sAvatar, 3, false);
	this.sNick = _is.Read(this.sNick, 4, false);
}
}
}
