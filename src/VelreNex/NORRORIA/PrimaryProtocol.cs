/*
 * A Jce structure that wraps a byte list vData, together with an integer iUrl and a string
 * sSecPck, at tags 0 to 2.
 */
using System;
using System.Collections.Generic;

namespace VelreNex.NORRORIA
{
    [Serializable]
    public class PrimaryProtocol : Wup.Jce.JceStruct
    {
        public int iUrl { get; set; }
        public string sSecPck { get; set; } = "";

        /// <summary>
        /// Unlike sSecPck, vData has no initializer and stays null until it is set or read.
        /// </summary>
        public List<byte> vData { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.iUrl = _is.Read(this.iUrl, 0, false);
            this.sSecPck = _is.Read(this.sSecPck, 1, false);
            this.vData = (List<System.Byte>)_is.Read(this.vData, 2, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iUrl, 0);
            _os.Write(this.sSecPck, 1, false);
            _os.Write(this.vData, 2);
        }
    }
}
