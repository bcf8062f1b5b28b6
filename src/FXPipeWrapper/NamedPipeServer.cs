/*
 * Accepts clients on one shared pipe name, one at a time. Each pass of the accept loop runs a
 * handshake that hands the client a fresh name of the form name_N. It then creates a
 * DataServerStream on that name and blocks until the client connects, before looping for the next
 * client. Streams are kept in a locked list that the broadcast PushMessage walks. Events from
 * every stream are re-raised with the stream as sender, which callers can pass to the targeted
 * PushMessage overload to answer one client.
 */
using FXPipeWrapper.IO;
using System;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Threading;

namespace FXPipeWrapper
{
    public class NamedPipeServer
    {
        private string m_sPipeName;
        /// <summary>
        /// Streams are added before they connect and removed only by their disconnect event. The
        /// list is guarded by its own lock.
        /// </summary>
        private List<DataServerStream> m_vConnections = new List<DataServerStream>();
        //创建命名管道服务
        //分配新的名称管道名称
        //管道握手，握手完成之后关闭上次管道，开启数据通道管道  客户端去侦听挂起请求连接命名管道
        public NamedPipeServer(string pipeName)
        {
            m_sPipeName = pipeName;
        }
        public void Start()
        {
            //开启监听线程
            new Thread(delegate ()
            {
                try
                {
                    // The handshake and the data connect each catch their own failures, so one
                    // failed client does not stop this loop.
                    while (true)
                    {
                        HandShakeServerWrapper serverWrapper = new HandShakeServerWrapper();
                        // Returns name_N, with N one higher than the last name issued: the first
                        // client on "demo" gets "demo_1". Returns an empty string on failure.
                        string sNextPipe = serverWrapper.CreateServerAndWaitConnect(m_sPipeName);

                        DataServerStream serverStream = new DataServerStream();
                        serverStream.EventMessage += Connection_EventMessage;
                        serverStream.EventConnected += Connection_EventConnected;
                        serverStream.EventDisconnected += Connection_EventDisconnected;

                        lock (m_vConnections)
                        {
                            // Added before the blocking wait. If that wait fails, the stream stays
                            // in the list disconnected, and the broadcast skips it.
                            m_vConnections.Add(serverStream);
                        }
                        // Blocks this loop until this client connects, so the next client's
                        // handshake waits for it.
                        serverStream.CreateDataServerAndWait(sNextPipe);
                    }
                }
                catch { }
            })
            { IsBackground = true }.Start();
        }

        private void Connection_EventDisconnected(object sender, EventArgs e)
        {
            lock (m_vConnections)
            {
                // sender is the DataServerStream that raised the event.
                m_vConnections.Remove((DataServerStream)sender);
            }
            ClientDisconnected?.Invoke(sender, e);
        }

        private void Connection_EventConnected(object sender, EventArgs e)
        {
            ClientConnected?.Invoke(sender, e);
        }

        private void Connection_EventMessage(object sender, DataArgs e)
        {
            ServerMessage?.Invoke(sender, e);
        }

        //通知订阅消息
        public event EventHandler<DataArgs> ServerMessage;
        //连接到服务器
        public event EventHandler ClientConnected;
        //断开管道
        public event EventHandler ClientDisconnected;
        //广播消息
        public void PushMessage(ref byte[] bytes)
        {
            // Broadcast to every connected stream. Disconnected streams are removed from the list
            // when they disconnect.
            try
            {
                // The lock is held only briefly, because each stream's PushMessage just copies and
                // enqueues.
                lock (m_vConnections)
                {
                    foreach (var serverStream in m_vConnections)
                    {
                        if (serverStream.bIsConnected())
                        {
                            serverStream?.PushMessage(bytes);
                        }
                    }
                }
            }
            catch { }


        }
        public void PushMessage(ref byte[] bytes, DataServerStream stream)
        {
            try
            {
                // Sends to one client, without the connected check the broadcast makes.
                stream?.PushMessage(bytes);
            }
            catch { }
        }
    }
}
