/*
 * Replays a hotkey into this process's main window as posted key-down and key-up messages, with
 * the key wrapped in presses of its modifiers. If that window is not in the foreground, activation
 * messages are sent to it first. Modifiers are pressed in the order Control, Shift, Alt, Win.
 * After the main key they are released in the order Win, Control, Shift, Alt.
 */
namespace 줅
{
	using System;
	using System.Runtime.InteropServices;
	using CalroZo.Sdk.Events;

	/// <summary>
	/// Forwards hotkeys to the client's main window as key messages.
	/// </summary>
	internal class HotkeyForwarder
	{
		private const int InvalidValue = -1;

		private const int WmKeyDown = 256;

		private const int WmKeyUp = 257;

		private const int WmChar = 258;

		private const int WmSetText = 12;

		private const int WmSysKeyDown = 260;

		private const int WmSysKeyUp = 261;

		private const int WmActivate = 6;

		private const int WmActivateApp = 28;

		private const int WmSetCursor = 32;

		private const int WmSetFocus = 7;

		private const int WmNcHitTest = 132;

		private const int WmMouseMove = 512;

		private const int WmNcActivate = 134;

		private const int WmCaptureChanged = 533;

		private const int AltModifier = 262144;

		private const int ControlModifier = 131072;

		private const int ShiftModifier = 65536;

		private const uint VkMenu = 18u;

		private const uint ScanMenu = 56u;

		private const uint VkControl = 17u;

		private const uint ScanControl = 29u;

		private const uint VkShift = 16u;

		private const uint ScanShift = 42u;

		private const uint VkLeftWin = 91u;

		private const uint ScanLeftWin = 219u;

		/// <summary>
		/// Both handles are taken from the current process once, when the type is initialized, and
		/// are not refreshed afterward.
		/// </summary>
		private static IntPtr _processHandle = System.Diagnostics.Process.GetCurrentProcess().Handle;

		private static IntPtr _windowHandle = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;

		[DllImport("User32.dll", EntryPoint = "SendMessage")]
		public static extern int 줅(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

		[DllImport("User32.Dll", EntryPoint = "PostMessageA")]
		public static extern bool 줅(IntPtr hWnd, uint msg, uint wParam, uint lParam);

		[DllImport("user32.dll", EntryPoint = "MapVirtualKey")]
		public static extern uint 줅(uint code, uint mapType);

		[DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
		private static extern IntPtr GetForegroundWindow();

		/// <summary>
		/// Sends the activation messages to the client's main window.
		/// </summary>
		public static void 죗()
		{
			// These go through SendMessage, which waits for the window to handle each message, so
			// activation is handled before any key message is posted.
			줅(_windowHandle, WmActivateApp, 1, IntPtr.Zero);
			줅(_windowHandle, WmNcActivate, 1, IntPtr.Zero);
			// The literal 7 is the set-focus message, the same value as WmSetFocus.
			줅(_windowHandle, 7, 0, IntPtr.Zero);
			줅(_windowHandle, WmCaptureChanged, 1, IntPtr.Zero);
		}

		/// <summary>
		/// Posts the key and its modifier keys to the client's main window.
		/// </summary>
		/// <param name="args">The hotkey to forward.</param>
		public static void 줅(HotKeyEventArgs args)
		{
			uint key = (uint)args.Key;
			// MapVirtualKey with map type 0 converts the virtual-key code into the scan code that
			// goes into each message's lParam.
			uint scanCode = 줅(key, 0u);
			IntPtr foregroundWindow = GetForegroundWindow();
			if (_windowHandle != foregroundWindow)
			{
				죗();
			}
			if (((ControlKeyArgs)args).Control)
			{
				PostKeyDown(17u, 29u);
			}
			if (((ControlKeyArgs)args).Shift)
			{
				PostKeyDown(16u, 42u);
			}
			if (((ControlKeyArgs)args).Alt)
			{
				PostKeyDown(18u, 56u);
			}
			if (((ControlKeyArgs)args).Win)
			{
				PostKeyDown(91u, 219u);
			}
			// KeyDown and KeyUp are checked separately, so when both are set one call posts a full
			// press and release.
			if (args.KeyDown)
			{
				PostKeyDown(key, scanCode);
			}
			if (args.KeyUp)
			{
				PostKeyUp(key, scanCode);
			}
			if (((ControlKeyArgs)args).Win)
			{
				PostKeyUp(91u, 219u);
			}
			if (((ControlKeyArgs)args).Control)
			{
				key |= 131072;
				PostKeyUp(17u, 29u);
			}
			if (((ControlKeyArgs)args).Shift)
			{
				key |= 65536;
				PostKeyUp(16u, 42u);
			}
			if (((ControlKeyArgs)args).Alt)
			{
				PostKeyUp(18u, 56u);
			}
		}

		private static void PostKeyDown(uint virtualKey, uint scanCode)
		{
			// Repeat count 1 sits in the low bits and the scan code in bits 16–23. For example,
			// scan code 29 gives 0x001D0001.
			uint lParam = 1 | (scanCode << 16);
			줅(_windowHandle, 256u, virtualKey, lParam);
		}

		private static void PostKeyUp(uint virtualKey, uint scanCode)
		{
			// 0xC0000001 adds bit 30 (the key was down) and bit 31 (the key is being released) to
			// repeat count 1, as key-up requires. Scan code 29 gives 0xC01D0001.
			uint lParam = 3221225473u | (scanCode << 16);
			줅(_windowHandle, 257u, virtualKey, lParam);
		}
	}
}
