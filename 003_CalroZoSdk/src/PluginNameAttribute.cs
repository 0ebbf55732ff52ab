/*
 * Gives an add-on its display name; with no AttributeUsage, the language defaults allow any
 * target.
 */
using System;

namespace CalroZo.Sdk
{
    public class PluginNameAttribute : Attribute
    {
        public string? Name { get; set; }
        public PluginNameAttribute(string name)
        {
            Name = name;
        }
    }
}
