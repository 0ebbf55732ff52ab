/*
 * Three-argument registrar: stores a plugin's handlers for one kind and turns them into
 * invocations when the hub supplies the three event arguments. The invocations carry the plugin's
 * id, the kind and those arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CalroZo.Sdk;
using CalroZo.Sdk.Events;
using 죁;
using FenraVex;

namespace 줅;

/// <summary> 공개 이벤트 등록을 중재한다. </summary>
internal class EventRegistrar<NameType1, NameType2, NameType3> : IEventRegistrar<NameType1, NameType2, NameType3>
{
    public PluginEventKind Kind() => kind;
    private PluginEventKind kind;

    private IPlugin plugin;

    private List<Func<NameType1, NameType2, NameType3, Task>> handlers = new();

    public EventRegistrar(IPlugin in_plugin, PluginEventKind in_kind)
    {
        plugin = in_plugin;
        kind = in_kind;
    }

    public void AddHandler(Func<NameType1, NameType2, NameType3, Task> in_handler) => handlers.Add(in_handler);

    public List<IEventInvocation> CreateInvocations(
        NameType1 in_param1,
        NameType2 in_param2,
        NameType3 in_param3)
    {
        // One invocation per stored handler, in add order, each sharing the same three arguments.
        // Duplicates are kept and an empty handler list gives an empty result. GetPluginId is
        // called once per handler.
        return handlers.Select(handler =>
                (IEventInvocation) new EventInvocation<NameType1, NameType2, NameType3>(
                    plugin.GetPluginId().ToString(),
                    kind,
                    in_param1,
                    in_param2,
                    in_param3,
                    handler))
            .ToList();
    }

    /// <summary>The form the event hub calls.</summary>
    public List<IEventInvocation> 줅(NameType1 in_param1, NameType2 in_param2, NameType3 in_param3) => CreateInvocations(in_param1, in_param2, in_param3);
}
