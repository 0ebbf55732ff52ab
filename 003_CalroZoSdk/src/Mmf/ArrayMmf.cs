/*
 * Shares one fixed-size struct per participant between processes through two named memory maps.
 * The index map holds maxSize 64-bit keys, with zero marking a free entry, and the data map holds
 * two counter-guarded copies of the struct per entry. Construction claims an entry for this
 * instance's key under a named mutex, after clearing entries whose liveness handle is gone. Write
 * updates only the claimed entry, Read and ReadAll return a copy whose counters agree, and Dispose
 * zeroes the entry so it can be reused.
 */
namespace CalroZo.Sdk.Mmf;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// Memory-mapped file-backed collection with one read/write channel per process.
/// Allows multiple processes to share data via MMF using a long key index + double-buffered struct data pattern.
/// </summary>
public partial class ArrayMmf<T> : IDisposable where T : struct
{
	private int maxCount;
	private static int payloadSize = Marshal.SizeOf(typeof(T));
	/// <summary>
	/// Each data copy is a u64 pre counter, the payload and a u64 post counter, hence 16 plus the
	/// struct size; each entry holds two such copies.
	/// </summary>
	private static int indexSize = 16 + payloadSize;
	/// <summary>
	/// Stays -1 when the index holds neither this key nor a free entry, which makes construction
	/// throw.
	/// </summary>
	private int myIndex = -1;
	private EventWaitHandle mutationEvent;
	private Mutex sharedMutex;
	private int indexBytes;
	private byte[] buffer;
	private MemoryMappedFile mmfIndex;
	private MemoryMappedViewAccessor accessorIndex;
	private object lockObject = new object();
	private MemoryMappedFile mmfData;
	private MemoryMappedViewAccessor accessorData;
	private int dataBytes;
	private byte[] dataBuffer;
	private ulong increment = 0;

	public long Key { get; private set; }


	/// <summary>
	/// Uses the current process id as the key, so a second instance in the same process finds and
	/// reuses the same entry.
	/// </summary>
	public ArrayMmf(string name, int maxSize = 100)
	{
		int pid = Process.GetCurrentProcess().Id;
		Construct(name, pid, maxSize);
	}

	public ArrayMmf(string name, long uniqueKey, int maxSize = 100)
	{
		Construct(name, uniqueKey, maxSize);
	}

	private void Construct(string name, long uniqueKey, int maxSize = 100)
	{
		maxCount = maxSize;
		Key = uniqueKey;
		var indexName = name + suffixIndex;
		var dataName = name + suffixData;
		this.indexBytes = maxSize * 8;
		buffer = new byte[indexBytes];
		dataBytes = 2 * indexSize * maxSize;
		dataBuffer = new byte[dataBytes];

		// The named mutex serialises creation, cleanup and entry claiming across processes, and it
		// is released in finally even if opening or creating the maps throws.
		sharedMutex = new Mutex(false, name + suffixMutex);
		Wait();

		try
		{
			// When neither map exists yet, both are created and zero-filled so that every index
			// entry starts free.
			if (!TryOpen(indexName, dataName))
			{
				Array.Clear(buffer, 0, indexBytes);
				Array.Clear(dataBuffer, 0, dataBytes);
				mmfIndex = SharedMap.CreateNew(indexName, indexBytes, MemoryMappedFileAccess.ReadWrite);
				accessorIndex = mmfIndex.CreateViewAccessor(0, indexBytes, MemoryMappedFileAccess.ReadWrite);
				mmfData = SharedMap.CreateNew(dataName, dataBytes, MemoryMappedFileAccess.ReadWrite);
				accessorData = mmfData.CreateViewAccessor(0, dataBytes, MemoryMappedFileAccess.ReadWrite);
				accessorIndex.WriteArray(0, buffer, 0, indexBytes);
				accessorData.WriteArray(0, dataBuffer, 0, dataBytes);
			}
			accessorIndex.ReadArray(0, buffer, 0, indexBytes);
			// The index is read before cleanup so dead-entry detection sees current keys, and read
			// again afterwards so the entry search below sees the entries that cleanup freed.
			CleanupDeadProcesses(name);
			accessorIndex.ReadArray(0, buffer, 0, indexBytes);
			accessorData.ReadArray(0, dataBuffer, 0, dataBytes);

			// Reuses an entry already holding this key, otherwise takes the first zero entry; for
			// example, index [5, 0, 7] with key 7 claims entry 1, because the scan stops at the
			// free entry before it reaches 7.
			for (int i = 0; i < maxCount; i++)
			{
				int startOffset = i * 8;
				long currentValue = BitConverter.ToInt64(buffer, startOffset);
				if (currentValue == uniqueKey)
				{
					myIndex = i;
					break;
				}
				else if (currentValue == 0)
				{
					myIndex = i;
					accessorIndex.Write(startOffset, uniqueKey);
					break;
				}
			}

			// A named handle per claimed entry marks its owner as alive, and EventExists in other
			// processes probes this same name.
			if (myIndex >= 0 && OperatingSystem.IsWindows())
				mutationEvent = new EventWaitHandle(false, EventResetMode.ManualReset, GetEventName(name, myIndex));
			else if (myIndex >= 0)
				liveness = SharedMap.HoldLiveness(GetEventName(name, myIndex));

			accessorIndex.ReadArray(0, buffer, 0, indexBytes);
		}
		finally
		{
			sharedMutex.ReleaseMutex();
		}

		if (myIndex < 0)
			throw new InvalidOperationException("No available channel in MMF buffer (max 16). Too many players?");
	}

	private static string GetEventName(string mmfName, int index) => $"{mmfName}{culpInfix}{index}";

	private static bool EventExists(string mmfName, int index)
	{
		if (!OperatingSystem.IsWindows())
			return SharedMap.IsAlive(GetEventName(mmfName, index));
		try
		{
			// An event that exists but cannot be opened for access still counts as alive.
			var ok = EventWaitHandle.TryOpenExisting(GetEventName(mmfName, index), out var evt);
			if (!ok)
				return false;
			evt.Dispose();
			return true;
		}
		catch (UnauthorizedAccessException)
		{
			return true;
		}
	}

	private void CleanupDeadProcesses(string name)
	{
		for (int i = 0; i < maxCount; i++)
		{
			long st = BitConverter.ToInt64(buffer, (i * 8));
			// A registered key with no live handle is treated as a dead owner: both of its data
			// copies are zeroed and the key is reset to 0, which frees the entry.
			if (st != 0 && !EventExists(name, i))
			{
				int indexStart = i * 2 * indexSize;
				accessorData.WriteArray(indexStart, new byte[2 * indexSize], 0, 2 * indexSize);
				accessorIndex.Write(i * 8, 0L);
			}
		}
	}

	private void Wait()
	{
		try
		{
			sharedMutex.WaitOne();
		}
		catch (AbandonedMutexException)
		{
			// Mutex was abandoned by a dead process – we now own it, proceed normally
		}
	}

	private bool TryOpen(string indexName, string dataName)
	{
		try
		{
			mmfIndex = SharedMap.OpenExisting(indexName, MemoryMappedFileRights.ReadWrite);
			accessorIndex = mmfIndex.CreateViewAccessor(0, indexBytes, MemoryMappedFileAccess.ReadWrite);
			mmfData = SharedMap.OpenExisting(dataName, MemoryMappedFileRights.ReadWrite);
			accessorData = mmfData.CreateViewAccessor(0, dataBytes, MemoryMappedFileAccess.ReadWrite);
			return true;
		}
		catch (FileNotFoundException)
		{
			// Disposes whatever opened before the failure so the caller can create both maps from
			// scratch.
			accessorData?.Dispose();
			mmfData?.Dispose();
			accessorIndex?.Dispose();
			mmfIndex?.Dispose();
			accessorData = null;
			mmfData = null;
			accessorIndex = null;
			mmfIndex = null;
			return false;
		}
	}

	public void Write(T data)
	{
		byte[] dataBytes = new byte[payloadSize];
		GCHandle handle = GCHandle.Alloc(dataBytes, GCHandleType.Pinned);
		try
		{
			Marshal.StructureToPtr(data, handle.AddrOfPinnedObject(), false);
		}
		finally
		{
			handle.Free();
		}
		// For a 12-byte struct in entry 2 these are: first pre counter 112, payload 120, post
		// counter 132, then second pre counter 140, payload 148, post counter 160.
		int slotStart = myIndex * 2 * indexSize;
		int strIdOffset = slotStart + 8;
		int structOffset = strIdOffset + payloadSize;
		int end = structOffset + 8;
		int start2 = end + 8;
		int strIdOffset2 = start2 + payloadSize;
		// Each copy is stamped before and after its payload with the same counter, and the second
		// copy is written only after the first is complete, so a reader that sees one copy
		// mid-write can use the other.
		increment++;
		accessorData.Write(slotStart, increment);
		accessorData.WriteArray(strIdOffset, dataBytes, 0, payloadSize);
		accessorData.Write(structOffset, increment);

		accessorData.Write(end, increment);
		accessorData.WriteArray(start2, dataBytes, 0, payloadSize);
		accessorData.Write(strIdOffset2, increment);
	}

	public List<long> GetKeys()
	{
		var keys = new List<long>();
		lock (lockObject)
		{
			accessorIndex.ReadArray(0, buffer, 0, indexBytes);
			for (int i = 0; i < maxCount; i++)
			{
				int indexStart = i * 8;
				long key = BitConverter.ToInt64(buffer, indexStart);
				if (key > 0)
				{
					keys.Add(key);
				}
			}
		}
		return keys;
	}
	public T? Read(long key)
	{
		lock (lockObject)
		{
			accessorIndex.ReadArray(0, buffer, 0, indexBytes);
			accessorData.ReadArray(0, dataBuffer, 0, dataBytes);
			for (int i = 0; i < maxCount; i++)
			{
				int indexStart = i * 8;
				long st = BitConverter.ToInt64(buffer, indexStart);
				if (st == key)
				{
					// The first entry with a matching key decides the result, which is null when
					// neither of its copies is consistent.
					return Read(i);
				}
			}
		}
		return null;
	}
	public List<T> ReadAll()
	{
		var items = new List<T>();
		lock (lockObject)
		{
			accessorIndex.ReadArray(0, buffer, 0, indexBytes);
			accessorData.ReadArray(0, dataBuffer, 0, dataBytes);
			for (int i = 0; i < maxCount; i++)
			{
				int indexStart = i * 8;
				long st = BitConverter.ToInt64(buffer, indexStart);
				if (st > 0)
				{
					var item = Read(i);
					if (item.HasValue)
					{
						items.Add(item.Value);
					}
				}
			}
		}
		return items;
	}

	private T? Read(int index)
	{
		if (index < 0)
			return null;
		int slotStart = index * 2 * indexSize;
		int strIdOffset = slotStart + 8;
		int structOffset = strIdOffset + payloadSize;
		int end = structOffset + 8;
		int start2 = end + 8;
		int strIdOffset2 = start2 + payloadSize;
		// Post counters are read before the slot is copied and pre counters after it, the reverse of the write order.
		var copyEnd = accessorData.ReadUInt64(structOffset);
		var copyEnd2 = accessorData.ReadUInt64(strIdOffset2);
		Thread.MemoryBarrier();
		// The entry is copied into dataBuffer at its own offset, which is where ConvertData reads
		// it from.
		accessorData.ReadArray(slotStart, dataBuffer, slotStart, 2 * indexSize);
		Thread.MemoryBarrier();
		var copyStart = accessorData.ReadUInt64(slotStart);
		var copyStart2 = accessorData.ReadUInt64(end);
		// A pre counter of 0 means the entry has not been written since it was last cleared, so
		// nothing is returned.
		if (copyStart > 0)
		{
			if (copyStart == copyEnd)
			{
				return ConvertData(strIdOffset);
			}
			else
			{
				// When the first copy's counters differ, the second copy is used if its own
				// counters agree.
				if (copyStart2 == copyEnd2)
				{
					return ConvertData(start2);
				}
			}
		}
		return null;
	}
	private T ConvertData(int strIdStart)
	{
		// dataBuffer is pinned only for the conversion, so its address stays fixed while the
		// struct is marshalled from the given offset.
		GCHandle filePtrHandle = GCHandle.Alloc(dataBuffer, GCHandleType.Pinned);
		try
		{
			return Marshal.PtrToStructure<T>(filePtrHandle.AddrOfPinnedObject() + strIdStart);
		}
		finally
		{
			filePtrHandle.Free();
		}
	}

	public void Dispose()
	{
		// Zeroes both data copies and the index key before releasing handles, so other processes
		// see the entry as free.
		var start = myIndex * 8;
		accessorData.WriteArray(myIndex * 2 * indexSize, new byte[2 * indexSize], 0, 2 * indexSize);
		accessorIndex.Write(start, 0L);
		mutationEvent?.Dispose();
		mutationEvent = null;
		liveness?.Dispose();
		liveness = null;
		sharedMutex.Dispose();

		accessorIndex.Dispose();
		mmfIndex.Dispose();

		mmfData.Dispose();
		accessorData.Dispose();
	}
}
