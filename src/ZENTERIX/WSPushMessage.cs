/*
 * Carries one pushed message as three optional fields at tags 0 to 2, written and read in
 * ascending tag order as JceInputStream requires.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace ZENTERIX
{
    /// <summary>
    /// A message pushed by the signal service: its uri, its raw bytes and its id.
    /// </summary>
    public class WSPushMessage : JceStruct
    {
        public long iUri { get; set; }

        /// <summary>
        /// Goes out as a LIST with one integer field per byte, not as SIMPLE_LIST, and is read back
        /// as a List&lt;byte&gt;. A null list writes nothing.
        /// </summary>
        public List<byte> sMsg { get; set; }

        public long lMsgId { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iUri, 0);
            _os.Write(sMsg, 1);
            _os.Write(lMsgId, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // A missing field keeps the property's current value, which for sMsg on a new instance
            // is null.
            iUri = _is.Read(iUri, 0, false);
            sMsg = (List<byte>)_is.Read(sMsg, 1, false);
            lMsgId = _is.Read(lMsgId, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(iUri, "iUri");
            jceDisplayer.Display(sMsg, "sMsg");
            jceDisplayer.Display(lMsgId, "lMsgId");
        }
    }
}
