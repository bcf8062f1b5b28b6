/*
 * Packs a user's id, nickname, avatar, follow flag, order id and order state into JCE tags 0 to 6.
 * These tags are used when a chat window is opened. WriteTo and ReadFrom must keep the same tag
 * for each property.
 */
using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///打开悬浮窗
///</remarks> 
public class ChatToUser : JceStruct
{
	///<remarks>
	/// 用户id
	///</remarks>
	public long lUid
		{get;set;}
	///<remarks>
	///[
	///attrDefaultVal = ""
	///]	用户昵称
	///</remarks>
	public string sNick {get;set;} = "";
	///<remarks>
	///[
	///attrDefaultVal = ""
	///]	用户头像
	///</remarks>
	public string sAvatar {get;set;} = "";
	///<remarks>
	///是否关注
	///</remarks>
	public bool bSubscribe
		{get;set;}
	///<remarks>
	///[
	///attrDefaultVal = "1"
	///]	打开私聊窗口后，是否打开聊天窗口
	///</remarks>
	public bool bReOpenImWin {get;set;} = true;

	///<remarks>
	///[
	///attrDefaultVal = ""
	///]	交友订单Id
	///</remarks>
	public string sJiaoyouOrderId {get;set;} = "";
	///<remarks>
	///交友订单状态
	///</remarks>
	public int iJiaoyouOrderState
		{get;set;}

/// <summary>
/// bReOpenImWin starts as true, so a newly built instance sends true at tag 4 unless the caller
/// clears it.
/// </summary>
public override void WriteTo(JceOutputStream _os)
{_os.Write(this.lUid, 0);
	_os.Write(this.sNick, 1,false);
	_os.Write(this.sAvatar, 2,false);
	_os.Write(this.bSubscribe, 3);
	_os.Write(this.bReOpenImWin, 4);
	_os.Write(this.sJiaoyouOrderId, 5,false);
	_os.Write(this.iJiaoyouOrderState, 6);
}

/// <summary>
/// Because each read falls back to the current value, a new instance keeps bReOpenImWin true when
/// tag 4 is absent.
/// </summary>
public override void ReadFrom(JceInputStream _is)
{
	this.lUid = _is.Read(this.lUid, 0, false);
	this.sNick = _is.Read(this.sNick, 1, false);
	this.sAvatar = _is.Read(this.sAvatar, 2, false);
	this.bSubscribe = _is.Read(this.bSubscribe, 3, false);
	this.bReOpenImWin = _is.Read(this.bReOpenImWin, 4, false);
	this.sJiaoyouOrderId = _is.Read(this.sJiaoyouOrderId, 5, false);
	this.iJiaoyouOrderState = _is.Read(this.iJiaoyouOrderState, 6, false);
}
}
}
