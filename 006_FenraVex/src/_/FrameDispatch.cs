/*
 * The game-thread dispatcher (RectangleScanner.cs: Dispatcher, DispatcherHost) under the
 * names the entity and provider code call it by (죮.FrameDispatch), and its Invoke form for work with a result.
 */
namespace 죮
{
    internal static class FrameDispatch
    {
        /// <summary>The dispatcher the frame scheduler is built around.</summary>
        internal static Dispatcher 줅() => DispatcherHost.Instance;

        /// <summary>Runs the posted work; called once per frame on the game thread.</summary>
        internal static void 죮() => DispatcherHost.Pump();

        internal static bool 죗() => DispatcherHost.IsDispatcherThread;

        internal static Task 줅(Action action) => DispatcherHost.Invoke(action);

        internal static Task<T> 줅<T>(Func<T> func) => DispatcherHost.Invoke(func);
    }

    internal static class DispatcherResults
    {
        /// <summary>Like Invoke, handing back what the work returned.</summary>
        public static async Task<T> Invoke<T>(this Dispatcher dispatcher, Func<T> func)
        {
            T result = default;
            await dispatcher.Invoke(() => result = func()).ConfigureAwait(false);
            return result;
        }
    }
}
