/*
 * Gives an add-on class its unique id; a string that is not a valid GUID makes Guid.Parse throw a
 * FormatException.
 */
using System;

namespace CalroZo.Sdk
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class PluginIdAttribute : Attribute
    {
        public Guid Id { get; set; }
        public PluginIdAttribute(string id)
        {
            Id = Guid.Parse(id);
        }
    }
}
