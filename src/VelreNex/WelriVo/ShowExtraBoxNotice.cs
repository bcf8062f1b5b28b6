/*
 * Carries a show flag at tag 0 and a long box type at tag 1. A new instance sends false and 0.
 */
using Wup.Jce;
using System.Dynamic;
using QuaviNia;

namespace VelreNex.WelriVo
{
	public class ShowExtraBoxNotice : JceStruct
	{
		/// <summary>
		/// 展示补充说明
		/// </summary>
		public bool ShouldShow { get; set; }

		public long ExtraBoxType { get; set; }

		
		public override void WriteTo(JceOutputStream _os)
		{_os.Write(ShouldShow, 0); _os.Write(ExtraBoxType, 1);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			ShouldShow = _is.Read(ShouldShow, 0, false);
			ExtraBoxType = _is.Read(ExtraBoxType, 1, false);
		}
	}
}
