namespace CalroZo.Sdk.Mmf;

using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// Memory-mapped file-backed single-value store with seqlock-style tear detection.
/// One process writes; any number of processes read via <see cref="Read"/>.
/// </summary>
public partial class SimpleMmf<T> : IDisposable where T : struct
{
	private MemoryMappedFile mmf;
	private MemoryMappedViewAccessor accessor;
	private object lockObject;
	private static int payloadSize = Marshal.SizeOf(typeof(T));

	// File layout (two identical slots, each with counters before and after the payload to detect torn reads):
	//   [slot A: 8 (preCounter) + payloadSize + 8 (postCounter)]
	//   [slot B: 8 (preCounter) + payloadSize + 8 (postCounter)]
	// Both buffers are needed for tear-detection: a writer punching through while
	// another reader holds the only copy would leave it indistinguishable from partial write.
	private static int mmfTotalBytes = 2 * (8 + payloadSize + 8);

	private static int offsetAPreCounter = 0;
	private static int offsetAPayload = 8;
	private static int offsetAPostCounter = 8 + payloadSize;
	private static int offsetBPreCounter = 16 + payloadSize;  // = slot A size
	private static int offsetBPayload = offsetBPreCounter + 8;
	/// <summary>
	/// For a payload of 24 this is 72, the B payload offset of 48 plus 24.
	/// </summary>
	private static int offsetBPostCounter = 24 + 2 * payloadSize;  // = offsetBPayload + payloadSize

	private byte[] fileBuffer;
	private ulong increment = 0;  // monotonically increasing write counter

	public SimpleMmf(string name)
	{
		lockObject = new object();
		fileBuffer = new byte[mmfTotalBytes];
		using var sharedMutex = new Mutex(false, name + suffixMutex);
		string mmfName = name + suffixData;
		Array.Clear(fileBuffer, 0, mmfTotalBytes);
		bool hasHandle = false;
		// An abandoned mutex is still owned by this thread, so it must still be released.
		try { hasHandle = sharedMutex.WaitOne(); }
		catch (AbandonedMutexException) { hasHandle = true; }

		try
		{
			// CreateNew fails with an IOException when the map already exists; the fallback opens
			// it without clearing the existing value.
			mmf = SharedMap.CreateNew(mmfName, mmfTotalBytes, MemoryMappedFileAccess.ReadWrite);
			accessor = mmf.CreateViewAccessor(0, mmfTotalBytes, MemoryMappedFileAccess.ReadWrite);
			accessor.WriteArray(0, fileBuffer, 0, mmfTotalBytes);
		}
		catch (IOException)
		{
			mmf = SharedMap.CreateOrOpen(mmfName, mmfTotalBytes, MemoryMappedFileAccess.ReadWrite);
			accessor = mmf.CreateViewAccessor(0, mmfTotalBytes, MemoryMappedFileAccess.ReadWrite);
		}
		finally
		{
			if (hasHandle) sharedMutex.ReleaseMutex();
		}

		accessor.ReadArray(0, fileBuffer, 0, mmfTotalBytes);
	}

	public void Write(T data)
	{
		lock (lockObject)
		{
			accessor.ReadArray(0, fileBuffer, 0, mmfTotalBytes);
			ulong a = BitConverter.ToUInt64(fileBuffer, offsetAPreCounter);
			ulong b = BitConverter.ToUInt64(fileBuffer, offsetAPostCounter);
			ulong c = BitConverter.ToUInt64(fileBuffer, offsetBPreCounter);
			ulong d = BitConverter.ToUInt64(fileBuffer, offsetBPostCounter);
			var src = MemoryMarshal.AsBytes(MemoryMarshal.CreateReadOnlySpan(in data, 1));
			src.CopyTo(fileBuffer.AsSpan(offsetAPayload, payloadSize));
			src.CopyTo(fileBuffer.AsSpan(offsetBPayload, payloadSize));

			// Each instance has its own counter starting at 0, so a second writer would repeat
			// counter values.
			increment++;
			// Write the counter before and after each payload copy
			accessor.Write(offsetAPreCounter, increment);
			accessor.WriteArray(offsetAPayload, fileBuffer, offsetAPayload, payloadSize);
			accessor.Write(offsetAPostCounter, increment);

			accessor.Write(offsetBPreCounter, increment);
			accessor.WriteArray(offsetBPayload, fileBuffer, offsetBPayload, payloadSize);
			accessor.Write(offsetBPostCounter, increment);
		}
	}

	public T Read()
	{
		lock (lockObject)
		{
			// Post counters are read before the payload and pre counters after it, the reverse of the write order.
			ulong endUA = accessor.ReadUInt64(offsetAPostCounter);
			ulong endUB = accessor.ReadUInt64(offsetBPostCounter);
			Thread.MemoryBarrier();
			accessor.ReadArray(0, fileBuffer, 0, mmfTotalBytes);
			Thread.MemoryBarrier();
			ulong startUA = accessor.ReadUInt64(offsetAPreCounter);
			ulong startUB = accessor.ReadUInt64(offsetBPreCounter);

			// Slot A is preferred; slot B is read only when A's counters differ, which shows that A is
			// mid-write.
			if (startUA == endUA)
				return MemoryMarshal.Read<T>(fileBuffer.AsSpan(offsetAPayload, payloadSize));

			if (startUB == endUB)
				return MemoryMarshal.Read<T>(fileBuffer.AsSpan(offsetBPayload, payloadSize));

			// Both copies torn at once means writes overlapped the read; the caller must retry.
			throw new InvalidOperationException("Unable to get messages");
		}
	}

	public void Dispose()
	{
		mmf.Dispose();
		accessor.Dispose();
	}
}
