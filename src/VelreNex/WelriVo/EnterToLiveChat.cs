using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///进入直播间聊天服务逻辑上的请求，什么时候进入直播间，什么时候退出直播间
///</remarks> 
public class EnterToLiveChat : JceStruct
{
	///<remarks>
	///(1.进入房间、2.退出房间)
	///</remarks>
	public bool bEnter
		{get;set;}
	///<remarks>
	///(是否为主播进入，0：非主播，1:主播进入)
	///</remarks>
	public bool bAnchor
		{get;set;}
	///<remarks>
	///房间ID
	///</remarks>
	public long lPid
		{get;set;}
	///<remarks>
	///游戏类别ID
	///</remarks>
	public int iGameId
		{get;set;}
	///<remarks>
	///直播类型(0:PC，1:IOS，2:Android)
	///</remarks>
	public int iSourceType
		{get;set;}
	///<remarks>
	///[
	///attrDefaultVal = "0"
	///]	(0:未开播 1:开播)
	///</remarks>
	public int iLiving {get;set;} = 0;
	///<remarks>
	///主播头像
	///</remarks>
	public string sAvatarUri {get;set;}
	///<remarks>
	///[
	///attrDefaultVal = "0"
	///]	直播流Id
	///</remarks>
	public long lLiveId {get;set;} = 0;

/// <summary>
/// bEnter is a bool even though its remark lists 1 and 2, so only true or false travels under tag
/// 0.
/// </summary>
public override void WriteTo(JceOutputStream _os)
{_os.Write(this.bEnter, 0);
	_os.Write(this.bAnchor, 1);
	_os.Write(this.lPid, 2);
	_os.Write(this.iGameId, 3);
	_os.Write(this.iSourceType, 4);
	_os.Write(this.iLiving, 5);
	// sAvatarUri has no initializer and may be null when written.
	_os.Write(this.sAvatarUri, 6,false);
	_os.Write(this.lLiveId, 7);
}

/// <summary>
/// lLiveId and iLiving default to 0, so a sender that omits tags 5 or 7 is read as not live with no
/// stream id.
/// </summary>
public override void ReadFrom(JceInputStream _is)
{
	this.bEnter = _is.Read(this.bEnter, 0, false);
	this.bAnchor = _is.Read(this.bAnchor, 1, false);
	this.lPid = _is.Read(this.lPid, 2, false);
	this.iGameId = _is.Read(this.iGameId, 3, false);
	this.iSourceType = _is.Read(this.iSourceType, 4, false);
	this.iLiving = _is.Read(this.iLiving, 5, false);
	this.sAvatarUri = _is.Read(this.sAvatarUri, 6, false);
	this.lLiveId = _is.Read(this.lLiveId, 7, false);
}
}
}
