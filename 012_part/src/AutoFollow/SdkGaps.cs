/*
 * Helpers the files call as if the SDK held them, and which it does not: reading an embedded
 * resource of an assembly as bytes, flag tests on plain uint bit sets and the heading of a rotation. Declared inside the
 * namespaces of their callers, so an SDK version of the same helpers does not clash with them.
 */
using System.IO;
using System.Reflection;

namespace AutoFollow
{
    internal static class AssemblyResources
    {
        /// <summary>The bytes of the named manifest resource, or null when the assembly has none by that name.</summary>
        public static byte[] GetResourceBytes(this Assembly assembly, string name)
        {
            using Stream stream = assembly.GetManifestResourceStream(name);
            if (stream == null)
                return null;
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            return copy.ToArray();
        }
    }
}

namespace AutoFollow
{
    internal static class QuaternionHeading
    {
        /// <summary>The compass heading, in radians, of a rotation about the vertical axis.</summary>
        public static double GetHeadingRadians(this System.Numerics.Quaternion rotation) => Navigation.HeadingFromRotation(rotation);
    }
}

namespace AwesomeAF
{
    internal static class UIntFlags
    {
        public static bool HasFlag(this uint value, uint flag) => (value & flag) == flag;

        public static uint SetFlag(this uint value, uint flag) => value | flag;
    }
}
