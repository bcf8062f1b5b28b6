namespace VelreNex.Mars
{
    /// <summary>
    /// Commands the main app sends in NetReq.iCmdId. kCmdServerReq goes to the signal service's
    /// ReqSend, and its replies come back as NetRsp.
    /// </summary>
    public enum MarsCmdType
    {
        kCmdServerReq,
    }
}
