/*
 * Describes a recorded video to play, with its url, a uid and a start time, as JCE tags 0 to 2.
 */
using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///播放房间的录播视频
///</remarks> 
public class HistoryVideoInfo : JceStruct
{
	///<remarks>
	///[
	///attrDefaultVal = ""
	///]	视频url
	///</remarks>
	public string sVodUrl {get;set;} = "";
	///<remarks>
	///时间戳
	///</remarks>
	public long lUid
		{get;set;}
	///<remarks>
	///视频开始时间
	///</remarks>
	public int iStartTime
		{get;set;}

/// <summary>
/// The wire order differs from the declaration order: lUid takes tag 0 and sVodUrl takes tag 1.
/// When editing, go by the tags, not by the property layout.
/// </summary>
public override void WriteTo(JceOutputStream _os)
{_os.Write(this.lUid, 0);
	_os.Write(this.sVodUrl, 1,false);
	_os.Write(this.iStartTime, 2);
}

public override void ReadFrom(JceInputStream _is)
{
	this.lUid = _is.Read(this.lUid, 0, false);
	this.sVodUrl = _is.Read(this.sVodUrl, 1, false);
	this.iStartTime = _is.Read(this.iStartTime, 2, false);
}
}
}
