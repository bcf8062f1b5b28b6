/*
 * Carries eight maps as JCE tags 0 to 7. Six of them map int keys to strings, and two map int keys
 * to ints. Each map starts empty and is written and read at the same tag. ReadFrom passes the
 * current map as the type template, so the key and value types declared here must match what the
 * peer sends.
 */
using Wup.Jce;
using QuaviNia;
using System.Collections;
using System.Collections.Generic;

namespace VelreNex.WelriVo
{
public class PropExternalResInfoNotice : JceStruct
{
/// <summary>
/// The order of the writes is the tag order. A new map should take tag 8 in both methods rather
/// than shift the existing tags.
/// </summary>
public override void WriteTo(JceOutputStream _os)
{_os.Write(this.dicBigGiftPropPackageMd5, 0);
	_os.Write(this.dicGodBigGiftPropPackageMd5, 1);
	_os.Write(this.dicPropWorldBannerPackageMd5, 2);
	_os.Write(this.dicGodPropWorldBannerPackageMd5, 3);
	_os.Write(this.dicPropTreasureBoxPackageMd5, 4);
	_os.Write(this.dictTreasureBoxPropertyLevel, 5);
	_os.Write(this.dictPropertyBannerPatternText, 6);
	_os.Write(this.dictUpdatePropertyIds, 7);
}

public override void ReadFrom(JceInputStream _is)
{
	this.dicBigGiftPropPackageMd5 = (Dictionary<int, string>) _is.Read<Dictionary<int, string>>(this.dicBigGiftPropPackageMd5, 0, false);
	this.dicGodBigGiftPropPackageMd5 = (Dictionary<int, string>) _is.Read<Dictionary<int, string>>(this.dicGodBigGiftPropPackageMd5, 1, false);
	this.dicPropWorldBannerPackageMd5 = (Dictionary<int, string>) _is.Read<Dictionary<int, string>>(this.dicPropWorldBannerPackageMd5, 2, false);
	this.dicGodPropWorldBannerPackageMd5 = (Dictionary<int, string>) _is.Read<Dictionary<int, string>>(this.dicGodPropWorldBannerPackageMd5, 3, false);
	this.dicPropTreasureBoxPackageMd5 = (Dictionary<int, string>) _is.Read<Dictionary<int, string>>(this.dicPropTreasureBoxPackageMd5, 4, false);
	// dictTreasureBoxPropertyLevel, and dictUpdatePropertyIds at tag 7, are read as int-to-int
	// maps, unlike the string-valued maps around them.
	this.dictTreasureBoxPropertyLevel = (Dictionary<int,int>) _is.Read<Dictionary<int,int>>(this.dictTreasureBoxPropertyLevel, 5, false);
	this.dictPropertyBannerPatternText = (Dictionary<int, string>) _is.Read<Dictionary<int, string>>(this.dictPropertyBannerPatternText, 6, false);
	this.dictUpdatePropertyIds = (Dictionary<int,int>) _is.Read<Dictionary<int,int>>(this.dictUpdatePropertyIds, 7, false);
}

	public Dictionary<int, string> dicBigGiftPropPackageMd5 {get;set;} = new Dictionary<int, string>();
	public Dictionary<int, string> dicGodBigGiftPropPackageMd5 {get;set;} = new Dictionary<int, string>();
	public Dictionary<int, string> dicPropWorldBannerPackageMd5 {get;set;} = new Dictionary<int, string>();
	public Dictionary<int, string> dicGodPropWorldBannerPackageMd5 {get;set;} = new Dictionary<int, string>();
	public Dictionary<int, string> dicPropTreasureBoxPackageMd5 {get;set;} = new Dictionary<int, string>();
	/// <summary>
	/// From here on the members are plain public fields rather than auto-properties. They still
	/// take part in both methods, at tags 5 to 7.
	/// </summary>
	public Dictionary<int, int> dictTreasureBoxPropertyLevel = new Dictionary<int, int>();
	public Dictionary<int, string> dictPropertyBannerPatternText = new Dictionary<int, string>();
	public Dictionary<int, int> dictUpdatePropertyIds = new Dictionary<int, int>();
}
}
