/*
 * Reads an animated reference frame: the inherited fields first, then one string and one 32-bit
 * value, neither of which is stored.
 */
using System.IO;
using CalroZo.Sdk.Common.Havok;

namespace CalroZo.Sdk.Common.Havok
{
    [SerializedHavokName("hkaAnimatedReferenceFrame")]
    public class AnimatedReferenceFrame : ReferencedObject
    {
        internal override void Read(BinaryReader reader)
        {
            base.Read(reader);
            reader.ReadHavokString(true);
            reader.ReadUInt32();
        }
    }
}
