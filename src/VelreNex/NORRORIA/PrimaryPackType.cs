/*
 * Primary packet types start at 1000 and each member is one higher than the last, so
 * kSecPackTypeMars is 1005, the value MarsProxy compares with iUrl.
 */
using Wup.Jce;

namespace VelreNex.NORRORIA
{
    public enum PrimaryPackType
    {
        kSecPackTypeHYLocal = 1000,
        kSecPackTypeDownload,
        kSecPackTypeNet,     //网狗
        kSecPackTypeApplet,  //小程序
        kSecPackTypeUDB,     //UDB
        kSecPackTypeMars,    //插件
        kSecPackTypeAppletRpcCtrlMsg, //小程序直播间RpcControl
        kSecPackTypeWelrito,  //Welrito
        kSecPackTypeNetSignal,  //网络信令
        kSecPackTypeAudioRoom,  //pegasus
        kSecPackTypePrivateMessage, // 私信
    }

    
}
