/*
 * Defines message structs that turn into tagged JCE streams and back through the Wup library. They
 * are grouped by namespace: security-package requests and results, player updates, activity
 * downloads, order windows and notices, stream info, and room UI notices. Each type derives from
 * JceStruct and pairs a WriteTo that emits every property under a fixed numeric tag with a
 * ReadFrom that reads the same tags back, so the two methods and the peer must agree on each tag
 * and type. Reads pass the property's current value as the fallback, so property initializers act
 * as defaults whenever a tag is absent. Some structs nest others inside lists, and a few also
 * override Display to print their fields as text.
 */
using System.Collections.Generic;
using Wup;

namespace VelreNex.NORRORIA.SecPack {
	/// <summary>
	/// NetRsp
	/// </summary>
	public class NetRsp : Wup.Jce.JceStruct
	{
		/// <summary>
		/// Carried under tag 0 by both ReadFrom and WriteTo; on a fresh instance it reads back as 0
		/// when the input has no tag 0.
		/// </summary>
		public int iReqId {get;set;}

		public int iSucceed {get;set;}

		public List<byte> vData {get;set;}

		/// <summary>
		/// Reads follow ascending tag order 0, 1, 2, the same order WriteTo emits them.
		/// </summary>
		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			// The first argument chooses the Read overload by its type and is also the value
			// returned when the tag is missing, since false marks the field optional.
			this.iReqId = _is.Read(this.iReqId, 0, false);
			this.iSucceed = _is.Read(this.iSucceed, 1, false);
			// The list overload's result has to be cast back to List<byte>; when tag 2 is absent
			// the current vData comes back, which is null on a new instance.
			this.vData = (List<byte>)_is.Read(this.vData, 2, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			// Tag numbers here must match ReadFrom and the peer's definition; renumbering one side
			// alone shifts every value into the wrong field.
			_os.Write(this.iReqId, 0);
			_os.Write(this.iSucceed, 1);
			_os.Write(this.vData, 2);
		}
	}

	/// <summary>
	/// NetGroupByPid
	/// </summary>
	public class NetGroupByPid : Wup.Jce.JceStruct
	{
		public long lPid {get;set;}

		public bool bJoin {get;set;}

		/// <summary>
		/// A missing tag 1 leaves bJoin at its current value, false on a fresh instance.
		/// </summary>
		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.lPid = _is.Read(this.lPid, 0, false);
			this.bJoin = _is.Read(this.bJoin, 1, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.lPid, 0);
			_os.Write(this.bJoin, 1);
		}
	}

	/// <summary>
	/// PrivateMessageReq
	/// </summary>
	public class PrivateMessageReq : Wup.Jce.JceStruct
	{
		public long lSenderId {get;set;}

		public long lReceiveId {get;set;}

		/// <summary>
		/// Starts as an empty string, so a newly built request has no null nick to write, and
		/// ReadFrom falls back to empty when tag 2 is missing.
		/// </summary>
		public string sNick {get;set;} = "";

		public string sAvatar {get;set;} = "";

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.lSenderId = _is.Read(this.lSenderId, 0, false);
			this.lReceiveId = _is.Read(this.lReceiveId, 1, false);
			this.sNick = _is.Read(this.sNick, 2, false);
			this.sAvatar = _is.Read(this.sAvatar, 3, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.lSenderId, 0);
			_os.Write(this.lReceiveId, 1);
			_os.Write(this.sNick, 2);
			_os.Write(this.sAvatar, 3);
		}
	}

	/// <summary>
	/// SilenceUpdateReq
	/// </summary>
	internal class SilenceUpdateReq : Wup.Jce.JceStruct
	{
		/// <summary>
		/// Tags 0 to 4 use the same names, types and defaults as SecDownloadReq, so those leading
		/// fields share one layout.
		/// </summary>
		public string sTaskGuid {get;set;}

		/// <summary>
		/// Defaults to "zip"; because ReadFrom passes the current value as the fallback, an input
		/// without tag 1 keeps "zip".
		/// </summary>
		public string sFileType {get;set;} = "zip";

		public string sDownloadUrl {get;set;}

		public string sSavePath {get;set;}

		public string sFileMd5 {get;set;} = "";

		public string updateVersion {get;set;} = "";

		public string updateMD5 {get;set;} = "";

		public string configSavePath {get;set;} = "";

		public string srcVersion {get;set;} = "";

		/// <summary>
		/// Declared before iRuleId but carried on tag 14, the last tag, since tag numbers and not
		/// declaration order fix wire positions; stays 3 when tag 14 is absent.
		/// </summary>
		public int iMaxVersionCount {get;set;} = 3;

		public int iRuleId {get;set;}

		public int iIsTestEnv {get;set;}

		/// <summary>
		/// Written at tag 9, ahead of iRuleId at 10 and iIsTestEnv at 11, even though it is
		/// declared after them.
		/// </summary>
		public long lUid {get;set;}

		public string sGuid {get;set;}

		public string sZenterixUA {get;set;}

		/// <summary>
		/// Reads tags 0 through 14 in ascending order, matching WriteTo; a new field should take
		/// tag 15 so existing tags keep their meaning for older peers.
		/// </summary>
		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.sTaskGuid = _is.Read(this.sTaskGuid, 0, false);
			this.sFileType = _is.Read(this.sFileType, 1, false);
			this.sDownloadUrl = _is.Read(this.sDownloadUrl, 2, false);
			this.sSavePath = _is.Read(this.sSavePath, 3, false);
			this.sFileMd5 = _is.Read(this.sFileMd5, 4, false);
			this.updateVersion = _is.Read(this.updateVersion, 5, false);
			this.updateMD5 = _is.Read(this.updateMD5, 6, false);
			this.configSavePath = _is.Read(this.configSavePath, 7, false);
			this.srcVersion = _is.Read(this.srcVersion, 8, false);
			this.lUid = _is.Read(this.lUid, 9, false);
			this.iRuleId = _is.Read(this.iRuleId, 10, false);
			this.iIsTestEnv = _is.Read(this.iIsTestEnv, 11, false);
			this.sGuid = _is.Read(this.sGuid, 12, false);
			this.sZenterixUA = _is.Read(this.sZenterixUA, 13, false);
			this.iMaxVersionCount = _is.Read(this.iMaxVersionCount, 14, false);
		}

		/// <summary>
		/// Writes all fifteen fields, including those still null; it keeps the same tag sequence as
		/// ReadFrom.
		/// </summary>
		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.sTaskGuid, 0);
			_os.Write(this.sFileType, 1);
			_os.Write(this.sDownloadUrl, 2);
			_os.Write(this.sSavePath, 3);
			_os.Write(this.sFileMd5, 4);
			_os.Write(this.updateVersion, 5);
			_os.Write(this.updateMD5, 6);
			_os.Write(this.configSavePath, 7);
			_os.Write(this.srcVersion, 8);
			_os.Write(this.lUid, 9);
			_os.Write(this.iRuleId, 10);
			_os.Write(this.iIsTestEnv, 11);
			_os.Write(this.sGuid, 12);
			_os.Write(this.sZenterixUA, 13);
			_os.Write(this.iMaxVersionCount, 14);
		}
	}

	/// <summary>
	/// UdbReq
	/// </summary>
	public class UdbReq : Wup.Jce.JceStruct
	{
		public int iType {get;set;}

		/// <summary>
		/// The request id sits at tag 1 here but at tag 3 in UdbRsp, so fields cannot be matched
		/// between the two structs by tag.
		/// </summary>
		public int iReqId {get;set;}

		/// <summary>
		/// Both fields are optional; a stream with neither tag leaves iType and iReqId at 0 on a
		/// new instance.
		/// </summary>
		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.iType = _is.Read(this.iType, 0, false);
			this.iReqId = _is.Read(this.iReqId, 1, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.iType, 0);
			_os.Write(this.iReqId, 1);
		}
	}

	/// <summary>
	/// UdbRsp
	/// </summary>
	public class UdbRsp : Wup.Jce.JceStruct
	{
		public int iTokenType {get;set;}

		public string sToken {get;set;}

		public string sWebToken {get;set;}

		public int iReqId {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			// Reads the token type first at tag 0, then both token strings, with the request id
			// last at tag 3.
			this.iTokenType = _is.Read(this.iTokenType, 0, false);
			this.sToken = _is.Read(this.sToken, 1, false);
			this.sWebToken = _is.Read(this.sWebToken, 2, false);
			this.iReqId = _is.Read(this.iReqId, 3, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.iTokenType, 0);
			_os.Write(this.sToken, 1);
			_os.Write(this.sWebToken, 2);
			_os.Write(this.iReqId, 3);
		}
	}

	/// <summary>
	/// SecDownloadReq
	/// </summary>
	public class SecDownloadReq : Wup.Jce.JceStruct
	{
		/// <summary>
		/// Each request carries its own sTaskGuid, separate from the guid of any
		/// SecMultiDownloadReq that wraps it.
		/// </summary>
		public string sTaskGuid {get;set;}

		/// <summary>
		/// Keeps "zip" when tag 1 is missing from the input, the same as SilenceUpdateReq.
		/// </summary>
		public string sFileType {get;set;} = "zip";

		public string sDownloadUrl {get;set;}

		public string sSavePath {get;set;}

		public string sFileMd5 {get;set;} = "";

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.sTaskGuid = _is.Read(this.sTaskGuid, 0, false);
			this.sFileType = _is.Read(this.sFileType, 1, false);
			this.sDownloadUrl = _is.Read(this.sDownloadUrl, 2, false);
			this.sSavePath = _is.Read(this.sSavePath, 3, false);
			this.sFileMd5 = _is.Read(this.sFileMd5, 4, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.sTaskGuid, 0);
			_os.Write(this.sFileType, 1);
			_os.Write(this.sDownloadUrl, 2);
			_os.Write(this.sSavePath, 3);
			_os.Write(this.sFileMd5, 4);
		}
	}

	/// <summary>
	/// SecMultiDownloadReq
	/// </summary>
	public class SecMultiDownloadReq : Wup.Jce.JceStruct
	{
		public string sTaskGuid {get;set;}

		/// <summary>
		/// Each element is a SecDownloadReq struct, so its tags 0 to 4 are nested inside list tag 1
		/// rather than sharing the outer tag numbers.
		/// </summary>
		public List<SecDownloadReq> vDownloadList {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.sTaskGuid = _is.Read(this.sTaskGuid, 0, false);
			// Casts the list result back to its concrete type; a missing tag 1 returns the current
			// list, null on a new instance.
			this.vDownloadList = (List<SecDownloadReq>)_is.Read(this.vDownloadList, 1, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.sTaskGuid, 0);
			_os.Write(this.vDownloadList, 1);
		}
	}

	/// <summary>
	/// SecDownloadRsp
	/// </summary>
	public class SecDownloadRsp : Wup.Jce.JceStruct
	{
		/// <summary>
		/// The success flag leads at tag 0 here, while NetRsp keeps iSucceed at tag 1.
		/// </summary>
		public int iSucceed {get;set;}

		public string sTaskGuid {get;set;}

		public string sMessage {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.iSucceed = _is.Read(this.iSucceed, 0, false);
			this.sTaskGuid = _is.Read(this.sTaskGuid, 1, false);
			this.sMessage = _is.Read(this.sMessage, 2, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.iSucceed, 0);
			_os.Write(this.sTaskGuid, 1);
			_os.Write(this.sMessage, 2);
		}
	}

	/// <summary>
	/// SecMultiDownloadRsp
	/// </summary>
	public class SecMultiDownloadRsp : Wup.Jce.JceStruct
	{
		public string sTaskGuid {get;set;}

		/// <summary>
		/// Holds one SecDownloadRsp per element, each with its own success flag, guid and message
		/// nested under list tag 1.
		/// </summary>
		public List<SecDownloadRsp> vResult {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.sTaskGuid = _is.Read(this.sTaskGuid, 0, false);
			// Uses the same cast-and-fallback pattern as SecMultiDownloadReq, but with
			// SecDownloadRsp elements.
			this.vResult = (List<SecDownloadRsp>)_is.Read(this.vResult, 1, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.sTaskGuid, 0);
			_os.Write(this.vResult, 1);
		}
	}
}

namespace VelreNex.NORRORIA.Player {
	/// <summary>
	/// UpdatePlayerReq
	/// </summary>
	internal class UpdatePlayerReq : Wup.Jce.JceStruct
	{
		public string sVersion {get;set;}

		public string sDownloadUrl {get;set;}

		public string sMd5 {get;set;}

		public int iRuleId {get;set;}

		public int iIsTestEnv {get;set;}

		public long lUid {get;set;}

		public string sGuid {get;set;}

		public string sZenterixUA {get;set;}

		/// <summary>
		/// Shares iRuleId, iIsTestEnv, lUid, sGuid and sZenterixUA with SilenceUpdateReq, but at
		/// tags 3 to 7 instead of 9 to 13, so values cannot be copied between them by tag.
		/// </summary>
		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.sVersion = _is.Read(this.sVersion, 0, false);
			this.sDownloadUrl = _is.Read(this.sDownloadUrl, 1, false);
			this.sMd5 = _is.Read(this.sMd5, 2, false);
			this.iRuleId = _is.Read(this.iRuleId, 3, false);
			this.iIsTestEnv = _is.Read(this.iIsTestEnv, 4, false);
			this.lUid = _is.Read(this.lUid, 5, false);
			this.sGuid = _is.Read(this.sGuid, 6, false);
			this.sZenterixUA = _is.Read(this.sZenterixUA, 7, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.sVersion, 0);
			_os.Write(this.sDownloadUrl, 1);
			_os.Write(this.sMd5, 2);
			_os.Write(this.iRuleId, 3);
			_os.Write(this.iIsTestEnv, 4);
			_os.Write(this.lUid, 5);
			_os.Write(this.sGuid, 6);
			_os.Write(this.sZenterixUA, 7);
		}
	}

	/// <summary>
	/// UpdatePlayerRsp
	/// </summary>
	internal class UpdatePlayerRsp : Wup.Jce.JceStruct
	{
		public int iSucceed {get;set;}

		/// <summary>
		/// Empty-string defaults mean that an absent version, URL or md5 reads as empty rather than
		/// null.
		/// </summary>
		public string sVersion {get;set;} = "";

		public string sUrl {get;set;} = "";

		public string sMd5 {get;set;} = "";

		public int iRuleId {get;set;}

		/// <summary>
		/// The result flag comes first at tag 0, followed by version, URL, md5 and rule id at tags
		/// 1 to 4.
		/// </summary>
		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.iSucceed = _is.Read(this.iSucceed, 0, false);
			this.sVersion = _is.Read(this.sVersion, 1, false);
			this.sUrl = _is.Read(this.sUrl, 2, false);
			this.sMd5 = _is.Read(this.sMd5, 3, false);
			this.iRuleId = _is.Read(this.iRuleId, 4, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.iSucceed, 0);
			_os.Write(this.sVersion, 1);
			_os.Write(this.sUrl, 2);
			_os.Write(this.sMd5, 3);
			_os.Write(this.iRuleId, 4);
		}
	}
}

namespace VelreNex.NORRORIA.Activity {
	/// <summary>
	/// DownloadActivityReq
	/// </summary>
	public class DownloadActivityReq : Wup.Jce.JceStruct
	{
		public string sTaskGuid {get;set;}

		/// <summary>
		/// Several URLs travel under one tag as a list of strings, unlike the single sDownloadUrl
		/// string in SecDownloadReq.
		/// </summary>
		public List<string> vDownloadUrl {get;set;}

		public string sSavePath {get;set;}

		public string sFileMd5 {get;set;} = "";

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.sTaskGuid = _is.Read(this.sTaskGuid, 0, false);
			// Casts back to List<string>; if tag 1 is absent, the current list, null on a new
			// instance, is kept.
			this.vDownloadUrl = (List<string>)_is.Read(this.vDownloadUrl, 1, false);
			this.sSavePath = _is.Read(this.sSavePath, 2, false);
			this.sFileMd5 = _is.Read(this.sFileMd5, 3, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.sTaskGuid, 0);
			_os.Write(this.vDownloadUrl, 1);
			_os.Write(this.sSavePath, 2);
			_os.Write(this.sFileMd5, 3);
		}
	}

	/// <summary>
	/// DownloadActivityRsp
	/// </summary>
	public class DownloadActivityRsp : Wup.Jce.JceStruct
	{
		public int iSucceed {get;set;}

		public string sTaskGuid {get;set;}

		public string sMessage {get;set;}

		public List<string> vDownloadUrl {get;set;}

		public string sZipPath {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.iSucceed = _is.Read(this.iSucceed, 0, false);
			this.sTaskGuid = _is.Read(this.sTaskGuid, 1, false);
			this.sMessage = _is.Read(this.sMessage, 2, false);
			// The URL list sits at tag 3 here but at tag 1 in DownloadActivityReq, so the same
			// list moves position between request and response.
			this.vDownloadUrl = (List<string>)_is.Read(this.vDownloadUrl, 3, false);
			this.sZipPath = _is.Read(this.sZipPath, 4, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.iSucceed, 0);
			_os.Write(this.sTaskGuid, 1);
			_os.Write(this.sMessage, 2);
			_os.Write(this.vDownloadUrl, 3);
			_os.Write(this.sZipPath, 4);
		}
	}
}

namespace VelreNex.DraroRia {
	/// <summary>
	/// AccompanyOrderStopNotice
	/// </summary>
	internal class AccompanyOrderStopNotice : Wup.Jce.JceStruct
	{
		public string Message {get;set;}

		/// <summary>
		/// The struct carries a single optional string at tag 0; a stream without it leaves Message
		/// null on a new instance.
		/// </summary>
		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.Message = _is.Read(this.Message, 0, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.Message, 0);
		}
	}

	/// <summary>
	/// AccompanyOrderWindowCloseNotice
	/// </summary>
	internal class AccompanyOrderWindowCloseNotice : Wup.Jce.JceStruct
	{
		/// <summary>
		/// One optional int at tag 0; the same single-int layout recurs in toShowGuruInfoWindow and
		/// toShowReceptionResultWindow, so only the type tells them apart.
		/// </summary>
		public int From {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.From = _is.Read(this.From, 0, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.From, 0);
		}
	}

	/// <summary>
	/// CmdToSendOrder
	/// </summary>
	internal class CmdToSendOrder : Wup.Jce.JceStruct
	{
		/// <summary>
		/// From at tag 0 and Show at tag 1; the first tag has the same layout as
		/// AccompanyOrderWindowCloseNotice.
		/// </summary>
		public int From {get;set;}

		public bool Show {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.From = _is.Read(this.From, 0, false);
			this.Show = _is.Read(this.Show, 1, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.From, 0);
			_os.Write(this.Show, 1);
		}
	}

	/// <summary>
	/// CommandToOrderAction
	/// </summary>
	public class CommandToOrderAction : Wup.Jce.JceStruct
	{
		public int action {get;set;}

		public string actionName {get;set;} = "";

		/// <summary>
		/// Typed byte[] rather than List&lt;byte&gt; like NetRsp.vData, so it goes through a
		/// different Read and Write overload; the type has to match what the peer expects.
		/// </summary>
		public byte[] vOrderInfo {get;set;}

		public long lWnd {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.action = _is.Read(this.action, 0, false);
			this.actionName = _is.Read(this.actionName, 1, false);
			// The byte[] overload returns the array type directly, so no cast is needed here,
			// unlike the list fields.
			this.vOrderInfo = _is.Read(this.vOrderInfo, 2, false);
			this.lWnd = _is.Read(this.lWnd, 3, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.action, 0);
			_os.Write(this.actionName, 1);
			_os.Write(this.vOrderInfo, 2);
			_os.Write(this.lWnd, 3);
		}
	}

	/// <summary>
	/// GetGuruListData
	/// </summary>
	internal class GetGuruListData : Wup.Jce.JceStruct
	{
		public int gameid {get;set;}

		public string tag {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			// Passing true marks both tags required: a stream missing tag 0 or 1 makes the read
			// fail instead of keeping the current value.
			this.gameid = _is.Read(this.gameid, 0, true);
			this.tag = _is.Read(this.tag, 1, true);
		}

		/// <summary>
		/// Writes both fields unconditionally, so a null tag is handed to the stream as null.
		/// </summary>
		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.gameid, 0);
			_os.Write(this.tag, 1);
		}
	}

	/// <summary>
	/// PlacingOrder
	/// </summary>
	public class PlacingOrder : Wup.Jce.JceStruct
	{
		public long lMTUid {get;set;}

		/// <summary>
		/// Typed long despite its i prefix; the property type, not the name, selects the Read and
		/// Write overloads.
		/// </summary>
		public long iSkillId {get;set;}

		public int iSrcType {get;set;}

		public string sSignChannel {get;set;} = "";

		public string sSignChannelName {get;set;} = "";

		public long lPid {get;set;}

		public string strPos {get;set;} = "";

		public long Wnd {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			// Reads eight optional tags 0 to 7; string fields fall back to their empty-string
			// initializers when missing.
			this.lMTUid = _is.Read(this.lMTUid, 0, false);
			this.iSkillId = _is.Read(this.iSkillId, 1, false);
			this.iSrcType = _is.Read(this.iSrcType, 2, false);
			this.sSignChannel = _is.Read(this.sSignChannel, 3, false);
			this.sSignChannelName = _is.Read(this.sSignChannelName, 4, false);
			this.lPid = _is.Read(this.lPid, 5, false);
			this.strPos = _is.Read(this.strPos, 6, false);
			this.Wnd = _is.Read(this.Wnd, 7, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.lMTUid, 0);
			_os.Write(this.iSkillId, 1);
			_os.Write(this.iSrcType, 2);
			_os.Write(this.sSignChannel, 3);
			_os.Write(this.sSignChannelName, 4);
			_os.Write(this.lPid, 5);
			_os.Write(this.strPos, 6);
			_os.Write(this.Wnd, 7);
		}
	}

	/// <summary>
	/// toShowAccompanyOrderApealWindow
	/// </summary>
	internal class toShowAccompanyOrderApealWindow : Wup.Jce.JceStruct
	{
		/// <summary>
		/// Starts empty, so an absent tag 0 yields an empty order id rather than null.
		/// </summary>
		public string sOrderId {get;set;} = "";

		public long lWnd {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.sOrderId = _is.Read(this.sOrderId, 0, false);
			this.lWnd = _is.Read(this.lWnd, 1, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.sOrderId, 0);
			_os.Write(this.lWnd, 1);
		}
	}

	/// <summary>
	/// toShowGuruInfoWindow
	/// </summary>
	internal class toShowGuruInfoWindow : Wup.Jce.JceStruct
	{
		public int From {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.From = _is.Read(this.From, 0, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.From, 0);
		}
	}

	/// <summary>
	/// ToShowOrderDetail
	/// </summary>
	internal class ToShowOrderDetail : Wup.Jce.JceStruct
	{
		public bool bFromIMMessage {get;set;}

		/// <summary>
		/// Starts at 1, not 0, and keeps 1 when tag 1 is absent on read.
		/// </summary>
		public int iShowState {get;set;} = 1;

		public byte[] vOrderInfo {get;set;}

		public long lWnd {get;set;}

		/// <summary>
		/// Reads the flag, state, byte array and lWnd in tag order; vOrderInfo uses the byte[]
		/// overload, the same as CommandToOrderAction.
		/// </summary>
		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.bFromIMMessage = _is.Read(this.bFromIMMessage, 0, false);
			this.iShowState = _is.Read(this.iShowState, 1, false);
			this.vOrderInfo = _is.Read(this.vOrderInfo, 2, false);
			this.lWnd = _is.Read(this.lWnd, 3, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.bFromIMMessage, 0);
			_os.Write(this.iShowState, 1);
			_os.Write(this.vOrderInfo, 2);
			_os.Write(this.lWnd, 3);
		}
	}

	/// <summary>
	/// toShowReceptionResultWindow
	/// </summary>
	internal class toShowReceptionResultWindow : Wup.Jce.JceStruct
	{
		public int From {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.From = _is.Read(this.From, 0, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.From, 0);
		}
	}
}

namespace VelreNex.DraroRia.ToAudience {
	/// <summary>
	/// StreamStateInfo
	/// </summary>
	public class StreamStateInfo : Wup.Jce.JceStruct
	{
		/// <summary>
		/// vUid and vVolume are separate lists under tags 0 and 1; nothing in this struct ties
		/// their lengths together.
		/// </summary>
		public List<long> vUid {get;set;}

		public List<long> vVolume {get;set;}

		/// <summary>
		/// WriteTo is declared before ReadFrom here; method order in the class has no effect, only
		/// the tag numbers do.
		/// </summary>
		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.vUid, 0);
			_os.Write(this.vVolume, 1);
		}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.vUid = (List<long>)_is.Read(this.vUid, 0, false);
			this.vVolume = (List<long>)_is.Read(this.vVolume, 1, false);
		}

		/// <summary>
		/// Builds a JceDisplayer over _os at nesting level _level and appends each list under its
		/// field name, for text output rather than the wire.
		/// </summary>
		override public void Display(System.Text.StringBuilder _os, int _level)
		{
			Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
			_ds.Display<long>(this.vUid, "vUid");
			_ds.Display<long>(this.vVolume, "vVolume");
		}
	}
}

namespace VelreNex.DraroRia.ToAnchor {
	/// <summary>
	/// UpdateStreamInfo
	/// </summary>
	public class UpdateStreamInfo : Wup.Jce.JceStruct
	{
		/// <summary>
		/// Starts as an empty list rather than null and stays that way when tag 0 is missing on
		/// read, since ReadFrom passes it as the fallback.
		/// </summary>
		public List<JiaoYouStreamInfo> vStream {get;set;} = (new List<JiaoYouStreamInfo>());

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.vStream, 0);
		}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			// Each element is a JiaoYouStreamInfo read with its own tags 0 to 2, nested inside
			// list tag 0.
			this.vStream = (List<JiaoYouStreamInfo>)_is.Read(this.vStream, 0, false);
		}

		override public void Display(System.Text.StringBuilder _os, int _level)
		{
			Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
			// Display passes JiaoYouStreamInfo as the element type, so each element can print
			// through its own Display override.
			_ds.Display<JiaoYouStreamInfo>(this.vStream, "vStream");
		}
	}

	/// <summary>
	/// JiaoYouStreamInfo
	/// </summary>
	public sealed class JiaoYouStreamInfo : Wup.Jce.JceStruct
	{
		/// <summary>
		/// Backing fields start at 0 and at empty strings, so a new instance writes and displays
		/// defined values.
		/// </summary>
		private long _lUid = 0;
		private string _sNick = "";
		private string _sStream = "";

		public long lUid
		{
			get { return _lUid; }
			set { _lUid = value; }
		}

		public string sNick
		{
			get { return _sNick; }
			set { _sNick = value; }
		}

		public string sStream
		{
			get { return _sStream; }
			set { _sStream = value; }
		}

		/// <summary>
		/// Writes uid, nick and stream name at tags 0 to 2; UpdateStreamInfo relies on this layout
		/// for each list element.
		/// </summary>
		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.lUid, 0);
			_os.Write(this.sNick, 1);
			_os.Write(this.sStream, 2);
		}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.lUid = _is.Read(this.lUid, 0, false);
			this.sNick = _is.Read(this.sNick, 1, false);
			this.sStream = _is.Read(this.sStream, 2, false);
		}

		/// <summary>
		/// Uses the non-generic Display overloads for scalar fields, unlike the list overloads used
		/// in StreamStateInfo and UpdateStreamInfo.
		/// </summary>
		override public void Display(System.Text.StringBuilder _os, int _level)
		{
			Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
			_ds.Display(this.lUid, "lUid");
			_ds.Display(this.sNick, "sNick");
			_ds.Display(this.sStream, "sStream");
		}
	}
}

namespace VelreNex.WelriVo {
	/// <summary>
	/// BeginPropsList
	/// </summary>
	public class BeginPropsList : Wup.Jce.JceStruct
	{
		public int iPropId {get;set;}

		public string sPropName {get;set;}

		public string sPropUrl {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			// Reads the three optional fields in tag order; missing string tags leave null on a
			// new instance, since these properties have no initializers.
			this.iPropId = _is.Read(this.iPropId, 0, false);
			this.sPropName = _is.Read(this.sPropName, 1, false);
			this.sPropUrl = _is.Read(this.sPropUrl, 2, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.iPropId, 0);
			_os.Write(this.sPropName, 1);
			_os.Write(this.sPropUrl, 2);
		}
	}

	/// <summary>
	/// BulletColorReq
	/// </summary>
	public class BulletColorReq : Wup.Jce.JceStruct
	{
		/// <summary>
		/// Has no fields: ReadFrom consumes nothing and WriteTo emits nothing, so the message is
		/// identified only by its type.
		/// </summary>
		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
		}
	}

	/// <summary>
	/// BulletColorRsp
	/// </summary>
	public class BulletColorRsp : Wup.Jce.JceStruct
	{
		public int iColor {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			// A single int at tag 0; a missing tag leaves iColor at 0 on a new instance.
			this.iColor = _is.Read(this.iColor, 0, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.iColor, 0);
		}
	}

	/// <summary>
	/// ChangeVideoType
	/// </summary>
	public class ChangeVideoType : Wup.Jce.JceStruct
	{
		public int iVideoType {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			// Same single-int layout as CurVideoIndexNotice and AWatchMode, so a stream alone
			// cannot tell these types apart.
			this.iVideoType = _is.Read(this.iVideoType, 0, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.iVideoType, 0);
		}
	}

	/// <summary>
	/// CurVideoIndexNotice
	/// </summary>
	public class CurVideoIndexNotice : Wup.Jce.JceStruct
	{
		public int VideoIndex {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			// Reads VideoIndex from tag 0, falling back to the current value, which is 0 when new.
			this.VideoIndex = _is.Read(this.VideoIndex, 0, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.VideoIndex, 0);
		}
	}

	/// <summary>
	/// EmojiTagDict
	/// </summary>
	public class EmojiTagDict : Wup.Jce.JceStruct
	{
		public Dictionary<string,string> dictEmoji {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			// Reads the whole string-to-string map under tag 0 and casts it back; the current
			// dictionary, null on a new instance, is returned when the tag is missing.
			this.dictEmoji = (Dictionary<string,string>)_is.Read(this.dictEmoji, 0, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.dictEmoji, 0);
		}
	}

	/// <summary>
	/// ExtraDiyButtonsItem
	/// </summary>
	public class ExtraDiyButtonsItem : Wup.Jce.JceStruct
	{
		public int id {get;set;}

		public string sName {get;set;} = "";

		public string sIcon {get;set;} = "";

		public bool bShow {get;set;}

		public int weight {get;set;}

		/// <summary>
		/// Writes id, name, icon, visibility flag and weight at tags 0 to 4; ReadFrom below must
		/// keep the same numbering.
		/// </summary>
		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.id, 0);
			_os.Write(this.sName, 1);
			_os.Write(this.sIcon, 2);
			_os.Write(this.bShow, 3);
			_os.Write(this.weight, 4);
		}

		/// <summary>
		/// Missing name and icon tags keep their empty-string initializers, and a missing bShow
		/// stays false.
		/// </summary>
		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.id = _is.Read(this.id, 0, false);
			this.sName = _is.Read(this.sName, 1, false);
			this.sIcon = _is.Read(this.sIcon, 2, false);
			this.bShow = _is.Read(this.bShow, 3, false);
			this.weight = _is.Read(this.weight, 4, false);
		}
	}

	/// <summary>
	/// ExtraDiyButtonsUpdate
	/// </summary>
	public class ExtraDiyButtonsUpdate : Wup.Jce.JceStruct
	{
		/// <summary>
		/// Each element is a nested ExtraDiyButtonsItem, so its tags 0 to 4 live inside list tag 0.
		/// </summary>
		public List<ExtraDiyButtonsItem> vButtonList {get;set;}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.vButtonList, 0);
		}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			// Casts the list result back to its concrete type; without tag 0 the current list,
			// null when new, is kept.
			this.vButtonList = (List<ExtraDiyButtonsItem>)_is.Read(this.vButtonList, 0, false);
		}
	}

	/// <summary>
	/// ActivityPanelBottomReserve
	/// </summary>
	public class ActivityPanelBottomReserve : Wup.Jce.JceStruct
	{
		/// <summary>
		/// Wire layout identical to ActivityPanelTopReserve, one int at tag 0, so the two are told
		/// apart only by which type the receiver reads.
		/// </summary>
		public int iHeight {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.iHeight = _is.Read(this.iHeight, 0, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.iHeight, 0);
		}
	}

	/// <summary>
	/// ActivityPanelTopReserve
	/// </summary>
	public class ActivityPanelTopReserve : Wup.Jce.JceStruct
	{
		public int iHeight {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.iHeight = _is.Read(this.iHeight, 0, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.iHeight, 0);
		}
	}

	/// <summary>
	/// AnchorLivingState
	/// </summary>
	public class AnchorLivingState : Wup.Jce.JceStruct
	{
		/// <summary>
		/// A missing tag 0 leaves bLiving false on a new instance.
		/// </summary>
		public bool bLiving {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.bLiving = _is.Read(this.bLiving, 0, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.bLiving, 0);
		}
	}

	/// <summary>
	/// AppServerCfg
	/// </summary>
	public class AppServerCfg : Wup.Jce.JceStruct
	{
		/// <summary>
		/// Initialized to an empty string, so an absent tag 0 reads as empty rather than null; the
		/// string is carried as-is without parsing here.
		/// </summary>
		public string sConfig {get;set;} = "";

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.sConfig = _is.Read(this.sConfig, 0, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.sConfig, 0);
		}
	}

	/// <summary>
	/// AWatchMode
	/// </summary>
	public class AWatchMode : Wup.Jce.JceStruct
	{
		/// <summary>
		/// iWndMode is a single optional int at tag 0, defaulting to 0 when absent.
		/// </summary>
		public int iWndMode {get;set;}

		override public void ReadFrom(Wup.Jce.JceInputStream _is)
		{
			this.iWndMode = _is.Read(this.iWndMode, 0, false);
		}

		override public void WriteTo(Wup.Jce.JceOutputStream _os)
		{
			_os.Write(this.iWndMode, 0);
		}
	}
}
