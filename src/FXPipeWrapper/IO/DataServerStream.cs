/*
 * Serves one client over its own named data pipe, using the same framing and thread layout as the
 * client side. A reader splits the stream into frames whose 4-byte BitConverter length includes
 * the header, a dispatcher raises EventMessage for each body, and a sender frames and writes what
 * PushMessage queues. CreateDataServerAndWait creates a single-instance byte-mode pipe and blocks
 * until a client connects; only then does it start the threads. bIsConnected exposes the flag the
 * reader clears on disconnect, and the broadcaster checks it before queueing.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Text;
using System.Threading;

namespace FXPipeWrapper.IO
{
    /*     服务器数据通道
        1.服务器通道与客户端通道数据通信
     */
    public class DataServerStream
    {
        private NamedPipeServerStream m_serverStream = null;
        /// <summary>
        /// 819200 bytes. A frame header above this ends the connection.
        /// </summary>
        private static readonly long MAX_BUF = 1024 * 800; //最大长度缓冲区
        /// <summary>
        /// Shared by every read on the reader thread. Each body is copied out before the next frame
        /// overwrites it.
        /// </summary>
        byte[] m_bufBytes = new byte[MAX_BUF]; //读取的最大缓冲区

        /// <summary>
        /// Ends both the reader loop and the sender loop once the reader clears it.
        /// </summary>
        private bool m_bPipeRunning = true; //管道运行
        /// <summary>
        /// Set once a client connects and cleared on disconnect. Queued messages taken while it is
        /// false are dropped.
        /// </summary>
        private bool m_bPipeConnected = false;
        //接收缓冲区
        private BlockingCollection<DataArgs> m_recvDataArgs = new BlockingCollection<DataArgs>();
        //发送缓冲送 
        private BlockingCollection<DataArgs> m_sendDataArgs = new BlockingCollection<DataArgs>();

        //数据到来的时候通知
        public event EventHandler<DataArgs> EventMessage;
        public event EventHandler EventConnected;
        public event EventHandler EventDisconnected;
        //连接是否正常
        public bool bIsConnected()
        {
            // True from the client's connection until the reader detects the end of the pipe. It
            // never becomes true again for this instance.
            return m_bPipeConnected;
        }
        //创建请求数据管道 客户端去侦听挂起请求连接命名管道
        public void CreateDataServerAndWait(string sNextPipe)
        {
            try
            {
                // Allows a single instance of this pipe name, so the stream serves exactly one
                // client.
                m_serverStream = new NamedPipeServerStream(sNextPipe, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.WriteThrough | PipeOptions.Asynchronous);
                // Blocks the calling thread, which in NamedPipeServer is the accept loop, until
                // the client from the handshake connects.
                m_serverStream.WaitForConnection();
                m_bPipeConnected = true;
                EventConnected?.Invoke(this, null);
                RunPipeLogic();
                RunRecvLogic();
                RunSendLogic();
            }
            catch
            {
                // A failure here raises no event. The instance stays disconnected and no threads
                // are started.
                m_serverStream?.Dispose();
            }
        }
        //运行数据接收逻辑
        private void RunRecvLogic()
        {
            new Thread(() =>
            {
                while (!m_recvDataArgs.IsCompleted)
                {
                    try
                    {
                        // The reader completes the queue on disconnect, so frames already read
                        // are still raised and the loop then ends.
                        if (m_recvDataArgs.TryTake(out DataArgs data, Timeout.Infinite) && data !=null)
                        {
                            // Runs on this dispatcher thread, so handlers never run on the reader
                            // or sender thread.
                            EventMessage?.Invoke(this, data);
                        }
                    }
                    catch { }
                }
            })
            { IsBackground = true }.Start();
        }
        //运行管道逻辑
        private void RunPipeLogic()
        {
            //管道数据传输逻辑  一直循环读取管道数据内容
            new Thread(() =>
            {
                try
                {

                    // The reader clears this itself before each break, so it exits through the
                    // disconnect branches. An exception in one iteration is swallowed and reading
                    // resumes.
                    while (m_bPipeRunning)
                    {
                        try
                        {
                            // A short or zero-byte header read is treated as the client leaving.
                            if (m_serverStream.Read(m_bufBytes, 0, sizeof(Int32)) != sizeof(Int32)) //代表数据已经读取完毕
                            {
                                m_bPipeConnected = false;
                                EventDisconnected?.Invoke(this, null);
                                m_bPipeRunning = false;
                                break;
                            }
                            Int32 length = BitConverter.ToInt32(m_bufBytes, 0);
                            // Rejects a length below 4, which cannot cover its own header, or
                            // above the buffer size.
                            if (length < sizeof(Int32) || length > m_bufBytes.Length)
                            {
                                m_bPipeConnected = false;
                                EventDisconnected?.Invoke(this, null);
                                m_bPipeRunning = false;
                                break;
                            }
                            Int32 iTotal = 0;
                            bool bEnd = false;
                            // Accumulates partial reads until the body is complete. A header of
                            // 260 means 256 body bytes, written from offset 4.
                            while (iTotal < length - sizeof(Int32))
                            {
                                Int32 iRead = m_serverStream.Read(m_bufBytes, sizeof(Int32) + iTotal, length - iTotal- sizeof(Int32));
                                // A zero read means the client closed mid-frame; the partial body
                                // is discarded.
                                if (iRead <= 0)
                                {
                                    bEnd = true;
                                    break;
                                }
                                iTotal += iRead;
                            }
                            if (bEnd)
                            {
                                m_bPipeConnected = false;
                                EventDisconnected?.Invoke(this, null);
                                m_bPipeRunning = false;
                                break;
                            }
                            // Copies the body past the 4-byte header into its own array before
                            // queueing.
                            DataArgs dataArgs = new DataArgs(ref m_bufBytes, iTotal, sizeof(Int32));
                            m_recvDataArgs.Add(dataArgs);
                        }
                        catch { }
                    }
                    m_bPipeRunning = false;
                    // A null wakes the blocked sender, and completing the receive queue lets the
                    // dispatcher drain it and end. The pipe is closed, so its name can be reused.
                    m_sendDataArgs.Add(null);
                    m_recvDataArgs.CompleteAdding();
                    m_serverStream.Dispose();
                }
                catch { }
            })
            { IsBackground = true }.Start();
        }
        //运行发送数据逻辑
        private void RunSendLogic()
        {
            new Thread(() =>
            {
                // This loop stays blocked in TryTake until the reader's null entry wakes it after
                // m_bPipeRunning is cleared.
                while (m_bPipeRunning)
                {
                    try
                    {
                        // Messages taken after a disconnect are dropped. The null wake-up entry
                        // also passes through here and is skipped.
                        if (m_sendDataArgs.TryTake(out DataArgs data, Timeout.Infinite) && m_bPipeConnected)
                        {
                            if (data != null)
                            {
                                // Builds the header plus body. The header value is the body length
                                // + 4: a 100-byte body becomes a 104-byte write starting with 104.
                                byte[] sendData = new byte[data.byteBuf.Length + sizeof(Int32)];
                                Array.Copy(BitConverter.GetBytes(data.byteBuf.Length + sizeof(Int32)), 0, sendData, 0, sizeof(Int32));
                                Array.Copy(data.byteBuf, 0, sendData, sizeof(Int32), data.byteBuf.Length);
                                m_serverStream?.Write(sendData, 0, sendData.Length);
                            }
                        }
                    }
                    catch { }
                }
            })
            { IsBackground = true }.Start();
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        public void PushMessage(byte[] bytes)
        {
            try
            {
                // The copy lets the caller reuse its array. Any exception from building or
                // queueing the message is swallowed.
                DataArgs dataArgs = new DataArgs(ref bytes, bytes.Length);
                m_sendDataArgs.Add(dataArgs);
            }
            catch { }
        }
    }
}
