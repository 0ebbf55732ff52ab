/*
 * Marks a ReferencedObject subclass with its serialized type name. The factory builds that class
 * when the name it peeks equals Name exactly.
 */
using System;

namespace CalroZo.Sdk.Common.Havok
{
    public class SerializedHavokNameAttribute : Attribute
    {
        private string name;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public SerializedHavokNameAttribute(string name)
        {
            Name = name;
        }
    }
}
