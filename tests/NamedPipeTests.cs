/*
 * Exercises the FXPipeWrapper pipe server, client and data streams. The tests cover a message
 * queued before connecting, a broadcast against a reply sent only to its sender, an oversized
 * frame, and frames still read after the peer closes. Each test takes a fresh random pipe name, so
 * tests never share a pipe.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;
using FXPipeWrapper;
using FXPipeWrapper.IO;
using Xunit;

namespace QuaviNia.Tests
{
    public class NamedPipeTests
    {
        public static string NewPipeName()
        {
            // Eight hex characters of a new GUID, prefixed with "qvn".
            return "qvn" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void MessagePushedBeforeConnectingArrivesOnceConnected()
        {
            string sPipe = NewPipeName();
            BlockingCollection<byte[]> vReceived = new BlockingCollection<byte[]>();
            NamedPipeServer server = new NamedPipeServer(sPipe);
            server.ServerMessage += (sender, e) => vReceived.Add(e.byteBuf);
            server.Start();
            NamedPipeClient client = new NamedPipeClient(sPipe);
            byte[] vData = { 1, 2, 3 };
            // Pushed before Start; the test expects it to be held and sent once the connection is
            // up.
            client.PushMessage(ref vData);
            client.Start();
            // Waits up to 10 s for the server to raise ServerMessage.
            Assert.True(vReceived.TryTake(out byte[] vGot, 10000));
            Assert.Equal(new byte[] { 1, 2, 3 }, vGot);
        }

        [Fact]
        public void BroadcastReachesEveryClientAndAReplyOnlyItsSender()
        {
            string sPipe = NewPipeName();
            NamedPipeServer server = new NamedPipeServer(sPipe);
            SemaphoreSlim connected = new SemaphoreSlim(0);
            server.ClientConnected += (sender, e) => connected.Release();
            server.ServerMessage += (sender, e) =>
            {
                byte[] vReply = { 9 };
                // The sender is the DataServerStream of the connection the frame came in on, so
                // the reply goes to that client alone.
                server.PushMessage(ref vReply, (DataServerStream)sender);
            };
            server.Start();
            BlockingCollection<byte[]> vToA = new BlockingCollection<byte[]>();
            BlockingCollection<byte[]> vToB = new BlockingCollection<byte[]>();
            NamedPipeClient clientA = new NamedPipeClient(sPipe);
            clientA.ClientMessage += (sender, e) => vToA.Add(e.byteBuf);
            clientA.Start();
            // One at a time: on Linux a client that connects during another's handshake is dropped.
            Assert.True(connected.Wait(10000));
            NamedPipeClient clientB = new NamedPipeClient(sPipe);
            clientB.ClientMessage += (sender, e) => vToB.Add(e.byteBuf);
            clientB.Start();
            Assert.True(connected.Wait(10000));

            byte[] vAll = { 5 };
            // PushMessage without a stream goes to every connected client.
            server.PushMessage(ref vAll);
            Assert.True(vToA.TryTake(out byte[] vGotA, 10000));
            Assert.True(vToB.TryTake(out byte[] vGotB, 10000));
            Assert.Equal(vAll, vGotA);
            Assert.Equal(vAll, vGotB);

            byte[] vAsk = { 7 };
            clientA.PushMessage(ref vAsk);
            Assert.True(vToA.TryTake(out byte[] vReplied, 10000));
            Assert.Equal(new byte[] { 9 }, vReplied);
            // B must see nothing for 500 ms, proving the reply to A was not broadcast.
            Assert.False(vToB.TryTake(out _, 500));
        }

        [Fact]
        public void FrameLargerThanTheBufferEndsTheConnection()
        {
            string sPipe = NewPipeName();
            NamedPipeServer server = new NamedPipeServer(sPipe);
            ManualResetEventSlim disconnected = new ManualResetEventSlim();
            server.ClientDisconnected += (sender, e) => disconnected.Set();
            server.Start();
            NamedPipeClient client = new NamedPipeClient(sPipe);
            // A 900 KiB frame, which the test expects the server to reject by dropping the
            // connection and raising ClientDisconnected.
            byte[] vHuge = new byte[900 * 1024];
            client.PushMessage(ref vHuge);
            client.Start();
            Assert.True(disconnected.Wait(10000));
        }

        /// <summary>
        /// Frames already read when the peer closes still reach a slow handler, on both ends, and
        /// the server frees its data pipe name.
        /// </summary>
        [Fact]
        public void FramesQueuedWhenThePeerClosesAreStillDelivered()
        {
            // Three five-byte frames. Each is a four-byte little-endian length of 5, covering the
            // header and its one payload byte, so the payloads are 1, 2 and 3.
            byte[] vFrames = { 5, 0, 0, 0, 1, 5, 0, 0, 0, 2, 5, 0, 0, 0, 3 };
            string sPipe = NewPipeName();
            BlockingCollection<byte[]> vToClient = new BlockingCollection<byte[]>();
            DataClientStream client = new DataClientStream(sPipe);
            // The 200 ms sleep keeps frames queued in the client while the raw server has already
            // closed.
            client.EventMessage += (sender, e) => { Thread.Sleep(200); vToClient.Add(e.byteBuf); };
            using (NamedPipeServerStream rawServer = new NamedPipeServerStream(sPipe, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
            {
                // The connect runs on another task because WaitForConnection blocks this thread
                // until the client arrives.
                Task.Run(client.CreateAndConnect);
                rawServer.WaitForConnection();
                rawServer.Write(vFrames, 0, vFrames.Length);
            }
            for (byte i = 1; i <= 3; i++)
            {
                Assert.True(vToClient.TryTake(out byte[] vGot, 10000));
                Assert.Equal(new byte[] { i }, vGot);
            }

            sPipe = NewPipeName();
            BlockingCollection<byte[]> vToServer = new BlockingCollection<byte[]>();
            DataServerStream server = new DataServerStream();
            server.EventMessage += (sender, e) => { Thread.Sleep(200); vToServer.Add(e.byteBuf); };
            // CreateDataServerAndWait runs on another task because it waits for a client to
            // connect.
            Task.Run(() => server.CreateDataServerAndWait(sPipe));
            using (NamedPipeClientStream rawClient = new NamedPipeClientStream(".", sPipe, PipeDirection.InOut))
            {
                rawClient.Connect(10000);
                rawClient.Write(vFrames, 0, vFrames.Length);
            }
            for (byte i = 1; i <= 3; i++)
            {
                Assert.True(vToServer.TryTake(out byte[] vGot, 10000));
                Assert.Equal(new byte[] { i }, vGot);
            }
            // A server allowing only one instance cannot be created while another instance of the
            // name is open. This line therefore checks that DataServerStream released the name.
            new NamedPipeServerStream(sPipe, PipeDirection.InOut, 1).Dispose();
        }
    }
}
