/*
 * Carries a room's presenter id, live status and enter flag as JCE tags 0 to 2, in declaration
 * order. iLiving is a plain int, and it is passed through without any range check.
 */
using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///更新房间信息
///</remarks> 
internal class UpdateRoomInfo : JceStruct
{
public long lRoomPid
		{get;set;}
	///<remarks>
	///开播状态值
	///</remarks>
	public int iLiving
		{get;set;}
	///<remarks>
	/// true =》进入
	///</remarks>
	public bool bEnter
		{get;set;}

public override void WriteTo(JceOutputStream _os)
{_os.Write(this.lRoomPid, 0);
	_os.Write(this.iLiving, 1);
	_os.Write(this.bEnter, 2);
}

public override void ReadFrom(JceInputStream _is)
{
	this.lRoomPid = _is.Read(this.lRoomPid, 0, false);
	this.iLiving = _is.Read(this.iLiving, 1, false);
	this.bEnter = _is.Read(this.bEnter, 2, false);
}
}
}
