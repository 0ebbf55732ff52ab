/*
 * Declares a contract for types that expose a read-only TimeSpan Duration.
 */
using System;
using System.Runtime.CompilerServices;

#pragma warning disable IDE1006

namespace FenraVex.Sdk.Windows {
    internal interface IDurationSource {
        TimeSpan Duration { get; }
    }
}
