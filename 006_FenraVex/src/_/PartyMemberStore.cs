/*
 * Rebuilds the party-member list from client memory on each update. It copies the list under the
 * lock, follows a chain of offsets to a record table, and creates or updates a member for each
 * record whose id resolves to an entity. Each such member is tagged with the update id. Members
 * whose tag is older are dropped, and the new list replaces the old one under the lock. Entity
 * pointers come from a bucketed hash-table walk keyed by member id.
 */
namespace 줅
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Tracks the entities read from the client's memory in a thread-safe list.
	/// </summary>
	internal static class PartyMemberStore
	{
		private static object _syncRoot = new object();
		private static List<global::죛.PartyMember> _entities = new List<global::죛.PartyMember>();
		/// <summary>
		/// Holds the id of the last update attempted, including updates that returned early.
		/// </summary>
		private static ulong _lastUpdate = 0;

		/// <summary>
		/// Gets the identifier of the last update.
		/// </summary>
		/// <returns>The identifier passed to the last update.</returns>
		public static ulong 줅()
		{
			return _lastUpdate;
		}

		private static void SetLastUpdate(ulong updateId)
		{
			_lastUpdate = updateId;
		}

		/// <summary>
		/// Gets the list of tracked entities.
		/// </summary>
		/// <returns>A list containing all tracked entities.</returns>
		public static List<global::죛.PartyMember> 죗()
		{
			lock (_syncRoot)
			{
				return _entities;
			}
		}

		/// <summary>
		/// Gets the tracked entity associated with the specified identifier.
		/// </summary>
		/// <param name="id">The identifier of the entity to retrieve.</param>
		/// <returns>The entity if found; otherwise, <c>null</c>.</returns>
		public static global::죛.PartyMember 죗(ulong id)
		{
			lock (_syncRoot)
			{
				foreach (var entity in _entities)
				{
					if (entity.Id == id)
					{
						return entity;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Updates the tracked entities in the thread-safe list.
		/// </summary>
		/// <param name="updateId">The identifier of this update.</param>
		public unsafe static void 죮(ulong updateId)
		{
			// This is set before any early return, so 줅() reports this update id even when nothing
			// else changes.
			SetLastUpdate(updateId);
			List<global::죛.PartyMember> entities;
			if (ClientHub.죮() == null || ClientHub.죮().죰 == UIntPtr.Zero || ClientHub.죮().줐() == UIntPtr.Zero)
			{
				return;
			}
			lock (_syncRoot)
			{
				entities = _entities.ToList();
			}
			// A zero 8-byte value at 죰, which the discovery tracker treats as the character id,
			// replaces the list with an empty one.
			if (*(long*)(void*)ClientHub.죮().죰 == 0L)
			{
				lock (_syncRoot)
				{
					_entities = new List<global::죛.PartyMember>();
				}
				return;
			}
			// Each hop adds a fixed offset and passes the result through ClientMemory.죛. A zero
			// result at any hop ends the update and leaves the stored list unchanged.
			IntPtr pointer = ClientMemory.죛((IntPtr)(void*)ClientHub.죮().줐());
			if (pointer == IntPtr.Zero)
			{
				return;
			}
			pointer = ClientMemory.죛(pointer + 168);
			if (pointer == IntPtr.Zero)
			{
				return;
			}
			pointer = ClientMemory.죛(pointer + 264);
			if (pointer == IntPtr.Zero)
			{
				return;
			}
			pointer = ClientMemory.죛(pointer + 32);
			if (pointer == IntPtr.Zero)
			{
				return;
			}
			pointer = ClientMemory.죛(pointer + 24);
			if (pointer == IntPtr.Zero)
			{
				return;
			}
			// The table pointer at +16 and the 4-byte count at +28 are guarded by ClientMemory.줅
			// before they are dereferenced directly.
			if (!ClientMemory.줅(pointer + 16, sizeof(IntPtr)) || !ClientMemory.줅(pointer + 28, 4))
			{
				return;
			}
			IntPtr table = *(IntPtr*)(void*)(pointer + 16);
			if (table == IntPtr.Zero)
			{
				return;
			}
			int count = *(int*)(void*)(pointer + 28);
			for (int i = 0; i < count; i++)
			{
				// Slots are 16 bytes apart, so slot 3 is at table + 48.
				pointer = ClientMemory.죛(table + (IntPtr)i * (IntPtr)16);
				if (!(pointer == IntPtr.Zero) && ClientMemory.줅(pointer, sizeof(global::죭.PartyMemberRecord)))
				{
					global::죭.PartyMemberRecord entry = *(global::죭.PartyMemberRecord*)(void*)pointer;
					if (entry.dre != 0)
					{
						var entity = entities.FirstOrDefault(candidate => candidate.Id == entry.dre);
						IntPtr entityPointer = ResolveEntityPointer(entry.dre);
						// A record whose entity pointer does not resolve is not tagged, so a
						// member already in the list for it is removed below.
						if (!(entityPointer == IntPtr.Zero))
						{
							if (entity == null)
							{
								entity = new global::죛.PartyMember(pointer, entityPointer);
								entities.Add(entity);
							}
							else
							{
								entity.Update(pointer, entityPointer);
							}
							entity.Tag = updateId;
						}
					}
				}
			}
			// With updateId 10, members tagged 10 stay and members tagged 9 or lower are removed.
			entities.RemoveAll(candidate => candidate.Tag < updateId);
			lock (_syncRoot)
			{
				_entities = entities;
			}
		}

		private unsafe static IntPtr ResolveEntityPointer(ulong id)
		{
			if (ClientHub.죮().좷 == UIntPtr.Zero)
			{
				return IntPtr.Zero;
			}
			// The 64-bit id is split into its low and high 32-bit halves, and the two are added
			// with wraparound. For example, 0x0000000200000005 gives 5 + 2 = 7, and with 4 buckets
			// that selects bucket 3.
			byte[] bytes = BitConverter.GetBytes(id);
			uint hash = BitConverter.ToUInt32(bytes, 0);
			hash += BitConverter.ToUInt32(bytes, 4);
			IntPtr pointer = *(IntPtr*)(void*)ClientHub.죮().좷;
			pointer = ClientMemory.죛(pointer + 64);
			pointer = ClientMemory.죛(pointer + 256);
			if (!ClientMemory.줅(pointer + 696, 24))
			{
				return IntPtr.Zero;
			}
			global::죛.HashTableHeader hashTable = *(global::죛.HashTableHeader*)(void*)(pointer + 696);
			uint entryCount = hashTable.dhy;
			uint bucketCount = hashTable.dhx;
			IntPtr buckets = hashTable.dhv;
			if (entryCount == 0 || bucketCount == 0 || buckets == IntPtr.Zero)
			{
				return IntPtr.Zero;
			}
			int bucket = (int)(hash % bucketCount);
			pointer = ClientMemory.죛(buckets + bucket * (IntPtr)8);
			long steps = 0;
			// Each node keeps its key at +0, the next-node pointer at +8, and a value pointer at
			// +16. A match returns the result of two hops through ClientMemory.죛.
			while (ClientMemory.줅(pointer, 24))
			{
				if (*(long*)(void*)(pointer + 0) == (long)id)
				{
					pointer = ClientMemory.죛(pointer + 16);
					return ClientMemory.죛(pointer);
				}
				pointer = *(IntPtr*)(void*)(pointer + 8);
				steps += 1;
				// Stopping once steps exceeds the entry count caps the walk at entryCount + 1
				// nodes, so a looping chain cannot spin forever.
				if ((ulong)steps > (ulong)entryCount)
				{
					break;
				}
			}
			return IntPtr.Zero;
		}
	}
}
