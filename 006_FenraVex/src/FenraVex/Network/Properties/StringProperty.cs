/*
 * Holds a string property as UTF-8 bytes. The stream constructor reads text with ReadWslString and
 * encodes it, and StringValue decodes Raw on each access. Because only the bytes are stored,
 * StringPropertyReader can write into Raw directly and StringValue follows.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using FenraVex.Common.Extensions;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace FenraVex.Network.Properties;

internal class StringProperty : IStringProperty, INetworkProperty
{
    public StringProperty()
    {
    }

    public StringProperty(BinaryReader prop, uint propId)
    {
        this.PropertyId = propId;

        var strVal = prop.ReadWslString();

        this.Raw = Encoding.UTF8.GetBytes(strVal);
    }

    public string StringValue => Encoding.UTF8.GetString(this.Raw);
    public uint PropertyId { get; set; }

    public string PropertyName => global::죮.PropertyMasterHolder.줅(this.PropertyId);

    public byte[] Raw { get; set; } = System.Array.Empty<byte>();

    public uint RawUInt32 => 0;

    public object Value => this.StringValue;
    public string Type => "StringProp";

    public override string ToString() => $"0x{this.PropertyId:X8} - {this.PropertyName} : {this.StringValue}";

    /// <summary>
    /// Copies the byte array so later writes into either instance's Raw do not reach the other.
    /// </summary>
    public IProperty Clone()
    {
        var ret = new StringProperty();
        ret.Raw = this.Raw.ToList().ToArray();
        ret.PropertyId = this.PropertyId;
        return ret;
    }
}
