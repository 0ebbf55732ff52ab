using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace 콍
{
    /// <summary>
    /// Directory info for a specific file in a DAT.
    /// </summary>
    internal class DatFileInfo : global::CalroZo.Sdk.Dat.IDatFileInfo
    {
        /// <summary>
        /// Offset the directory entry was read from.
        /// </summary>
        private uint entryOffset;

        /// <summary>
        /// Offset the directory entry was read from.
        /// </summary>
        public uint GetEntryOffset()
        {
            // Position of this directory entry in the archive, kept so the entry can be found
            // again.
            return entryOffset;
        }

        /// <summary>
        /// Offset the directory entry was read from.
        /// </summary>
        public void SetEntryOffset(uint value)
        {
            entryOffset = value;
        }

        /// <summary>
        /// Flags. Bit 0 is the compress flag.
        /// It is compressed using System.IO.Compression.DeflateStream.
        /// </summary>
        private ushort flags;

        /// <summary>
        /// Flags. Bit 0 is the compress flag.
        /// </summary>
        public ushort GetFlags()
        {
            return flags;
        }

        /// <summary>
        /// Flags. Bit 0 is the compress flag.
        /// </summary>
        public void SetFlags(ushort value)
        {
            flags = value;
        }

        /// <summary>
        /// Version the data with this ID.
        /// </summary>
        public uint Version { get; set; }

        /// <summary>
        /// Raw property ID.
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// Target offset for data.
        /// </summary>
        private uint dataOffset;
        
        /// <summary>
        /// Target offset for data.
        /// </summary>
        public uint GetDataOffset()
        {
            return dataOffset;
        }

        /// <summary>
        /// Target offset for data.
        /// </summary>
        public void SetDataOffset(uint value)
        {
            dataOffset = value;
        }

        /// <summary>
        /// Size of the data.
        /// </summary>
        public uint Size { get; set; }

        /// <summary>
        /// Last updated timestamp. 
        /// </summary>
        public uint Timestamp { get; set; }

        /// <summary>
        /// Iteration of the record.
        /// </summary>
        public uint Iteration { get; set; }

        /// <summary>
        /// Size of the data block.
        /// </summary>
        private uint blockSize;

        /// <summary>
        /// Size of the data block.
        /// </summary>
        public uint GetBlockSize()
        {
            return blockSize;
        }

        /// <summary>
        /// Size of the data block.
        /// </summary>
        public void SetBlockSize(uint value)
        {
            blockSize = value;
        }

        /// <summary>
        /// Marker flag of the record; not read from the file.
        /// </summary>
        private bool marked;

        /// <summary>
        /// Marker flag of the record; not read from the file.
        /// </summary>
        public bool IsMarked()
        {
            return marked;
        }

        /// <summary>
        /// Marker flag of the record; not read from the file.
        /// </summary>
        public void SetMarked(bool value)
        {
            marked = value;
        }
 
        /// <summary>
        /// Extra value of the record; not read from the file.
        /// </summary>
        private uint reserved;
        
        /// <summary>
        /// Extra value of the record; not read from the file.
        /// </summary>
        public uint GetReserved()
        {
            return reserved;
        }

        /// <summary>
        /// Extra value of the record; not read from the file.
        /// </summary>
        public void SetReserved(uint value)
        {
            reserved = value;
        }

        /// <summary>
        /// Offset to get the record.
        /// </summary>
        public uint FileOffset
        {
            get
            {
                return GetDataOffset();
            }

            set
            {
                 SetDataOffset(value);
            }
        }

        /// <summary>
        /// Create an object from the specified reader.
        /// </summary>
        /// <param name="reader"></param>
        private DatFileInfo(BinaryReader reader, uint fileOffset)
        {
            // Field order below follows the entry layout on disk: flags, version, ID, data offset,
            // size, timestamp, iteration, block size, then one unused 32-bit word. That gives 36
            // bytes per entry.
            SetEntryOffset(fileOffset);
            SetFlags(reader.ReadUInt16());
            // The version is read as 16 bits and widened into the 32-bit property.
            Version = reader.ReadUInt16();
            Id = reader.ReadUInt32();
            SetDataOffset(reader.ReadUInt32());
            Size = reader.ReadUInt32();
            Timestamp = reader.ReadUInt32();
            Iteration = reader.ReadUInt32();
            SetBlockSize(reader.ReadUInt32());
            // The last word is read only so the reader ends up just past this entry.
            reader.ReadUInt32();
        }

        /// <summary>
        /// Create an object from the specified reader and offset.
        /// </summary>
        public static DatFileInfo Create(BinaryReader reader, uint offset)
        {
            return new DatFileInfo(reader, offset);
        }
                
        /// <summary>
        /// Return as a string.
        /// </summary>
        public override string ToString()
        {
            return $"{Id.ToString(f.bs.콘())}{f.bs.콝켗()}{Version}{f.bs.콝콹()}{Iteration}{f.bs.콝켪()}{GetDataOffset().ToString(f.bs.콘())}{f.bs.콠켰()}{Size}{f.bs.콠콠()}";
        }

        /// <summary>
        /// Gathers the chained blocks that start at the data offset into one buffer, cuts it to
        /// Size, and inflates it when flag bit 0 is set.
        /// </summary>
        public byte[] ReadData(BinaryReader input)
        {
            // The first block must hold at least its own 8-byte header.
            if (GetBlockSize() < 8)
            {
                throw new InvalidDataException();
            }

            input.BaseStream.Seek(GetDataOffset(), SeekOrigin.Begin);

           List<byte> all = new List<byte>();
           // Remembers offsets already visited so a looping chain throws instead of running
           // forever.
           HashSet<uint> visitedOffsets = new HashSet<uint> { GetDataOffset() };

            //
            // block header
            //
            //0x00	u32	Size of the next block, including its header
            //0x04	u32	Offset of the next block
            //[...data block]
            //
            uint tag = input.ReadUInt32();
            uint nextOffset = input.ReadUInt32();

            // The first block's payload is its block size minus the 8-byte header.
            all.AddRange(ReadBlock(input, GetBlockSize() - 8));
            uint unscaledSize = GetBlockSize() - 8;
            while (tag > 0 && nextOffset > 0)
            {
                // A next block whose size is smaller than its own header, or an offset seen
                // before, means the data is corrupt.
                if (tag < 8 || !visitedOffsets.Add(nextOffset))
                {
                    throw new InvalidDataException();
                }

                // go to next block
                input.BaseStream.Seek(nextOffset, SeekOrigin.Begin);

                uint newTag = input.ReadUInt32();

                nextOffset = input.ReadUInt32();

                uint length = tag - 8;
                // Each further read is clamped to the bytes still owed to Size, so surplus block
                // data is never read.
                uint remaining = unscaledSize < Size ? Size - unscaledSize : 0;
                if (length > remaining)
                {
                    length = remaining;
                }

                byte[] moredata = ReadBlock(input, length);

                unscaledSize += length;
                // Later blocks are put in front of the data read so far, so the final order is the
                // reverse of the order they were read.
                all.InsertRange(0, moredata);

                tag = newTag;
            }

            // A nonzero size with no next offset means the end of the first block holds a table of
            // tag entries, each an 8-byte size and offset pair.
            if (tag > 0 && nextOffset == 0)
            {
                // trailing table of 8-byte entries: size, offset
                if ((ulong)tag * 8 > GetBlockSize() - 8)
                {
                    throw new InvalidDataException();
                }

                // Example: a block size of 108 with a tag of 3 gives a payload of 100, so the
                // table starts at byte 76 and the data keeps 76 bytes.
                uint offset = GetBlockSize() - 8 - (tag * 8);
                byte[] a = all.Skip((int) offset).ToArray();
                uint count = tag;
                unscaledSize = offset;

                all = all.Take((int) offset).ToList();

                for (var o = 0; o < count; o++)
                {
                     tag = BitConverter.ToUInt32(a, o * 8);
                     nextOffset = BitConverter.ToUInt32(a, (o * 8) + 4);

                     // Each table block is clamped to the bytes still missing from Size and
                     // appended in table order.
                     uint remaining = unscaledSize < Size ? Size - unscaledSize : 0;
                     if(tag > remaining)
                     {
                        tag = remaining;
                     }

                     input.BaseStream.Seek(nextOffset, SeekOrigin.Begin);

                     byte[] moredata = ReadBlock(input, tag);
                    
                     unscaledSize += tag;
                     all.AddRange(moredata);
                }
            }

            // Drops any padding beyond the declared Size before inflating.
            byte[] datablock = all.Take((int) Size).ToArray();

            if ((GetFlags() & 1) > 0)
            {
                datablock = Decompress(datablock);    
            }
            
            return datablock;
        }
        
        private static byte[] ReadBlock(BinaryReader input, uint length)
        {
            // Never asks for more bytes than remain in the stream. The int cast is capped, so a
            // short or truncated file yields fewer bytes instead of throwing.
            long available = Math.Max(0L, input.BaseStream.Length - input.BaseStream.Position);
            return input.ReadBytes((int)Math.Min(Math.Min((long)length, available), int.MaxValue));
        }

        private byte[] Decompress(byte[] data)
        {
            using (var dataOutput = new MemoryStream())
            {
                // The first 6 bytes of the stored data are skipped and the rest is inflated as raw
                // deflate. Data shorter than 6 bytes throws here.
                using (var dataInput = new MemoryStream(data, 6, data.Length - 6))
                {
                    using (var deflateStream = new DeflateStream(dataInput, CompressionMode.Decompress))
                    {
                        deflateStream.CopyTo(dataOutput);
        
                        dataOutput.Position = 0;
                        return dataOutput.ToArray();
                    }        
                }    
            }
        }
    }
}
