/*
 * A mouse hook listener that does nothing: both 줅 callbacks are empty, 죗 returns a fixed point and
 * the boolean 줅 returns false.
 */
using log4net;
using CalroZo.Sdk.Windows;

namespace FenraVex.Input;

internal class InactiveMouseHook : global::죮.IMouseHookListener
{
	public void 줅(ref global::죭.좙 state, uint message, POINT point)
	{
	}

	public void 줅(MSLLHOOKSTRUCT_INPROC hookData)
	{
	}

	public POINT 죗()
	{
		return new POINT(5, -1);
	}

	public bool 줅()
	{
		return false;
	}

	private readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()!.DeclaringType);
}
