/*
 * Carries one presenter id at JCE tag 0. A new instance sends 0 until lPid is set.
 */
using Wup.Jce;
namespace VelreNex.WelriVo
{
internal class ShowWeekStar : JceStruct
{
public long lPid { get; set; }

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(this.lPid, 0);
	}

	public override void ReadFrom(JceInputStream _is)
	{
		this.lPid = _is.Read(this.lPid, 0, false);
	}
}
}
