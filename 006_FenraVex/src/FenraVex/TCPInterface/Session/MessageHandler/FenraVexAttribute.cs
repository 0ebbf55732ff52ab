/*
 * Marker attribute with no data. FenraVexRegistrar creates and registers each concrete class that
 * carries it.
 */
using System;
using System.Collections.Concurrent;
using CalroZo.Sdk;
using CalroZo.Sdk.Common;

namespace FenraVex.TCPInterface.Session.MessageHandler;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
class FenraVexAttribute : Attribute
{
    public FenraVexAttribute()
    {
    }
}
