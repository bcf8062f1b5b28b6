/*
 * Carries a register flag at tag 0 and one presenter id at tag 1.
 */
using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///用户一次性订阅他喜欢的N个用户的直播状态，进入时触发一次，后续操作一次只订阅一个用户
///</remarks> 
public class RegLivingGroup : JceStruct
{
	public override void WriteTo(JceOutputStream _os)
	{_os.Write(this.bRegster, 0);
		// Each message holds just one lPid, so covering several presenters takes one message per
		// presenter.
		_os.Write(this.lPid,1);
	}

	public override void ReadFrom(JceInputStream _is)
	{
		this.bRegster = _is.Read(this.bRegster, 0, false);
		this.lPid = _is.Read(this.lPid, 1, false);
	}
	///<remarks>
	///是否注册
	///</remarks>
	public bool bRegster
		{get;set;}
	///<remarks>
	///主播id
	///</remarks>
	public long lPid
		{get;set;}
}
}
