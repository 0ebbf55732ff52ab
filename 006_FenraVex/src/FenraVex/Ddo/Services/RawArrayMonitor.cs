/*
 * Keeps a byte copy of a native array from the monitored block and marks the value changed
 * whenever the copy has to be updated. Each Update reads the array header at offset 0 and copies
 * the data byte by byte.
 */
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Interop;
using FenraVex.Ddo.Native;
using FenraVex.Ddo.Sync;

namespace FenraVex.Ddo.Services;

internal class RawArrayMonitor : DdoMemoryMonitor<RawBlock>
{
    public unsafe RawArrayMonitor(MemoryBlockInfo* block, MemoryReader* reader) : base(block, reader)
    {
    }

    protected override unsafe void Update()
    {
        if (!this.TryRead(0L, sizeof(NativeArrayHeader), out nint address))
            return;

        NativeArrayHeader* header = (NativeArrayHeader*)address;
        // Count is taken as a number of 4-byte elements: a Count of 3 gives 12 bytes.
        long byteCount = header->Count * 4L;
        // Returns early when the array is empty or its data can't be read, so the previous copy
        // and the changed flag stay as they were.
        if (byteCount <= 0L || !MemoryGuard.IsReadable((nint)header->Data, byteCount))
            return;

        int length = (int)byteCount;
        // A size change reallocates the copy and always marks it changed, even if the new bytes
        // happen to be zeros.
        if (this.Value.Raw == null || this.Value.Raw.Length != length)
        {
            this.Value.SetRaw(new byte[length]);
            this.Value.SetChanged(true);
        }

        for (int i = 0; i < length; i++)
        {
            // Only differing bytes are written, and any difference sets the changed flag.
            if (this.Value.Raw[i] != header->Data[i])
            {
                this.Value.SetChanged(true);
                this.Value.Raw[i] = header->Data[i];
            }
        }
    }
}
