/*
 * Defines JCE structs for reporting named events, with or without a list of string pairs, and a
 * typed byte envelope. Each struct writes and reads its properties under matching tags, and every
 * read is optional.
 */
using System;
using Wup;
using Wup.Jce;
using System.Collections.Generic;

namespace VelreNex.Welrito
{
    public class WelritoEvent : JceStruct
    {
        public string sEvent { get; set; } = "";

        public string sDesc { get; set; } = "";

        public override void ReadFrom(JceInputStream _is)
        {
            this.sEvent = _is.Read(this.sEvent, 0, false);
            this.sDesc = _is.Read(this.sDesc, 1, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.sEvent, 0, false);
            _os.Write(this.sDesc, 1, false);
        }
    }
    /// <summary>
    /// Extends WelritoEvent with a list of string pairs at tag 2, so tags 0 and 1 read the same as
    /// in the plain event.
    /// </summary>
    public class WelritoEventWithParam : JceStruct
    {
        public string sEvent { get; set; } = "";

        public string sDesc { get; set; } = "";

        public System.Collections.Generic.List<Tuple<string, string>> vEventParams { get; set; }

        public override void ReadFrom(JceInputStream _is)
        {
            this.sEvent = _is.Read(this.sEvent, 0, false);
            this.sDesc = _is.Read(this.sDesc, 1, false);
            // vEventParams starts null and is replaced by the cast result of the object read.
            this.vEventParams = (System.Collections.Generic.List<Tuple<string, string>>)_is.Read(this.vEventParams, 2, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.sEvent, 0, false);
            _os.Write(this.sDesc, 1, false);
            _os.Write(this.vEventParams, 2);
        }
    }
    /// <summary>
    /// Same int-type plus byte-list layout as AppletMsg and NetSignalMsg, on tags 0 and 1.
    /// </summary>
    public class WelritoMsg : JceStruct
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
}
