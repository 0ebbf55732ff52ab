namespace CalroZo.Sdk.Mmf;

using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// Memory-mapped file-backed message bus.
/// Each slot stores a UTC-binary timestamp (long) + struct data.
/// The writer process owns the bus and writes into it; reader processes
/// poll <see cref="GetNextMessage"/> and receive only messages newer than their
/// own creation time.
/// </summary>
public partial class MessageBusMmf<T> : IDisposable where T : struct
{
	private int bufferSize;
	private Mutex sharedMutex;
	private MemoryMappedFile mmf;
	private MemoryMappedViewAccessor accessor;
	private object lockObject = new object();

	// ── Per-slot sizes ──────────────────────────────────────────────────────────
	// [u64 timestamp][T item bytes][u64 timestamp]
	// Read is valid when both timestamps agree (non-zero, matching).
	private static int itemSize = Marshal.SizeOf(typeof(T));
	/// <summary>
	/// Each slot is [u64 timestamp][item][u64 timestamp], so 16 + itemSize bytes.
	/// </summary>
	private static int slotSize = 16 + itemSize;

	private int nextSlot = -1;           // reader: read cursor
	private int mmfTotalBytes;
	private byte[] buffer;
	private readonly DateTime createDateUtc;
	private readonly bool isWriter;
	private long lastTimestamp;

	// Incomplete-slot tracking state
	private int leakedSlotIndex = -1;
	private long leakedTimestamp = 0;
	private long leakStartTick = 0;
	/// <summary>
	/// Length of time a reader waits on a half-written slot before skipping it.
	/// </summary>
	private const long LeakTimeoutMs = 250;

	public DateTime CreateDateUtc => createDateUtc;

	public MessageBusMmf(string name, int bufferSize, bool isWriter)
	{
		string mmfName = name + suffixData;
		this.bufferSize = bufferSize;
		this.isWriter = isWriter;
		this.mmfTotalBytes = slotSize * bufferSize;
		this.buffer = new byte[mmfTotalBytes];
		createDateUtc = DateTime.UtcNow;
		// Starting at the creation time makes the reader ignore messages written before it
		// existed.
		lastTimestamp = createDateUtc.ToBinary();

		sharedMutex = new Mutex(false, name + suffixMutex);
		Wait();

		try
		{
			if (!TryOpen(mmfName))
			{
				Array.Clear(buffer, 0, mmfTotalBytes);
				mmf = SharedMap.CreateNew(mmfName, mmfTotalBytes, MemoryMappedFileAccess.ReadWrite);
				accessor = mmf.CreateViewAccessor(0, mmfTotalBytes, MemoryMappedFileAccess.ReadWrite);
				accessor.WriteArray(0, buffer, 0, mmfTotalBytes);
			}
		}
		finally
		{
			sharedMutex.ReleaseMutex();
		}
	}

	private void Wait()
	{
		try
		{
			sharedMutex.WaitOne();
		}
		catch (AbandonedMutexException) { }
	}

	private bool TryOpen(string mmfName)
	{
		try
		{
			mmf = SharedMap.OpenExisting(mmfName, MemoryMappedFileRights.ReadWrite);
			accessor = mmf.CreateViewAccessor(0, mmfTotalBytes, MemoryMappedFileAccess.ReadWrite);
			return true;
		}
		catch (FileNotFoundException)
		{
			accessor?.Dispose();
			mmf?.Dispose();
			accessor = null;
			mmf = null;
			return false;
		}
	}

	/// <summary>Returns the ring-buffer index of the first empty slot or the first slot older than slot 0.</summary>
	private int FindOldestSlotIndex()
	{
		// Slot 0 serves as the reference point; the first empty slot, or the first slot older than
		// slot 0, is where the ring restarts, and 0 is returned when the ring is full and in
		// order.
		long oldestTs = BitConverter.ToInt64(buffer, 0);
		for (int i = 0; i < bufferSize; i++)
		{
			long ts = BitConverter.ToInt64(buffer, i * slotSize);
			if (ts == 0L) return i;          // empty slot → always preferred
			if (ts < oldestTs) return i;     // older slot found
		}
		return 0;
	}

	/// <summary>Returns the highest timestamp seen across all slots.</summary>
	private long GetMaxTimestamp()
	{
		long maxTs = 0L;
		for (int i = 0; i < bufferSize; i++)
		{
			long ts = BitConverter.ToInt64(buffer, i * slotSize);
			if (ts > maxTs) maxTs = ts;
		}
		return maxTs;
	}

	public void WriteWithLock(T data) => Write(data, true);

	public void Write(T data, bool acquireLock = true)
	{
		if (!isWriter)
			throw new InvalidOperationException(nameof(isWriter));

		// The one-second timeout keeps a writer from hanging forever on a mutex held by a stuck
		// process.
		if (acquireLock && !sharedMutex.WaitOne(1_000))
			throw new ApplicationException("WARNING: Writer is failing to lock shared buffer!");

		accessor.ReadArray(0, buffer, 0, mmfTotalBytes);

		long writeIndex = BitConverter.ToInt64(buffer, 0);
		int nextSlot = FindOldestSlotIndex();

		long nowTimestamp = DateTime.UtcNow.ToBinary();
		long maxTimestamp = GetMaxTimestamp();
		// Timestamps must rise strictly across the ring so readers can order messages and detect
		// duplicates even when the clock repeats or steps back.
		if (nowTimestamp <= maxTimestamp)
			nowTimestamp = maxTimestamp + 1;

		byte[] dataBytes = MemoryMarshal.AsBytes(MemoryMarshal.CreateReadOnlySpan(in data, 1)).ToArray();

		int slotOffset = nextSlot * slotSize;
		// End stamp, then item, then start stamp, the reverse of a reader's forward copy; readers
		// accept the slot only when both stamps match.
		accessor.Write(slotOffset + 8 + itemSize, nowTimestamp);
		accessor.WriteArray(slotOffset + 8, dataBytes, 0, itemSize);
		accessor.Write(slotOffset, nowTimestamp);

		if (acquireLock)
			sharedMutex.ReleaseMutex();
	}

	/// <summary>
	/// Returns all complete messages whose timestamp is ≥ <paramref name="sinceTime"/>.
	/// Slots written by <see cref="Write"/> but not yet marked complete (consumer-lock) or
	/// abandoned due to a crash are silently skipped.
	/// </summary>
	public List<T> ReadAll(DateTime sinceTime)
	{
		if (isWriter)
			throw new InvalidOperationException(nameof(isWriter));

		var results = new List<T>();
		accessor.ReadArray(0, buffer, 0, mmfTotalBytes);

		// Oldest slot = write-head position (start of chronological order in the ring)
		int writeIndex = FindOldestSlotIndex();
		long sinceBinary = sinceTime.ToBinary();

		for (int j = 0; j < bufferSize; j++)
		{
			// Walks the ring from its oldest slot so results come back in chronological order.
			int i = (writeIndex + j) % bufferSize;
			int slotOffset = i * slotSize;

			long startTimestamp = BitConverter.ToInt64(buffer, slotOffset);
			if (startTimestamp == 0L || startTimestamp < sinceBinary)
				continue;

			int itemOffset = slotOffset + 8;
			int endOffset = itemOffset + itemSize;
			long endTimestamp = BitConverter.ToInt64(buffer, endOffset);

			// Skip incomplete/abandoned slots (start written last; mismatch indicates partial write)
			if (startTimestamp != endTimestamp)
				continue;

			var item = MemoryMarshal.Read<T>(buffer.AsSpan(itemOffset, itemSize));
			results.Add(item);
		}

		return results;
	}

	private void FastForwardCursor()
	{
		// On the first call the cursor starts at the oldest slot and moves to the first slot no
		// older than this reader, giving up after one full lap.
		nextSlot = FindOldestSlotIndex();
		long current = createDateUtc.ToBinary();
		for (int retries = 0; retries < bufferSize; retries++)
		{
			int slotOffset = nextSlot * slotSize;
			long ts = BitConverter.ToInt64(buffer, slotOffset);
			if (ts >= current) break;
			nextSlot = (nextSlot + 1) % bufferSize;
		}
	}

	/// <summary>
	/// Returns the next unread message, or <c>null</c> if the cursor has caught up.
	/// Skips slots whose timestamp is not newer than <see cref="lastTimestamp"/>,
	/// so messages already read or older than this reader are not returned again.
	/// Incomplete slots (consumer-lock pattern, crash) are recovered after 250 ms.
	/// </summary>
	public T? GetNextMessage()
	{
		lock (lockObject)
		{
			accessor.ReadArray(0, buffer, 0, mmfTotalBytes);

			if (nextSlot < 0)
				FastForwardCursor();

			for (int probe = 0; probe < bufferSize; probe++)
			{
				int slotOffset = nextSlot * slotSize;
				int endOffset = slotOffset + 8 + itemSize;

				long startTs = BitConverter.ToInt64(buffer, slotOffset);
				long endTs = BitConverter.ToInt64(buffer, endOffset);

				// Empty slot — nothing left to read
				if (startTs == 0L)
					return null;

				// Incomplete slot (consumer-lock pattern: start written last)
				if (startTs != endTs)
				{
					long currentTick = Environment.TickCount64;
					// The first sight of a half-written slot only starts the timer; the same slot
					// and timestamp must still be incomplete after 250 ms before it is skipped.
					if (leakedSlotIndex != nextSlot || leakedTimestamp != startTs)
					{
						leakedSlotIndex = nextSlot;
						leakedTimestamp = startTs;
						leakStartTick = currentTick;
						return null;
					}

					if (currentTick - leakStartTick < LeakTimeoutMs)
						return null;

					leakedSlotIndex = -1;
					nextSlot = (nextSlot + 1) % bufferSize;  // advance past abandoned slot
					continue;
				}

				// Already read or older than this reader — skip without updating lastTimestamp
				if (startTs <= lastTimestamp)
				{
					nextSlot = (nextSlot + 1) % bufferSize;
					continue;
				}

				// New message — advance cursor and record timestamp
				int result = slotOffset + 8;
				nextSlot = (nextSlot + 1) % bufferSize;
				lastTimestamp = startTs;

				return MemoryMarshal.Read<T>(buffer.AsSpan(result, itemSize));
			}

			return null;
		}
	}

	public void Dispose()
	{
		sharedMutex.Dispose();
		mmf.Dispose();
		accessor.Dispose();
	}
}
