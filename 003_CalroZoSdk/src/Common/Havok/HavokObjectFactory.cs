/*
 * Chooses which ReferencedObject subclass to build by peeking at a type name inside the object. It
 * then rewinds, so the chosen type reads the whole object from its start.
 */
using System;
using System.IO;
using System.Linq;

namespace CalroZo.Sdk.Common.Havok
{
    internal static class HavokObjectFactory
    {
        private const int NameOffset = 84;

        public static BaseObject Create(uint id, BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            // The name sits NameOffset bytes past the object start, so for an object at 0x100 it
            // is read from 0x154.
            reader.BaseStream.Position = position + NameOffset;
            string objectName = reader.ReadHavokString(false);
            // Scans every loaded assembly on each call. It takes the first subclass whose own
            // SerializedHavokName attribute, with inherited attributes excluded, equals the name
            // exactly.
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(s => s.GetTypes()).Where((Type t) => t.IsSubclassOf(typeof(ReferencedObject))).ToArray()
                .FirstOrDefault((Type u) =>
                {
                    object[] customAttributes = u.GetCustomAttributes(typeof(SerializedHavokNameAttribute), false);
                    if (customAttributes.Length != 0 && customAttributes[0] is SerializedHavokNameAttribute serializedHavokNameAttribute)
                    {
                        return serializedHavokNameAttribute.Name == objectName;
                    }
                    return false;
                });
            if (type == null)
            {
                Console.WriteLine(("[Chunk] Unknown Object ID " + objectName) 
                    + ("(" + $"{id:X8}" + ") SEEK " + $"{position:X2}" + " "));
                // With no match nothing is built, and the stream stays just after the peeked name
                // instead of at the object start.
                return null;
            }
            ReferencedObject obj = (ReferencedObject)Activator.CreateInstance(type);
            reader.BaseStream.Position = position;
            obj.Read(reader);
            return obj;
        }
    }
}
