/*
 * A Jce structure with five fields at tags 0 to 4, in declaration order. Every string starts empty
 * rather than null, and bDev starts false.
 */
using System;

namespace VelreNex.Mars
{
    /// <summary>
    /// 启动参数
    /// </summary>
    [Serializable]
    public class StartArgs : Wup.Jce.JceStruct
    {
        public string sPipeName { get; set; } = "";

        public string sUA { get; set; } = "";

        public string sGuid { get; set; } = "";

        public bool bDev { get; set; } = false;

        public string sLogPath { get; set; } = "";

        /// <summary>
        /// A new field would take tag 5 and must be added to both ReadFrom and WriteTo under the
        /// same number.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.sPipeName = _is.Read(this.sPipeName, 0, false);
            this.sUA = _is.Read(this.sUA, 1, false);
            this.sGuid = _is.Read(this.sGuid, 2, false);
            this.bDev = _is.Read(this.bDev, 3, false);
            this.sLogPath = _is.Read(this.sLogPath, 4, false);
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.sPipeName, 0, false);
            _os.Write(this.sUA, 1, false);
            _os.Write(this.sGuid, 2, false);
            _os.Write(this.bDev, 3);
            _os.Write(this.sLogPath, 4, false);
        }
    }
}
