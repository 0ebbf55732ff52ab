/*
 * Parses a skeleton setup block into parent indices, optional bone names and a pair of vectors per
 * entry. Each section is guarded by a repeated count or a marker byte, and a mismatch throws
 * InvalidDataException with the stream position. The constructor first copies the raw block, so
 * Save can write it out byte for byte.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;

namespace CalroZo.Sdk.Common.Havok
{
    public class HavokSetup
    {
        public List<ushort> ParentIndices { get; private set; }

        public List<string> BoneNames { get; private set; }

        public List<Bone> Bones { get; private set; }

        private byte[] HavokData;

        public void Save(string filename)
        {
            if (HavokData == null) return;
            File.WriteAllBytes(filename, HavokData);
        }

        public HavokSetup(BinaryReader reader, uint totalSize)
        {
            // Copies totalSize bytes and then rewinds, so parsing starts again at the block start.
            // Save writes this copy.
            long initialLocation = reader.BaseStream.Position;
            HavokData = reader.ReadBytes((int)totalSize);
            reader.BaseStream.Position = initialLocation;

            // A fixed 294-byte prefix is skipped without being parsed.
            reader.ReadBytes(294);

            ushort totalBones = reader.ReadHavokNumber();
            byte mode = reader.ReadByte();
            // Example: totalBones 10 gives 5 parent indices and 5 name slots, while the vector
            // loop below reads 10 pairs.
            int boneCount = totalBones / 2;
            if (mode != 8)
            {
                // The message subtracts 1 from the position so it points at the mode byte that was
                // just read.
                throw new InvalidDataException($"Havok parent mode isn't 8. Unexpected value read at {reader.BaseStream.Position - 1:X2} = {mode:X2}.");
            }

            // When totalBones is 0, no list is created, so ParentIndices and Bones stay null.
            if (totalBones > 0)
            {
                ParentIndices = new List<ushort>();
            }
            for (int i = 0; i < boneCount; i++)
            {
                ParentIndices.Add(reader.ReadHavokNumber());
            }

            long nextAddress = reader.BaseStream.Position;
            // The same count must appear again here, before the name section, and once more before
            // the vector section.
            ushort count = reader.ReadHavokNumber();
            if (totalBones != count)
            {
                throw new InvalidDataException($"Havok pre-bone sections mismatch. The next count read is different. count = {count} != {totalBones}. at pos = {nextAddress:X2}");
            }

            nextAddress = reader.BaseStream.Position;
            byte type = reader.ReadByte();
            // Type 1 reads boneCount strings and keeps only the non-null ones, so BoneNames can be
            // shorter than boneCount. Type 2 skips boneCount bytes. Type 0 reads nothing and
            // leaves BoneNames null.
            if (type == 1)
            {
                BoneNames = new List<string>();
                for (int i = 0; i < boneCount; i++)
                {
                    string boneName = reader.ReadHavokString(true);
                    if (boneName != null)
                    {
                        BoneNames.Add(boneName);
                    }
                }
            }
            else if (type == 2)
            {
                reader.ReadBytes(boneCount);
            }
            else if (type > 2)
            {
                throw new InvalidDataException($"Havok Type is invalid. Value = {type} @ {nextAddress:X2}.");
            }

            nextAddress = reader.BaseStream.Position;
            count = reader.ReadHavokNumber();
            if (totalBones != count)
            {
                throw new InvalidDataException($"Havok post-bone sections mismatch. The next count read is different. count = {count} != {totalBones}. at pos = {nextAddress:X2}");
            }

            if (totalBones > 0)
            {
                Bones = new List<Bone>();
            }

            for (int i = 0; i < totalBones; i++)
            {
                Bones.Add(new Bone
                {
                    V1 = reader.ReadVector(),
                    V2 = reader.ReadVector()
                });
            }

            nextAddress = reader.BaseStream.Position;
            // After this check the reader sits just past this byte, which is not necessarily the
            // block start plus totalSize.
            byte finalByte = reader.ReadByte();
            if (finalByte != 0x0e)
            {
                throw new InvalidDataException($"Havok Format Error: Final byte isn't 0E. Read {finalByte:X2} @ {nextAddress:X2}");
            }
        }

        public struct Bone
        {
            public Vector3 V1, V2;
        }
    }
}
