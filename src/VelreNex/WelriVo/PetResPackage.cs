/*
 * Sends one map from long ids to strings at JCE tag 0. The property starts as an empty dictionary,
 * so WriteTo only sees null if a caller assigns it.
 */
using Wup.Jce;
using QuaviNia;
using System.Collections;
using System.Collections.Generic;

namespace VelreNex.WelriVo
{
public class PetResPackage : JceStruct
{
public override void WriteTo(JceOutputStream _os)
{
	_os.Write(this.dictPetIdMd5Map, 0);
}

public override void ReadFrom(JceInputStream _is)
{
	this.dictPetIdMd5Map = (Dictionary<long, string>) _is.Read<Dictionary<long, string>>(this.dictPetIdMd5Map, 0, false);
}

	public Dictionary<long, string> dictPetIdMd5Map {get;set;} = new Dictionary<long, string>();
}
}
