/*
 * Reads an oriented bounding box from a stream as a BoundingBox record followed directly by a
 * Transform record.
 */
using System.IO;

namespace CalroZo.Sdk.Common
{
    public class OBoundingBox
    {
        public BoundingBox BoundingBox { get; private set; } = null!;
        public Transform Transform { get; private set; } = null!;

        public OBoundingBox(BinaryReader reader)
        {
            (BoundingBox, Transform) = (new(reader), new(reader));
        }
    }
}
