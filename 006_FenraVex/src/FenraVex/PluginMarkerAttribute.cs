/*
 * An attribute with no members, allowed only on classes and not inherited.
 */
using System;

namespace FenraVex;

[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class PluginMarkerAttribute : Attribute
{
}
