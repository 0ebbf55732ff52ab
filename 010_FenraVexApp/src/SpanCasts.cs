/*
 * Reinterprets memory in place, without copying, through Unsafe and MemoryMarshal.
 */
namespace FenraVex.App
{
    internal sealed class SpanCasts
    {
        /// <summary>
        /// length counts TTo elements, not bytes, and is not checked against the size of buffer.
        /// </summary>
        internal static System.ReadOnlySpan<TTo> AsReadOnlySpan<TFrom, TTo>(in TFrom buffer, int length) =>
            System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpan<TTo>(ref System.Runtime.CompilerServices.Unsafe.As<TFrom, TTo>(ref System.Runtime.CompilerServices.Unsafe.AsRef<TFrom>(in buffer)), length);
        /// <summary>
        /// index is scaled by the size of TTo, so index 2 with int as TTo lands 8 bytes past value.
        /// </summary>
        internal static ref TTo ElementAt<TFrom, TTo>(ref TFrom value, int index) =>
            ref System.Runtime.CompilerServices.Unsafe.Add(ref System.Runtime.CompilerServices.Unsafe.As<TFrom, TTo>(ref value), index);
    }
}
