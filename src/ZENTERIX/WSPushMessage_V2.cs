/*
 * A Jce-serialisable push message that carries a group id and a list of WSMsgItem entries. WriteTo
 * and ReadFrom use tags 0 and 1, so the tags, not the member order, must match the peer's
 * definition.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace ZENTERIX
{
	public sealed class WSPushMessage_V2 : JceStruct
	{
		private string _sGroupId = "";

		public string sGroupId
		{
			get
			{
				return _sGroupId;
			}
			set
			{
				_sGroupId = value;
			}
		}

		/// <summary>
		/// Has no initialiser, so it is null until it is set or read.
		/// </summary>
		public List<WSMsgItem> vMsgItem { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(sGroupId, 0);
			_os.Write(vMsgItem, 1);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			sGroupId = _is.Read(sGroupId, 0, require: false);
			vMsgItem = (List<WSMsgItem>)_is.Read(vMsgItem, 1, require: false);
		}

		/// <summary>
		/// Prints each field under its own name at the given indent level.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display(sGroupId, "sGroupId");
			jceDisplayer.Display(vMsgItem, "vMsgItem");
		}
	}
}
