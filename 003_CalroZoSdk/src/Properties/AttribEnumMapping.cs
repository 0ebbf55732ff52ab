/*
 * Maps enum values to the .NET types named by BoundTypeAttribute and OptionTypeAttribute on their
 * fields, and builds objects from a binary stream with those types. EnumTypeBinding caches each
 * lookup per enum value. Read resolves the bound type, creates an instance of it, and calls that
 * instance's 콧 method with the reader and the property master.
 */
using System.Collections.Concurrent;

namespace 콍
{
    /// <summary>
    /// An attribute class that allows attaching a simple .NET object type to enum values.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = false)]
    internal partial class BoundTypeAttribute : System.Attribute
    {
        private static readonly ConcurrentDictionary<System.Enum, BoundTypeAttribute> cache = new ConcurrentDictionary<System.Enum, BoundTypeAttribute>();
        private System.Type boundType;
        /// <summary>
        /// The .NET type bound to the enum value.
        /// </summary>
        public System.Type BoundType
        {
            get => boundType;
            set => boundType = value;
        }

        public BoundTypeAttribute() { }
        public BoundTypeAttribute(System.Type boundType) { this.BoundType = boundType; }
    }

    internal class EnumTypeBinding<TEnum>
        where TEnum : System.Enum
    {
        /// <summary>
        /// Static fields of a generic class exist once per closed type, so each TEnum has its own
        /// pair of caches. A value with no attribute stores null, so the console message for it is
        /// normally written once.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<TEnum, System.Type> boundTypes = new System.Collections.Concurrent.ConcurrentDictionary<TEnum, System.Type>();
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<TEnum, System.Type> optionTypes = new System.Collections.Concurrent.ConcurrentDictionary<TEnum, System.Type>();

        private System.Collections.Generic.List<켳> entries;
        public System.Collections.Generic.List<켳> Entries { get => entries; set => entries = value; }

        public EnumTypeBinding() { }
        public EnumTypeBinding(TEnum value) { EnumTypeBinding<TEnum>.Resolve(value); }

        private static void Resolve(TEnum value)
        {
            EnumTypeBinding<TEnum>.GetBoundType(value);
            EnumTypeBinding<TEnum>.GetOptionType(value);
        }

        public static System.Type GetBoundType(TEnum value)
        {
            // GetOrAdd may run the factory more than once when threads race on a new key, so the
            // message can repeat, but only one result is kept. No message is written for a value
            // whose string form equals f.bs.콝켵(). GetOptionType works the same way with its own
            // cache.
            return EnumTypeBinding<TEnum>.boundTypes.GetOrAdd(value, (type) =>
            {
                BoundTypeAttribute attribute = BoundTypeAttribute.콍<TEnum>(type);
                if (attribute != null)
                {
                    return attribute.BoundType;
                }
                else
                {
                    if (type.ToString() != f.bs.콝켵())
                    {
                        System.Console.WriteLine($"{f.bs.콝켇()}{type}{f.bs.콝켚()}");
                    }

                    return null;
                }
            });
        }

        public static System.Type GetOptionType(TEnum value)
        {
            return EnumTypeBinding<TEnum>.optionTypes.GetOrAdd(value, (type) =>
            {
                OptionTypeAttribute attribute = OptionTypeAttribute.콍<TEnum>(type);
                if (attribute != null)
                {
                    return attribute.BoundType;
                }
                else
                {
                    if (type.ToString() != f.bs.콝켵())
                    {
                        System.Console.WriteLine($"{f.bs.콝켇()}{type}{f.bs.콝켯()}");
                    }

                    return null;
                }
            });
        }

        public 켳 Read(TEnum ommittedType, System.IO.BinaryReader reader, global::콧.DatPropertyMaster<TEnum> propertyMaster)
        {
            // If no type is bound to ommittedType, CreateInstance receives null and throws
            // ArgumentNullException. The bound type also needs a public parameterless constructor
            // and must cast to 켳, or this line throws.
            var entry = (켳)System.Activator.CreateInstance(GetBoundType(ommittedType));
            entry.콧<TEnum>(reader, propertyMaster, (CalroZo.Sdk.Properties.IPropertyCollection)null);
            return entry;
        }
    }
}
