/*
 * EnumSourceAttribute tags an enum with a numeric source id, and its static constructor builds a
 * registry of every enum in the executing assembly that carries the tag. The registry is filled
 * once, on first use of the class, and EnumTypes exposes that same dictionary.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CalroZo.Sdk.Properties
{
    [AttributeUsage(AttributeTargets.Enum)]
    public class EnumSourceAttribute : Attribute
    {
        private static Dictionary<uint, Type> enums;
        private uint sourceFileId;

        static EnumSourceAttribute()
        {
            enums = new Dictionary<uint, Type>();

            Assembly assembly = Assembly.GetExecutingAssembly();

            Type[] types = assembly.GetTypes();

            foreach (Type t in types)
            {
                EnumSourceAttribute[] eAttr = (EnumSourceAttribute[])t.GetCustomAttributes(typeof(CalroZo.Sdk.Properties.EnumSourceAttribute), false);
                if (eAttr.Length > 0)
                {
                    uint key = eAttr[0].SourceFileId;
                    // When two types share a source id, the one that GetTypes returns first is
                    // kept and the later ones are ignored.
                    if (!enums.ContainsKey(key))
                        enums.Add(key, t);
                }
            }
        }

        /// <summary>
        /// The live dictionary is returned, so callers see the shared registry and can change it.
        /// </summary>
        public static Dictionary<uint, Type> EnumTypes { get { return enums; } }

        public EnumSourceAttribute(uint sourceFileId)
        {
            this.SourceFileId = sourceFileId;
        }

        public uint SourceFileId
        {
            get { return this.sourceFileId; }
            private set { this.sourceFileId = value; }
        }
    }
}
