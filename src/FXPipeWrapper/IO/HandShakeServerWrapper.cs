using System;
using System.IO.Pipes;
using System.Text;


namespace FXPipeWrapper.IO
{
    //管道握手类  返回新创建的管道名称
    //创建一个信道 传输数据管道名称
    //包协议头  数据头+数据体
    public class HandShakeServerWrapper
    {
        /// <summary>
        /// This is static so ids stay unique across wrapper instances within the process. It is
        /// incremented without a lock, which is fine only while one accept loop calls it.
        /// </summary>
        static int _nextPipeId = 0; //记录管道ID
        NamedPipeServerStream m_PipeServer = null;
        byte[] m_bufBytes = new byte[512];
        //创建管道服务
        public string CreateServerAndWaitConnect(string sPipe)
        {
            try
            {
                // One instance per name, so a second client waits until this handshake closes and
                // the server loop recreates the pipe.
                m_PipeServer = new NamedPipeServerStream(sPipe, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.WriteThrough | PipeOptions.Asynchronous);
                m_PipeServer.WaitForConnection();
                //修改返回值为管道名称
                //每次分配到的管道名称为上次+1
                //返回管道名称之后关闭管道
                string sPipeName = GetNextPipeName(sPipe);
                WriteString(sPipeName);
                // On Windows the server waits for the client to read the name before closing, so
                // the write is not lost. Elsewhere the name is already in the socket at close.
                if (OperatingSystem.IsWindows())
                {
                    m_PipeServer.WaitForPipeDrain();
                }
                m_PipeServer.Close();
                return sPipeName;
            }
            catch
            {
                m_PipeServer?.Close();
            }
            return "";
        }
        //获取下一个新的管道名称
        private string GetNextPipeName(string sPipe)
        {
            _nextPipeId = _nextPipeId + 1;
            // For example, the base "pipe" gives "pipe_1", then "pipe_2", and so on.
            return string.Format("{0}_{1}", sPipe, _nextPipeId);
        }
        //给对端返回  字符串 公共字符串协议 

        private void WriteString(string sText)
        {
            try
            {
                byte[] bytesData = Encoding.Default.GetBytes(sText);
                byte[] respBytes = new byte[bytesData.Length + sizeof(Int32)];
                // The prefix includes its own 4 bytes, so a 6-byte name is sent with the prefix
                // 10.
                Array.Copy(BitConverter.GetBytes(bytesData.Length + sizeof(Int32)), 0, respBytes, 0, sizeof(Int32));
                Array.Copy(bytesData, 0, respBytes, sizeof(Int32), bytesData.Length);
                m_PipeServer?.Write(respBytes, 0, respBytes.Length);
            }
            catch { }
        }

    }
}
