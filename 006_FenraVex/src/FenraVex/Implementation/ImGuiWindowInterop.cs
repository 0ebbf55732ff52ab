using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FenraVex.Implementation
{
	/// <summary>Calls into the native helper for the overlay's ImGui root windows.</summary>
	internal static class ImGuiWindowInterop
	{
		/// <summary>
		/// Capacity handed to the native call; at most this many windows come back.
		/// </summary>
		private const int MaxWindows = 256;

		/// <summary>
		/// One shared buffer is reused on every call, so calls must not overlap.
		/// </summary>
		private static readonly RootWindowInfo[] buffer = new RootWindowInfo[MaxWindows];
		/// <summary>
		/// -1 matches neither 0 nor 1, so the first SetWindowCycling always reaches native code.
		/// </summary>
		private static int cyclingState = -1;

		[DllImport("dndpl", EntryPoint = "DH_ImGuiBeginCount", CallingConvention = CallingConvention.Cdecl)]
		private static extern int NativeBeginCount();

		[DllImport("dndpl", EntryPoint = "DH_ImGuiVisibleRootWindows", CallingConvention = CallingConvention.Cdecl)]
		private static extern int NativeVisibleRootWindows([Out] RootWindowInfo[] windows, int capacity);

		[DllImport("dndpl", EntryPoint = "DH_ImGuiResetWindow", CallingConvention = CallingConvention.Cdecl)]
		private static extern int NativeResetWindow(uint id);

		[DllImport("dndpl", EntryPoint = "DH_ImGuiSetWindowCycling", CallingConvention = CallingConvention.Cdecl)]
		private static extern void NativeSetWindowCycling(int enabled);

		/// <summary>Switches window cycling on or off; repeated calls with the same value are skipped.</summary>
		public static void SetWindowCycling(bool enabled)
		{
			int value = enabled ? 1 : 0;
			if (value == cyclingState)
			{
				return;
			}

			// Only the Windows bridge cycles windows; elsewhere the setting is only remembered.
			if (System.OperatingSystem.IsWindows())
			{
				NativeSetWindowCycling(value);
			}

			// Cached only after the native call returns, so a throw leaves the next call free to
			// retry.
			cyclingState = value;
		}

		public static int BeginCount()
		{
			return NativeBeginCount();
		}

		public static List<RootWindowInfo> VisibleRootWindows()
		{
			// The native return is used as the count of filled entries.
			int count = NativeVisibleRootWindows(buffer, MaxWindows);
			var windows = new List<RootWindowInfo>(count);
			for (int i = 0; i < count; i++)
			{
				windows.Add(buffer[i]);
			}

			return windows;
		}

		public static bool ResetWindow(uint id)
		{
			// Any non-zero return counts as success.
			return NativeResetWindow(id) != 0;
		}
	}
}
