/*
 * Keeps one spellbook per owner id, and every setter stores back whatever the With… call returns.
 * Until 죗() runs, writes go to a pending dictionary. 죗() promotes the pending spellbooks when
 * there are any and switches writes to the live dictionary. 죮() empties both dictionaries and
 * switches writes back to pending. One lock guards all of this, and 줅() returns a new list of the
 * live spellbooks.
 */
namespace 줅
{
	using System.Collections.Generic;
	using System.Linq;
	using CalroZo.Sdk.Ddo;

	/// <summary>
	/// Keeps the spellbooks of the characters.
	/// </summary>
	internal static class SpellbookStore
	{
		private static bool _isLoaded;

		private static readonly object _syncRoot = new object();

		private static Dictionary<uint, global::죗.Spellbook> _spellbooks = new Dictionary<uint, global::죗.Spellbook>();

		private static Dictionary<uint, global::죗.Spellbook> _pendingSpellbooks = new Dictionary<uint, global::죗.Spellbook>();

		/// <summary>
		/// Gets the spellbooks.
		/// </summary>
		/// <returns>A copy of the spellbooks.</returns>
		public static IReadOnlyList<ISpellbook> 줅()
		{
			lock (_syncRoot)
			{
				return _spellbooks.Values.Cast<ISpellbook>().ToList();
			}
		}

		public static void 줅(uint ownerId, IEnumerable<uint> spellIds)
		{
			// A zero owner or a null spell list is ignored without changing anything.
			if (ownerId == 0 || spellIds == null)
			{
				return;
			}
			lock (_syncRoot)
			{
				// _isLoaded picks the dictionary to write to, so calls made before 죗() are not
				// visible through 줅().
				Dictionary<uint, global::죗.Spellbook> spellbooks = (_isLoaded ? _spellbooks : _pendingSpellbooks);
				spellbooks[ownerId] = GetOrCreate(spellbooks, ownerId).WithKnownSpells(spellIds);
			}
		}

		public static void 죗(uint ownerId, IEnumerable<uint> spellIds)
		{
			if (ownerId == 0 || spellIds == null)
			{
				return;
			}
			lock (_syncRoot)
			{
				Dictionary<uint, global::죗.Spellbook> spellbooks = (_isLoaded ? _spellbooks : _pendingSpellbooks);
				spellbooks[ownerId] = GetOrCreate(spellbooks, ownerId).WithPreparedSpells(spellIds);
			}
		}

		public static void 줅(uint ownerId, uint spellId, bool value)
		{
			// A zero owner or a zero spell id is ignored.
			if (ownerId == 0 || spellId == 0)
			{
				return;
			}
			lock (_syncRoot)
			{
				Dictionary<uint, global::죗.Spellbook> spellbooks = (_isLoaded ? _spellbooks : _pendingSpellbooks);
				spellbooks[ownerId] = GetOrCreate(spellbooks, ownerId).WithPreparedSpell(spellId, value);
			}
		}

		/// <summary>
		/// Activates the pending spellbooks.
		/// </summary>
		public static void 죗()
		{
			lock (_syncRoot)
			{
				// With no pending entries, the live dictionary is kept as it is, but writes still
				// switch to it.
				if (_pendingSpellbooks.Count > 0)
				{
					_spellbooks = _pendingSpellbooks;
					_pendingSpellbooks = new Dictionary<uint, global::죗.Spellbook>();
				}
				_isLoaded = true;
			}
		}

		/// <summary>
		/// Clears all spellbooks.
		/// </summary>
		public static void 죮()
		{
			lock (_syncRoot)
			{
				_spellbooks.Clear();
				_pendingSpellbooks.Clear();
				_isLoaded = false;
			}
		}

		/// <summary>
		/// A missing owner gets a fresh spellbook, which is only stored when the caller assigns the
		/// result.
		/// </summary>
		private static global::죗.Spellbook GetOrCreate(Dictionary<uint, global::죗.Spellbook> spellbooks, uint ownerId)
		{
			global::죗.Spellbook spellbook;
			if (spellbooks.TryGetValue(ownerId, out spellbook))
			{
				return spellbook;
			}
			return new global::죗.Spellbook(ownerId);
		}
	}
}
