/*
 * Carries a barrage tip as six tagged JCE fields: a user id, a nickname, the tip text, a click
 * position and a TV-barrage flag. WriteTo and ReadFrom use the same tag numbers, 0 to 5, so the
 * two methods must change together.
 */
using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
	///<remarks>
	///原始硬编码在弹幕内部，要上线考虑抽出到jce schema, 做成服务器下发。
	///</remarks>
	public class BarrageTipNotice : JceStruct
	{
		/// <summary>
		/// Tags 0 to 5 follow the order of the properties. A new field should take tag 6 in both
		/// methods rather than shift the existing tags. Renumbering would make peers that use the
		/// old layout decode values into the wrong members.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{_os.Write(this.lUid, 0);
			_os.Write(this.sNick, 1,false);
			_os.Write(this.sContent, 2,false);
			_os.Write(this.iClickedX, 3);
			_os.Write(this.iClickedY, 4);
			_os.Write(this.bIsTVBarrage, 5);
		}

/// <summary>
/// Each read passes the current value as its fallback. A fresh instance therefore keeps the
/// initializers below (0, empty strings and false) for any tag that is absent.
/// </summary>
public override void ReadFrom(JceInputStream _is)
{
	this.lUid = _is.Read(this.lUid, 0, false);
	this.sNick = _is.Read(this.sNick, 1, false);
	this.sContent = _is.Read(this.sContent, 2, false);
	this.iClickedX = _is.Read(this.iClickedX, 3, false);
	this.iClickedY = _is.Read(this.iClickedY, 4, false);
	this.bIsTVBarrage = _is.Read(this.bIsTVBarrage, 5, false);
}
		public long lUid {get;set;} = 0;
		///<remarks>
		///[
		///attrDefaultVal = ""
		///]
		///</remarks>
		public string sNick {get;set;} = "";
		///<remarks>
		///[
		///attrDefaultVal = ""
		///]	提示文案
		///</remarks>
		public string sContent {get;set;} = "";
		///<remarks>
		///[
		///attrDefaultVal = "0"
		///]	0为内部默认的anchor位置，由UE控制具体位置 	提示框的点击坐标,坐标为逻辑分辨率下图片展示中心位置距离直播间左上角的像素坐标。顶部无效，显示到轮播图栏下方。
		///</remarks>
		public int iClickedX {get;set;} = 0;
		///<remarks>
		///[
		///attrDefaultVal = "0"
		///]	0为内部默认的anchor位置，由UE控制具体位置 	提示框的点击坐标,坐标为逻辑分辨率下图片展示中心位置距离直播间左上角的像素坐标。顶部无效，显示到轮播图栏下方。
		///</remarks>
		public int iClickedY {get;set;} = 0;
		///<remarks>
		///[
		///attrDefaultVal = "false"
		///]	3.0.21.5.147版本新增
		///</remarks>
		public bool bIsTVBarrage {get;set;} = false;
	}
}
