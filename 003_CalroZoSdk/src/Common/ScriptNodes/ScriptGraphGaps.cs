using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Common
{
    /// <summary>ANSI colour codes for the console trace of the script readers.</summary>
    internal static class Color
    {
        public const string Yellow = "\u001b[33m";
        public const string Reset = "\u001b[0m";
    }

    /// <summary>Script target kinds, by the type byte that ScriptTarget.Load switches on.</summary>
    public enum ScriptTargetType : byte
    {
        WhenCreate = 1, TimeOffset = 2, TimeInterval = 4, IfProperty = 5, ActiveEntities = 6, TimeFrequency = 7, Entity = 8,
        TimeSince = 9, ActiveDuring = 10, WhileProperty = 11, SinceCreated = 12, Property = 13, Unknown0x0E = 14, Unknown0x0F = 15
    }

    /// <summary>
    /// Target kinds whose property layout is not known: like an unknown target type byte, they throw rather than guess a
    /// layout, since the bytes that follow could not be located.
    /// </summary>
    internal class TimeInterval(BinaryReader reader, int index, IPropertyMaster propertyMaster) : ScriptTarget(reader, index, propertyMaster)
    {
        public override byte TypeId => 4;
        protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster) => throw ScriptNodes.UnknownLayoutNode.Unknown(Type, reader);
    }

    internal class WhileProperty(BinaryReader reader, int index, IPropertyMaster propertyMaster) : ScriptTarget(reader, index, propertyMaster)
    {
        public override byte TypeId => 11;
        protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster) => throw ScriptNodes.UnknownLayoutNode.Unknown(Type, reader);
    }
}

namespace CalroZo.Sdk.Properties
{
    internal static class SoundEntryReader
    {
        /// <summary>Reads one self-described property (id, then value) as the head of a play-sound node.</summary>
        public static IProperty ReadSoundEntryMultiplier(this IPropertyMaster propertyMaster, BinaryReader reader) => ((콍.콭)propertyMaster).콍(reader);
    }
}

namespace CalroZo.Sdk.Common.ScriptNodes
{
    /// <summary>
    /// Node types that ScriptNode.Load builds but whose property ids and their order are not known. Their properties carry
    /// no ids or lengths in the stream, so they can be neither read nor skipped: like type 73, they stop parsing with an
    /// exception instead of misaligning every later node.
    /// </summary>
    internal abstract class UnknownLayoutNode(BinaryReader reader, IPropertyMaster propertyMaster) : ScriptNode(reader, propertyMaster)
    {
        protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster) => throw Unknown(Type, reader);

        internal static InvalidDataException Unknown(string type, BinaryReader reader) =>
            new($"Layout of script {type} is not known, at 0x{reader.BaseStream.Position:X}");
    }

    internal class ScriptNode18(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 18; }
    internal class ScriptNode21(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 21; }
    internal class ScriptNode33(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 33; }
    internal class ScriptNode36(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 36; }
    internal class ScriptNode47(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 47; }
    internal class ScriptNode78(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 78; }
    internal class ScriptNode80(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 80; }
    internal class ScriptNode82(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 82; }
    internal class ScriptNode83(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 83; }
    internal class ScriptNode87(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 87; }
    internal class ScriptNode98(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 98; }
    internal class ScriptNode99(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 99; }
    internal class ScriptNode100(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 100; }
    internal class ScriptNode103(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 103; }
    internal class ScriptNode104(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 104; }
    internal class ScriptNode105(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 105; }
    internal class ScriptNode106(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 106; }
    internal class ScriptNode107(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 107; }
    internal class ScriptNode108(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 108; }
    internal class ScriptNode109(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 109; }
    internal class ScriptNode110(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 110; }
    internal class ScriptNode111(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 111; }
    internal class ScriptNode112(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 112; }
    internal class ScriptNode122(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 122; }
    internal class ScriptNode126(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 126; }
    internal class ScriptNode129(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 129; }
    internal class ScriptNode142(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 142; }
    internal class ScriptNode151(BinaryReader r, IPropertyMaster m) : UnknownLayoutNode(r, m) { public override byte TypeId => 151; }
}
