/*
 * Carries a window title at tag 0 and a list of urls at tag 1.
 */
using Wup.Jce;
using System.Collections.Generic;
namespace VelreNex.WelriVo
{
///<remarks>
///演示如何调用播放列表接口
///</remarks>
internal class ShowVodList : JceStruct
{
	///<remarks>
	///窗口的标题
	///</remarks>
	public string sTitle { get; set; }
	/// <summary>
	/// vUrls starts as an empty list, so WriteTo has a list to encode even if no url is added.
	/// sTitle starts as null.
	/// </summary>
	public List<string> vUrls { get; set; } = new List<string>();

public override void WriteTo(JceOutputStream _os)
{_os.Write(this.sTitle, 0,false); 
	_os.Write(this.vUrls, 1);
}

public override void ReadFrom(JceInputStream _is)
{this.sTitle = _is.Read(this.sTitle, 0, false);
	this.vUrls = (List<string>)_is.Read<List<string>>(this.vUrls, 1, false);
}
}
}
