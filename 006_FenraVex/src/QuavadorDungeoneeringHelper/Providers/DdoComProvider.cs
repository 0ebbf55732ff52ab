/*
 * Reads values through a pointer chain that starts at 죩.죮(). Its 죟 address is resolved by 죑.죛 and
 * size-checked with 죑.줅 before any field is read. BillingProperties caches its collection in a
 * static field and rebuilds it only when forced or when the cache is empty. The string getters
 * read fresh on every call, while GetAccountArgument reads the command line instead.
 */
using System;
using QuavadorDungeoneeringHelper;

namespace QuavadorDungeoneeringHelper.Providers;

internal class DdoComProvider {
    private static global::죮.NativePropertyCollection? _billing;
    private static ulong _cacheIteration;

    /// <summary>
    /// If any step of the chain fails, the previous cached collection is returned, which may be
    /// null. The cache is not cleared.
    /// </summary>
    public static unsafe global::죮.NativePropertyCollection? BillingProperties(bool force = false) {
        if (force || _billing == null) {
            if (죩.죮() is not { } t || t.죟 == nuint.Zero) {
                return _billing;
            }

            var p0 = (global::죛.좫*)죑.죛((nint)t.죟);
            if (p0 == null || !죑.줅((nint)p0, sizeof(global::죛.좫))) {
                return _billing;
            }

            global::죛.좞* data = (*p0).diu;
            if (data == null || !죑.줅((nint)data, sizeof(global::죛.좞))) {
                return _billing;
            }

            var value = new global::죮.NativePropertyCollection("Billing Properties");
            // _cacheIteration is passed as it is; nothing in this class changes it.
            value.줅((*data).죗, _cacheIteration);
            _billing = value;
        }

        return _billing;
    }

    public static unsafe string? GetServerVersion() {
        if (죩.죮() is not { } t || t.죟 == nuint.Zero) {
            return null;
        }

        var p0 = (global::죛.좫*)죑.죛((nint)t.죟);
        if (p0 == null || !죑.줅((nint)p0, sizeof(global::죛.좫))) {
            return null;
        }

        return 죗.fv((*p0).죁);
    }

    /// <summary>
    /// Returns the argument after the first "-a" that matches exactly and case-sensitively. A
    /// trailing "-a" with nothing after it is skipped, and the method then returns null.
    /// </summary>
    public static string? GetAccountArgument() {
        string[] args = Environment.GetCommandLineArgs();
        for (int i = 0; i < args.Length; i++) {
            if (args[i] == "-a" && i + 1 < args.Length) {
                return args[i + 1];
            }
        }

        return null;
    }

    public static unsafe string? GetUserPreferencesFile() {
        if (죩.죮() is not { } t || t.죟 == nuint.Zero) {
            return null;
        }

        var p0 = (global::죛.좫*)죑.죛((nint)t.죟);
        if (p0 == null || !죑.줅((nint)p0, sizeof(global::죛.좫))) {
            return null;
        }

        Console.WriteLine($"GetUserPreferencesFile 0x{(*p0).줅:X16}");

        return 죗.줅((*p0).줅);
    }
}
