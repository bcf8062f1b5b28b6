/*
 * Carries one update flag at JCE tag 0. A new instance is false until it is set.
 */
using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///喜欢的主播更新通知。 保证字段名跟之前的直播大厅一致
///</remarks> 
public class RedTipUpdateNotice : JceStruct
{
	///<remarks>
	///true 主播开播
	///</remarks>
	public bool bHasUpdate
		{get;set;}

public override void WriteTo(JceOutputStream _os)
{
	_os.Write(this.bHasUpdate, 0);
}

public override void ReadFrom(JceInputStream _is)
{
	this.bHasUpdate = _is.Read(this.bHasUpdate, 0, false);
}
}
}
