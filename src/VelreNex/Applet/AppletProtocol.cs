/*
 * Message kinds for the applet channel. AppletMsgType values are implicit, running 0 to 17 in
 * declaration order (OpenApplet is 17), so inserting a member shifts every later value.
 */
using Wup.Jce;

namespace VelreNex.Applet
{
    public enum AppletMsgType
    {
        Unknown,                //未知类型
        ShowLogin,              //登陆弹窗
        UpdateSubscribe,        //更新预约数据
        SendGift,               //发送礼物
        SwitchRoom,             //直播间切换
        AppletButtonUpdate,     //小程序挂件数据更新
        AppletButtonHotState,   //小程序挂件数据热门状态
        PopupGuideWin,          //弹出引导弹窗
        InitializedWindow,      //初始化小程序挂件
        LoginChange,            //小程序登陆状态变更
        BeginLiving,            //开始直播
        UserInfo,               //用户个人信息
        UserLevel,              //用户粉丝等级信息
        UserNoble,              //用户贵族荣耀信息
        BeginPropList,               //金道具列表收集
        UpdateSubscribeCount,   //更新预约数据
        UpdateSubscribeState,   //更新预约数据订阅状态
        OpenApplet,             //打开小程序弹窗
    }

    /// <summary>
    /// Implicit values run from Unknown 0 to OnSignalled 4.
    /// </summary>
    public enum NetSignalMsgType
    {
        Unknown,
        RegisterSignal,
        UnRegisterSignal,
        WSGlobalRegister,
        OnSignalled,
    }
}
