using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using log4net;

namespace FenraVex.State
{
    /// <summary>
    /// The IDdoEventProvider events the game-message handlers raise, under the provider's member names.
    /// A plugin's event provider hands these registrars out (or adds a handler that forwards to its own);
    /// Raise runs every handler with the argument.
    /// </summary>
    internal static class PluginEvents
    {
        public static readonly HostEvent<HotbarChangeArgs> OnHotbarChange = new(nameof(OnHotbarChange));
        public static readonly HostEvent<ulong> OnSelectObject = new(nameof(OnSelectObject));
        public static readonly HostEvent<string> OnWorldNameReceived = new(nameof(OnWorldNameReceived));
        public static readonly HostEvent OnLogout = new(nameof(OnLogout));
    }

    internal sealed class HostEvent<T> : IEventRegistrar<T>
    {
        private readonly string _name;
        private readonly List<Func<T, Task>> _handlers = new();

        public HostEvent(string name)
        {
            _name = name;
        }

        public void AddHandler(Func<T, Task> callback)
        {
            lock (_handlers)
                _handlers.Add(callback);
        }


        public void Raise(T argument)
        {
            Func<T, Task>[] handlers;
            lock (_handlers)
                handlers = _handlers.ToArray();
            foreach (var handler in handlers)
                HostEvent.Observe(_name, () => handler(argument));
        }
    }

    internal sealed class HostEvent : IEventRegistrar
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(HostEvent));
        private readonly string _name;
        private readonly List<Func<Task>> _handlers = new();

        public HostEvent(string name)
        {
            _name = name;
        }

        public void AddHandler(Func<Task> callback)
        {
            lock (_handlers)
                _handlers.Add(callback);
        }


        public void Raise()
        {
            Func<Task>[] handlers;
            lock (_handlers)
                handlers = _handlers.ToArray();
            foreach (var handler in handlers)
                Observe(_name, handler);
        }

        /// <summary>Starts a handler; a failure, at once or later, is logged against the event and does not stop the others.</summary>
        internal static void Observe(string name, Func<Task> run)
        {
            try
            {
                run().ContinueWith(t => Log.Error($"{name} handler failed", t.Exception?.GetBaseException()), TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception e)
            {
                Log.Error($"{name} handler failed", e);
            }
        }
    }
}
