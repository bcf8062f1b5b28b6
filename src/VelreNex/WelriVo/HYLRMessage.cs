/*
 * Defines JCE structs for room-side notices: subscription count and state by id, a changed count,
 * replay bar mouse and visibility flags, a set of manager-role flags, a verify prompt flag, player
 * index and version, and prop lists. Each struct writes its properties under fixed tags and reads
 * them back optionally under the same tags, passing the current value as the fallback, so absent
 * tags leave fields unchanged. BeginPropList nests the other two prop types, as a map from int to
 * PropItem and a list of PropDetailsItem.
 */
using Wup;
using Wup.Jce;
using System.Collections.Generic;

namespace VelreNex.WelriVo
{
    /// <summary>
    /// UpdateSubscribeCount and UpdateSubscribeState both put lPid at tag 0 and differ only in what
    /// tag 1 holds.
    /// </summary>
    public class UpdateSubscribeCount : JceStruct
    {
        public long lPid { get; set; }

        public long lSubCount { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.lPid = _is.Read(this.lPid, 0, false);
            this.lSubCount = _is.Read(this.lSubCount, 1, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.lPid, 0);
            _os.Write(this.lSubCount, 1);
        }
    }
    public class UpdateSubscribeState : JceStruct
    {
        public long lPid { get; set; }

        public bool bSubscribe { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.lPid = _is.Read(this.lPid, 0, false);
            this.bSubscribe = _is.Read(this.bSubscribe, 1, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.lPid, 0);
            _os.Write(this.bSubscribe, 1);
        }
    }
    /// <summary>
    /// A signed int, so negative values pass through the stream unchanged.
    /// </summary>
    public class UpdateTigerFood : JceStruct
    {
        public int ChangeCount { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.ChangeCount = _is.Read(this.ChangeCount, 0, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.ChangeCount, 0);
        }
    }
    /// <summary>
    /// NoticeMouseOnReplayBar and NoticeReplayBarVisible each carry one bool at tag 0, so only the
    /// class tells a reader which flag it holds.
    /// </summary>
    public class NoticeMouseOnReplayBar : JceStruct
    {
        public bool bMouseOnBar { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.bMouseOnBar = _is.Read(this.bMouseOnBar, 0, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.bMouseOnBar, 0);
        }
    }
    public class NoticeReplayBarVisible : JceStruct
    {
        public bool bShowReplayBar { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.bShowReplayBar = _is.Read(this.bShowReplayBar, 0, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.bShowReplayBar, 0);
        }
    }
    /// <summary>
    /// Five independent flags on tags 0 to 4. A missing tag leaves that flag at its current value,
    /// which is false on a new instance.
    /// </summary>
    public class UserRoomInfoChangeNotice : JceStruct
    {
        public bool bIsRoomManager { get; set; }

        public bool bIsNormalRoomManager { get; set; }

        public bool bIsSuperManager { get; set; }

        public bool bIsGuildRoleEnableManager { get; set; }

        public bool bIsGuildRoleCanOperateRoomMrg { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.bIsRoomManager = _is.Read(this.bIsRoomManager, 0, false);
            this.bIsNormalRoomManager = _is.Read(this.bIsNormalRoomManager, 1, false);
            this.bIsSuperManager = _is.Read(this.bIsSuperManager, 2, false);
            this.bIsGuildRoleEnableManager = _is.Read(this.bIsGuildRoleEnableManager, 3, false);
            this.bIsGuildRoleCanOperateRoomMrg = _is.Read(this.bIsGuildRoleCanOperateRoomMrg, 4, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.bIsRoomManager, 0);
            _os.Write(this.bIsNormalRoomManager, 1);
            _os.Write(this.bIsSuperManager, 2);
            _os.Write(this.bIsGuildRoleEnableManager, 3);
            _os.Write(this.bIsGuildRoleCanOperateRoomMrg, 4);
        }
    }
    public class UserSafeVerify : JceStruct
    {
        /// <summary>
        /// Starts as true, so a UserSafeVerify read from a stream without tag 0 still has bShow
        /// set.
        /// </summary>
        public bool bShow { get; set; } = true;

        public override void ReadFrom(JceInputStream _is)
        {
            this.bShow = _is.Read(this.bShow, 0, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.bShow, 0);
        }
    }
    public class VideoPlayerInfo : JceStruct
    {
        public int iPlayerIndex { get; set; }

        /// <summary>
        /// The version string starts empty and is written with the string overload at tag 1.
        /// </summary>
        public string sPlayerVersion { get; set; } = "";

        public override void ReadFrom(JceInputStream _is)
        {
            this.iPlayerIndex = _is.Read(this.iPlayerIndex, 0, false);
            this.sPlayerVersion = _is.Read(this.sPlayerVersion, 1, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iPlayerIndex, 0);
            _os.Write(this.sPlayerVersion, 1, false);
        }
    }
    /// <summary>
    /// These strings have no initializer, so a new PropItem holds null name and url until they are
    /// read or set.
    /// </summary>
    public class PropItem : JceStruct
    {
        public int iPropId { get; set; }

        public string sPropName { get; set; }

        public string sPropUrl { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.iPropId = _is.Read(this.iPropId, 0, false);
            this.sPropName = _is.Read(this.sPropName, 1, false);
            this.sPropUrl = _is.Read(this.sPropUrl, 2, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iPropId, 0);
            _os.Write(this.sPropName, 1, false);
            _os.Write(this.sPropUrl, 2, false);
        }
    }
    public class BeginPropList : JceStruct
    {
        /// <summary>
        /// Keyed by an int, with PropItem values serialized as nested structs inside the map.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, PropItem> vProps { get; set; }

        public System.Collections.Generic.List<PropDetailsItem> vPropsDetails { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            // Reads the map first under tag 0 and the list under tag 1, the same order WriteTo
            // uses.
            this.vProps = (System.Collections.Generic.Dictionary<int, PropItem>)_is.Read(this.vProps, 0, false);
            this.vPropsDetails = (System.Collections.Generic.List<PropDetailsItem>)_is.Read(this.vPropsDetails, 1, false);
        }

        /// <summary>
        /// The map and the list are both written through the object overload, by their runtime type.
        /// The type used on write must stay paired with the cast used on read.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.vProps, 0);
            _os.Write(this.vPropsDetails, 1);
        }
    }
    /// <summary>
    /// Used by BeginPropList as the element type of vPropsDetails. It carries seven fields on tags
    /// 0 to 6, with the three int amounts between the name and the two image strings.
    /// </summary>
    public class PropDetailsItem : JceStruct
    {
        public int iPropsId { get; set; }

        public string sPropsName { get; set; }

        public int iPropsYb { get; set; }

        public int iPropsGreenBean { get; set; }

        public int iPropsWhiteBean { get; set; }

        public string sPropsPicGif { get; set; }

        public string sIconUrl { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.iPropsId = _is.Read(this.iPropsId, 0, false);
            this.sPropsName = _is.Read(this.sPropsName, 1, false);
            this.iPropsYb = _is.Read(this.iPropsYb, 2, false);
            this.iPropsGreenBean = _is.Read(this.iPropsGreenBean, 3, false);
            this.iPropsWhiteBean = _is.Read(this.iPropsWhiteBean, 4, false);
            this.sPropsPicGif = _is.Read(this.sPropsPicGif, 5, false);
            this.sIconUrl = _is.Read(this.sIconUrl, 6, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iPropsId, 0);
            _os.Write(this.sPropsName, 1, false);
            _os.Write(this.iPropsYb, 2);
            _os.Write(this.iPropsGreenBean, 3);
            _os.Write(this.iPropsWhiteBean, 4);
            _os.Write(this.sPropsPicGif, 5, false);
            _os.Write(this.sIconUrl, 6, false);
        }
    }
}
