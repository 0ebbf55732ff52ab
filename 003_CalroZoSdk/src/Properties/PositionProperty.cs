/*
 * Models a position property that decodes a compact, flag-driven binary layout into region, block
 * coordinates, instance, cell, offset and rotation. ReadValue hands the stream to ReadPosition.
 * ReadPosition reads one flags byte, then reads only the fields whose bits are set, in a fixed
 * order. The Has* properties test those same bits, so they report which fields the last read
 * filled. Clone copies every decoded field onto a new instance built from the same id and raw
 * bytes.
 */
using System;
using System.IO;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;
using 콍;
using System.Numerics;
using f;

namespace 콧
{
    class PositionProperty : global::콍.켳, IPositionProperty
    {
        /// <summary>
        /// Each bit marks one optional field in the stream; the values can be combined, so a
        /// position can carry any subset of fields.
        /// </summary>
        [Flags]
        public enum PositionFlags : uint
        {
            None = 0u,
            Region = 1u,
            BlockCoord = 2u,
            Instance = 4u,
            Cell = 8u,
            Offset = 16u,
            Rotation = 32u,
            /// <summary>
            /// When set together with Region, the region byte is absent from the stream.
            /// </summary>
            InhibitRegion = 64u,
            /// <summary>
            /// ReadPosition reads no payload for this bit.
            /// </summary>
            Unknown = 128u,
        }

        byte region;
        byte blockX;
        byte blockY;
        ushort cell;
        float heading;
        ushort instance;
        PositionFlags flags;
        Vector3? offset;
        Quaternion? rotation;

        public PositionProperty() : base() { }
        public PositionProperty(uint propertyId, byte[] raw)
            : base(propertyId, raw)
        {
        }

        public override string Type { get { return bs.콠콽(); } }
        public override object Value { get { return null; } }

        internal override void SetValue(object value)
        {
        }

        /// <summary>
        /// Each Has* test requires the whole mask to match; every mask here is a single bit, so
        /// this is the same as testing that one bit.
        /// </summary>
        public bool HasRegion {get { return (Flags & PositionFlags.Region) == PositionFlags.Region; }}
        public bool HasInhibitRegion {get { return (Flags & PositionFlags.InhibitRegion) == PositionFlags.InhibitRegion; }}
        public bool HasBlockCoord {get { return (Flags & PositionFlags.BlockCoord) == PositionFlags.BlockCoord; }}
        public bool HasCell {get { return (Flags & PositionFlags.Cell) == PositionFlags.Cell; }}
        public bool HasInstance {get { return (Flags & PositionFlags.Instance) == PositionFlags.Instance; }}
        public bool HasOffset {get { return (Flags & PositionFlags.Offset) == PositionFlags.Offset; }}
        public bool HasInhibitCell { get { return false; }}
        public bool HasRotation {get { return (Flags & PositionFlags.Rotation) == PositionFlags.Rotation; }}
        public byte Region {get { return region; } set { region = value; }}
        public byte BlockX {get { return blockX; } set { blockX = value; }}
        public byte BlockY {get { return blockY; } set { blockY = value; }}
        public ushort Cell {get { return cell; } set { cell = value; }}
        public float Heading { get { return heading; } set { heading = value; } }
        public ushort Instance {get { return instance; } set { instance = value; }}
        public PositionFlags Flags { get { return flags; } set { flags = value; } }
        public Vector3? Offset {get { return offset; } set { offset = value; }}
        public Quaternion? Rotation { get { return rotation; } set { rotation = value; } }

        /// <summary>
        /// Offset and Rotation are nullable value types, so the copy gets its own values; changing
        /// them on the copy leaves this instance unchanged.
        /// </summary>
        public override IProperty Clone()
        {
            PositionProperty copy = new PositionProperty(PropertyId, Raw) { PropertyName = PropertyName };
            copy.Flags = Flags;
            copy.Region = this.Region;
            copy.BlockX = this.BlockX;
            copy.BlockY = this.BlockY;
            copy.Instance = this.Instance;
            copy.Cell = this.Cell;
            copy.Offset = this.Offset;
            copy.Rotation = this.Rotation;
            copy.Heading = this.Heading;
            return copy;
        }

        /// <summary>
        /// Consumes a 32-bit id from the stream and looks up its name through the master. Only then
        /// does it decode the position, so the stream must be positioned at the id, not at the
        /// flags.
        /// </summary>
        public override void Read<T>(BinaryReader reader, DatPropertyMaster<T> master, IPropertyCollection collection)
        {
            this.PropertyId = reader.ReadUInt32();
            this.PropertyName = master.GetSafePropertyName(this.PropertyId);
            ReadValue(reader, master, collection);
        }

        public override void Read<T>(
            IntPtr address,
            UIntPtr size,
            DatPropertyMaster<T> master,
            IPropertyCollection collection)
        {
            base.Read(address, size, master, collection);
        }

        public override void ReadValue<T>(
            IntPtr address,
            UIntPtr size,
            DatPropertyMaster<T> master,
            IPropertyCollection collection)
        {
            base.ReadValue(address, size, master, collection);
        }

        public override void ReadValue<T>(
            BinaryReader reader,
            DatPropertyMaster<T> master,
            IPropertyCollection collection)
        {
            ReadPosition(reader);
        }

        /// <summary>
        /// Fields are read in the order region, block X/Y, instance, cell, offset, rotation, and
        /// the stream layout must match this order. For example, flags 0x0B (Region, BlockCoord,
        /// Cell) consume 1 + 1 + 1 + 2 = 5 more bytes. Fields whose bits are clear are not reset
        /// and keep whatever values they held before. Heading is never read here.
        /// </summary>
        public void ReadPosition(BinaryReader r)
        {
            // Only one byte is read, so only the low eight flag bits can come from the stream.
            Flags = (PositionFlags)r.ReadByte();

            // With flags 0x41 (Region, InhibitRegion), no region byte is consumed and Region keeps
            // its earlier value.
            if (HasRegion && !HasInhibitRegion)
                Region = r.ReadByte();

            if (HasBlockCoord)
            {
                BlockX = r.ReadByte();
                BlockY = r.ReadByte();
            }

            if (HasInstance)
                Instance = r.ReadUInt16();

            if (HasCell)
                Cell = r.ReadUInt16();

            if (HasOffset)
                Offset = r.ReadVector();

            if (HasRotation)
                Rotation = r.ReadQuaternion();
        }
    }
}
