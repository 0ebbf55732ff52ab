/*
 * Holds one double-valued network property. The value is read from a binary stream as an 8-byte
 * double, exposed in nullable, boxed and byte-array forms, and copied by Clone.
 */
using System;
using System.IO;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace FenraVex.Network.Properties;

internal class DoubleProperty : IDoubleProperty, INetworkProperty
{
    public DoubleProperty()
    {
    }

    public DoubleProperty(BinaryReader prop, uint propId)
    {
        this.PropertyId = propId;

        this.DoubleValue = prop.ReadDouble();
    }

    /// <summary>
    /// Raw is empty while DoubleValue is unset. Otherwise it is the 8 bytes BitConverter produces
    /// in the machine's byte order.
    /// </summary>
    public byte[] Raw => this.DoubleValue == null ? Array.Empty<byte>() : BitConverter.GetBytes(this.DoubleValue!.Value);
    public uint PropertyId { get; set; }

    public string PropertyName => global::죮.PropertyMasterHolder.줅(this.PropertyId);
    public uint RawUInt32 => 0;

    public object Value => this.DoubleValue!;

    public string Type => "DoubleProp";

    public double? DoubleValue { get; set; }

    public override string ToString() => $"0x{this.PropertyId:X8} - {this.PropertyName} : {this.DoubleValue}";

    public IProperty Clone()
    {
        var ret = new DoubleProperty();
        ret.DoubleValue = this.DoubleValue;
        ret.PropertyId = this.PropertyId;
        return ret;
    }
}
