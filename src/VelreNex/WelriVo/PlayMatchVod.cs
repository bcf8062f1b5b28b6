/*
 * Carries a title and a url as JCE strings at tags 0 and 1. Neither has an initializer, so both
 * start as null.
 */
using Wup.Jce;
namespace VelreNex.WelriVo
{
internal class PlayMatchVod : JceStruct
{
	public string sTitle { get; set; }
	public string sUrl { get; set; }

public override void WriteTo(JceOutputStream _os)
{_os.Write(this.sTitle, 0,false);
	_os.Write(this.sUrl, 1,false);
}

public override void ReadFrom(JceInputStream _is)
{
	this.sTitle = _is.Read(this.sTitle, 0, false);
	this.sUrl = _is.Read(this.sUrl, 1, false);
}
}
}
