/*
 * Asks a handshake server for the name of a data pipe. It connects to the given name on the local
 * machine, reads one length-prefixed frame, returns its body as text decoded with
 * Encoding.Default, and closes the pipe. Every failure path returns an empty string instead of
 * throwing.
 */
using System;
using System.IO.Pipes;
using System.Text;

namespace FXPipeWrapper.IO
{
    //创建客户端 询问数据管道名称
    class HandShakeClientWrapper
    {
        NamedPipeClientStream m_handShakeStream = null;
        /// <summary>
        /// 512 bytes, so the name frame can carry at most 508 bytes of text after its 4-byte
        /// header.
        /// </summary>
        byte[] m_bufBytes = new byte[512];
        public string CreateClientAndConnect(string sPipe)
        {
            try
            {
                m_handShakeStream = new NamedPipeClientStream(".", sPipe, PipeDirection.InOut,PipeOptions.WriteThrough | PipeOptions.Asynchronous);
                // Blocks with no timeout until a server is listening on sPipe.
                m_handShakeStream.Connect();
                //读取服务端发送过来的间段管道名称

                string strData = ReadString();
                m_handShakeStream.Close();
                return strData;
            }
            catch { }
            return "";
        }
        public string ReadString()
        {
            try
            {
                // Same framing as the data pipes: the first four bytes give the total frame
                // length, including themselves.
                if (m_handShakeStream.Read(m_bufBytes, 0, sizeof(Int32)) != sizeof(Int32)) //代表数据已经读取完毕
                {
                    return "";
                }
                Int32 length = BitConverter.ToInt32(m_bufBytes, 0);
                if (length < sizeof(Int32) || length > m_bufBytes.Length)
                {
                    return "";
                }
                Int32 iTotal = 0;
                while (iTotal < length - sizeof(Int32))
                {
                    Int32 iRead = m_handShakeStream.Read(m_bufBytes, sizeof(Int32) + iTotal, length - iTotal - sizeof(Int32));
                    if (iRead <= 0)
                    {
                        return "";
                    }
                    iTotal += iRead;
                }
                // The handshake server also encodes the name with Encoding.Default, so both sides
                // use the same encoding setting.
                return Encoding.Default.GetString(m_bufBytes, sizeof(Int32), iTotal);
            }
            catch { }
            return "";
        }
    }
}
