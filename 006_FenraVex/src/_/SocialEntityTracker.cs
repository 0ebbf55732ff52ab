/*
 * Refreshes a list of social entities from a table in client memory. The table's header gives a
 * slot count and a slot array, and each slot starts a chain of nodes linked through drm. Entities
 * are matched by CharacterId, created or updated, and tagged with the update id. Stale entities
 * get 죭(false) before they are removed. The finished list then replaces the stored one under the
 * lock.
 */
namespace 줅
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using CalroZo.Sdk.Ddo;

	/// <summary>
	/// Tracks the social entities read from the client's memory.
	/// </summary>
	internal static class SocialEntityTracker
	{
		private static object _syncRoot = new object();

		private static List<global::죛.죢> _entities = new List<global::죛.죢>();

		/// <summary>
		/// Updates the tracked social entities.
		/// </summary>
		/// <param name="updateId">The identifier of this update.</param>
		public unsafe static void 줅(ulong updateId)
		{
			if (ClientHub.죮() == null || ClientHub.죮().죮 == UIntPtr.Zero)
			{
				return;
			}
			List<global::죛.죢> entities;
			lock (_syncRoot)
			{
				entities = new List<global::죛.죢>(_entities);
			}
			if (!ClientMemory.줅((IntPtr)(void*)ClientHub.죮().죮, sizeof(global::죭.죟)))
			{
				return;
			}
			global::죭.죟 table = *(global::죭.죟*)(void*)ClientHub.죮().죮;
			// A slot count of zero or above 65536 rejects the table before any slot is walked.
			if (table.dsd == 0 || table.dsd > 65536 || table.줅 == UIntPtr.Zero)
			{
				return;
			}
			for (int i = 0; i < table.dsd && table.줅 != UIntPtr.Zero; i++)
			{
				// Slots are 8 bytes apart, so slot 2 is at table.줅 + 16.
				IntPtr node = ClientMemory.죛((IntPtr)((long)(ulong)table.줅 + i * 8L));
				while (node != IntPtr.Zero)
				{
					if (!ClientMemory.줅(node, sizeof(global::죭.죰)))
					{
						break;
					}
					global::죭.죰 entry = *(global::죭.죰*)(void*)node;
					if (entry.죗 != 0)
					{
						// A failure while building or updating one entity is logged, and the walk
						// still moves on to entry.drm.
						try
						{
							global::죛.죢 entity = entities.FirstOrDefault(candidate => candidate.CharacterId == entry.죗);
							if (entity == null)
							{
								entity = new global::죛.죢(node);
								entities.Add(entity);
							}
							else
							{
								entity.줅(node);
							}
							entity.죗(updateId);
						}
						catch (Exception ex)
						{
							Console.WriteLine($"Error parsing social entities: {ex}");
						}
					}
					node = entry.drm;
				}
			}
			// ToList takes the stale set first, so removing from entities does not change a
			// collection while it is being enumerated.
			entities.Where(candidate => candidate.줅() < updateId).ToList().ForEach(stale =>
			{
				stale.죭(false);
				entities.Remove(stale);
			});
			lock (_syncRoot)
			{
				_entities = entities;
			}
		}

		/// <summary>
		/// Gets the tracked social entities.
		/// </summary>
		/// <returns>A copy of the tracked social entities.</returns>
		public static List<IDdoSocialEntity> 줅()
		{
			lock (_syncRoot)
			{
				// A new list is built under the lock, so the caller never holds the stored list
				// itself.
				return _entities.Cast<IDdoSocialEntity>().ToList();
			}
		}
	}
}
