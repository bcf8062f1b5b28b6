using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///私信窗口状态
///</remarks> 
public class ImWndStateNotice : JceStruct
{
	/// <summary>
	/// The whole message is one bool under tag 0.
	/// </summary>
	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(this.Visible, 0);
	}

	public override void ReadFrom(JceInputStream _is)
	{
		// A missing tag leaves Visible at its current value.
		this.Visible = _is.Read(this.Visible, 0, false);
	}
	///<remarks>
	/// true 可见 false 不可见
	///</remarks>
	public bool Visible
		{get;set;}
}
}
