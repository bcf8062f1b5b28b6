/*
 * Sends the current seat list at tag 0 and an int source value at tag 1. The list holds
 * JiaoYouSendGiftUserInfo items, and each item is encoded through that type's own tags.
 */
using Wup.Jce;
using QuaviNia;
using System.Collections.Generic;

namespace VelreNex.WelriVo
{
public class JiaoYouSeatListChangeNotice : JceStruct
{
	public List<JiaoYouSendGiftUserInfo> vUserList
		{get;set;}
	public int From
		{get;set;}

public override void WriteTo(JceOutputStream _os)
{
	_os.Write(this.vUserList, 0);
	_os.Write(this.From, 1);
}

public override void ReadFrom(JceInputStream _is)
{
	this.vUserList = (List<JiaoYouSendGiftUserInfo>)_is.Read<List<JiaoYouSendGiftUserInfo>>(this.vUserList, 0, false);
	this.From = _is.Read(this.From, 1, false);
}
}
}
