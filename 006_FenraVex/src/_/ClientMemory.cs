/*
 * The client-memory reads the obfuscated readers in src/_ call under short names: the pointer
 * stored at an address, and the readability check, both through the Ddo layer's MemoryGuard; the
 * client's window found by its class, and the frame step that looks for it until it is there.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace 줅;

internal static unsafe partial class ClientMemory
{
    /// <summary>The pointer stored at the address, or zero when the address is zero or not readable.</summary>
    public static nint 죛(nint address)
    {
        if (address == 0 || !줅(address, sizeof(nint)))
            return 0;
        return *(nint*)address;
    }

    public static bool 줅(nint address, long size) => FenraVex.Ddo.Interop.MemoryGuard.IsReadable(address, size);
}

internal static partial class ClientMemory
{
    private delegate bool EnumWindowsProc(nint window, nint state);

    [DllImport("user32.dll")]
    private static extern bool EnumWindows(EnumWindowsProc callback, nint state);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern int GetClassName(nint window, StringBuilder name, int capacity);

    [DllImport("user32.dll")]
    private static extern uint GetWindowThreadProcessId(nint window, out int processId);

    /// <summary>The process's top-level window of the class; zero when it has none (and off Windows, where there is no such window).</summary>
    public static nint 줅(int processId, string windowClass)
    {
        if (!OperatingSystem.IsWindows())
            return 0;
        nint found = 0;
        var name = new StringBuilder(256);
        EnumWindows((window, _) =>
        {
            GetWindowThreadProcessId(window, out int owner);
            name.Clear();
            if (owner != processId || GetClassName(window, name, name.Capacity) == 0 || name.ToString() != windowClass)
                return true;
            found = window;
            return false;
        }, 0);
        return found;
    }

    /// <summary>Once a frame: the game window is looked for until it is found (LoadData looks once, maybe before it exists).</summary>
    public static void 죮() => _ = NativeProvider.GameWindowHandle;
}
