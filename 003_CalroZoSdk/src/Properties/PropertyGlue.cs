/*
 * The property-model names the readers use for classes that stand here under readable names:
 * 콍.켳 is the property base (PropertyBase) under its second member naming, 콍.콒 the property
 * collection, 콍.켔 the type binding, 콍.콭 the property service contract of 콧.DatPropertyMaster, the 콀/콩
 * and GameEnumStringMapper/PropertyInterface attributes the type-binding attributes, and 콍.켑
 * the in-process memory reader of the client-memory path.
 */
using System.Runtime.InteropServices;
using CalroZo.Sdk.Properties;

namespace 콍
{
    /// <summary>
    /// The property base under both member namings. Classes written against either naming override
    /// one of each pair, and the other name forwards to it.
    /// </summary>
    internal abstract class 켳 : PropertyBase
    {
        protected 켳()
        {
        }

        protected 켳(uint propertyId, byte[] raw) : base(propertyId, raw)
        {
        }

        internal override void SetValue(object value) => 콍(value);

        internal virtual void 콍(object value) => SetValue(value);

        public override void Read<T>(BinaryReader reader, 콧.DatPropertyMaster<T> master, IPropertyCollection collection) => 콍<T>(reader, master, collection);

        public virtual void 콍<T>(BinaryReader reader, 콧.DatPropertyMaster<T> master, IPropertyCollection collection) where T : Enum => Read<T>(reader, master, collection);

        public override void ReadValue<T>(BinaryReader reader, 콧.DatPropertyMaster<T> master, IPropertyCollection collection) => 콧<T>(reader, master, collection);

        public virtual void 콧<T>(BinaryReader reader, 콧.DatPropertyMaster<T> master, IPropertyCollection collection) where T : Enum => ReadValue<T>(reader, master, collection);

        public virtual void 콍<T>(IntPtr address, UIntPtr size, 콧.DatPropertyMaster<T> master, IPropertyCollection collection) where T : Enum => Read<T>(address, size, master, collection);

        public virtual void 콧<T>(IntPtr address, UIntPtr size, 콧.DatPropertyMaster<T> master, IPropertyCollection collection) where T : Enum => ReadValue<T>(address, size, master, collection);
    }

    /// <summary>The property service contract of 콧.DatPropertyMaster, as the factory and the record readers see it.</summary>
    internal interface 콭 : IPropertyMaster, PropertyMaster, GameMasterPropertyMaster, DatObjectMaster, ResolverFactory
    {
        CalroZo.Sdk.Dat.IDatFile 콍();
        IProperty 콍(BinaryReader reader);
        IProperty 콧(BinaryReader reader);
        IProperty 콍(BinaryReader reader, uint propertyId);
        IStringInfoProperty 켌(BinaryReader reader);
        IBitFieldProperty 콧(BinaryReader reader, uint propertyId);
        IPropertyCollection 콠(BinaryReader reader);
        List<IProperty> 콝(BinaryReader reader);
        string 콍(uint fileId, IPropertyCollection context);
    }

    internal class 콒<T1> : PropertyCollection<T1> where T1 : Enum
    {
        private readonly 콧.DatPropertyMaster<T1> master;

        public 콒(콧.DatPropertyMaster<T1> master, uint fileId) : base(master, fileId) => this.master = master;

        public 콒(콧.DatPropertyMaster<T1> master, Dictionary<uint, IProperty> source) : base(master, source) => this.master = master;

        public 콒(콧.DatPropertyMaster<T1> master, BinaryReader reader) : base(master, reader) => this.master = master;

        /// <summary>A copy holding the same properties.</summary>
        public 콒<T1> 콠() => new 콒<T1>(master, Properties?.ToDictionary(p => p.PropertyId, p => p));
    }

    internal class 켔<T1> : EnumTypeBinding<T1> where T1 : Enum
    {
        public static Type 콧(T1 value) => GetBoundType(value);

        public 켳 콍(T1 dataType, BinaryReader reader, 콧.DatPropertyMaster<T1> master) => Read(dataType, reader, master);
    }

    internal partial class BoundTypeAttribute
    {
        public static BoundTypeAttribute 콍<TEnum>(TEnum value) where TEnum : Enum
            => cache.GetOrAdd(value, v => typeof(TEnum).GetField(v.ToString())?.GetCustomAttributes(typeof(BoundTypeAttribute), false).OfType<BoundTypeAttribute>().FirstOrDefault());
    }

    internal partial class OptionTypeAttribute
    {
        public static OptionTypeAttribute 콍<TEnum>(TEnum value) where TEnum : Enum
            => cache.GetOrAdd(value, v => typeof(TEnum).GetField(v.ToString())?.GetCustomAttributes(typeof(OptionTypeAttribute), false).OfType<OptionTypeAttribute>().FirstOrDefault());
    }

    internal class 콀Attribute : BoundTypeAttribute
    {
        public 콀Attribute(Type boundType) : base(boundType)
        {
        }
    }

    internal class 콩Attribute : OptionTypeAttribute
    {
        public 콩Attribute(Type boundType) : base(boundType)
        {
        }
    }

    /// <summary>The property data types of the other game; only its unknown type is known here.</summary>
    internal enum 콐 : uint
    {
        Unknown = 0,
    }

    /// <summary>Reads structures and pointer arrays of the client's memory, in process.</summary>
    internal static class 켑
    {
        public static T 켌<T>(IntPtr handle, UIntPtr address) where T : struct => Marshal.PtrToStructure<T>((IntPtr)(long)(ulong)address);

        /// <summary>n 32-bit pointers.</summary>
        public static UIntPtr[] 켌(IntPtr handle, UIntPtr address, int count)
        {
            var result = new UIntPtr[Math.Max(0, count)];
            for (int i = 0; i < result.Length; i++)
                result[i] = (UIntPtr)(uint)Marshal.ReadInt32((IntPtr)(long)(ulong)address, i * 4);
            return result;
        }

        /// <summary>n 64-bit pointers.</summary>
        public static UIntPtr[] 콠(IntPtr handle, UIntPtr address, int count)
        {
            var result = new UIntPtr[Math.Max(0, count)];
            for (int i = 0; i < result.Length; i++)
                result[i] = (UIntPtr)(ulong)Marshal.ReadInt64((IntPtr)(long)(ulong)address, i * 8);
            return result;
        }
    }

    /// <summary>A 32-bit pair table: address of the pairs and their count.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 콘
    {
        public uint 켌;
        public int 콝;
    }

    /// <summary>A 32-bit pair key: the property id.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 콁
    {
        public uint 켌;
    }

    /// <summary>A 64-bit pair table: address of the pairs and their count.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 켄
    {
        public UIntPtr 콧;
        public int 켌;
    }

    /// <summary>A 64-bit pair key: the property id.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 켙
    {
        public uint 콧;
    }
}

namespace CalroZo.Sdk.Ddo
{
    /// <summary>Binds a property data type to the class that reads it.</summary>
    internal class GameEnumStringMapperAttribute : 콍.BoundTypeAttribute
    {
        public GameEnumStringMapperAttribute(Type boundType) : base(boundType)
        {
        }
    }

    /// <summary>Binds a property data type to the interface its class offers.</summary>
    internal class PropertyInterfaceAttribute : 콍.OptionTypeAttribute
    {
        public PropertyInterfaceAttribute(Type boundType) : base(boundType)
        {
        }
    }
}

namespace CalroZo.Sdk.Helpers
{
    public static class StringUtil
    {
        /// <summary>A name usable as an identifier: letters, digits and underscores.</summary>
        public static string FixName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            var chars = name.Select(c => char.IsLetterOrDigit(c) ? c : '_').ToArray();
            string fixedName = new string(chars);
            return char.IsDigit(fixedName[0]) ? "_" + fixedName : fixedName;
        }

        /// <summary>Splits an identifier into words: "HalfElf" and "Half_Elf" give "Half Elf".</summary>
        public static string SplitProperName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            var text = new System.Text.StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i] == '_' ? ' ' : name[i];
                if (i > 0 && char.IsUpper(c) && char.IsLower(name[i - 1]))
                    text.Append(' ');
                text.Append(c);
            }
            return text.ToString();
        }
    }
}

namespace CalroZo.Sdk.Internal
{
    internal static class PropertyTypeNames
    {
        public const string WaveForm = nameof(WaveForm);
    }
}

namespace CalroZo.Sdk.Properties
{
    /// <summary>The property service as the record readers name it; 콧.DatPropertyMaster is the one implementation.</summary>
    internal interface PropertyMaster : IPropertyMaster
    {
        IPropertyCollection LoadProperties(BinaryReader reader) => ((콍.콭)this).콠(reader);
        IProperty ReadProperty(BinaryReader reader, uint propertyId) => ((콍.콭)this).콍(reader, propertyId);
        IProperty Read(BinaryReader reader) => ((콍.콭)this).콍(reader);
        IProperty Read(BinaryReader reader, uint propertyId) => ((콍.콭)this).콍(reader, propertyId);
        List<IProperty> ReadList(BinaryReader reader) => ((콍.콭)this).콝(reader);
        IProperty ReadSingleProperty(BinaryReader reader) => ((콍.콭)this).콍(reader);
        IProperty ReadTypedProperty(BinaryReader reader) => ((콍.콭)this).콧(reader);
        IPropertyCollection ReadPropertyCollection(BinaryReader reader) => ((콍.콭)this).콠(reader);
        List<IProperty> ReadPropertyList(BinaryReader reader) => ((콍.콭)this).콝(reader);
    }

    internal interface GameMasterPropertyMaster : IPropertyMaster
    {
        IProperty ReadSingle(BinaryReader reader) => ((콍.콭)this).콍(reader);
        IProperty ReadSingle(BinaryReader reader, uint propertyId) => ((콍.콭)this).콍(reader, propertyId);
        IPropertyCollection Read(BinaryReader reader) => ((콍.콭)this).콠(reader);
    }

    internal interface DatObjectMaster : PropertyMaster, ResolverFactory
    {
        IPropertyCollection ReadProperties(BinaryReader reader) => ((콍.콭)this).콠(reader);
    }

    internal interface ResolverFactory : IPropertyMaster
    {
        IPropertyCollection ResolveProperties(BinaryReader reader) => ((콍.콭)this).콠(reader);
    }
}

namespace CalroZo.Sdk.Ddo
{
    /// <summary>The property service of DDO, as WorldLibrary tells it apart by its type enum.</summary>
    internal class DdoPropertyMaster<T> : 콧.DatPropertyMaster<T> where T : Enum
    {
        public DdoPropertyMaster(string path) : base(path)
        {
        }

        public DdoPropertyMaster(CalroZo.Sdk.Dat.IDatFile datFile) : base(datFile)
        {
        }
    }

    /// <summary>The property-id form of the type enum that WorldLibrary also accepts; no member is named.</summary>
    internal enum DdoPropertyId : uint
    {
    }
}

namespace CalroZo.Sdk.Dat
{
    public partial interface IDatFile
    {
        /// <summary>Opens the archive at the path.</summary>
        static IDatFile Load(string path) => DatFactory.LoadDatFile(path);
    }
}
