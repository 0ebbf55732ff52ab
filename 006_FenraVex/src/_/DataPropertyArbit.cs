using System;
using System.Collections.Generic;
using CalroZo.Sdk.Properties;

namespace 죮;

/// <summary>
/// Refreshes an array property from a live memory array of entries, reusing the handler already
/// bound to each entry's address.
/// </summary>
internal unsafe class DataPropertyArbit: global::줐.PropertyHandler<global::줐.DataPropertyArray>
{
	const int MAX_ENTRIES = 65536;

	List<IPropertyHandler> _arbits = new();

	readonly Object _gate = new();

	public DataPropertyArbit(global::죭.죵* property, global::죭.죞* coreProperty)
		: base(property, coreProperty)
	{

	}

	protected override void 줅()
	{
		if (!this.줅<global::죛.좶>(out var array, out var data)) return;

		// Counts below zero or above 65536 are taken as a bad read, and the last property list is
		// kept.
		if (array.dgy < 0 || array.dgy > MAX_ENTRIES)
		{
			return;
		}

		lock (this._gate)
		{
			var arbits = new List<IPropertyHandler>(array.dgy); ;

			for (int i = 0; i < array.dgy; i++)
			{
				var ptr = array.줅 + i;

				// A failed read stops the loop, so the list holds only the entries read before it.
				if (!global::줅.좿.줅<global::죛.줔>(ptr, out var id)) break;

				// The entry's value sits 8 bytes after the start of the entry.
				var valuePtr = (global::죭.죞*)((IntPtr)ptr + 8);
				IPropertyHandler arbit = null;

				// Linear match on value address lets one handler carry its state across refreshes;
				// handlers whose address vanished are dropped when the list is replaced.
				for (int j = 0; j < this._arbits.Count; j++)
				{
					if (this._arbits[j].죗() == valuePtr)
					{
						arbit = this._arbits[j];
						break;
					}
				}

				if (arbit == null)
				{
					arbit = PropertyFactory.Create(id.줅, valuePtr);
					this._arbits.Add(arbit);
				}

				arbit.줅(this.죮());

				arbits.Add(arbit);
			}

			// The handler list and the published properties are both swapped under the lock, so
			// each refresh replaces them together.
			this._arbits = arbits;

			List<IProperty> properties = new (this._arbits.Count);
			for(int i = 0; i < this._arbits.Count; i++)
			{
				properties.Add(this._arbits[i].죭());
			}

			this.줐().Properties = properties;
		}


	}
}
