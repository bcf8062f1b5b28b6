/*
 * Tests MarsProxy over a named pipe, with MainAppFixture standing in for the main app. The fixture
 * redirects the console before anything starts, then runs a pipe server. The server counts
 * connections and decodes every received frame as a PrimaryProtocol into a locked list. Tests wrap
 * Jce structs in PrimaryProtocol, push them to the helper, and poll for the matching reply struct
 * or console line. One fixture serves every test in the class, so packets and console text build
 * up across tests. For that reason, each wait filters on a request id, uri or distinct text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using FXPipeWrapper;
using VelreNex.Mars;
using VelreNex.NORRORIA;
using Wup;
using Wup.Jce;
using Xunit;
using ZENTERIX;

namespace QuaviNia.Tests
{
    /// <summary>
    /// Plays the main app: owns the pipe server, then starts the helper as App.OnStartup does,
    /// first with a bad argument and then with a good one. MarsProxy is one per process. Logging is
    /// started by LogUtilsTests alone, since a second UsingLog would start a second writer.
    /// </summary>
    public class MainAppFixture
    {
        /// <summary>
        /// Pipe server the helper connects back to; it is created and started in the constructor.
        /// </summary>
        public NamedPipeServer m_server;
        /// <summary>
        /// Every frame received from the helper, in arrival order; guarded by locking the list
        /// itself.
        /// </summary>
        public List<PrimaryProtocol> m_vPackets = new List<PrimaryProtocol>();
        public StringWriter m_console = new StringWriter();
        public TextWriter m_syncConsole;
        /// <summary>
        /// Bumped with Interlocked because ClientConnected fires off the test thread.
        /// </summary>
        public int m_iConnections = 0;
        /// <summary>
        /// Snapshots taken 500 ms after the bad start, before the good start can connect or print.
        /// </summary>
        public int m_iConnectionsAfterBadStart;
        public string m_sConsoleAfterBadStart;

        public MainAppFixture()
        {
            // The synchronized wrapper takes writes from any thread; ConsoleText locks the same
            // wrapper object while reading the underlying StringWriter.
            m_syncConsole = TextWriter.Synchronized(m_console);
            Console.SetOut(m_syncConsole);
            string sPipe = NamedPipeTests.NewPipeName();
            m_server = new NamedPipeServer(sPipe);
            // Handlers are attached before Start so that no early connection or frame is missed.
            m_server.ClientConnected += (sender, e) => Interlocked.Increment(ref m_iConnections);
            m_server.ServerMessage += (sender, e) =>
            {
                lock (m_vPackets)
                {
                    m_vPackets.Add(WupHelper.ByteToResp<PrimaryProtocol>(e.byteBuf));
                }
            };
            m_server.Start();

            // An argument that is not base64; the first test expects no connection and no console
            // output from it.
            MarsProxy.Instance.StartInit("not base64!");
            Thread.Sleep(500);
            m_iConnectionsAfterBadStart = m_iConnections;
            m_sConsoleAfterBadStart = ConsoleText();

            // StartArgs is Jce-encoded and then base64-encoded, the form StartInit is given here.
            StartArgs args = new StartArgs { sPipeName = sPipe, sUA = "ua/1.0", sGuid = "guid-1", bDev = true, sLogPath = "logs" };
            MarsProxy.Instance.StartInit(Convert.ToBase64String(WupHelper.RespToBytes(args)));
            // Waits up to 10 s for the first connection, then leaves further waiting to each test.
            for (int i = 0; i < 200 && m_iConnections == 0; i++)
            {
                Thread.Sleep(50);
            }
        }

        public string ConsoleText()
        {
            lock (m_syncConsole)
            {
                return m_console.ToString();
            }
        }

        public void Send(JceStruct msg)
        {
            // iUrl marks the packet as Mars. sSecPck carries the runtime type name, which WaitFor
            // compares with typeof(T).FullName.
            PrimaryProtocol primary = new PrimaryProtocol
            {
                iUrl = (int)PrimaryPackType.kSecPackTypeMars,
                sSecPck = msg.GetType().ToString(),
                vData = WupHelper.RespToBytes(msg).ToList()
            };
            byte[] vData = WupHelper.RespToBytes(primary);
            // No target stream is given, so the frame is broadcast to every connected client, here
            // the one helper.
            m_server.PushMessage(ref vData);
        }

        /// <summary>
        /// The first Mars packet of type T that matches, waiting up to ten seconds.
        /// </summary>
        public T WaitFor<T>(Func<T, bool> match) where T : JceStruct, new()
        {
            for (int i = 0; i < 200; i++)
            {
                lock (m_vPackets)
                {
                    // Each pass decodes every Mars packet of type T again, so a reply that arrived
                    // before the call still matches.
                    T found = m_vPackets
                        .Where(p => p.iUrl == (int)PrimaryPackType.kSecPackTypeMars && p.sSecPck == typeof(T).FullName)
                        .Select(p => WupHelper.ByteToResp<T>(p.vData.ToArray()))
                        .FirstOrDefault(match);
                    if (found != null)
                    {
                        return found;
                    }
                }
                Thread.Sleep(50);
            }
            // The message names the struct type that never arrived.
            throw new TimeoutException(typeof(T).Name);
        }

        public void WaitForConsole(string sLine)
        {
            // Polls up to 10 s. The assertion then fails with the whole console text if the line
            // never appeared.
            for (int i = 0; i < 200 && !ConsoleText().Contains(sLine); i++)
            {
                Thread.Sleep(50);
            }
            Assert.Contains(sLine, ConsoleText());
        }
    }

    /// <summary>
    /// Shares one MainAppFixture, so each test reads only replies tied to its own ids or text.
    /// </summary>
    public class MarsProxyTests : IClassFixture<MainAppFixture>
    {
        private MainAppFixture m_app;

        public MarsProxyTests(MainAppFixture app)
        {
            m_app = app;
        }

        [Fact]
        public void StartInitsTheSignalServiceAndReportsTheConnection()
        {
            // Confirms that the bad argument made no connection and printed nothing.
            Assert.Equal(0, m_app.m_iConnectionsAfterBadStart);
            Assert.Equal("", m_app.m_sConsoleAfterBadStart);
            m_app.WaitForConsole("Init sUA=ua/1.0 sGuid=guid-1 bDev=True sLogPath=logs");
            // Any NetStatus will do; it must report a connection.
            Assert.True(m_app.WaitFor<NetStatus>(s => true).bConnected);
        }

        [Fact]
        public void ServerRequestComesBackAsNetRsp()
        {
            // An encoded UniPacket with RequestId 11. A kCmdServerReq is expected to return it
            // unchanged in a NetRsp with the same iReqId and iSucceed 0.
            byte[] vPacket = new UniPacket { RequestId = 11 }.Encode();
            m_app.Send(new NetReq { iReqId = 11, iCmdId = (int)MarsCmdType.kCmdServerReq, vData = vPacket.ToList() });
            NetRsp rsp = m_app.WaitFor<NetRsp>(r => r.iReqId == 11);
            Assert.Equal(0, rsp.iSucceed);
            Assert.Equal(vPacket, rsp.vData);
        }

        [Fact]
        public void OtherCommandComesBackAsPush()
        {
            // A command id other than kCmdServerReq comes back as a WSPushMessage, with iUri set
            // to the command id and sMsg to the data. The test also expects lMsgId 1 for this
            // first push.
            m_app.Send(new NetReq { iReqId = 12, iCmdId = 7, vData = new List<byte> { 1, 2, 3 } });
            WSPushMessage push = m_app.WaitFor<WSPushMessage>(p => p.iUri == 7);
            Assert.Equal(new byte[] { 1, 2, 3 }, push.sMsg);
            Assert.Equal(1, push.lMsgId);
            // Reusing request id 12 still yields a second push, told apart by iUri 8.
            m_app.Send(new NetReq { iReqId = 12, iCmdId = 8, vData = new List<byte> { 4 } });
            Assert.Equal(new byte[] { 4 }, m_app.WaitFor<WSPushMessage>(p => p.iUri == 8).sMsg);
        }

        [Fact]
        public void GroupAndTokenMessagesReachTheSignalService()
        {
            // bJoin chooses between join and quit: 501 must appear as JoinGroupByPid and 502 as
            // QuitGroupByPid.
            m_app.Send(new NetGroupByPid { bJoin = true, lPid = 501 });
            m_app.Send(new NetGroupByPid { bJoin = false, lPid = 502 });
            m_app.Send(new NetRegGroup { sGroup = "live:1", bReg = true });
            m_app.Send(new SetUserVerifyTokenReq { lUid = 9001, iTokenType = 2, sToken = "tok" });
            m_app.WaitForConsole("JoinGroupByPid lPid=501");
            m_app.WaitForConsole("QuitGroupByPid lPid=502");
            m_app.WaitForConsole("RegistGroup sGroup=live:1 bReg=True");
            m_app.WaitForConsole("SetVerifyToken lUid=9001 iTokenType=2 sToken=tok");
        }
    }
}
