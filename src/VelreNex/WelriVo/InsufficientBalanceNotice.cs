/*
 * Reports an item the balance could not cover. It sends the item's type, count, price and icon url
 * as JCE tags 0 to 3, in declaration order.
 */
using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
internal class InsufficientBalanceNotice : JceStruct
{
	///<remarks>
	///道具类型 item.conf
	///</remarks>
	public int itemType
		{get;set;}
	///<remarks>
	/// 数量
	///</remarks>
	public int itemCount
		{get;set;}
	///<remarks>
	///道具金额 item.conf
	///</remarks>
	public int itemGoldBean
		{get;set;}
	///<remarks>
	/// 道具图标
	///</remarks>
	public string itemPicUrl {get;set;} = "";

public override void WriteTo(JceOutputStream _os)
{
	_os.Write(this.itemType, 0);
	_os.Write(this.itemCount, 1);
	_os.Write(this.itemGoldBean, 2);
	// itemPicUrl starts as an empty string, so tag 3 has a string to write even when the caller
	// never sets it.
	_os.Write(this.itemPicUrl, 3,false);
}

public override void ReadFrom(JceInputStream _is)
{
	this.itemType = _is.Read(this.itemType, 0, false);
	this.itemCount = _is.Read(this.itemCount, 1, false);
	this.itemGoldBean = _is.Read(this.itemGoldBean, 2, false);
	this.itemPicUrl = _is.Read(this.itemPicUrl, 3, false);
}
}
}
