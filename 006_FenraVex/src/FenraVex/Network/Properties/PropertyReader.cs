/*
 * The live property readers: each one is bound to a property's descriptor and value slot in client
 * memory, and each refresh copies the current value into the managed property it hands out. The
 * refresh generation is kept, so a collection can tell the readers it reached from those it did not.
 * 죮.IPropertyHandler and 줐.PropertyHandler<T> (PropertyHandler.cs) are the same readers under other names.
 */
using System;
using System.Reflection;
using CalroZo.Sdk.Properties;
using FenraVex.Network.Memory;
using FenraVex.Network.Native;

namespace FenraVex.Network
{
    internal abstract unsafe class PropertyReaderBase : global::죮.IPropertyHandler
    {
        protected PropertyReaderBase(NativePropertyContainer* container, NativePropertyKey* key)
        {
            Container = container;
            Key = key;
        }

        /// <summary>The descriptor, or null for a reader that has none (string-info children).</summary>
        protected NativePropertyContainer* Container { get; }

        protected NativePropertyKey* Key { get; }

        /// <summary>The generation the last refresh was made for.</summary>
        public ulong Context { get; private set; }

        public void Refresh(ulong context)
        {
            Context = context;
            Read();
        }

        protected abstract void Read();

        public abstract IProperty ToProperty();

        /// <summary>The value slot holds a pointer to the value's block; the address is offset into it.</summary>
        protected bool TryGetValueAddress(long offset, long size, out nint address)
        {
            address = IntPtr.Zero;
            if (!SafeMemory.TryRead<nint>(Key, out var block) || block == IntPtr.Zero)
                return false;
            if (!MemoryProbe.IsReadable(block + (nint)offset, size))
                return false;
            address = block + (nint)offset;
            return true;
        }

        /// <summary>A copy of the structure at the value's data, 16 bytes into its block.</summary>
        protected bool TryRead<TStruct>(out TStruct value, out nint address) where TStruct : unmanaged
        {
            value = default;
            if (!TryGetValueAddress(16L, sizeof(TStruct), out address))
                return false;
            value = *(TStruct*)address;
            return true;
        }

        void global::죮.IPropertyHandler.줅(ulong context) => Refresh(context);

        ulong global::죮.IPropertyHandler.죮() => Context;

        global::죭.죞* global::죮.IPropertyHandler.죗() => (global::죭.죞*)Key;

        IProperty global::죮.IPropertyHandler.죭() => ToProperty();
    }
}

namespace FenraVex.Network.Properties
{
    internal abstract unsafe class PropertyReader<T> : PropertyReaderBase where T : IProperty, new()
    {
        private static readonly MethodInfo IdSetter = typeof(T).GetProperty(nameof(IProperty.PropertyId))?.GetSetMethod(true)
            ?? typeof(T).GetMethod("SetPropertyId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, new[] { typeof(uint) });

        /// <summary>The property takes its id from the descriptor, through its PropertyId setter or SetPropertyId.</summary>
        protected PropertyReader(NativePropertyContainer* container, NativePropertyKey* key) : base(container, key)
        {
            Property = new T();
            if (container != null)
                IdSetter?.Invoke(Property, new object[] { container->drf });
        }

        public T Property { get; }

        public override IProperty ToProperty() => Property;
    }
}

namespace FenraVex
{
    /// <summary>Base of the readers that turn a stream layout into a property.</summary>
    internal abstract class PropertyReader
    {
    }
}
