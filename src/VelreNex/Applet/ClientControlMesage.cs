/*
 * Defines tagged JCE message structs for signal traffic: a typed byte envelope, signal
 * registration and removal by integer id, a delivered signal with its payload, a popup text with
 * coordinates, and a named group toggle. Each type writes its fields to a JceOutputStream and
 * reads them back from a JceInputStream under the same tag numbers, so both peers must agree on
 * those numbers. Every read here is optional and passes the current property value as the
 * fallback.
 */
using Wup;
using Wup.Jce;
using System.Collections.Generic;

namespace VelreNex.Applet
{
    public class NetSignalMsg : JceStruct
    {
        public int iMsgType { get; set; }

        public System.Collections.Generic.List<byte> vData { get; set; }

        /// <summary>
        /// Reads the tags in the order they were written. The cast is needed because the list read
        /// returns object.
        /// </summary>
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
    public class OnSignalled : JceStruct
    {
        public int iUri { get; set; }

        public System.Collections.Generic.List<byte> vData { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.iUri = _is.Read(this.iUri, 0, false);
            this.vData = (System.Collections.Generic.List<byte>)_is.Read(this.vData, 1, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iUri, 0);
            _os.Write(this.vData, 1);
        }
    }
    public class PopupGuideWin : JceStruct
    {
        public string sText { get; set; } = "";

        public int iX { get; set; }

        public int iY { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.sText, 0, false);
            _os.Write(this.iX, 1);
            _os.Write(this.iY, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.sText = _is.Read(this.sText, 0, false);
            this.iX = _is.Read(this.iX, 1, false);
            this.iY = _is.Read(this.iY, 2, false);
        }
    }
    public class RegisterSignal : JceStruct
    {
        public int iUri { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.iUri = _is.Read(this.iUri, 0, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iUri, 0);
        }
    }
    public class ResisterGlobalGroup : JceStruct
    {
        public string sGroupName { get; set; } = "";

        /// <summary>
        /// Starts as true, so a ResisterGlobalGroup read from a stream without tag 1 still means
        /// register.
        /// </summary>
        public bool bReg { get; set; } = true;

        public override void ReadFrom(JceInputStream _is)
        {
            this.sGroupName = _is.Read(this.sGroupName, 0, false);
            this.bReg = _is.Read(this.bReg, 1, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.sGroupName, 0, false);
            _os.Write(this.bReg, 1);
        }
    }
    /// <summary>
    /// Uses the same single tag-0 layout as RegisterSignal, so only the class tells the receiver
    /// which action is meant.
    /// </summary>
    public class UnregisterSignal : JceStruct
    {
        public int iUri { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.iUri = _is.Read(this.iUri, 0, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iUri, 0);
        }
    }
}
