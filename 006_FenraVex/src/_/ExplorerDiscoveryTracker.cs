/*
 * Raises an explorer-discovery event for each entry that is new in a snapshot compared with the
 * last snapshot stored under the same key. The key is the value from snapshot.죗(), which is also
 * recorded as the discovery's quest id. The first snapshot for a key only becomes the baseline, so
 * nothing is reported until a later snapshot arrives. Clearing empties every baseline. One lock
 * guards all dictionary access.
 */
namespace 줅
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using CalroZo.Sdk;
	using CalroZo.Sdk.Ddo;
	using CalroZo.Sdk.Properties;

	/// <summary>
	/// Detects newly completed explorer entries and reports them as discoveries.
	/// </summary>
	internal class ExplorerDiscoveryTracker
	{
		private static object _syncRoot = new object();

		private static Dictionary<uint, global::죛.좸> _snapshots = new Dictionary<uint, global::죛.좸>();

		/// <summary>
		/// Clears the stored snapshots.
		/// </summary>
		public static void 줅()
		{
			lock (_syncRoot)
			{
				_snapshots.Clear();
			}
		}

		/// <summary>
		/// Compares the snapshot with the stored one and reports the new discoveries.
		/// </summary>
		/// <param name="snapshot">The current snapshot.</param>
		public unsafe static void 줅(global::죛.좸 snapshot)
		{
			if (ClientHub.죮() == null || ClientHub.죮().죰 == UIntPtr.Zero)
			{
				return;
			}
			// The first 8 bytes at the 죰 pointer are taken as the character id. A zero id means no
			// snapshot is stored or compared.
			ulong characterId = (ulong)(*(long*)(void*)ClientHub.죮().죰);
			if (characterId == 0) return;
			global::죛.GameEntity character = EntityRegistry.줅(characterId);
			if (character == null) return;
			// The location is read once, before the lock, and every discovery raised by this call
			// gets that same location.
			ILocation location = character.Location;
			lock (_syncRoot)
			{
				// With no baseline for this key, the snapshot is stored and nothing is reported.
				if (!_snapshots.ContainsKey(snapshot.죗()))
				{
					_snapshots.Add(snapshot.죗(), snapshot);
					return;
				}
				IPropertyCollection propertyCollection = global::죮.PropertyMasterHolder.줅().GetPropertyCollection(snapshot.죗());
				if (propertyCollection != null)
				{
					IArrayProperty arrayProperty = propertyCollection.GetArrayProperty(268448026u);
					// Returning here leaves the older baseline in place, so a later call still
					// compares against it.
					if (arrayProperty == null) return;
					global::죛.좸 previous = _snapshots[snapshot.죗()];
					// The query runs lazily inside the loop, but `previous` already holds the old
					// snapshot, so replacing the dictionary entry on the next line does not change
					// the comparison. For example, if the previous entries' 줅() values are {5, 7}
					// and the current ones are {5, 7, 9}, only the entry with 9 is checked.
					IEnumerable<global::죗.죌> added = snapshot.죮().Where(entry => !previous.죮().Any(old => old.줅() == entry.줅()));
					_snapshots[snapshot.죗()] = snapshot;
					foreach (global::죗.죌 entry in added)
					{
						IArrayProperty arrayProperty2 = arrayProperty.GetArrayProperty(entry.줅());
						if (arrayProperty2 != null)
						{
							IArrayProperty arrayProperty3 = arrayProperty2.GetArrayProperty(268439621u);
							if (arrayProperty3 != null)
							{
								int? int32PropertyValue = arrayProperty3.GetInt32PropertyValue(268440094u);
								if (int32PropertyValue.HasValue)
								{
									IPropertyCollection propertyCollection2 = global::죮.PropertyMasterHolder.줅().GetPropertyCollection((uint)int32PropertyValue.Value);
									if (propertyCollection2 != null)
									{
										uint? uInt32Value = ((IUInt32Property)propertyCollection2.GetEnumProperty(287u))?.UInt32Value;
										uint expectedType = 129u;
										// Only collections whose enum property 287 equals this
										// fixed value produce a discovery; all others are skipped
										// silently.
										if (uInt32Value == expectedType)
										{
											IStringInfoProperty stringInfoProperty = arrayProperty3.GetStringInfoProperty(268440413u);
											// A missing name skips only this entry, and the loop
											// goes on with the rest.
											if (stringInfoProperty == null) continue;
											global::죛.ExplorerDiscovery discovery = new global::죛.ExplorerDiscovery();
											discovery.SetExplorerName(stringInfoProperty.Text);
											discovery.SetQuestDid(snapshot.죗());
											discovery.SetTriggerPropertyId(entry.줅());
											discovery.SetLocation(location);
											EventHub.줅((IExplorerDiscovery)discovery);
										}
									}
								}
							}
						}
					}
					return;
				}
			}
		}
	}
}
