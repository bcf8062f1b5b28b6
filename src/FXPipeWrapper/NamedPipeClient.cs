/*
 * Connects to a NamedPipeServer in two steps on a background thread. A handshake on the shared
 * name yields a per-client data pipe name, and a DataClientStream connected to that name carries
 * the messages. Messages pushed before the data pipe is up are copied into a cache and flushed in
 * order once it connects. The stream's connect, disconnect and message events are re-raised with
 * the DataClientStream, not this object, as sender.
 */
using FXPipeWrapper.IO;
using System;
using System.Collections.Generic;
using System.Threading;

namespace FXPipeWrapper
{
    public class NamedPipeClient
    {
        private string m_pipeName = "";
        /// <summary>
        /// Set only under vMessageCache's lock. Tells PushMessage whether to send directly or to
        /// cache.
        /// </summary>
        private bool m_bPipeConnected = false;
        private DataClientStream m_clientStream = null; 
        /// <summary>
        /// Holds copies of messages pushed before the data pipe is ready, and also serves as the
        /// lock object.
        /// </summary>
        List<DataArgs> vMessageCache = new List<DataArgs>();
        public NamedPipeClient(string pipeName, string serverName = ".")
        {
            m_pipeName = pipeName;
        }
        public void Start()
        {
            // Start returns immediately. Both the handshake connect and the data pipe connect
            // block this worker thread without a timeout.
            new Thread(delegate ()
            {
                try
                {
                    HandShakeClientWrapper handShake = new HandShakeClientWrapper();
                    // This returns an empty string if the handshake fails. The data pipe connect
                    // below then fails and raises ClientDisconnected.
                    string pipeNextName = handShake.CreateClientAndConnect(m_pipeName);
                    //创建数据管道
                    DataClientStream clientStream = new DataClientStream(pipeNextName);
                    clientStream.EventConnected += ClientStream_EventConnected;
                    clientStream.EventDisconnected += ClientStream_EventDisconnected;
                    clientStream.EventMessage += ClientStream_EventMessage;
                    clientStream.CreateAndConnect();
                    // Assigned only after CreateAndConnect returns. A ClientConnected handler that
                    // pushes messages therefore sees m_bPipeConnected false, and its messages go
                    // to the cache, to be flushed next in their order.
                    m_clientStream = clientStream;
                    lock (vMessageCache)
                    {
                        // Cached messages go out in the order they were pushed; the stream copies
                        // each one again into its send queue.
                        foreach (var dataArgs in vMessageCache)
                        {
                            byte[] sendBytes = dataArgs.byteBuf;
                            m_clientStream?.PushMessage(ref sendBytes);
                        }
                        // The flag is set after the flush and under the lock, so a PushMessage
                        // racing in here waits and is sent after the older cached messages.
                        m_bPipeConnected = true;
                    }
                }
                catch { }
            })
            { IsBackground = true }.Start();
        }
        private void ClientStream_EventMessage(object sender, DataArgs e)
        {
            // Raised on the stream's dispatcher thread, not on the thread that called Start or
            // PushMessage.
            ClientMessage?.Invoke(sender, e);
        }
        private void ClientStream_EventDisconnected(object sender, EventArgs e)
        {
            ClientDisconnected?.Invoke(sender, e);
        }
        private void ClientStream_EventConnected(object sender, EventArgs e)
        {
            ClientConnected?.Invoke(sender, e);
        }
        //通知订阅消息
        public event EventHandler<DataArgs> ClientMessage;
        //连接到服务器
        public event EventHandler ClientConnected;
        //断开管道
        public event EventHandler ClientDisconnected;
        //发送数据
        public void PushMessage(ref byte[] bytes)
        {
            try
            {
                // An unlocked fast path once the flush is done. Before that, the check is repeated
                // under the lock in case Start finished meanwhile.
                if (m_bPipeConnected)
                {
                    m_clientStream?.PushMessage(ref bytes);
                }
                else
                {
                    lock (vMessageCache)
                    {
                        if (!m_bPipeConnected)
                        {
                            // Copies the bytes, so the caller can reuse its array while the
                            // message waits.
                            vMessageCache.Add(new DataArgs(ref bytes, bytes.Length));
                        }
                        else
                        {
                            m_clientStream?.PushMessage(ref bytes);
                        }
                    }
                }
            }
            catch
                { }
        }
    }
}
