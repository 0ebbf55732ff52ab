/*
 * Wraps one pet, identified by a uint id and a property collection given at construction, and
 * reads its values from that collection on demand. Trick and gear lists come from array properties
 * filtered to one child property id each, with zero entries dropped. The remaining values are
 * either kept as raw ids or resolved through PropertyMasterHolder lookups to collection names.
 * Each derived value is computed on first access and cached in a nullable field, so changes made
 * to the collection after that first read are not seen. The code only reads the collection and
 * never writes to it.
 */
using System.Linq;
using CalroZo.Sdk.Ddo;

namespace FenraVex.Game
{
    internal class Pet : IPet
    {
        private readonly uint _petDid;
        private readonly CalroZo.Sdk.Properties.IPropertyCollection _propertyCollection;
        /// <summary>
        /// Null until PetType first resolves it; it stays null when the lookup returns null, so
        /// each later read repeats the lookup.
        /// </summary>
        private CalroZo.Sdk.Properties.IPropertyCollection? _petTypeCollection;
        /// <summary>
        /// These four list caches are each filled once on first read and then returned as the same
        /// instance on every later call.
        /// </summary>
        private System.Collections.Generic.List<string>? _trickNames;
        private System.Collections.Generic.List<string>? _gearNames;
        private System.Collections.Generic.List<uint>? _trickDids;
        private System.Collections.Generic.List<uint>? _gearDids;

        /// <summary>
        /// Stores the id and collection without checks; every other member reads from these two
        /// values.
        /// </summary>
        public Pet(uint value, CalroZo.Sdk.Properties.IPropertyCollection collection)
        {
            _petDid = value;
            _propertyCollection = collection;
        }

        public uint PetDid => _petDid;

        public string PetType
        {
            get
            {
                if (_petTypeCollection == null)
                    _petTypeCollection = global::죮.PropertyMasterHolder.줅().GetPropertyCollection(_petDid);
                // A null lookup result yields "Unknown" rather than null.
                return _petTypeCollection?.Name ?? "Unknown";
            }
        }

        /// <summary>
        /// Only a byte value of exactly 1 blocks renaming; a missing value reads as 0 through
        /// GetValueOrDefault, so the pet counts as renamable.
        /// </summary>
        public bool CanRename => PropertyCollection.GetBytePropertyValue(268459196u).GetValueOrDefault() != 1;
        /// <summary>
        /// Returns null when the string-info property is absent.
        /// </summary>
        public string Name => PropertyCollection.GetStringInfoProperty(268458922u)?.Text;

        public System.Collections.Generic.List<string> TrickNames
        {
            get
            {
                if (_trickNames != null) return _trickNames;
                System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                // Tricks come from two array properties, either of which may be absent; names from
                // the first array are appended before those of the second.
                var array = PropertyCollection?.GetArrayProperty(268459126u);
                var array2 = PropertyCollection?.GetArrayProperty(268459113u);
                if (array != null && array.Properties != null)
                {
                    // Only children with the matching property id are read; each value is used as
                    // an id whose resolved collection Name is added.
                    foreach (CalroZo.Sdk.Properties.IInt32Property item in from p in array.Properties
                        where p.PropertyId == 268459125u
                        select p)
                    {
                        int? int32 = item.Int32Value;
                        int num = 0;
                        // Entries holding 0 are skipped, so zero never reaches the lookup or the
                        // list.
                        if (!(int32.GetValueOrDefault() == num & int32.HasValue))
                        {
                            var propertyCollection = global::죮.PropertyMasterHolder.줅().GetPropertyCollection((uint)item.Int32Value!.Value);
                            // Ids with no resolvable collection are dropped here but kept by
                            // TrickDids, so the two lists can differ in length and in position.
                            if (propertyCollection != null)
                                list.Add(propertyCollection.Name);
                        }
                    }
                }

                if (array2 != null && array2.Properties != null)
                {
                    foreach (CalroZo.Sdk.Properties.IInt32Property item in from p in array2.Properties
                        where p.PropertyId == 268459114u
                        select p)
                    {
                        int? int32 = item.Int32Value;
                        int num = 0;
                        if (!(int32.GetValueOrDefault() == num & int32.HasValue))
                        {
                            var propertyCollection2 = global::죮.PropertyMasterHolder.줅().GetPropertyCollection((uint)item.Int32Value!.Value);
                            if (propertyCollection2 != null)
                                list.Add(propertyCollection2.Name);
                        }
                    }
                }

                // The cached list is handed out directly, so any edits a caller makes to it
                // persist for later readers.
                _trickNames = list;
                return list;
            }
        }

        public System.Collections.Generic.List<string> GearNames
        {
            get
            {
                if (_gearNames != null) return _gearNames;
                System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                var array = PropertyCollection?.GetArrayProperty(268459134u);
                // An absent or empty gear array caches an empty list, so the array is not read
                // again on later calls.
                if (array == null || array.Properties == null || array.Properties.Count < 1)
                {
                    _gearNames = new System.Collections.Generic.List<string>();
                    return _gearNames;
                }

                foreach (CalroZo.Sdk.Properties.IInt32Property item in from p in array.Properties
                    where p.PropertyId == 268459135u
                    select p)
                {
                    int? int32 = item.Int32Value;
                    int num = 0;
                    if (!(int32.GetValueOrDefault() == num & int32.HasValue))
                    {
                        var propertyCollection = global::죮.PropertyMasterHolder.줅().GetPropertyCollection((uint)item.Int32Value!.Value);
                        if (propertyCollection != null)
                            list.Add(propertyCollection.Name);
                    }
                }

                _gearNames = list;
                return list;
            }
        }

        public CalroZo.Sdk.Properties.IPropertyCollection PropertyCollection => _propertyCollection;

        /// <summary>
        /// Applies the same filtering and ordering as TrickNames, without the name lookup, so every
        /// nonzero value is kept whether or not it resolves.
        /// </summary>
        public System.Collections.Generic.IReadOnlyCollection<uint> TrickDids
        {
            get
            {
                if (_trickDids != null) return _trickDids;
                System.Collections.Generic.List<uint> list = new System.Collections.Generic.List<uint>();
                var array = PropertyCollection?.GetArrayProperty(268459126u);
                var array2 = PropertyCollection?.GetArrayProperty(268459113u);
                if (array != null && array.Properties != null)
                {
                    foreach (CalroZo.Sdk.Properties.IInt32Property item in from p in array.Properties
                        where p.PropertyId == 268459125u
                        select p)
                    {
                        int? int32 = item.Int32Value;
                        int num = 0;
                        if (!(int32.GetValueOrDefault() == num & int32.HasValue))
                            list.Add((uint)item.Int32Value!.Value);
                    }
                }

                if (array2 != null && array2.Properties != null)
                {
                    foreach (CalroZo.Sdk.Properties.IInt32Property item in from p in array2.Properties
                        where p.PropertyId == 268459114u
                        select p)
                    {
                        int? int32 = item.Int32Value;
                        int num = 0;
                        if (!(int32.GetValueOrDefault() == num & int32.HasValue))
                            list.Add((uint)item.Int32Value!.Value);
                    }
                }

                _trickDids = list;
                return list;
            }
        }

        /// <summary>
        /// Mirrors GearNames but returns the raw values; the result is typed as read-only, yet it
        /// is the cached List itself.
        /// </summary>
        public System.Collections.Generic.IReadOnlyCollection<uint> GearDids
        {
            get
            {
                if (_gearDids != null) return _gearDids;
                System.Collections.Generic.List<uint> list = new System.Collections.Generic.List<uint>();
                var array = PropertyCollection?.GetArrayProperty(268459134u);
                if (array == null || array.Properties == null || array.Properties.Count < 1)
                {
                    _gearDids = new System.Collections.Generic.List<uint>();
                    return _gearDids;
                }

                foreach (CalroZo.Sdk.Properties.IInt32Property item in from p in array.Properties
                    where p.PropertyId == 268459135u
                    select p)
                {
                    int? int32 = item.Int32Value;
                    int num = 0;
                    if (!(int32.GetValueOrDefault() == num & int32.HasValue))
                        list.Add((uint)item.Int32Value!.Value);
                }

                _gearDids = list;
                return list;
            }
        }

        /// <summary>
        /// X8 pads to eight uppercase hex digits, so a PetDid of 255 prints as 0x000000FF followed
        /// by the name; a null Name leaves nothing after the dash.
        /// </summary>
        public override string ToString() => $"0x{PetDid:X8} - {Name}";
    }
}
