using System.Collections.Generic;
using Wup.Jce;

namespace VelreNex.Mars
{
    /// <summary>
    /// Start arguments that arrive Base64-encoded on the command line. Every tag is optional, so
    /// missing fields do not fail decoding.
    /// </summary>
    public class StartArgs : JceStruct
    {
        public string sUA { get; set; }
        public string sLogPath { get; set; }
        public string sGuid { get; set; }
        public bool bDev { get; set; }
        /// <summary>
        /// The helper connects as client to the pipe with this name on the local machine.
        /// </summary>
        public string sPipeName { get; set; }

        /// <summary>
        /// Tags 0 to 4 must stay identical in ReadFrom and WriteTo and on the sending side.
        /// </summary>
        public override void ReadFrom(JceInputStream jceInputStream)
        {
            sUA = jceInputStream.ReadString(0, false);
            sLogPath= jceInputStream.ReadString(1, false);
            sGuid = jceInputStream.ReadString(2, false);
            bDev = jceInputStream.ReadBoolean(3, false);
            sPipeName = jceInputStream.ReadString(4, false);
        }

        public override void WriteTo(JceOutputStream jceOutputStream)
        {
            jceOutputStream.Write(sUA, 0);
            jceOutputStream.Write(sLogPath, 1);
            jceOutputStream.Write(sGuid, 2);
            jceOutputStream.Write(bDev, 3);
            jceOutputStream.Write(sPipeName, 4);
        }
    }

    /// <summary>
    /// Mars网络连接状态
    /// </summary>
    public class NetStatus :JceStruct
    {
        /// <summary>
        /// Tag 0 is required. Sent on each websocket state change and once after the pipe connects.
        /// </summary>
        public bool bConnected { get; set; }

        public override void ReadFrom(JceInputStream jceInputStream)
        {
            bConnected = jceInputStream.ReadBoolean(0, true);
        }

        public override void WriteTo(JceOutputStream jceOutputStream)
        {
            jceOutputStream.Write(bConnected, 0);
        }
    }

    /// <summary>
    /// Mars网络请求对象
    /// </summary>
    public class NetReq : JceStruct
    {
        /// <summary>
        /// Links a request to its NetRsp, so it must be unique among requests in flight.
        /// </summary>
        public int iReqId { get; set; }
        /// <summary>
        /// kCmdServerReq selects the ReqSend path, and only that path gets replies back.
        /// </summary>
        public int iCmdId { get; set; }
        /// <summary>
        /// Passed to the signal service as a Base64 string.
        /// </summary>
        public List<byte> vData { get; set; }

        /// <summary>
        /// All three tags are required, so a message missing any of them fails to decode and is
        /// dropped.
        /// </summary>
        public override void ReadFrom(JceInputStream jceInputStream)
        {
            iReqId = jceInputStream.Read(iReqId, 0, true);
            iCmdId = jceInputStream.Read(iCmdId, 1, true);
            vData = jceInputStream.Read(new List<byte>(), 2, true);
        }

        public override void WriteTo(JceOutputStream jceOutputStream)
        {
            jceOutputStream.Write(iReqId, 0);
            jceOutputStream.Write(iCmdId, 1);
            jceOutputStream.Write(vData, 2);
        }
    }

    /// <summary>
    /// Mars网络返回对象
    /// </summary>
    public class NetRsp : JceStruct
    {
        /// <summary>
        /// Carries the iReqId of the matching NetReq. vData holds the whole encoded reply packet.
        /// </summary>
        public int iReqId { get; set; }
        public int iSucceed { get; set; }
        public List<byte> vData { get; set; }

        public override void ReadFrom(JceInputStream jceInputStream)
        {
            iReqId = jceInputStream.Read(iReqId, 0, true);
            iSucceed = jceInputStream.Read(iSucceed, 1, true);
            vData = jceInputStream.Read(new List<byte>(), 2, true);
        }

        public override void WriteTo(JceOutputStream jceOutputStream)
        {
            jceOutputStream.Write(iReqId, 0);
            jceOutputStream.Write(iSucceed, 1);
            jceOutputStream.Write(vData, 2);
        }
    }

    /// <summary>
    /// 网络信令注册
    /// </summary>
    public class NetGroupByPid : JceStruct
    {
        /// <summary>
        /// true joins the group for lPid, and false quits it.
        /// </summary>
        public bool bJoin { get; set; }
        public long lPid { get; set; }

        public override void ReadFrom(JceInputStream jceInputStream)
        {
            bJoin = jceInputStream.Read(bJoin, 0, true);
            lPid = jceInputStream.Read(lPid, 1, true);
        }

        public override void WriteTo(JceOutputStream jceOutputStream)
        {
            jceOutputStream.Write(bJoin, 0);
            jceOutputStream.Write(lPid, 1);
        }
    }

    /// <summary>
    /// 注册信令分组
    /// </summary>
    public class NetRegGroup : JceStruct
    {
        public bool bReg { get; set; }
        public string sGroup { get; set; }

        public override void ReadFrom(JceInputStream jceInputStream)
        {
            bReg = jceInputStream.Read(bReg, 0, true);
            sGroup = jceInputStream.ReadString(1, true);
        }

        public override void WriteTo(JceOutputStream jceOutputStream)
        {
            jceOutputStream.Write(bReg, 0);
            jceOutputStream.Write(sGroup, 1);
        }
    }

    /// <summary>
    /// The token fields are passed unchanged to SetVerifyToken. All three tags are required.
    /// </summary>
    public class SetUserVerifyTokenReq : JceStruct
    {
        public long lUid { get; set; }
        public int iTokenType { get; set; }
        public string sToken { get; set; }

        public override void ReadFrom(JceInputStream jceInputStream)
        {
            lUid = jceInputStream.Read(lUid, 0, true);
            iTokenType = jceInputStream.Read(iTokenType, 1, true);
            sToken = jceInputStream.ReadString(2, true);
        }

        public override void WriteTo(JceOutputStream jceOutputStream)
        {
            jceOutputStream.Write(lUid, 0);
            jceOutputStream.Write(iTokenType, 1);
            jceOutputStream.Write(sToken, 2);
        }
    }
}
