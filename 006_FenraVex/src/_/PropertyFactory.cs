/*
 * Turns a property header pointer and payload pointer into a typed node by switching on the
 * header's property type. It also holds the property master that name lookups and
 * PropertyCollection.ReadProperty rely on. PropertyMaster is static, so it must be assigned before
 * either is called, and every caller sees the same instance.
 */
using System;

namespace 죮;

internal class PropertyFactory
{
    private static CalroZo.Sdk.Properties.IPropertyMaster propertyMaster;

    public static CalroZo.Sdk.Properties.IPropertyMaster PropertyMaster
    {
        get => propertyMaster;
        set => propertyMaster = value;
    }

    /// <summary>
    /// Delegates straight to the shared master, so it throws NullReferenceException if
    /// PropertyMaster was never assigned.
    /// </summary>
    public static string GetPropertyName(uint value)
    {
        return PropertyMaster.GetSafePropertyName(value);
    }

    /// <summary>
    /// Both pointers go unchanged into the chosen node's constructor. Float and FloatArray share
    /// one instantiation, as do StructArray and Hash. Int64 yields a StringInfoNode. Suppressed and
    /// unknown types log the type and the drf value as eight hex digits, then return null, so
    /// callers must check the result.
    /// </summary>
    public unsafe static IPropertyHandler Create(global::죭.죵* p, global::죭.죞* h)
    {
        switch (p->drg)
        {
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Position:
                return new PositionPropertyNode(p, h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Array:
                return new DataPropertyArbit(p, h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Quaternion:
                return new 죿(p, h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Enum:
                return new global::줐.좡<global::줐.줇>(p, h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.FloatArray:
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Float:
                return new global::줐.좡<FloatValueProperty>(p, h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.String:
                return new FenraVex.Network.StringPropertyReader(p, (FenraVex.Network.Native.NativePropertyKey*)h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.UInt32Array:
                return new UInt32ArrayHandler(p, h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.BitField:
                return new global::줐.좡<global::줐.DataPropertyBitfield>(p, h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Vector3:
                return new FenraVex.Network.VectorPropertyReader(p, (FenraVex.Network.Native.NativePropertyKey*)h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Struct:
                return new FenraVex.Network.PropertyCollectionReader(p, (FenraVex.Network.Native.NativePropertyKey*)h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.StructArray:
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Hash:
                return new FenraVex.Network.PropertyCollectionReader(p, (FenraVex.Network.Native.NativePropertyKey*)h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Vector2:
                return new 죎(p, h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Int64Array:
                return new 죯(p, h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Matrix44f:
                return new 죄(p, h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Map:
                return new FenraVex.Network.PropertyCollectionReader(p, (FenraVex.Network.Native.NativePropertyKey*)h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Value:
                return new 좤(p, h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Int64:
                return new StringInfoNode(p, h);
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.None:
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Iid:
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.Quad:
            case CalroZo.Sdk.Ddo.DdoPropertyTypes.DataBuffer:
                Console.WriteLine($"Suppressed Property type specified: {p->drg}, Id 0x{p->drf:X8}");
                return null;
            default:
                Console.WriteLine($"Invalid Property type specified: {p->drg}, Id 0x{p->drf:X8}");
                return null;
        }
    }
}
