using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using log4net;

namespace FenraVex.TCPInterface.Session.MessageHandler
{
    /// <summary>
    /// The handler objects FenraVexRegistrar creates ([Handler] / [FenraVex] classes). Each of their marked
    /// one-argument methods is bound to the record type it takes: a decoded record reaches every method
    /// whose parameter type it is assignable to, in the order the handlers were added.
    /// </summary>
    internal sealed class FenraVexRegistry
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(FenraVexRegistry));

        private readonly List<(Type Parameter, object Target, MethodInfo Method)> _methods = new();
        private readonly ConcurrentDictionary<Type, (object Target, MethodInfo Method)[]> _byRecord = new();

        public int Count { get; private set; }

        public void Add(object instance)
        {
            Count++;
            foreach (MethodInfo method in instance.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (parameters.Length == 1 && method.IsDefined(typeof(FenraVexAttribute), false))
                    _methods.Add((parameters[0].ParameterType, instance, method));
            }
            _byRecord.Clear();
        }

        /// <summary>Runs the handlers bound to the record's type; returns how many ran.</summary>
        public int Dispatch(object record)
        {
            var targets = _byRecord.GetOrAdd(record.GetType(),
                type => _methods.Where(m => m.Parameter.IsAssignableFrom(type)).Select(m => (m.Target, m.Method)).ToArray());
            foreach (var (target, method) in targets)
            {
                try
                {
                    method.Invoke(target, new[] { record });
                }
                catch (TargetInvocationException e)
                {
                    Log.Error($"{target.GetType().Name}.{method.Name}({record.GetType().Name}) failed", e.InnerException);
                }
            }
            return targets.Length;
        }
    }
}
