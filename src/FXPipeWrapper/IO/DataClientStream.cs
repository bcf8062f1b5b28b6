/*
 * Runs the client end of a named data pipe as three background threads sharing one connection. A
 * reader splits the byte stream into length-prefixed frames and queues each body, a dispatcher
 * raises EventMessage for every queued body, and a sender frames and writes each message that
 * PushMessage queues. Each frame starts with a 4-byte BitConverter length, in machine byte order,
 * that counts the header itself. CreateAndConnect must run first: it blocks until the server
 * accepts and only then starts the threads. When the reader sees the pipe end or a bad header, it
 * raises EventDisconnected, wakes the sender with a null entry, completes the receive queue and
 * disposes the pipe.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Text;
using System.Threading;

namespace FXPipeWrapper.IO
{
    public class DataClientStream
    {
        private NamedPipeClientStream m_clientStream = null;
        /// <summary>
        /// 819200 bytes. A received frame whose header length exceeds this ends the connection, so
        /// the largest body that can be received is 819196 bytes.
        /// </summary>
        private static readonly long MAX_BUF = 1024 * 800; //最大长度缓冲区
        /// <summary>
        /// The reader reuses this buffer for every frame, which is why each body is copied into a
        /// DataArgs before the next read.
        /// </summary>
        byte[] m_bufBytes = new byte[MAX_BUF]; //读取的最大缓冲区

        /// <summary>
        /// Only the reader clears this, when it stops. The sender's loop ends once it is false.
        /// </summary>
        private bool m_bPipeRunning = true; //管道运行
        /// <summary>
        /// Set after Connect succeeds and cleared on disconnect. While it is false, the sender
        /// takes queued messages and drops them.
        /// </summary>
        private bool m_bPipeConnected = false;
        private string m_pipeName = "";
        /// <summary>
        /// "." names the local machine.
        /// </summary>
        private string m_sServerName = ".";
        //接收缓冲区
        private BlockingCollection<DataArgs> m_recvDataArgs = new BlockingCollection<DataArgs>();
        //发送缓冲送 
        private BlockingCollection<DataArgs> m_sendDataArgs = new BlockingCollection<DataArgs>();

        //数据到来的时候通知
        public event EventHandler<DataArgs> EventMessage;
        public event EventHandler EventConnected;
        public event EventHandler EventDisconnected;
        /// <summary>
        /// nextName is the data pipe name obtained from the handshake. Nothing connects until
        /// CreateAndConnect is called.
        /// </summary>
        public DataClientStream(string nextName, string serverName = ".")
        {
            m_pipeName = nextName;
            m_sServerName = serverName;
        }
        //创建请求数据管道
        public void CreateAndConnect()
        {
            try
            {
                m_clientStream = new NamedPipeClientStream(m_sServerName, m_pipeName, PipeDirection.InOut, PipeOptions.WriteThrough | PipeOptions.Asynchronous);
                // Connect has no timeout, so this blocks the caller's thread until a server is
                // listening on the name.
                m_clientStream.Connect();
                m_bPipeConnected = true;
                // Raised on the calling thread before any worker starts, so handlers run before
                // the first message can be raised. The EventArgs passed is null.
                EventConnected?.Invoke(this, null);

                // The reader starts first because it is the thread that ends the session. The
                // dispatcher waits on the queue the reader fills, and the sender is woken by the
                // null the reader adds on exit.
                RunPipeLogic();
                RunRecvLogic();
                RunSendLogic();
            }
            catch
            {
                // A failed connect, an empty pipe name from a failed handshake included, is
                // reported as a disconnect.
                m_clientStream?.Dispose();
                EventDisconnected?.Invoke(this, null);
            }
        }
        //运行发送数据逻辑
        private void RunSendLogic()
        {
            new Thread(() =>
            {
                try
                {
                    while (m_bPipeRunning)
                    {
                        try
                        {
                            // Blocks until a message or the reader's null arrives. A message taken
                            // while disconnected is dropped, not requeued.
                            if (m_sendDataArgs.TryTake(out DataArgs data, Timeout.Infinite) && m_bPipeConnected)
                            {
                                // A null is the reader's wake-up signal. Skipping it lets the loop
                                // recheck m_bPipeRunning and exit.
                                if (data != null)
                                {
                                    // Framing example: a 10-byte body becomes a 14-byte write
                                    // whose first four bytes hold 14, with the body starting at
                                    // offset 4.
                                    byte[] sendData = new byte[data.byteBuf.Length + sizeof(Int32)];
                                    Array.Copy(BitConverter.GetBytes(data.byteBuf.Length + sizeof(Int32)), 0, sendData, 0, sizeof(Int32));
                                    Array.Copy(data.byteBuf, 0, sendData, sizeof(Int32), data.byteBuf.Length);
                                    // A failed write is swallowed by the catch below; that message
                                    // is lost and the loop carries on.
                                    m_clientStream?.Write(sendData, 0, sendData.Length);
                                }
                            }
                        }
                        catch { }
                    }
                    // After the loop ends, the queue is disposed and set to null. From then on,
                    // PushMessage's null-conditional Add does nothing and messages are dropped
                    // silently.
                    m_sendDataArgs.Dispose();
                    m_sendDataArgs = null;
                }
                catch { }
            })
            { IsBackground = true }.Start();
        }
        //运行数据接收逻辑
        private void RunRecvLogic()
        {
            new Thread(() =>
            {
                try
                {
                    while (!m_recvDataArgs.IsCompleted)
                    {
                        try
                        {
                            // This blocks without a timeout. After a disconnect the reader
                            // completes the queue, so frames already read are still raised and
                            // TryTake then returns false.
                            if (m_recvDataArgs.TryTake(out DataArgs data, Timeout.Infinite))
                            {
                                if (data != null)
                                {
                                    // Handlers run on this dispatcher thread one body at a time. A
                                    // slow handler delays later messages but not the reader, which
                                    // keeps queueing.
                                    EventMessage?.Invoke(this, data);
                                }
                            }
                        }
                        catch { }
                    }
                    // Reached only after the reader has completed the queue and every body in it
                    // has been raised.
                    m_recvDataArgs.Dispose();
                    m_recvDataArgs = null;
                }
                catch { }
            })
            { IsBackground = true }.Start();
        }
        /// <summary>
        /// 管道逻辑处理
        /// </summary>
        private void RunPipeLogic()
        {
            new Thread(() =>
            {
                try
                {
                    // Leaves only through one of the three disconnect branches. An exception
                    // inside an iteration is swallowed, and the next iteration reads again.
                    while (true)
                    {
                        try
                        {
                            // Anything but a complete 4-byte header read, including 0 at end of
                            // stream, counts as a disconnect.
                            if (m_clientStream.Read(m_bufBytes, 0, sizeof(Int32)) != sizeof(Int32)) //代表数据已经读取完毕
                            {
                                m_bPipeConnected = false;
                                EventDisconnected?.Invoke(this, null);
                                m_bPipeRunning = false;
                                break;
                            }
                            Int32 length = BitConverter.ToInt32(m_bufBytes, 0);
                            // The length counts its own 4 header bytes. Values under 4 or over the
                            // 819200-byte buffer are rejected as a broken stream and not read.
                            if (length < sizeof(Int32) || length > m_bufBytes.Length)
                            {
                                m_bPipeConnected = false;
                                EventDisconnected?.Invoke(this, null);
                                m_bPipeRunning = false;
                                break;
                            }
                            Int32 iTotal = 0;
                            bool bEnd = false;
                            // Reads may return partial data, so this loops until length - 4 body
                            // bytes sit from offset 4. For a header of 14 it gathers 10 bytes into
                            // positions 4 to 13.
                            while (iTotal < length - sizeof(Int32))
                            {
                                Int32 iRead = m_clientStream.Read(m_bufBytes, sizeof(Int32) + iTotal, length - iTotal - sizeof(Int32));
                                // Zero means the server closed the pipe in the middle of a frame;
                                // the partial body is discarded.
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
                            // Copies iTotal bytes starting past the header, before the next frame
                            // overwrites the shared buffer.
                            DataArgs dataArgs = new DataArgs(ref m_bufBytes, iTotal, sizeof(Int32));
                            m_recvDataArgs.Add(dataArgs);
                        }
                        catch { }
                    }
                    // Shutdown order: the sender is woken, the dispatcher is allowed to drain and
                    // stop, then the pipe is closed.
                    m_bPipeRunning = false;
                    m_sendDataArgs.Add(null);
                    m_recvDataArgs.CompleteAdding();
                    m_clientStream.Dispose();
                }
                catch { }
            })
            { IsBackground = true }.Start();
        }
        //发送消息
        public void PushMessage(ref byte[] bytes)
        {
            try
            {
                // Copies the bytes at once, so the caller may change its array after this returns.
                // The write itself happens later on the sender thread.
                DataArgs dataArgs = new DataArgs(ref bytes, bytes.Length);
                m_sendDataArgs?.Add(dataArgs);
            }
            catch { }
        }
    }
}
