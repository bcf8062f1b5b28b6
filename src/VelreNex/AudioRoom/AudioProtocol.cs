/*
 * Codes for audio-room secondary packets, 0 to 4, and SharedMessage, a uint-backed enum whose only
 * member, ApplyMic, is 0.
 */
using Wup;
using Wup.Jce;

namespace VelreNex.AudioRoom
{
    public enum SecPackType
    {
        kSecPackTypeUpdateUserId = 0,       //更新当前userId
        kSecPackTypeAppCommonData = 1,      //通用数据传递
        kSecPackTypeLogOut = 2,
        kSecDownloadRsp = 3,                    //赠送礼物消息回调
        kSecPresenterVerifyUrl = 4,
    }

    public enum SharedMessage : uint
    {
        /// <summary>
        /// 上麦消息
        /// </summary>
        kSharedMessage_ApplyMic = 0,
    }
}
