using System.IO;

namespace CalroZo.Sdk.Common
{
    /// <summary>
    /// HoldingLocation
    /// </summary>
    public class HoldingLocation
    {
        /// <summary>
        /// LocationType
        /// </summary>
        public uint LocationType { get; private set; }

        /// <summary>
        /// BoneKey
        /// </summary>
        public uint BoneKey { get; private set; }

        /// <summary>
        /// Transform
        /// </summary>
        public Transform Transform { get; private set; }

        /// <summary>
        /// HoldingLocation
        /// </summary>
        /// <param name="reader"></param>
        public HoldingLocation(BinaryReader reader)
        {
            // Reads two 32-bit values and then the transform, in that order. Each read advances
            // the shared reader, so the order must match the record layout.
            LocationType = reader.ReadUInt32();
            BoneKey = reader.ReadUInt32();
            Transform = new Common.Transform(reader);
        }
    }
}
