/*
 * Carries one gift send: a presenter id, a prop id, a count, a price, an icon url and an X/Y
 * position, as JCE tags 0 to 6.
 */
using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
public class SendGift : JceStruct
{
	///<remarks>
	/// 主播Id
	///</remarks>
	public long lPid
		{get;set;}
	///<remarks>
	/// 礼物Id
	///</remarks>
	public int iPropsId
		{get;set;}
	///<remarks>
	/// 道具num
	///</remarks>
	public int iCount
		{get;set;}
	///<remarks>
	///[
	///attrDefaultVal = ""
	///]	礼物图片
	///</remarks>
	public string sIconUrl {get;set;} = "";
	///<remarks>
	/// 道具价格
	///</remarks>
	public int iPropsGreenBean
		{get;set;}
	///<remarks>
	///位置X
	///</remarks>
	public double dX
		{get;set;}
	///<remarks>
	///位置Y
	///</remarks>
	public double dY
		{get;set;}

public override void WriteTo(JceOutputStream _os)
{
	_os.Write(this.lPid, 0);
	_os.Write(this.iPropsId, 1);
	_os.Write(this.iCount, 2);
	// The tags follow this method, not the property list. iPropsGreenBean is tag 3 and sIconUrl is
	// tag 4, even though sIconUrl is declared first.
	_os.Write(this.iPropsGreenBean, 3);
	_os.Write(this.sIconUrl, 4,false);
	// dX and dY are sent as doubles at tags 5 and 6, so fractional positions survive the round
	// trip.
	_os.Write((double) this.dX, 5);
	_os.Write((double) this.dY, 6);
}

public override void ReadFrom(JceInputStream _is)
{
	this.lPid = _is.Read(this.lPid, 0, false);
	this.iPropsId = _is.Read(this.iPropsId, 1, false);
	this.iCount = _is.Read(this.iCount, 2, false);
	this.iPropsGreenBean = _is.Read(this.iPropsGreenBean, 3, false);
	this.sIconUrl = _is.Read(this.sIconUrl, 4, false);
	this.dX = (double) _is.Read(this.dX, 5, false);
	this.dY = (double) _is.Read(this.dY, 6, false);
}
}
}
