/*
 * Sends one int reason code at JCE tag 0 when the small window closes. A new instance starts with
 * code 0.
 */
using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///小窗关闭
///</remarks> 
public class ExitMiniWnd : JceStruct
{
	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(this.iCode, 0);
	}

	public override void ReadFrom(JceInputStream _is)
	{
		this.iCode = _is.Read(this.iCode, 0, false);
	}
	///<remarks>
	/// 退出房间的原因： 0：手动关闭+鼠标关闭原因
	///</remarks>
	public int iCode
		{get;set;}
}
}
