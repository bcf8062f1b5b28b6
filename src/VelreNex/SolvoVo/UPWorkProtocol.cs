/*
 * Negative sentinel pids mark special rooms and pages, while eAllLive uses 0.
 */
namespace VelreNex.SolvoVo
{
    public enum SpecialRommPid
    {
        eMiniWindow = -999,  //小窗直播间
        小窗切换到直播间 = -998
    }

    public enum LiveRoomEnum
    {
        eHomePage = -102, //首页
        eMatchLive = -101, //赛事
        eAllClass = -100, //全部分类
        eAllLive = 0, //全部直播
    }
}
