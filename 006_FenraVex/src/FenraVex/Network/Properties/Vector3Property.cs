/*
 * Holds a three-float vector property in a NativeVector3. The vector is read from a stream as X, Y
 * and Z singles in that order, or passed in directly. VectorValue converts it to a System.Numerics
 * Vector3 and is null while no vector is set.
 */
using System;
using System.IO;
using System.Numerics;
using FenraVex.Sdk.Ddo;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace FenraVex.Network.Properties;

internal class Vector3Property : IVectorProperty, INetworkProperty
{
    [Obsolete("Only exists for generic creation, should not be used in code.", true)]
    public Vector3Property()
    {
    }

    public Vector3Property(BinaryReader prop, uint propId)
    {
        this.PropertyId = propId;

        var x = prop.ReadSingle();
        var y = prop.ReadSingle();
        var z = prop.ReadSingle();

        this.RawVector = new NativeVector3()
        {
            X = x,
            Y = y,
            Z = z
        };
    }

    public Vector3Property(uint propId, NativeVector3? vector)
    {
        this.PropertyId = propId;
        this.RawVector = vector;
    }

    public Vector3? VectorValue => this.RawVector?.ToVector3();

    public uint PropertyId { get; set; }

    public string PropertyName => global::죮.PropertyMasterHolder.줅(this.PropertyId);
    /// <summary>
    /// Raw is always empty for vectors. The components are available only through RawVector and
    /// VectorValue.
    /// </summary>
    public byte[] Raw => new byte[0];
    public uint RawUInt32 => 0;

    public object Value => this.VectorValue!;

    public string Type => "VecProp";

    /// <summary>
    /// Internal so VectorPropertyReader can assign it straight from native memory.
    /// </summary>
    internal NativeVector3? RawVector = default;

    public override string ToString() => $"0x{this.PropertyId:X8} - {this.PropertyName} (Vec): {this.RawVector?.X}, {this.RawVector?.Y}, {this.RawVector?.Z}";

    public IProperty Clone() => new Vector3Property(this.PropertyId, this.RawVector);
}
