/*
 * Defines the JCE structs exchanged with applets: window handles, toolbar button lists and hot
 * state, typed byte envelopes, the logged-in user profile, control creation and teardown codes,
 * and forwarded resize, cursor, mouse, key and layout input. Each struct writes its properties
 * under fixed tag numbers and reads them back under the same numbers, so a tag change must be made
 * on both ends. Profile and button data use optional reads that keep the current value when a tag
 * is absent. The input-event and layout structs use required reads, so a stream missing any field
 * makes the read fail instead of yielding zeros.
 */
using System;
using Wup;
using Wup.Jce;
using System.Collections.Generic;

namespace VelreNex.Applet
{
    public class InitializedWindow : JceStruct
    {
        /// <summary>
        /// Held as IntPtr in memory but sent on the wire as a 32-bit int.
        /// </summary>
        public IntPtr mainWindow { get; set; }

        public IntPtr topWindow { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            // Handles are narrowed with ToInt32 and written as plain ints, and ReadFrom rebuilds
            // them with new IntPtr.
            _os.Write(this.mainWindow.ToInt32(), 0);
            _os.Write(this.topWindow.ToInt32(), 1);
        }

        /// <summary>
        /// Both tags are required on read. A stream missing either one makes the read fail instead
        /// of producing a zero handle, and the 0 passed in only selects the int read.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.mainWindow = new IntPtr(_is.Read(0, 0, true));
            this.topWindow = new IntPtr(_is.Read(0, 1, true));
        }
    }
    /// <summary>
    /// Strings start empty rather than null and bShow starts false, so an item read from a stream
    /// missing some tags keeps those values.
    /// </summary>
    public class AppletButtonItem : JceStruct
    {
        public string sUuid { get; set; } = "";

        public string sName { get; set; } = "";

        public string sIcon { get; set; } = "";

        public bool bShow { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.sUuid, 0, false);
            _os.Write(this.sName, 1, false);
            _os.Write(this.sIcon, 2, false);
            _os.Write(this.bShow, 3);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.sUuid = _is.Read(this.sUuid, 0, false);
            this.sName = _is.Read(this.sName, 1, false);
            this.sIcon = _is.Read(this.sIcon, 2, false);
            this.bShow = _is.Read(this.bShow, 3, false);
        }
    }
    public class AppletButtonUpdate : JceStruct
    {
        /// <summary>
        /// Stays null until it is set or read. WriteTo passes it as is, and ReadFrom casts the
        /// object result back, so the element type must be AppletButtonItem on both sides.
        /// </summary>
        public System.Collections.Generic.List<AppletButtonItem> vButtonList { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.vButtonList, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.vButtonList = (System.Collections.Generic.List<AppletButtonItem>)_is.Read(this.vButtonList, 0, false);
        }
    }
    /// <summary>
    /// Names one button by sUuid with a single flag, while AppletButtonUpdate carries the full
    /// list.
    /// </summary>
    public class AppletButtonHotState : JceStruct
    {
        public string sUuid { get; set; } = "";

        public bool bHotState { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.sUuid, 0, false);
            _os.Write(this.bHotState, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.sUuid = _is.Read(this.sUuid, 0, false);
            this.bHotState = _is.Read(this.bHotState, 1, false);
        }
    }
    /// <summary>
    /// Same layout as NetSignalMsg and WelritoMsg: an int type code at tag 0 and a byte list at tag
    /// 1 that this class never interprets.
    /// </summary>
    public class AppletMsg : JceStruct
    {
        public int iMsgType { get; set; }

        public System.Collections.Generic.List<byte> vData { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.iMsgType = _is.Read(this.iMsgType, 0, false);
            this.vData = (System.Collections.Generic.List<byte>)_is.Read(this.vData, 1, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iMsgType, 0);
            _os.Write(this.vData, 1);
        }
    }
    /// <summary>
    /// Holds a single int at tag 0. The read is optional, so a new instance read from a stream
    /// without that tag keeps iCode at 0.
    /// </summary>
    public class CommonArgs : JceStruct
    {
        public int iCode { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.iCode = _is.Read(this.iCode, 0, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iCode, 0);
        }
    }
    /// <summary>
    /// Holds twenty-five profile fields on tags 0 to 24, all optional on read. On a new instance a
    /// missing tag leaves text as an empty string and numbers and flags as zero or false.
    /// </summary>
    public class LoginUserProfile : JceStruct
    {
        public long lUid { get; set; }

        public string sNickName { get; set; } = "";

        public string sAvatarUrl { get; set; } = "";

        public int iGender { get; set; }

        public long lYYId { get; set; }

        public int iCertified { get; set; }

        public int iSubscribedCount { get; set; }

        public int iSubscribeToCount { get; set; }

        public int iUserLevel { get; set; }

        public long lUserExp { get; set; }

        public int iBirthday { get; set; }

        public string sSign { get; set; } = "";

        public string sArea { get; set; } = "";

        public string sLocation { get; set; } = "";

        public string sRegisterTime { get; set; } = "";

        public int iFreezeTime { get; set; }

        public int iBindPhone { get; set; }

        public string sZenterixId { get; set; } = "";

        public bool bLogined { get; set; }

        public string sToken { get; set; } = "";

        public int iTokenType { get; set; }

        public string sGuid { get; set; } = "";

        public string sCookie { get; set; } = "";

        public long lAnonymousUid { get; set; }

        public string sZenteRixUA { get; set; } = "";

        /// <summary>
        /// Tags run from 0 to 24 in declaration order, and ReadFrom uses the same numbers. A new
        /// field needs an unused tag, used the same way in both methods.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.lUid, 0);
            _os.Write(this.sNickName, 1, false);
            _os.Write(this.sAvatarUrl, 2, false);
            _os.Write(this.iGender, 3);
            _os.Write(this.lYYId, 4);
            _os.Write(this.iCertified, 5);
            _os.Write(this.iSubscribedCount, 6);
            _os.Write(this.iSubscribeToCount, 7);
            _os.Write(this.iUserLevel, 8);
            _os.Write(this.lUserExp, 9);
            _os.Write(this.iBirthday, 10);
            _os.Write(this.sSign, 11, false);
            _os.Write(this.sArea, 12, false);
            _os.Write(this.sLocation, 13, false);
            _os.Write(this.sRegisterTime, 14, false);
            _os.Write(this.iFreezeTime, 15);
            _os.Write(this.iBindPhone, 16);
            _os.Write(this.sZenterixId, 17, false);
            _os.Write(this.bLogined, 18);
            _os.Write(this.sToken, 19, false);
            _os.Write(this.iTokenType, 20);
            _os.Write(this.sGuid, 21, false);
            _os.Write(this.sCookie, 22, false);
            _os.Write(this.lAnonymousUid, 23);
            _os.Write(this.sZenteRixUA, 24, false);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.lUid = _is.Read(this.lUid, 0, false);
            this.sNickName = _is.Read(this.sNickName, 1, false);
            this.sAvatarUrl = _is.Read(this.sAvatarUrl, 2, false);
            this.iGender = _is.Read(this.iGender, 3, false);
            this.lYYId = _is.Read(this.lYYId, 4, false);
            this.iCertified = _is.Read(this.iCertified, 5, false);
            this.iSubscribedCount = _is.Read(this.iSubscribedCount, 6, false);
            this.iSubscribeToCount = _is.Read(this.iSubscribeToCount, 7, false);
            this.iUserLevel = _is.Read(this.iUserLevel, 8, false);
            this.lUserExp = _is.Read(this.lUserExp, 9, false);
            this.iBirthday = _is.Read(this.iBirthday, 10, false);
            this.sSign = _is.Read(this.sSign, 11, false);
            this.sArea = _is.Read(this.sArea, 12, false);
            this.sLocation = _is.Read(this.sLocation, 13, false);
            this.sRegisterTime = _is.Read(this.sRegisterTime, 14, false);
            this.iFreezeTime = _is.Read(this.iFreezeTime, 15, false);
            this.iBindPhone = _is.Read(this.iBindPhone, 16, false);
            this.sZenterixId = _is.Read(this.sZenterixId, 17, false);
            this.bLogined = _is.Read(this.bLogined, 18, false);
            this.sToken = _is.Read(this.sToken, 19, false);
            this.iTokenType = _is.Read(this.iTokenType, 20, false);
            this.sGuid = _is.Read(this.sGuid, 21, false);
            this.sCookie = _is.Read(this.sCookie, 22, false);
            this.lAnonymousUid = _is.Read(this.lAnonymousUid, 23, false);
            this.sZenteRixUA = _is.Read(this.sZenteRixUA, 24, false);
        }
    }
    public class OpenApplet : JceStruct
    {
        public string extUuid { get; set; } = "";

        public IntPtr ownerWindow { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.extUuid, 0, false);
            _os.Write(this.ownerWindow.ToInt32(), 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.extUuid = _is.Read(this.extUuid, 0, false);
            // extUuid is optional but the owner handle is required, so a stream without tag 1
            // fails the whole read. The literal 0 only selects the int overload.
            this.ownerWindow = new IntPtr(_is.Read(0, 1, true));
        }
    }
    /// <summary>
    /// sType has no initializer, so it holds null until it is set or read.
    /// </summary>
    public class PipeReady : JceStruct
    {
        public string sType { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.sType = _is.Read(this.sType, 0, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.sType, 0, false);
        }
    }
    /// <summary>
    /// Extends the envelope pattern with sGuid at tag 0, which moves the type code to tag 1 and the
    /// payload to tag 2. Its tags therefore do not line up with AppletMsg.
    /// </summary>
    public class RpcControlMsg : JceStruct
    {
        public string sGuid { get; set; }

        public int iMsgType { get; set; }

        public System.Collections.Generic.List<byte> vData { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.sGuid = _is.Read(this.sGuid, 0, false);
            this.iMsgType = _is.Read(this.iMsgType, 1, false);
            this.vData = (System.Collections.Generic.List<byte>)_is.Read(this.vData, 2, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.sGuid, 0, false);
            _os.Write(this.iMsgType, 1);
            _os.Write(this.vData, 2);
        }
    }
    public class CreateControlArgs : JceStruct
    {
        /// <summary>
        /// Starts at 1, so a CreateControlArgs read from a stream without tag 0 reports type 1
        /// rather than 0.
        /// </summary>
        public int iType { get; set; } = 1;

        public int iLarer { get; set; }

        public int iLevel { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.iType = _is.Read(this.iType, 0, false);
            this.iLarer = _is.Read(this.iLarer, 1, false);
            this.iLevel = _is.Read(this.iLevel, 2, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iType, 0);
            _os.Write(this.iLarer, 1);
            _os.Write(this.iLevel, 2);
        }
    }
    /// <summary>
    /// Holds a single teardown code at tag 0. The read is optional, so an absent tag leaves 0 on a
    /// new instance.
    /// </summary>
    public class DestoryControlArgs : JceStruct
    {
        public int iDestoryCode { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.iDestoryCode = _is.Read(this.iDestoryCode, 0, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iDestoryCode, 0);
        }
    }
    public class ResizeEventArgs : JceStruct
    {
        public int iWidth { get; set; }

        public int iHeight { get; set; }

        /// <summary>
        /// Both dimensions are required on read, so a partial resize message throws instead of
        /// producing a zero width or height.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iWidth = _is.Read(this.iWidth, 0, true);
            this.iHeight = _is.Read(this.iHeight, 1, true);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iWidth, 0);
            _os.Write(this.iHeight, 1);
        }
    }
    public class CursorChangedArgs : JceStruct
    {
        /// <summary>
        /// A public field rather than a property, unlike the other members here. Its value is still
        /// passed into Read as the fallback.
        /// </summary>
        public int iCursorType;

        public override void ReadFrom(JceInputStream _is)
        {
            this.iCursorType = _is.Read(this.iCursorType, 0, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iCursorType, 0);
        }
    }
    /// <summary>
    /// Mouse input, with the message id and flags as unsigned ints. All four tags are required on
    /// read.
    /// </summary>
    public class RpcMouseEventArgs : JceStruct
    {
        public uint iMessage { get; set; }

        public int X { get; set; }

        public int Y { get; set; }

        public uint iFlags { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.iMessage = _is.Read(this.iMessage, 0, true);
            this.X = _is.Read(this.X, 1, true);
            this.Y = _is.Read(this.Y, 2, true);
            this.iFlags = _is.Read(this.iFlags, 3, true);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iMessage, 0);
            _os.Write(this.X, 1);
            _os.Write(this.Y, 2);
            _os.Write(this.iFlags, 3);
        }
    }
    /// <summary>
    /// Wheel input puts the coordinates first, at tags 0 and 1, so its layout differs from
    /// RpcMouseEventArgs even where the names match.
    /// </summary>
    public class RpcMouseWheelEventArgs : JceStruct
    {
        public int X { get; set; }

        public int Y { get; set; }

        /// <summary>
        /// A signed int, so wheel motion in either direction keeps its sign through the stream.
        /// </summary>
        public int iDelta { get; set; }

        public uint iFlags { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.X = _is.Read(this.X, 0, true);
            this.Y = _is.Read(this.Y, 1, true);
            this.iDelta = _is.Read(this.iDelta, 2, true);
            this.iFlags = _is.Read(this.iFlags, 3, true);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.X, 0);
            _os.Write(this.Y, 1);
            _os.Write(this.iDelta, 2);
            _os.Write(this.iFlags, 3);
        }
    }
    /// <summary>
    /// Key input carried as an unsigned virtual-key code. All three tags are required on read.
    /// </summary>
    public class RpcKeyEventArgs : JceStruct
    {
        public uint iVirtualKey { get; set; }

        public uint iFlags { get; set; }

        public bool bSystemKey { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.iVirtualKey = _is.Read(this.iVirtualKey, 0, true);
            this.iFlags = _is.Read(this.iFlags, 1, true);
            this.bSystemKey = _is.Read(this.bSystemKey, 2, true);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iVirtualKey, 0);
            _os.Write(this.iFlags, 1);
            _os.Write(this.bSystemKey, 2);
        }
    }
    /// <summary>
    /// Uses the same tags as RpcKeyEventArgs, but tag 0 holds a string code instead of a
    /// virtual-key number, so the two layouts differ at tag 0.
    /// </summary>
    public class KeyPressEventArgs : JceStruct
    {

        public string sCode { get; set; }

        public uint iFlags { get; set; }

        public bool bSystemKey { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            // sCode has no initializer. Because this read is required the code must be present in
            // the stream, and the null starting value only selects the string overload.
            this.sCode = _is.Read(this.sCode, 0, true);
            this.iFlags = _is.Read(this.iFlags, 1, true);
            this.bSystemKey = _is.Read(this.bSystemKey, 2, true);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // Writes the string code first under tag 0, which matches the required read.
            _os.Write(this.sCode, 0, false);
            _os.Write(this.iFlags, 1);
            _os.Write(this.bSystemKey, 2);
        }
    }
    /// <summary>
    /// Carries visibility, position and size as doubles, an animation flag, an int duration and an
    /// alpha value. All eight tags are required on read.
    /// </summary>
    public class SetLayoutArgs : JceStruct
    {
        public bool visible { get; set; }

        public double x { get; set; }

        public double y { get; set; }

        public double width { get; set; }

        public double height { get; set; }

        public bool animate { get; set; }

        public int duration { get; set; }

        public double alpha { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.visible = _is.Read(this.visible, 0, true);
            this.x = _is.Read(this.x, 1, true);
            this.y = _is.Read(this.y, 2, true);
            this.width = _is.Read(this.width, 3, true);
            this.height = _is.Read(this.height, 4, true);
            this.animate = _is.Read(this.animate, 5, true);
            this.duration = _is.Read(this.duration, 6, true);
            this.alpha = _is.Read(this.alpha, 7, true);
        }

        /// <summary>
        /// Writes tags 0 to 7 in the same order ReadFrom expects them.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.visible, 0);
            _os.Write(this.x, 1);
            _os.Write(this.y, 2);
            _os.Write(this.width, 3);
            _os.Write(this.height, 4);
            _os.Write(this.animate, 5);
            _os.Write(this.duration, 6);
            _os.Write(this.alpha, 7);
        }
    }
}
