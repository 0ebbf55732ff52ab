using System;
using System.IO;
using System.IO.Compression;
using CalroZo.Sdk;

namespace FenraVex
{
    internal sealed class MapFogOfWarData
    {
        public const uint LumpMagic   = 0x464F5756u;
        public const uint LumpVersion = 1u;
        private const int ZlibStart   = 8;            // zlib stream follows the 4-byte prefix and the declared size

        public uint Magic { get; private set; }
        public uint Version { get; private set; }
        public uint MapId { get; private set; }
        public uint CellX { get; private set; }
        public uint CellY { get; private set; }
        public uint CellWidth { get; private set; }
        public uint CellHeight { get; private set; }
        public uint CompressedSize { get; private set; }
        /// <summary>Inflated area mask; null when the payload could not be inflated or was too short.</summary>
        public byte[] AreaMask { get; private set; }
        /// <summary>Mask size as stated in the payload.</summary>
        public uint DeclaredMaskSize { get; private set; }

        /// <summary>
        /// Parses a lump body starting at the magic value.
        /// Returns null when the version is unknown or the payload exceeds the stream.
        /// </summary>
        public static MapFogOfWarData Parse(BinaryReader reader)
        {
            var data = new MapFogOfWarData
            {
                Magic = reader.ReadUInt32(),
                Version = reader.ReadUInt32(),
            };
            if (data.Version != LumpVersion) return null;

            data.MapId = reader.ReadUInt32();
            data.CellX = reader.ReadUInt32();
            data.CellY = reader.ReadUInt32();
            data.CellWidth = reader.ReadUInt32();
            data.CellHeight = reader.ReadUInt32();
            data.CompressedSize = reader.ReadUInt32();

            long remaining = reader.BaseStream.Length - reader.BaseStream.Position;
            if (data.CompressedSize > remaining) return null;

            byte[] payload = reader.ReadBytes((int)data.CompressedSize);
            if (payload.Length >= ZlibStart)
            {
                data.DeclaredMaskSize = BitConverter.ToUInt32(payload, 4);
                data.AreaMask = InflateMask(payload, ZlibStart);
            }
            return data;
        }

        /// <summary>Returns null when the data is not a valid zlib stream.</summary>
        private static byte[] InflateMask(byte[] payload, int offset)
        {
            try
            {
                using var input = new MemoryStream(payload, offset, payload.Length - offset, writable: false);
                using var z = new ZLibStream(input, CompressionMode.Decompress);
                using var output = new MemoryStream();
                z.CopyTo(output);
                return output.ToArray();
            }
            catch (InvalidDataException)
            {
                return null;
            }
        }

        public override string ToString()
        {
            return $"MapFogOfWarData v{Version} [{MapId}, {CellX}, {CellY}, {CellWidth}, {CellHeight}] " +
                   $"mask {(AreaMask == null ? "<none>" : AreaMask.Length + " bytes")} (declared {DeclaredMaskSize})";
        }
    }
}
