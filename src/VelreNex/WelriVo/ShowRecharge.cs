using Wup.Jce;
namespace VelreNex.WelriVo
{
	/// <summary>
	/// iMode and iType are plain ints on the wire. The enums below name their values.
	/// </summary>
	public class ShowRecharge : JceStruct
	{
		/// <summary>
		/// These values map to iType, whose default 3 is IxviNo.
		/// </summary>
		public enum RechargeType
		{
			GoldBean = 1,

			SilverBean = 2,

			IxviNo = 3,
			
			/// <summary>
			/// 套餐购买
			/// </summary>
			Package = 4,
		}

		/// <summary>
		/// These values map to iMode, whose default 1 is Recharge.
		/// </summary>
		public enum ShowType
		{
			Recharge = 1,
			/// <summary>
			/// 贵族页面
			/// </summary>
			Aristocrat = 2,
			/// <summary>
			/// 守护页面
			/// </summary>
			Guard = 3,
			OpenSuperFans = 4,
			OpenSuperFansBefore = 5,
		}

		///<remarks>
		///[
		///attrDefaultVal = "1"
		///]	显示充值选项
		///</remarks>
		public int iMode { get; set; } = 1;

		///<remarks>
		///[
		///attrDefaultVal = "3"
		///]	充值类型
		///</remarks>
		public int iType { get; set; } = 3;

		public long lPid { get; set; }
		public int iGameId { get; set; }

		/// <summary>
		/// All four fields are written under tags 0 to 3 on one line.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{_os.Write(this.iMode, 0); _os.Write(this.iType, 1); _os.Write(this.lPid, 2); _os.Write(this.iGameId, 3);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			// Absent tags keep the defaults of iMode 1 and iType 3.
			this.iMode = _is.Read(this.iMode, 0, false);
			this.iType = _is.Read(this.iType, 1, false);
			this.lPid = _is.Read(this.lPid, 2, false);
			this.iGameId = _is.Read(this.iGameId, 3, false);
		}
	}
}
