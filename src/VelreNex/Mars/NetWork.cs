/*
 * Request and response structures serialized with Jce. Each carries an integer iReqId and a byte
 * list vData under fixed tags, read back by the same tags they are written with.
 */
using System;
using System.Collections.Generic;

namespace VelreNex.Mars
{
    ///网络配置报文
    [Serializable]
    public class NetReq : Wup.Jce.JceStruct
    {
        public int iReqId { get; set; }
        /// <summary>
        /// iReqMode and iCmdId both start at 3, and that value is written when the caller leaves
        /// them unset.
        /// </summary>
        public int iReqMode { get; set; } = 3;
        public int iCmdId { get; set; } = 3;
        public List<System.Byte> vData { get; set; }
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.iReqId = _is.Read(this.iReqId, 0, false);
            this.iReqMode = _is.Read(this.iReqMode, 1, false);
            this.iCmdId = _is.Read(this.iCmdId, 2, false);
            // vData sits at tag 3, behind iCmdId at tag 2.
            this.vData = (List<System.Byte>)_is.Read(this.vData, 3, false);
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iReqId, 0);
            _os.Write(this.iReqMode, 1);
            _os.Write(this.iCmdId, 2);
            _os.Write(this.vData, 3);
        }
    }
    [Serializable]
    public class NetRsp : Wup.Jce.JceStruct
    {
        public int iReqId { get; set; }
        public int iSucceed { get; set; }
        /// <summary>
        /// vData has no initializer, so it stays null until assigned or read.
        /// </summary>
        public List<System.Byte> vData { get; set; }
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.iReqId = _is.Read(this.iReqId, 0, false);
            // iSucceed is tag 1 and vData is tag 2, so the response has one field fewer than this
            // namespace's request.
            this.iSucceed = _is.Read(this.iSucceed, 1, false);
            this.vData = (List<System.Byte>)_is.Read(this.vData, 2, false);
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iReqId, 0);
            _os.Write(this.iSucceed, 1);
            _os.Write(this.vData, 2);
        }
    }
}
