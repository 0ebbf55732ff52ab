/*
 * Holds the typed message pipeline and the world library it depends on, each built lazily on first
 * access. The library comes from OverrideLibrary or from client_gamelogic.dat one folder above the
 * process folder. If loading fails, it stays null and a warning is logged. The pipeline combines a
 * dispatcher and a decoder, both built from a registry, with a handler set, and Dispatch hands
 * each message to it. Reset clears both so that the next access rebuilds them.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using log4net;
using CalroZo.Sdk;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Dat;

namespace 죗;

internal static class WslTypedRuntime
{
    private static readonly ILog Log = LogManager.GetLogger("WslTypedRuntime");
    private static 좷? pipeline;
    private static WorldLibrary? library;
    private static bool libraryResolved;

    public static WorldLibrary? OverrideLibrary { get; set; }

    public static WorldLibrary? Library
    {
        get
        {
            // libraryResolved is set even when loading returns null, so a failed load is not
            // retried until Reset; OverrideLibrary only matters before the first resolution.
            if (!libraryResolved) { library = OverrideLibrary ?? LoadLibrary(); libraryResolved = true; }
            return library;
        }
    }

    public static 좷 Pipeline => pipeline ??= CreatePipeline();
    public static void EnsureCreated() { _ = Pipeline; }
    public static void Reset() { pipeline = null; library = null; libraryResolved = false; }

    public static void Dispatch(object message)
    {
        var current = Pipeline;
        current.줅().줅(message);
    }

    static 좷 CreatePipeline()
    {
        var registry = global::줅.좢.줅(typeof(줅).Assembly);

        var dispatcher = new 줐(registry);

        var worldLibrary = Library;
        // Without a library, the resolver always answers null.
        Func<ushort, ushort, ulong?> resolver = worldLibrary != null ? new global::줅.죴(worldLibrary).줅 : static (ushort _, ushort _) => (ulong?)null;
        var decoder = new global::줅.죦(registry, false, resolver);
        var handlers = new global::줅.좜();
        global::줅.죿.줅(handlers, typeof(줅).Assembly);

        Log.Warn($"Typed WSL pipeline ready: {registry.줅()} decoders, {handlers.줅()} handler type(s); " +
            $"WLib {(worldLibrary != null ? "loaded" : "NOT loaded — ALL messages will be dropped")}.");

        return new 좷(dispatcher, decoder, handlers);
    }

    static WorldLibrary? LoadLibrary()
    {
        try
        {
            // The data file is looked for in the parent of the running process's folder.
            var gameRoot = Path.GetFullPath(Path.Combine(Extensions.GetProcessFolder(Process.GetCurrentProcess()), ".."));
            var path = Path.Combine(gameRoot, "client_gamelogic.dat");

            IDatFile dat = DatFactory.LoadDatFile(path);
            // The data file is disposed once the library is loaded from it, whether loading
            // succeeds or throws.
            try { return WorldLibrary.Load(dat, 0x5600_0000u); }
            finally { (dat as IDisposable)?.Dispose(); }
        }
        catch (Exception ex)
        {
            // Any failure, including a missing file, is logged and turned into a null library.
            Log.Warn("Could not load client_gamelogic.dat for WSL drift checking; typed path disabled.", ex);
            return null;
        }
    }
}
