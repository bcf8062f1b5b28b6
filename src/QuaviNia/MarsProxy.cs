/*
 * Bridges a named pipe to the signal library. StartInit decodes a Base64, Jce-encoded StartArgs,
 * sets up SignalImpl with its callbacks, starts the pipe client and then starts the response
 * worker. Each pipe message is a PrimaryProtocol envelope whose sSecPck names the inner type;
 * Mars-typed envelopes are decoded and turned into SignalImpl calls. Server replies arrive through
 * OnRequest and are queued in m_rspPackItems. The worker matches each reply to the NetReq stored
 * in m_mapReqs under its request id and sends a NetRsp back over the pipe. Pushes and socket-state
 * changes go back the same way, and losing the pipe ends the process.
 */
using FXPipeWrapper.IO;
using FXPipeWrapper;
using SignalWrapper;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Wup;
using Wup.Jce;
using System.Dynamic;
using System.Linq;
using ZENTERIX;
using VelreNex.Mars;
using QuaviNia.Utility;
using VelreNex;
using VelreNex.NORRORIA;

namespace QuaviNia
{
    public class MarsProxy
    {
        /// <summary>
        /// Lazy builds the one instance on first access. App, the pipe handlers and the callbacks
        /// all share it.
        /// </summary>
        public static MarsProxy Instance { get { return lazyInstance.Value; } }

        private SignalImpl m_signalImpl = null;
        private bool m_bPipeConnected = false;
        /// <summary>
        /// Holds the last socket state reported by OnWsState, so it can be replayed to a client
        /// that connects later.
        /// </summary>
        private bool m_bWsStatus = false;
        private bool m_bFirst = false;
        private static Lazy<MarsProxy> lazyInstance = new Lazy<MarsProxy>(() => new MarsProxy());

        private NamedPipeClient m_clientPipe = null;

        /// <summary>
        /// OnRequest fills this queue on the library's callback thread, and the single RunRspLogic
        /// thread empties it.
        /// </summary>
        private BlockingCollection<UniPacket> m_rspPackItems = new BlockingCollection<UniPacket>();
        /// <summary>
        /// Holds the pending kCmdServerReq requests keyed by iReqId. The pipe handler and the
        /// worker thread both lock it.
        /// </summary>
        private Dictionary<int, NetReq> m_mapReqs = new Dictionary<int, NetReq>();

        /// <summary>
        /// A bad Base64 string or bad payload throws while decoding, and the whole setup is then
        /// skipped without notice. Handlers are attached before Init and Start, so callbacks raised
        /// as soon as those run have somewhere to go.
        /// </summary>
        public void StartInit(string sArgs)
        {
            try
            {
                StartArgs args = WupHelper.ByteToResp<StartArgs>(Convert.FromBase64String(sArgs));
                m_signalImpl = new SignalImpl();
                m_signalImpl.OnRequest += OnRequest;
                m_signalImpl.OnPush += OnCallPush;
                m_signalImpl.OnWsState += OnWsState;
                m_signalImpl.Init(args.sUA, args.sGuid, args.bDev, args.sLogPath);
                m_clientPipe = new NamedPipeClient(args.sPipeName, ".");
                m_clientPipe.ClientConnected += ClientPipe_ClientConnected;
                m_clientPipe.ClientDisconnected += ClientPipe_ClientDisconnected;
                m_clientPipe.ClientMessage += ClientPipe_ClientMessage;
                m_clientPipe.Start();
                RunRspLogic();
            }
            catch
            {
            }
        }

        public void StartUninit()
        {
            try
            {
                // Only the signal library is uninitialised here. Both app exit and pipe loss call
                // this.
                m_signalImpl?.UnInit();
            }
            catch
            {
            }
        }

        private void ClientPipe_ClientMessage(object sender, DataArgs e)
        {
            try
            {
                var primary = WupHelper.ByteToResp<PrimaryProtocol>(e.byteBuf);
                // Envelopes of any other iUrl are ignored. sSecPck holds the namespace-qualified
                // type name, the same form ToSendClient writes.
                if (primary.iUrl == (int)PrimaryPackType.kSecPackTypeMars)
                {
                    if (primary.sSecPck == typeof(NetReq).ToString())
                    {
                        NetReq netReq = WupHelper.ByteToResp<NetReq>(primary.vData.ToArray());
                        // Only kCmdServerReq goes through ReqSend with its request id, and only it
                        // waits in m_mapReqs for a reply. Every other command goes through
                        // ReqJceSend without one.
                        if (netReq.iCmdId == (int)MarsCmdType.kCmdServerReq)
                        {
                            lock (m_mapReqs)
                            {
                                // Dictionary.Add throws on a duplicate iReqId. The outer catch
                                // then drops the message, and that request is never sent.
                                m_mapReqs.Add(netReq.iReqId, netReq);
                            }
                            // The Jce payload is handed to the library as a Base64 string.
                            string sData = Convert.ToBase64String(netReq.vData.ToArray());
                            m_signalImpl.ReqSend(sData, netReq.iReqId, netReq.iCmdId);
                        }
                        else
                        {
                            string sData = Convert.ToBase64String(netReq.vData.ToArray());
                            m_signalImpl.ReqJceSend(sData, netReq.iCmdId);
                        }
                    }
                    else if (primary.sSecPck == typeof(NetGroupByPid).ToString())
                    {
                        NetGroupByPid netPid = WupHelper.ByteToResp<NetGroupByPid>(primary.vData.ToArray());
                        // bJoin selects join or quit for the same pid.
                        if (netPid.bJoin)
                        {
                            m_signalImpl.JoinGroupByPid(netPid.lPid);
                        }
                        else
                        {
                            m_signalImpl.QuitGroupByPid(netPid.lPid);
                        }
                    }
                    else if (primary.sSecPck == typeof(NetRegGroup).ToString())
                    {
                        NetRegGroup netGroup = WupHelper.ByteToResp<NetRegGroup>(primary.vData.ToArray());
                        // bReg is passed through as the register flag for the named group.
                        m_signalImpl.RegistGroup(netGroup.sGroup, netGroup.bReg);
                    }
                    else if(primary.sSecPck == typeof(SetUserVerifyTokenReq).ToString())
                    {
                        SetUserVerifyTokenReq tokenReq = WupHelper.ByteToResp<SetUserVerifyTokenReq>(primary.vData.ToArray());
                        m_signalImpl.SetVerifyToken(tokenReq.lUid, tokenReq.iTokenType, tokenReq.sToken);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The process lifetime follows the pipe: on disconnect the signal library is uninitialised
        /// and the process exits with code 0.
        /// </summary>
        private void ClientPipe_ClientDisconnected(object sender, EventArgs e)
        {
            m_bPipeConnected = false;
            LogUtils.Log("QuaviNia", "pipe broken!");
            Instance.StartUninit();
            Environment.Exit(0);
        }

        private void ClientPipe_ClientConnected(object sender, EventArgs e)
        {
            m_bPipeConnected = true;
            // The current socket state is sent after a 100 ms pause on a pool thread. A client
            // that has just connected therefore learns the state without waiting for the next
            // change.
            Task.Run(() =>
            {
                Thread.Sleep(100);
                NetStatus netStatus = new NetStatus();
                netStatus.bConnected = m_bWsStatus;
                ToSendClient(netStatus, PrimaryPackType.kSecPackTypeMars);
            });
            LogUtils.Log("QuaviNia", "pipe connect!");
        }

        /// <summary>
        /// Each state change is stored first, so a later pipe connect replays the latest value, and
        /// is then forwarded at once.
        /// </summary>
        private void OnWsState(bool b)
        {
            try
            {
                m_bWsStatus = b;
                NetStatus netStatus = new NetStatus();
                netStatus.bConnected = m_bWsStatus;
                ToSendClient(netStatus, PrimaryPackType.kSecPackTypeMars);
                string sLog = string.Format("ws state:{0}", b);
                LogUtils.Log("QuaviNia", sLog);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Uses two encoding layers: the inner struct becomes bytes in vData, and the envelope is
        /// then encoded again. The peer can dispatch on sSecPck the same way
        /// ClientPipe_ClientMessage does. Before StartInit, m_clientPipe is null and nothing is
        /// sent.
        /// </summary>
        private void ToSendClient(JceStruct jce, PrimaryPackType packType)
        {
            try
            {
                PrimaryProtocol primary = new PrimaryProtocol()
                {
                    iUrl = (int)packType,
                    sSecPck = jce.GetType().ToString(),
                    vData = WupHelper.RespToBytes<JceStruct>(jce).ToList()
                };
                byte[] vBytes = WupHelper.RespToBytes<PrimaryProtocol>(primary);
                m_clientPipe?.PushMessage(ref vBytes);
            }
            catch
            {
            }
        }

        private void RunRspLogic()
        {
            Thread logicThread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    while (true)
                    {
                        try
                        {
                            UniPacket rspPack = null;
                            // The wait has no timeout. The loop never exits, and the
                            // background flag lets the process end anyway.
                            if (m_rspPackItems.TryTake(out rspPack, Timeout.Infinite))
                            {
                                NetReq netReq = null;
                                // The lookup and the removal happen under one lock, so each reply
                                // consumes its request once.
                                lock (m_mapReqs)
                                {
                                    if (m_mapReqs.ContainsKey(rspPack.RequestId))
                                    {
                                        netReq = m_mapReqs[rspPack.RequestId];
                                        m_mapReqs.Remove(rspPack.RequestId);
                                    }
                                }
                                NetRsp netRsp = new NetRsp();
                                // The response takes its id from the stored request, so the pipe
                                // client can match it to what it sent.
                                netRsp.iReqId = netReq.iReqId;
                                netRsp.iSucceed = 0;
                                // The whole UniPacket is re-encoded and returned as the payload,
                                // with iSucceed fixed at 0.
                                netRsp.vData = rspPack.Encode().ToList();
                                ToSendClient(netRsp, PrimaryPackType.kSecPackTypeMars);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch { }
            }));
            logicThread.IsBackground = true;
            logicThread.Start();
        }

        /// <summary>
        /// Only callbacks whose context equals kCmdServerReq are queued; all others are dropped.
        /// MakeupPacket builds the UniPacket whose RequestId the worker later uses for matching.
        /// </summary>
        private void OnRequest(byte[] bytes, long lUserContext)
        {
            try
            {
                if (lUserContext == (long)MarsCmdType.kCmdServerReq)
                {
                    UniPacket uniPacket = WupHelper.MakeupPacket(bytes);
                    m_rspPackItems.Add(uniPacket);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A push is forwarded straight away on the callback thread, with no queue, as a
        /// WSPushMessage carrying the uri, the raw bytes and the message id.
        /// </summary>
        public void OnCallPush(long uri, byte[] bytes, long msgId)
        {
            try
            {
                WSPushMessage push = new WSPushMessage();
                push.iUri = uri;
                push.sMsg = bytes.ToList();
                push.lMsgId = msgId;
                ToSendClient(push, PrimaryPackType.kSecPackTypeMars);
            }
            catch
            {

            }
        }
    }
}
