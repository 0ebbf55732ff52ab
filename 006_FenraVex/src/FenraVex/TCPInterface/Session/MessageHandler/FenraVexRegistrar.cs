using System;
using System.Reflection;

namespace FenraVex.TCPInterface.Session.MessageHandler;

static class FenraVexRegistrar
{
    /// <summary>Creates every concrete class marked with <see cref="FenraVexAttribute"/> and adds it to the registry.</summary>
    public static void Register(FenraVexRegistry registry, Assembly assembly)
    {
        foreach (Type type in assembly.GetTypes())
        {
            if (type.IsClass && !type.IsAbstract && type.IsDefined(typeof(FenraVexAttribute), false))
            {
                object instance = Activator.CreateInstance(type, true);
                registry.Add(instance);
            }
        }
    }
}
