using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///BeginLivingNotice通知开播状态
///</remarks> 
public class BeginLiving : JceStruct
{
	/// <summary>
	/// Tags run 0 to 19 in declaration order. A new field needs the next free tag, and ReadFrom
	/// must read it under the same tag.
	/// </summary>
	public override void WriteTo(JceOutputStream _os)
	{_os.Write(this.bEnter, 0);
		_os.Write(this.iLiving, 1);
		_os.Write(this.lPid,2);
		_os.Write(this.sPNick,3,false);
		_os.Write(this.sAvatarUri,4,false);
		_os.Write(this.iRoomId, 5);
		_os.Write(this.lAttendeeCount, 6);
		_os.Write(this.sLiveDesc, 7,false);
		_os.Write(this.iSourceType, 8);
		_os.Write(this.iGameId, 9);
		// The bytes property has no initializer, so it stays null unless it is set or read from
		// the stream.
		_os.Write(this.bytes, 10);
		_os.Write(this.sGameName, 11,false);
		_os.Write(this.lLiveId, 12);
		_os.Write(this.iLastLiveTime, 13);
		_os.Write(this.sPassword, 14,false);
		_os.Write(this.bHasHistoryVideo, 15);
		_os.Write(this.openMini, 16);
		_os.Write(this.iFromType, 17);
		_os.Write(this.audioRoomAppid, 18,false);
		_os.Write(this.audioRoomRoomId, 19,false);
	}
	
/// <summary>
/// All reads are optional. Properties with no initializer keep their CLR defaults (false, 0, null)
/// when a tag is missing, while iFromType stays at 9 and sPassword at "".
/// </summary>
public override void ReadFrom(JceInputStream _is)
{
	this.bEnter = _is.Read(this.bEnter, 0, false);
	this.iLiving = _is.Read(this.iLiving, 1, false);
	this.lPid = _is.Read(this.lPid, 2, false);
	this.sPNick = _is.Read(this.sPNick, 3, false);
	this.sAvatarUri = _is.Read(this.sAvatarUri, 4, false);
	this.iRoomId = _is.Read(this.iRoomId, 5, false);
	this.lAttendeeCount = _is.Read(this.lAttendeeCount, 6, false);
	this.sLiveDesc = _is.Read(this.sLiveDesc, 7, false);
	this.iSourceType = _is.Read(this.iSourceType, 8, false);
	this.iGameId = _is.Read(this.iGameId, 9, false);
	// A message without tag 10 leaves bytes as it was, which is null on a fresh instance.
	this.bytes = _is.Read(this.bytes, 10, false);
	this.sGameName = _is.Read(this.sGameName, 11, false);
	this.lLiveId = _is.Read(this.lLiveId, 12, false);
	this.iLastLiveTime = _is.Read(this.iLastLiveTime, 13, false);
	this.sPassword = _is.Read(this.sPassword, 14, false);
	this.bHasHistoryVideo = _is.Read(this.bHasHistoryVideo, 15, false);
	// The openMini tag 16 and the audio room tags 18 and 19 are read like the others, so an older
	// sender that omits them leaves the defaults in place.
	this.openMini = _is.Read(this.openMini, 16, false);
	this.iFromType = _is.Read(this.iFromType, 17, false);
	this.audioRoomAppid = _is.Read(this.audioRoomAppid, 18, false);
	this.audioRoomRoomId = _is.Read(this.audioRoomRoomId, 19, false);
}

	///<remarks>
	/// true=>start false=>stop
	///</remarks>
	public bool bEnter
		{get;set;}
	///<remarks>
	///主播开播状态  0:未开播、1:开播中, 2:前端用来表示开播, 但是直播内核还没有开播成功, 开播成功后关掉, 对应消息BeginLiving::bEnter
	///</remarks>
	public int iLiving
		{get;set;}
	///<remarks>
	///用户ID
	///</remarks>
	public long lPid
		{get;set;}
	///<remarks>
	///昵称
	///</remarks>
	public string sPNick
		{get;set;}
	///<remarks>
	///头像图片的路径
	///</remarks>
	public string sAvatarUri
		{get;set;}
	///<remarks>
	///房间ID
	///</remarks>
	public int iRoomId
		{get;set;}
	///<remarks>
	///在线人数
	///</remarks>
	public long lAttendeeCount
		{get;set;}
	///<remarks>
	///直播描述
	///</remarks>
	public string sLiveDesc
		{get;set;}
	///<remarks>
	///直播类型(0:PC，1:IOS，2:Android)
	///</remarks>
	public int iSourceType
		{get;set;}
	///<remarks>
	///游戏类别ID
	///</remarks>
	public int iGameId
		{get;set;}
	///<remarks>
	///游戏卡片bytes
	///</remarks>
	public byte[] bytes
		{get;set;}
	///<remarks>
	///游戏名称
	///</remarks>
	public string sGameName
		{get;set;}
	///<remarks>
	///直播的流、用来做超时心跳
	///</remarks>
	public long lLiveId
		{get;set;}
	/// <summary>
	/// This is serialized under tag 13. The shown code gives it no unit.
	/// </summary>
	public int iLastLiveTime
		{get;set;}
	///<remarks>
	///[
	///attrDefaultVal = ""
	///]	房间密码，没有密码为空""
	///</remarks>
	public string sPassword {get;set;} = "";
	///<remarks>
	///是否有录播视频， 主播开播时候，此值会设置为0，进房间时表示是否有上次的录播可以播放
	///</remarks>
	public bool bHasHistoryVideo
		{get;set;}
	///<remarks>
	///[
	///attrDefaultVal = "false"
	///]	大视频小窗开播状态： true=> 小窗  false 大视频开播
	///</remarks>
	public bool openMini
		{get;set;}
	///<remarks>
	///[
	///attrDefaultVal = "9"
	///]	1:首页，3:影音首页，4:分区首页，5:影音分区首页，8:直播(搜索进入），9:视频（搜索进入），10:红娘通(开播界面的推荐位)
	///</remarks>
	public int iFromType {get;set;} = 9;
	///<remarks>
	///[
	///attrDefaultVal = ""
	///]	language appid , for other platform
	///</remarks>
	public string audioRoomAppid {get;set;} = "";
	///<remarks>
	///[
	///attrDefaultVal = ""
	///]	language roomInfo , for other platform
	///</remarks>
	public string audioRoomRoomId {get;set;} = "";
}
}
