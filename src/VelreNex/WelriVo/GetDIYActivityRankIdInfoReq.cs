using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///自定义活动排行榜请求
///</remarks> 
internal class GetDIYActivityRankIdInfoReq : JceStruct
{
	///<remarks>
	///主播id
	///</remarks>
	public long lPid
		{get;set;}
	///<remarks>
	///头部id
	///</remarks>
	public long lTid
		{get;set;}
	///<remarks>
	///尾部id
	///</remarks>
	public long lSid
		{get;set;}
	///<remarks>
	///房间id
	///</remarks>
	public long lRoomId
		{get;set;}
	///<remarks>
	///游戏类别id
	///</remarks>
	public int iGameId
		{get;set;}

/// <summary>
/// All five ids go out under tags 0 to 4 in declaration order.
/// </summary>
public override void WriteTo(JceOutputStream _os)
{
	_os.Write(this.lPid, 0);
	_os.Write(this.lTid, 1);
	_os.Write(this.lSid, 2);
	_os.Write(this.lRoomId, 3);
	_os.Write(this.iGameId, 4);
}

public override void ReadFrom(JceInputStream _is)
{
	// Missing tags leave the ids at 0.
	this.lPid = _is.Read(this.lPid, 0, false);
	this.lTid = _is.Read(this.lTid, 1, false);
	this.lSid = _is.Read(this.lSid, 2, false);
	this.lRoomId = _is.Read(this.lRoomId, 3, false);
	this.iGameId = _is.Read(this.iGameId, 4, false);
}
}
}
