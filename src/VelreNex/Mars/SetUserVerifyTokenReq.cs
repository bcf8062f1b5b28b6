/*
 * A Jce structure carrying lUid at tag 0, sToken at tag 1 and iTokenType at tag 2. ReadFrom and
 * WriteTo use the same tags, and sToken has no initializer.
 */
using System;

namespace VelreNex.Mars
{
    [Serializable]
    public class SetUserVerifyTokenReq : Wup.Jce.JceStruct
    {
        public long lUid { get; set; }
        public string sToken { get; set; }
        public int    iTokenType { get; set; }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            lUid = _is.Read(this.lUid, 0, false);
            sToken = _is.Read(this.sToken, 1, false);
            iTokenType = _is.Read(this.iTokenType, 2, false);
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.lUid, 0);
            _os.Write(this.sToken, 1,false);
            _os.Write(this.iTokenType, 2);
        }
    }
}
