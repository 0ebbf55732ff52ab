/*
 * The live property readers under the names the handlers use: 죮.IPropertyHandler is what every reader offers, 줐.PropertyHandler<T>
 * the base of the typed handlers (FenraVex.Network.Properties.PropertyReader<T>).
 */
namespace 죮
{
    internal unsafe interface IPropertyHandler
    {
        void 줅(ulong context);

        ulong 죮();

        global::죭.죞* 죗();

        CalroZo.Sdk.Properties.IProperty 죭();
    }
}

namespace 줐
{
    internal abstract unsafe class PropertyHandler<T> : FenraVex.Network.Properties.PropertyReader<T> where T : CalroZo.Sdk.Properties.IProperty, new()
    {
        protected PropertyHandler(global::죭.죵* property, global::죭.죞* coreProperty)
            : base(property, (FenraVex.Network.Native.NativePropertyKey*)coreProperty)
        {
        }

        protected sealed override void Read() => 줅();

        protected abstract void 줅();

        public void 줅(ulong context) => Refresh(context);

        public ulong 죮() => Context;

        public global::죭.죞* 죗() => (global::죭.죞*)Key;

        public T 줐() => Property;

        public CalroZo.Sdk.Properties.IProperty 죭() => ToProperty();

        protected bool 줅<TStruct>(out TStruct value, out nint data) where TStruct : unmanaged => TryRead(out value, out data);

        protected bool 줅(long offset, long size, out nint data) => TryGetValueAddress(offset, size, out data);
    }
}
