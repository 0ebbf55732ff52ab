/*
 * Declares IdSetH, a set of named 16-bit identifiers with a gap at 5; casting an unlisted number
 * such as 5 still compiles and runs.
 */
using System.Runtime.CompilerServices;

#pragma warning disable IDE1006

namespace FenraVex.Sdk.Windows {
    internal enum IdSetH : ushort {
        Value3 = 3,
        Value4 = 4,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
        Value10 = 10,
        Value11 = 11,
        Value12 = 12,
        Value13 = 13,
        Value14 = 14,
    }
}
