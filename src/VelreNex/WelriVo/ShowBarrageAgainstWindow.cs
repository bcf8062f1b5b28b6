/*
 * Asks for the report window for one barrage. It sends a report type, a user id, a nickname and
 * the content as JCE tags 0 to 3.
 */
using Wup.Jce;
namespace VelreNex.WelriVo
{
///<remarks>
/// 展示举报弹窗 。 UE收到,然后弹两个输入框，收集举报描述信息。
///</remarks>
	public class ShowBarrageAgainstWindow : JceStruct
	{
		///<remarks>
		///[
		///attrDefaultVal = "1"
		///]	举报类型 	left_： 起飞举报  	perface_：贴面举报
		///</remarks>
		public int iTipType { get; set; } = 1;
		/// <summary>
		/// lUid has no initializer and starts at 0, while iTipType starts at 1.
		/// </summary>
		public long lUid { get; set; }
		///<remarks>
		///[
		///attrDefaultVal = ""
		///]
		///</remarks>
		public string sNick { get; set; } = "";
		///<remarks>
		///[
		///attrDefaultVal = ""
		///]
		///</remarks>
		public string sContent { get; set; } = "";

		public override void WriteTo(JceOutputStream _os)
		{
			// All four writes share one line. Keep their tags in step with ReadFrom below.
			_os.Write(this.iTipType, 0); _os.Write(this.lUid, 1); _os.Write(this.sNick, 2, false); _os.Write(this.sContent, 3, false);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.iTipType = _is.Read(this.iTipType, 0, false);
			this.lUid = _is.Read(this.lUid, 1, false);
			this.sNick = _is.Read(this.sNick, 2, false);
			this.sContent = _is.Read(this.sContent, 3, false);
		}

	}
}
