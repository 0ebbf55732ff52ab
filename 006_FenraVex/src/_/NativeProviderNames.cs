/*
 * Names NativeProvider uses that only it calls: the seven frame jobs it registers on its request
 * scheduler, the script message it reads for opcode 77, the inventory options it builds, and the
 * switch of the typed WSL pipeline it may start while loading.
 */
using System.Runtime.InteropServices;
using CalroZo.Sdk.Ddo;

namespace 죑
{
    /// <summary>
    /// The frame jobs NativeProvider registers on its request scheduler before the game data
    /// requests. No other file names them or what each reads, so each takes its turn in the tick
    /// and reports that it did no work.
    /// </summary>
    internal abstract class RequestFrameJob : global::죮.IFrameJob
    {
        bool global::죮.IFrameJob.죮(in global::죮.FrameContext ctx) => false;
    }

    internal sealed class 좬 : RequestFrameJob { }

    internal sealed class 좫 : RequestFrameJob { }

    internal sealed class 죈 : RequestFrameJob { }

    internal sealed class 좝 : RequestFrameJob { }

    internal sealed class 줄 : RequestFrameJob { }

    internal sealed class 줋 : RequestFrameJob { }

    internal sealed class 죸 : RequestFrameJob { }
}

namespace 죛
{
    /// <summary>A script message (opcode 77): the NativeEvent header, the effect ids, the source object and the script's property table.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 줌
    {
        public uint div;
        public uint dlm;
        public uint 죮;
        public ulong dlo;
        public HashTableHeader dlp;
    }

    /// <summary>The inventory's slots: those in use (죗) and the most it holds (줅).</summary>
    internal sealed class 좦 : IInventoryOptions
    {
        public uint MaxInventorySlots { get; private set; }

        public uint CurrentUsedInventorySlots { get; private set; }

        public void 죗(uint used) => CurrentUsedInventorySlots = used;

        public void 줅(uint max) => MaxInventorySlots = max;
    }
}

namespace 죗
{
    /// <summary>
    /// The typed WSL pipeline (WslTypedRuntime.cs) and its switch. The pipeline is left out of the
    /// build (it needs a frame-type table no file holds), so the switch is off.
    /// </summary>
    internal sealed partial class 좷
    {
        internal static bool axg => false;
    }

    internal static class 좿
    {
        /// <summary>Starts the typed WSL pipeline; with the pipeline left out there is nothing to start.</summary>
        internal static void 죛()
        {
        }
    }
}
