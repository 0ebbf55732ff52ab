/*
 * Position snapshots as the client keeps them in memory, which Location is built from: the
 * position record, the physics record and the in-flight point. Vectors are three floats,
 * rotations four (W first).
 */
using System.Numerics;
using System.Runtime.InteropServices;

namespace FenraVex.Sdk.Ddo
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeVector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3 ToVector3() => new Vector3(X, Y, Z);

        public Vector3 줅() => ToVector3();
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeQuaternion
    {
        public float dle;
        public float X;
        public float Y;
        public float Z;

        public Quaternion 줅() => new Quaternion(X, Y, Z, dle);
    }
}

namespace 죛
{
    using FenraVex.Sdk.Ddo;

    /// <summary>Position record: region, landblock token and its X/Y bytes, cell, instance, position, heading, velocity.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 죱
    {
        public byte dkn;
        public byte 죗;
        public byte 죮;
        public uint dko;
        public ushort dkp;
        public uint dkq;
        public NativeVector3 dkr;
        public NativeQuaternion dks;
        public NativeVector3 dkt;
        /// <summary>The game timestamp of the record (PositionProperty.ToString); placed last, as no file shows where it lies.</summary>
        public double dkm;
    }

    /// <summary>Physics record: region, landblock token and its X/Y bytes, cell, instance, position, heading, velocity.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 죹
    {
        public uint 줅;
        public uint 죗;
        public byte dkc;
        public byte dkd;
        public ushort dke;
        public uint 죮;
        public Vector3 dkf;
        public Quaternion dkj;
        public Vector3 dkk;
    }
}

namespace 죭
{
    /// <summary>In-flight point: landblock token and its X/Y bytes, cell, instance, position and heading; for a party member also its name pointer and id.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 죌
    {
        public uint dqs;
        public byte dqt;
        public byte 죗;
        public ushort dqu;
        public uint dqv;
        public Vector3 dqw;
        public Quaternion dqx;
        public nint dqz;
        public ulong dra;
    }
}
