/*
 * Defines one rank entry (id, icon, name, weight, click action and browser url) and a response
 * that holds a list of these entries. The response writes and reads that list at its tag 0. Each
 * element is encoded as a nested JCE struct through the element's own tags, 0 to 5.
 */
using Wup.Jce;
using System.Collections.Generic;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///自定义活动排行榜返回
///</remarks> 
public class DiyActivityRankData : JceStruct
{
	public override void WriteTo(JceOutputStream _os)
	{_os.Write(this.iRankId, 0);
		_os.Write(this.sEnterIcon, 1,false);
		_os.Write(this.sEnterName, 2,false);
		_os.Write(this.iWeight, 3);
		_os.Write(this.iBtnClickJump, 4);
		_os.Write(this.sJumpBrowserUrl, 5,false);
	}

	public override void ReadFrom(JceInputStream _is)
	{
		// The read order matches the write order in WriteTo tag by tag. A fresh instance keeps its
		// empty strings for any string tag that is absent.
		this.iRankId = _is.Read(this.iRankId, 0, false);
		this.sEnterIcon = _is.Read(this.sEnterIcon, 1, false);
		this.sEnterName = _is.Read(this.sEnterName, 2, false);
		this.iWeight = _is.Read(this.iWeight, 3, false);
		this.iBtnClickJump = _is.Read(this.iBtnClickJump, 4, false);
		this.sJumpBrowserUrl = _is.Read(this.sJumpBrowserUrl, 5, false);
	}
	///<remarks>
	///榜单ID
	///</remarks>
	public long iRankId { get; set; }
	///<remarks>
	///[
	///attrDefaultVal = ""
	///]	入口icon url
	///</remarks>
	public string sEnterIcon { get; set; } = "";
	///<remarks>
	///[
	///attrDefaultVal = ""
	///]	入口名
	///</remarks>
	public string sEnterName { get; set; } = "";
	///<remarks>
	///权重，数值大的显示在左边
	///</remarks>
	public int iWeight { get; set; }
	///<remarks>
	///点击行为，当前只有url
	///</remarks>
	public int iBtnClickJump { get; set; }
	///<remarks>
	///[
	///attrDefaultVal = ""
	///]	UE外部浏览器的url
	///</remarks>
	public string sJumpBrowserUrl { get; set; } = "";
}
///<remarks>
///如果没有任何入口数据，则vActivityRankList返回T.size()为0
///</remarks> 
public class DiyActivityRankInfoRsp : JceStruct
{
	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(this.vActivityRankList, 0);
	}

	public override void ReadFrom(JceInputStream _is)
	{
		// Each decoded element is built as a DiyActivityRankData and filled through the tag layout
		// its WriteTo produces.
		this.vActivityRankList = (List<DiyActivityRankData>)_is.Read<List<DiyActivityRankData>>(vActivityRankList, 0, false);
	}
	///<remarks>
	///自定义活动排行榜入口
	///</remarks>
	public  List<DiyActivityRankData> vActivityRankList
		{get;set;}
}
}
