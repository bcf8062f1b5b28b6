/*
 * Holds the ten fields of a Wup packet and converts them to and from the packet's framed byte
 * form. Decode, called by WupHelper.MakeupPacket, drops the four-byte length and reads tags 1 to
 * 10 into the fields. Each tag is optional, so a missing one keeps its default. Encode writes the
 * same tags in the same order and prepends the total length.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using Wup.Jce;

namespace Wup
{
    /// <summary>
    /// A Wup request packet. It keeps every field it was read with, so Encode gives back the packet
    /// that WupHelper.MakeupPacket read.
    /// </summary>
    public class UniPacket
    {
        /// <summary>
        /// These are the values Encode writes for a packet that was never decoded, and they stay
        /// when Decode finds a tag missing.
        /// </summary>
        private short m_iVersion = 0;
        private byte m_cPacketType = 0;
        private int m_iMessageType = 0;
        private string m_sServantName = "";
        private string m_sFuncName = "";
        private byte[] m_vBuffer = new byte[0];
        private int m_iTimeout = 0;
        private Dictionary<string, string> m_mapContext = new Dictionary<string, string>();
        private Dictionary<string, string> m_mapStatus = new Dictionary<string, string>();

        /// <summary>
        /// Tag 4, and the one field set from outside.
        /// </summary>
        public int RequestId { get; set; }

        /// <summary>
        /// A four-byte big-endian length that counts itself, then the fields at tags 1 to 10.
        /// </summary>
        public byte[] Encode()
        {
            JceOutputStream _os = new JceOutputStream();
            _os.Write(m_iVersion, 1);
            _os.Write(m_cPacketType, 2);
            _os.Write(m_iMessageType, 3);
            _os.Write(RequestId, 4);
            _os.Write(m_sServantName, 5);
            _os.Write(m_sFuncName, 6);
            _os.Write(m_vBuffer, 7);
            _os.Write(m_iTimeout, 8);
            _os.Write(m_mapContext, 9);
            _os.Write(m_mapStatus, 10);
            byte[] vBody = _os.ToByteArray();
            byte[] vPacket = new byte[vBody.Length + sizeof(Int32)];
            // The length counts its own four bytes, so a 40-byte body gives 44.
            BinaryPrimitives.WriteInt32BigEndian(vPacket, vPacket.Length);
            vBody.CopyTo(vPacket, sizeof(Int32));
            return vPacket;
        }

        internal void Decode(byte[] vPacket)
        {
            // The leading length is not read; the body is copied to a new array starting at the
            // fifth byte.
            JceInputStream _is = new JceInputStream(vPacket.AsSpan(sizeof(Int32)).ToArray());
            m_iVersion = (short)_is.Read(m_iVersion, 1, false);
            m_cPacketType = (byte)_is.Read(m_cPacketType, 2, false);
            m_iMessageType = _is.Read(m_iMessageType, 3, false);
            RequestId = _is.Read(RequestId, 4, false);
            m_sServantName = _is.Read(m_sServantName, 5, false);
            m_sFuncName = _is.Read(m_sFuncName, 6, false);
            m_vBuffer = _is.Read(m_vBuffer, 7, false);
            m_iTimeout = _is.Read(m_iTimeout, 8, false);
            // On a successful read, the dictionaries the reader builds replace the initial empty
            // ones.
            m_mapContext = (Dictionary<string, string>)_is.Read(m_mapContext, 9, false);
            m_mapStatus = (Dictionary<string, string>)_is.Read(m_mapStatus, 10, false);
        }
    }
}
