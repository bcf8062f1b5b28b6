/*
 * Holds one message body as its own copy of iLen bytes from a caller's buffer, taken from offset
 * zero or from iStart, so that buffer can be reused.
 */
using System;

namespace FXPipeWrapper.IO
{
    //管道数据包
    public class DataArgs
    {
        public byte[] byteBuf { get; set; }

        public DataArgs(ref byte[] recvBuf, int iLen)
        {
            byteBuf = new byte[iLen];
            Array.Copy(recvBuf, 0, byteBuf, 0, iLen);
        }

        //从指定位置开始拷贝数据，默认跳过包头长度
        public DataArgs(ref byte[] recvBuf, int iLen, int iStart = sizeof(Int32))
        {
            byteBuf = new byte[iLen];
            Array.Copy(recvBuf, iStart, byteBuf, 0, iLen);
        }
    }
}
