/*
 * The keyboard's virtual-key to scan-code table (scan code set 1) for systems without user32's
 * MapVirtualKey: the common keys the game binds, both directions, 0 for a key it doesn't know.
 */
namespace CalroZo.Sdk.Events;

internal static class ScanCodes
{
    private static readonly Dictionary<uint, uint> vkToScan = new Dictionary<uint, uint>();
    private static readonly Dictionary<uint, uint> scanToVk = new Dictionary<uint, uint>();

    static ScanCodes()
    {
        // Generic modifiers first, so a scan code maps back to them as MapVirtualKey does.
        Add(0x10, 0x2A); Add(0x11, 0x1D); Add(0x12, 0x38);
        Add(0xA0, 0x2A); Add(0xA1, 0x36); Add(0xA2, 0x1D); Add(0xA4, 0x38);
        Add(0x1B, 0x01); Add(0x08, 0x0E); Add(0x09, 0x0F); Add(0x0D, 0x1C); Add(0x20, 0x39); Add(0x14, 0x3A);
        const string letters = "QWERTYUIOP", middle = "ASDFGHJKL", bottom = "ZXCVBNM";
        for (int i = 0; i < letters.Length; i++) Add(letters[i], (uint)(0x10 + i));
        for (int i = 0; i < middle.Length; i++) Add(middle[i], (uint)(0x1E + i));
        for (int i = 0; i < bottom.Length; i++) Add(bottom[i], (uint)(0x2C + i));
        for (uint d = 1; d <= 9; d++) Add(0x30 + d, 0x01 + d);
        Add(0x30, 0x0B);
        for (uint f = 0; f < 10; f++) Add(0x70 + f, 0x3B + f);
        Add(0x7A, 0x57); Add(0x7B, 0x58);
        uint[] numpad = { 0x52, 0x4F, 0x50, 0x51, 0x4B, 0x4C, 0x4D, 0x47, 0x48, 0x49 };
        for (uint n = 0; n < 10; n++) Add(0x60 + n, numpad[n]);
    }

    private static void Add(uint vk, uint scan)
    {
        vkToScan.TryAdd(vk, scan);
        scanToVk.TryAdd(scan, vk);
    }

    public static uint ToScanCode(uint virtualKey) => vkToScan.TryGetValue(virtualKey, out uint scan) ? scan : 0;

    public static uint ToVirtualKey(uint scanCode) => scanToVk.TryGetValue(scanCode, out uint vk) ? vk : 0;

    /// <summary>MapVirtualKey's two directions (0: to scan code, 1: to virtual key).</summary>
    public static uint Map(uint code, uint mapType) => mapType == 0 ? ToScanCode(code) : ToVirtualKey(code);
}
