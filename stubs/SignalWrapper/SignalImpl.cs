// Stand-in for the signal SDK (SignalWrapper.SignalImpl), which talks to the platform's signal
// servers and can't be had here. It holds only the members MarsProxy calls: each prints one line
// naming the call, a request is answered with its own bytes, and a Jce send comes back as a push.
using System;
using System.Threading;

namespace SignalWrapper
{
    /// <summary>
    /// Plain stand-in for the signal service that MarsProxy drives.
    /// </summary>
    public class SignalImpl
    {
        private long m_lMsgId = 0;

        /// <summary>
        /// A reply: the packet bytes and the context given with the request.
        /// </summary>
        public event Action<byte[], long> OnRequest;
        /// <summary>
        /// A pushed message: its uri, its bytes and its message id.
        /// </summary>
        public event Action<long, byte[], long> OnPush;
        public event Action<bool> OnWsState;

        public void Init(string sUA, string sGuid, bool bDev, string sLogPath)
        {
            Console.WriteLine("Init sUA={0} sGuid={1} bDev={2} sLogPath={3}", sUA, sGuid, bDev, sLogPath);
            OnWsState?.Invoke(true);
        }

        public void UnInit()
        {
            Console.WriteLine("UnInit");
            OnWsState?.Invoke(false);
        }

        /// <summary>
        /// Answers as a server would, with the request's own bytes and cmdId as the context.
        /// </summary>
        public void ReqSend(string sData, int iReqId, int iCmdId)
        {
            Console.WriteLine("ReqSend sData={0} iReqId={1} iCmdId={2}", sData, iReqId, iCmdId);
            OnRequest?.Invoke(Convert.FromBase64String(sData), iCmdId);
        }

        /// <summary>
        /// Hands the bytes back as a push whose uri is cmdId; message ids count from 1.
        /// </summary>
        public void ReqJceSend(string sData, int iCmdId)
        {
            Console.WriteLine("ReqJceSend sData={0} iCmdId={1}", sData, iCmdId);
            OnPush?.Invoke(iCmdId, Convert.FromBase64String(sData), Interlocked.Increment(ref m_lMsgId));
        }

        public void JoinGroupByPid(long lPid)
        {
            Console.WriteLine("JoinGroupByPid lPid={0}", lPid);
        }

        public void QuitGroupByPid(long lPid)
        {
            Console.WriteLine("QuitGroupByPid lPid={0}", lPid);
        }

        public void RegistGroup(string sGroup, bool bReg)
        {
            Console.WriteLine("RegistGroup sGroup={0} bReg={1}", sGroup, bReg);
        }

        public void SetVerifyToken(long lUid, int iTokenType, string sToken)
        {
            Console.WriteLine("SetVerifyToken lUid={0} iTokenType={1} sToken={2}", lUid, iTokenType, sToken);
        }
    }
}
