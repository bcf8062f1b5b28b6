/*
 * Defines three Jce-serialized structures. Each writes its properties under fixed numeric tags and
 * reads them back by the same tags, so a peer must use matching tag numbers and types.
 */
using System;

namespace VelreNex.Mars
{
    /// <summary>
    /// 网络连接状态广播
    /// </summary>
    [Serializable]
    public class NetStatus : Wup.Jce.JceStruct
    {
        public bool bConnected { get; set; }
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            // The single field, at tag 0.
            this.bConnected = _is.Read(this.bConnected, 0, false);
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.bConnected, 0);
        }
    }
    /// <summary>
    /// sGroup is tag 0 and bReg is tag 1. ReadFrom and WriteTo must keep these numbers in step.
    /// </summary>
    [Serializable]
    public class NetRegGroup : Wup.Jce.JceStruct
    {
        public String sGroup { get; set; }
        public bool bReg { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            sGroup = _is.Read(this.sGroup, 0, false);
            bReg = _is.Read(this.bReg, 1, false);
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(sGroup, 0, false);
            _os.Write(bReg, 1);
        }
    }
    [Serializable]
    public class NetGroupByPid : Wup.Jce.JceStruct
    {
        /// <summary>
        /// lPid is a 64-bit long at tag 0 and bJoin a bool at tag 1. A peer reading the struct must
        /// expect a long at tag 0.
        /// </summary>
        public long lPid { get; set; }
        public bool bJoin { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            lPid = _is.Read(this.lPid, 0, false);
            bJoin = _is.Read(this.bJoin, 1, false);
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(lPid, 0);
            _os.Write(bJoin, 1);
        }
    }
}
