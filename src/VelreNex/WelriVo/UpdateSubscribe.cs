/*
 * Carries one presenter id at tag 0 and its subscribed flag at tag 1. A new instance sends id 0
 * and false.
 */
using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///更新订阅状态
///</remarks> 
public class UpdateSubscribe : JceStruct
{
public long lPid
		{get;set;}
	///<remarks>
	///订阅状态
	///</remarks>
	public bool bSubscribed
		{get;set;}

public override void WriteTo(JceOutputStream _os)
{_os.Write(this.lPid,0);
	_os.Write(this.bSubscribed, 1);
}

public override void ReadFrom(JceInputStream _is)
{
	this.lPid = _is.Read(this.lPid, 0, false);
	this.bSubscribed = _is.Read(this.bSubscribed, 1, false);
}
}
}
