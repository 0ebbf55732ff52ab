/*
 * An exception type that adds no members; only its type sets it apart.
 */
using System;

namespace FenraVex;

internal class PluginLoadException : Exception
{
}
