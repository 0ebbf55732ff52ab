/*
 * Reads a body part detection record from a binary stream and keeps only its trailing name. It
 * first reads two int-to-int tables, an int list, a boolean and three floats.
 */
using System.IO;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Common
{
    /// <summary>
    /// 身体探测 (Body Part Detection)
    /// </summary>
    internal class BodyPartDetection
    {
        public string Name { get; private set; }

        internal BodyPartDetection(BinaryReader reader, IPropertyMaster propertyMaster)
        {
            // Every value before the name is read only to move the stream forward, and none of it
            // is stored.
            reader.ReadHashTable(reader.ReadInt32, reader.ReadInt32);
            reader.ReadHashTable(reader.ReadInt32, reader.ReadInt32);
            reader.ReadList(reader.ReadInt32);
            reader.ReadBoolean();
            reader.ReadSingle();
            reader.ReadSingle();
            reader.ReadSingle();
            Name = reader.ReadDatString();
        }
        internal static BodyPartDetection Read(BinaryReader reader, IPropertyMaster propertyMaster) => new BodyPartDetection(reader, propertyMaster);
    }
}
