/*
 * Builds a dictionary of SetBonus objects, keyed by ID, from property collection 2030236665. The
 * private constructor, called from CreateSetMaster, walks array property 268480742. It turns each
 * element into a SetBonus holding its enum ID, its name text and, when present, up to six
 * description texts.
 */
namespace CalroZo.Sdk.Ddo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CalroZo.Sdk.Properties;

    public class SetMaster
    {
        public static SetMaster CreateSetMaster(IPropertyMaster propertyMaster)
        {
            return new SetMaster(propertyMaster.GetPropertyCollection(2030236665));
        }

        private Dictionary<uint, SetBonus> sets = new Dictionary<uint, SetBonus>();

        private SetMaster(IPropertyCollection setHeaderCollection)
        {
            foreach (IArrayProperty setIndexEntry in setHeaderCollection.GetArrayProperty(268480742)
                                                                        .Properties)
            {
                SetBonus setEntry = new SetBonus();

                setEntry.SetBonusId = setIndexEntry.GetEnumProperty(268480733)
                                                   .UInt32Value.Value;
                // The ?. sets Name to null instead of failing when GetStringInfoProperty returns
                // null for 268480739.
                setEntry.Name = setIndexEntry.GetStringInfoProperty(268480739)?.Text;

                // This is only a presence test. If no string-info property name ends with the
                // f.bs.콝콾() suffix, Buffs stays null rather than empty. If a matching property's
                // ID is none of the six below, Buffs is an empty list.
                if (setIndexEntry.Properties.Where(b => b is IStringInfoProperty &&
                                                        b.PropertyName.EndsWith(f.bs.콝콾()))
                                 .Any())
                {
                    setEntry.Buffs = new List<string>();
                    // Texts are added in this fixed order and missing ones are skipped, so list
                    // positions shift: if only desc2p and desc4p exist, Buffs is [desc2p, desc4p]
                    // and Buffs[1] holds the desc4p text.
                    string desc2p = setIndexEntry.GetStringInfoProperty(268480736)?.Text;
                    if (desc2p != null)
                        setEntry.Buffs.Add(desc2p);
                    string desc3p = setIndexEntry.GetStringInfoProperty(268480740)?.Text;
                    if (desc3p != null)
                        setEntry.Buffs.Add(desc3p);
                    string desc4p = setIndexEntry.GetStringInfoProperty(268480728)?.Text;
                    if (desc4p != null)
                        setEntry.Buffs.Add(desc4p);
                    string desc5p = setIndexEntry.GetStringInfoProperty(268480738)?.Text;
                    if (desc5p != null)
                        setEntry.Buffs.Add(desc5p);
                    string desc6p = setIndexEntry.GetStringInfoProperty(268480735)?.Text;
                    if (desc6p != null)
                        setEntry.Buffs.Add(desc6p);
                    string desc7p = setIndexEntry.GetStringInfoProperty(268480755)?.Text;
                    if (desc7p != null)
                        setEntry.Buffs.Add(desc7p);
                }

                // Dictionary.Add throws ArgumentException when two entries share a SetBonusId, and
                // the exception escapes CreateSetMaster.
                this.Sets.Add(setEntry.SetBonusId, setEntry);
            }
        }

        /// <summary>
        /// Returns the live dictionary, so callers can add or remove sets.
        /// </summary>
        public Dictionary<uint, SetBonus> Sets
        {
            get
            {
                return this.sets;
            }
            private set
            {
                this.sets = value;
            }
        }
    }
}
