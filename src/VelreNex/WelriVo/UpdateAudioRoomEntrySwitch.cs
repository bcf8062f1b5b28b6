/*
 * Carries one flag at JCE tag 0 for the right-side entry button. The flag starts as false, so a
 * new instance sends false.
 */
using Wup.Jce;
using QuaviNia;

namespace VelreNex.WelriVo
{
///<remarks>
///语音房达2级（3级）变更入口开关
///</remarks> 
internal class UpdateAudioRoomEntrySwitch : JceStruct
{
	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(this.bShow, 0);
	}

	public override void ReadFrom(JceInputStream _is)
	{
		this.bShow = _is.Read(this.bShow, 0, false);
	}
	///<remarks>
	///[
	///attrDefaultVal = "false"
	///]	是否在右侧区域展示入口按钮
	///</remarks>
	public bool bShow { get; set; }
}
}
