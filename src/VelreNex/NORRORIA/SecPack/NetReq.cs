using System;
using System.Collections.Generic;

namespace VelreNex.NORRORIA.SecPack
{
    /// <summary>
    /// This has the same name as VelreNex.Mars.NetReq but has no iCmdId, so vData moves to tag 2.
    /// The two are not wire-compatible.
    /// </summary>
    [Serializable]
    public class NetReq : Wup.Jce.JceStruct
    {
        public int iReqId { get; set; }
        /// <summary>
        /// Defaults to 3 when tag 1 is absent on read.
        /// </summary>
        public int iReqMode { get; set; } = 3;
        public List<System.Byte> vData { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.iReqId = _is.Read(this.iReqId, 0, false);
            this.iReqMode = _is.Read(this.iReqMode, 1, false);
            this.vData = (List<System.Byte>)_is.Read(this.vData, 2, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iReqId, 0);
            _os.Write(this.iReqMode, 1);
            _os.Write(this.vData, 2);
        }
    }
  
}
