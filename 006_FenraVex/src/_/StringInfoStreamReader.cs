/*
 * The stream string-info reader as the obfuscated callers name it (UiQuestRecord's text fields,
 * PropertyCollection.ReadProperty for the Int64 property kind, the typed WSL codec). The reading
 * itself is FenraVex.spells.StringInfoWslReader's.
 */
using System.IO;
using CalroZo.Sdk.Properties;
using FenraVex.spells;

namespace 줐
{
    internal static class StringInfoStreamReader
    {
        /// <summary>A string-info record rendered to its text.</summary>
        public static string 줅(BinaryReader reader) => StringInfoWslReader.Read(reader);

        /// <summary>A string-info record as the property of that id.</summary>
        public static IProperty 줅(BinaryReader reader, uint propertyId) => StringInfoWslReader.Read(reader, propertyId);

        /// <summary>A string-info record with its insertions.</summary>
        public static StringInfoWslProperty 죗(BinaryReader reader) => StringInfoWslReader.ReadInternal(reader);
    }
}
