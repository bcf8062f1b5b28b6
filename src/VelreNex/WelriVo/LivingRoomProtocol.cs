/*
 * Live-room enums: the source of a PullJiaoYou call, extra box kinds and video types. All are
 * implicit and count from zero, so FromNone, KExtraBoxUnknown and Null are each 0.
 */
using Wup.Jce;

namespace VelreNex.WelriVo
{
    //点击确认订单后需求传递PullJiaoYou接口传递的参数到native，后续由native处理通知节目Sdk拉起交友申请
    public enum PullJiaoYouFrom
    {
        FromNone,
        FromSendgift,
        FromOrderModule
    }

    public enum ExtraBoxType
    {
        KExtraBoxUnknown,
        KExtraBoxTreasureBox,   //藏宝箱
        KExtraBoxGambleView,   //点赞标签
        KExtraBoxTvView,        //运营大卡二级页面
        KExtraBoxJYOrder,                //交友订单
        KextraBoxJYRecption              //交友接单
    }

    public enum VideoType
    {
        Null,
        Live,
        Vod,
        HistoryReplay,
        RealTimeReplay
    }
}
