/*
 * Holds six on/off filter switches for video effects, gifts, gift effects, entries and the TV
 * windows. They are encoded as JCE tags 0 to 5 in declaration order.
 */
using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///视频和礼物设置消息
///</remarks>
	public class EffectFilterSetting : JceStruct
	{
		///<remarks>
		///[
		///attrDefaultVal = "1"
		///]	视频/大视频特效是否屏蔽
		///</remarks>
		public bool FilterVideoEffect { get; set; } = true;

		/// <summary>
		/// Unlike the switches around it, FilterGift has no initializer, so it starts as false.
		/// </summary>
		public bool FilterGift { get; set; }

		///<remarks>
		///[
		///attrDefaultVal = "1"
		///]	礼物特效是否屏蔽
		///</remarks>
		public bool FilterGiftEffect { get; set; } = true;

		/// <summary>
		/// FilterEnter also starts as false. The other four switches start as true.
		/// </summary>
		public bool FilterEnter { get; set; }

		///<remarks>
		///[
		///attrDefaultVal = "1"
		///]	大视频小窗播放设置改版新增缩小即关闭大视频后台
		///</remarks>
		public bool FilterVideoTV { get; set; } = true;
		///<remarks>
		///[
		///attrDefaultVal = "1"
		///]
		///</remarks>
		public bool FilterTV { get; set; } = true;	//大视频小窗播放

		/// <summary>
		/// All six writes sit on one line. Their tag order must stay the same as the reads in
		/// ReadFrom.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{_os.Write(this.FilterVideoEffect, 0); _os.Write(this.FilterGift, 1); _os.Write(this.FilterGiftEffect, 2); _os.Write(this.FilterEnter, 3); _os.Write(this.FilterVideoTV, 4); _os.Write(this.FilterTV, 5);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.FilterVideoEffect = _is.Read(this.FilterVideoEffect, 0, false);
			this.FilterGift = _is.Read(this.FilterGift, 1, false);
			this.FilterGiftEffect = _is.Read(this.FilterGiftEffect, 2, false);
			this.FilterEnter = _is.Read(this.FilterEnter, 3, false);
			this.FilterVideoTV = _is.Read(this.FilterVideoTV, 4, false);
			this.FilterTV = _is.Read(this.FilterTV, 5, false);
		}
	}
}
