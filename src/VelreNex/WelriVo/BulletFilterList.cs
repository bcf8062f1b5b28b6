/*
 * Serialises one list of block words under JCE tag 0, and ReadFrom assigns the decoded list back
 * to vBlockwordList.
 */
using Wup.Jce;
using System.Collections.Generic;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///主播互动服务->设置->弹幕过滤设置->屏蔽周公开
///</remarks> 
public class BulletFilterList : JceStruct
{
	public override void WriteTo(JceOutputStream _os)
	{_os.Write(this.vBlockwordList, 0);
	}

	public override void ReadFrom(JceInputStream _is)
	{
		this.vBlockwordList = (List<string>) _is.Read<List<string>>(this.vBlockwordList, 0, false);
	}
	///<remarks>
	/// 屏蔽词列表，由字符串构成
	///</remarks>
	public  List<string> vBlockwordList
		{get;set;}
}
}
