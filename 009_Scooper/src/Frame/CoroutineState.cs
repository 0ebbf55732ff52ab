/*
 * Lists the terminal and running states of a coroutine.
 */
namespace Scooper.Frame {
    internal enum CoroutineState {
        Running,
        Completed,
        TimedOut,
        Faulted
    }
}
