/*
 * The base of the AcViewer property classes: 콍.PropertyBase under this family's member naming.
 * NamingKeys<T> is the property service (콧.DatPropertyMaster<T>) as these classes name it; Read32/Read64 are the
 * base's 32- and 64-bit memory reads, and BririviaMarshal reads a value of the client's memory.
 */
using System;
using System.IO;
using CalroZo.Sdk.Properties;

namespace AcViewer
{
    internal abstract class Property : 콍.PropertyBase
    {
        protected Property()
        {
        }

        protected Property(uint id, byte[] raw) : base(id, raw)
        {
        }

        public override void Read<T>(BinaryReader reader, 콧.DatPropertyMaster<T> master, IPropertyCollection collection) => Read<T>(reader, (NamingKeys<T>)master, collection);

        public override void ReadValue<T>(BinaryReader reader, 콧.DatPropertyMaster<T> master, IPropertyCollection collection) => ReadValue<T>(reader, (NamingKeys<T>)master, collection);

        public override void Read<T>(IntPtr address, UIntPtr size, 콧.DatPropertyMaster<T> master, IPropertyCollection collection) => Read32<T>(address, size, master, collection);

        public override void ReadValue<T>(IntPtr address, UIntPtr size, 콧.DatPropertyMaster<T> master, IPropertyCollection collection) => Read64<T>(address, size, master, collection);

        public abstract void Read<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties) where T : Enum;

        public abstract void ReadValue<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties) where T : Enum;

        public virtual void Read32<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties) where T : Enum
            => base.Read<T>(storage, size, namingKeys as 콧.DatPropertyMaster<T>, properties);

        public virtual void Read64<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties) where T : Enum
            => base.ReadValue<T>(storage, size, namingKeys as 콧.DatPropertyMaster<T>, properties);
    }

    /// <summary>The property service as the AcViewer classes name it; 콧.DatPropertyMaster is the one implementation.</summary>
    internal interface NamingKeys<T> : IPropertyMaster, IPropertyObjectSource where T : Enum
    {
        string IPropertyObjectSource.GetObjectName(uint fileId, IPropertyCollection properties) => ((콍.콭)this).콍(fileId, properties);
    }

    /// <summary>Names the object a file id refers to.</summary>
    internal interface IPropertyObjectSource
    {
        string GetObjectName(uint fileId, IPropertyCollection properties);
    }

    internal static class BririviaMarshal
    {
        public static T Read<T>(IntPtr storage, UIntPtr offset) where T : struct => 콍.켑.켌<T>(storage, offset);
    }
}
