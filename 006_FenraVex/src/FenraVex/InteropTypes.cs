using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using 좾 = global::줅.좾;

namespace FenraVex
{
    internal delegate 좾 SessionResolver(global::죗.줅 source);

    /// <summary>
    /// This struct carries seven 4-byte ints in declaration order, 28 bytes in all. Field order and
    /// types fix the layout, so keep them unchanged.
    /// </summary>
    [ComVisible(false)]
    public struct InputHookData
    {
        public int VirtualKeyCode;
        public int ScanCode;
        public int Flags;
        public int Time;
        public int ExtraInfo;
        public int X;
        public int Y;
    }
    /// <summary>
    /// This mirrors the Win32 SYSTEM_INFO layout. The Reserved field keeps PageSize at its native
    /// offset, and the nint fields follow the process pointer size.
    /// </summary>
    [ComVisible(false)]
    public struct SystemInfo
    {
        public ushort ProcessorArchitecture;
        private ushort Reserved;
        public uint PageSize;
        public nint MinimumApplicationAddress;
        public nint MaximumApplicationAddress;
        public nint ActiveProcessorMask;
        public uint NumberOfProcessors;
        public uint ProcessorType;
        public uint AllocationGranularity;
        public ushort ProcessorLevel;
        public ushort ProcessorRevision;
    }
    /// <summary>
    /// This delegate matches the native win-event callback signature. Keep a reference to any
    /// instance passed to native code so it is not collected while the hook is active.
    /// </summary>
    internal delegate void WinEventProc(nint winEventHook, uint eventType, nint windowHandle, int objectId, int childId, uint eventThread, uint eventTime);
    internal enum Priority
    {
        Low,
        Normal,
        High,
        Critical,
    }
    /// <summary>
    /// This is the native hook callback shape. Native code calls the delegate, so the delegate must
    /// stay referenced for as long as the hook is installed.
    /// </summary>
    internal delegate nint HookProc(int code, int wParam, nint lParam);
    /// <summary>
    /// The enum is byte-backed and None is 0, so a zeroed or default value reads as no action.
    /// </summary>
    internal enum KeyAction : byte
    {
        None,
        Press,
        Release,
    }
    internal interface IStateTracker
    {
        long Timestamp { get; }

        int Priority { get; set; }

        string Name { get; }

        DungeonState State { get; }

        Task RunAsync();
    }
    /// <summary>
    /// This mirrors MEMORY_BASIC_INFORMATION64. Alignment1 and Alignment2 pad the fields to the
    /// native offsets, giving 8+8+4+4+8+4+4+4+4 = 48 bytes, and removing them shifts every later
    /// field.
    /// </summary>
    [ComVisible(false)]
    public struct MemoryBasicInformation64
    {
        public ulong BaseAddress;
        public ulong AllocationBase;
        public uint AllocationProtect;
        public uint Alignment1;
        public ulong RegionSize;
        public uint State;
        public uint Protect;
        public uint Type;
        public uint Alignment2;
    }
}
