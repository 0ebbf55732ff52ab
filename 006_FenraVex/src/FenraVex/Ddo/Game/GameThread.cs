/*
 * The game thread is the thread that runs the client frame (ShareManager.Pump), and with it the
 * plugins' per-frame calls. Work posted from other threads runs there at the start of the next
 * frame; callers wait on the returned task with a timeout.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenraVex.Ddo.Native;

namespace FenraVex.Ddo.Game;

internal static class GameThread
{
    private static int _threadId = -1;

    private static readonly ConcurrentQueue<(Action Work, TaskCompletionSource Done)> Pending = new();

    public static bool IsCurrent => Volatile.Read(ref _threadId) == Environment.CurrentManagedThreadId;

    public static Task Post(Action work)
    {
        var done = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        Pending.Enqueue((work, done));
        return done.Task;
    }

    /// <summary>Called at the start of each frame: the calling thread is the game thread, and the posted work runs.</summary>
    public static void RunFrame()
    {
        Volatile.Write(ref _threadId, Environment.CurrentManagedThreadId);
        while (Pending.TryDequeue(out var item))
        {
            try
            {
                item.Work();
                item.Done.SetResult();
            }
            catch (Exception ex)
            {
                item.Done.SetException(ex);
            }
        }
    }
}

internal static class GameUtil
{
    public static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(2);

    public static bool Wait(Task task, TimeSpan timeout)
    {
        try
        {
            return task.Wait(timeout);
        }
        catch (AggregateException)
        {
            return false;
        }
    }

    public static bool HasProperties(NativeEntity entity, uint[] propertyIds)
    {
        return entity != null && propertyIds.All(id => entity.GetProperty(id) != null);
    }
}
