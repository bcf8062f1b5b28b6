/*
 * ByteToResp and RespToBytes are counterparts for a bare struct, whose fields are written with no
 * STRUCT_BEGIN head around them. MakeupPacket decodes a framed Wup packet instead.
 */
using Wup.Jce;

namespace Wup
{
    /// <summary>
    /// Turns Jce structs and Wup packets into bytes and back.
    /// </summary>
    public class WupHelper
    {
        public static T ByteToResp<T>(byte[] vData) where T : JceStruct, new()
        {
            T resp = new T();
            // Reading starts at the first byte, with no packet framing to skip.
            resp.ReadFrom(new JceInputStream(vData));
            return resp;
        }

        public static byte[] RespToBytes<T>(T resp) where T : JceStruct
        {
            JceOutputStream _os = new JceOutputStream();
            resp.WriteTo(_os);
            return _os.ToByteArray();
        }

        public static UniPacket MakeupPacket(byte[] vData)
        {
            UniPacket packet = new UniPacket();
            packet.Decode(vData);
            return packet;
        }
    }
}
