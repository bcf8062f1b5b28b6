/*
 * Carries a custom button id at tag 0 and an owner window handle at tag 1.
 */
using Wup.Jce;
using QuaviNia;
using System;

namespace VelreNex.WelriVo
{
///<remarks>
///外部接口，打开自定义参数区扩展按钮
///</remarks> 
public class OpenExtraDiyButton : JceStruct
{
	public override void WriteTo(JceOutputStream _os)
	{_os.Write(this.iDiyId, 0);
		// The window handle is carried on the wire as a 32-bit int.
		_os.Write(this.ownerWindow.ToInt32(), 1);
	}

	public override void ReadFrom(JceInputStream _is)
	{
		this.iDiyId = _is.Read(this.iDiyId, 0, false);
		// Tag 1 is read as required, with 0 as the int template, and the result is wrapped back
		// into an IntPtr.
		this.ownerWindow = new IntPtr(_is.Read(0, 1, true));
	}

	public int iDiyId
		{get;set;}
	///<remarks>
	/// UE的窗口句柄，用户临时弹窗父窗体
	///</remarks>
	public  IntPtr ownerWindow { get; set; }
}
}
