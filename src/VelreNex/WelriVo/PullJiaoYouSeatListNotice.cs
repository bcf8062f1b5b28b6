/*
 * Sends one int at JCE tag 0 that says which side triggered the seat-list pull. A new instance
 * starts at 0.
 */
using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
/// from 0: 客户端 ， 1 : 服务器
///</remarks> 
public class PullJiaoYouSeatListNotice : JceStruct
{
	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(this.From, 0);
	}

	public override void ReadFrom(JceInputStream _is)
	{
		this.From = _is.Read(this.From, 0, false);
	}
public int From { get; set; }
}
}
