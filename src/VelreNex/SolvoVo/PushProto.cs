/*
 * Defines a set of small Jce structures. Each writes its properties under tags numbered from 0 and
 * reads them back under the same tags. Several are internal, so they can be used only inside this
 * assembly. Two carry no fields, so their serialized body is empty. Defaults set by initializers
 * are what WriteTo sends when a caller leaves a property untouched.
 */
using System;
using VelreNex.NORRORIA;
namespace VelreNex.SolvoVo
{
    [Serializable]
    internal class ShowMainWindow : Wup.Jce.JceStruct
    {
        /// <summary>
        /// Defaults to true, unlike ShowViewMgr.bShow, which starts false.
        /// </summary>
        public bool bShow { get; set; } = true;

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.bShow = _is.Read(this.bShow, 0, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.bShow, 0);
        }
    }
    [Serializable]
    public class RefreshPage : Wup.Jce.JceStruct
    {
        /// <summary>
        /// A single int at tag 0. UpdateMainBackgroup and EnterAudience have the same wire layout,
        /// so the bytes alone do not tell these types apart.
        /// </summary>
        public int iCode { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.iCode = _is.Read(this.iCode, 0, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iCode, 0);
        }
    }
    [Serializable]
    public class EnterSearch : Wup.Jce.JceStruct
    {
        /// <summary>
        /// Starts as an empty string, so it is never null unless a caller sets it to null.
        /// </summary>
        public string sSearchKey { get; set; } = "";

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.sSearchKey = _is.Read(this.sSearchKey, 0, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.sSearchKey, 0, false);
        }
    }
    [Serializable]
    public class EnterUpdate : Wup.Jce.JceStruct
    {
        /// <summary>
        /// No initializer, so this stays null until it is assigned or read, unlike
        /// EnterSearch.sSearchKey, which starts empty.
        /// </summary>
        public string sProName { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.sProName = _is.Read(this.sProName, 0, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.sProName, 0, false);
        }
    }
    [Serializable]
    internal class EnterHistoryPage : Wup.Jce.JceStruct
    {
        /// <summary>
        /// Both methods are empty: nothing is read or written, so every instance serializes the
        /// same way.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            
        }
    }
    /// <summary>
    /// The same empty body as EnterHistoryPage. Only the type tells the two apart.
    /// </summary>
    [Serializable]
    public class EnterSubscribe : Wup.Jce.JceStruct
    {
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {

        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
        }
    }
    [Serializable]
    public class UpdateMainBackgroup : Wup.Jce.JceStruct
    {
        /// <summary>
        /// The same layout as RefreshPage: one int at tag 0.
        /// </summary>
        public int iCode { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.iCode = _is.Read(this.iCode, 0, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iCode, 0);
        }
    }
    [Serializable]
    internal class ChangeVolume : Wup.Jce.JceStruct
    {
        /// <summary>
        /// One int, at tag 0.
        /// </summary>
        public int Changed  { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.Changed = _is.Read(this.Changed, 0, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.Changed, 0);
        }
    }
    [Serializable]
    public class UpdateTopMainWnd : Wup.Jce.JceStruct
    {
        /// <summary>
        /// One int, at tag 0.
        /// </summary>
        public int iFrom { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.iFrom = _is.Read(this.iFrom, 0, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iFrom, 0);
        }
    }
    [Serializable]
    public class ShowViewMgr : Wup.Jce.JceStruct
    {
        /// <summary>
        /// No initializer, so this is false unless set.
        /// </summary>
        public bool bShow { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.bShow = _is.Read(this.bShow, 0, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.bShow, 0);
        }
    }
    [Serializable]
    public class EnterAnchor : Wup.Jce.JceStruct
    {
        /// <summary>
        /// bEnter is at tag 0 and iCode at tag 1.
        /// </summary>
        public bool bEnter { get; set; }
        public int iCode { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.bEnter = _is.Read(this.bEnter, 0, false);
            this.iCode = _is.Read(this.iCode, 1, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.bEnter, 0);
            _os.Write(this.iCode, 1);
        }
    }
    [Serializable]
    public class EnterAudience : Wup.Jce.JceStruct
    {
        /// <summary>
        /// The same one-int layout as RefreshPage.
        /// </summary>
        public int iCode { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.iCode = _is.Read(this.iCode, 0, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iCode, 0);
        }
    }
    [Serializable]
    public class EnterLives : Wup.Jce.JceStruct
    {
        /// <summary>
        /// iGameId is at tag 0 and sGameName at tag 1. sGameName has no initializer, so it can be
        /// null.
        /// </summary>
        public int iGameId { get; set; }
        public string sGameName { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.iGameId = _is.Read(this.iGameId, 0, false);
            this.sGameName = _is.Read(this.sGameName, 1, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iGameId, 0);
            _os.Write(this.sGameName, 1, false);
        }
    }
    [Serializable]
    internal class EnterHomePage : Wup.Jce.JceStruct
    {
        /// <summary>
        /// GameName starts as the initializer string and GameID as -102. Both are sent as they are
        /// unless changed.
        /// </summary>
        public string GameName { get; set; } = "首页";
        public int GameID { get; set; } = -102;
        public bool bStartAutoPlay { get; set; } = true;
        public bool bStartHide { get; set; } = false;

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.GameName = _is.Read(this.GameName, 0, false);
            this.GameID = _is.Read(this.GameID, 1, false);
            // Tag order differs from declaration order: bStartHide is tag 2 and bStartAutoPlay is
            // tag 3. A peer must map them by tag, not by their position in the class.
            this.bStartHide = _is.Read(this.bStartHide, 2, false);
            this.bStartAutoPlay = _is.Read(this.bStartAutoPlay, 3, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.GameName, 0, false);
            _os.Write(this.GameID, 1);
            _os.Write(this.bStartHide, 2);
            _os.Write(this.bStartAutoPlay, 3);
        }
    }
    [Serializable]
    public class EnterClass : Wup.Jce.JceStruct
    {
        /// <summary>
        /// Starts empty, not null.
        /// </summary>
        public string sClassName { get; set; } = "";

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.sClassName = _is.Read(this.sClassName, 0, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.sClassName, 0, false);
        }
    }
    [Serializable]
    public class EnterWatch : Wup.Jce.JceStruct
    {
        public bool bEnter { get; set; }
        public long lPid { get; set; }
        /// <summary>
        /// iSourceType starts at -1 and sPassword starts empty. These values are sent when callers
        /// do not set them.
        /// </summary>
        public int iSourceType { get; set; } = -1;
        public string sPassword { get; set; } = "";
        public bool openMini { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.bEnter = _is.Read(this.bEnter, 0, false);
            this.lPid = _is.Read(this.lPid, 1, false);
            this.iSourceType = _is.Read(this.iSourceType, 2, false);
            this.sPassword = _is.Read(this.sPassword, 3, false);
            // openMini, at tag 4, is the last field. bEnter, lPid, iSourceType and sPassword take
            // tags 0 to 3.
            this.openMini = _is.Read(this.openMini, 4, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.bEnter, 0);
            _os.Write(this.lPid, 1);
            _os.Write(this.iSourceType, 2);
            _os.Write(this.sPassword, 3, false);
            _os.Write(this.openMini, 4);
        }
    }
    [Serializable]
    internal class EnterMiniWnd : Wup.Jce.JceStruct
    {
        /// <summary>
        /// One int, at tag 0.
        /// </summary>
        public int code { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.code = _is.Read(this.code, 0, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.code, 0);
        }
    }
    [Serializable]
    public class EnterMatch : Wup.Jce.JceStruct
    {
        public string GameName { get; set; } = "赛事直播";
        public int iLastGameId { get; set; } //上次进入的游戏ID

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            // Here tag 0 is iLastGameId and tag 1 is GameName, the reverse of their declaration
            // order. EnterHomePage puts GameName at tag 0, so the two layouts are not
            // interchangeable.
            this.iLastGameId = _is.Read(this.iLastGameId, 0, false);
            this.GameName = _is.Read(this.GameName, 1, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iLastGameId, 0);
            _os.Write(this.GameName, 1, false);
        }
    }

}
