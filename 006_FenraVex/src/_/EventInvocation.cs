/*
 * Holds one handler with its captured arguments, its kind and the owning plugin's id, so it can be
 * run later. Priority stays 0 until set through 줅(int). Sequence is stamped at construction from
 * the shared counter.
 */
using System;
using System.Threading.Tasks;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using 죮;

namespace 죁;

/// <summary> 등록된 핸들러 하나와 그 인자를 묶은 이벤트 호출. </summary>
internal class EventInvocation<NameType1, NameType2> : 줅.IEventInvocation
{
    public string 죮() => pluginName;
    private Func<NameType1, NameType2, Task> handler;
    private readonly NameType1 param1;
    private readonly NameType2 param2;
    private string pluginName;
    private int priority;
    private long sequence;
    private 줅.PluginEventKind kind;

    public EventInvocation(
        string in_pluginName,
        줅.PluginEventKind in_kind,
        NameType1 in_param1,
        NameType2 in_param2,
        Func<NameType1, NameType2, Task> in_handler)
    {
        pluginName = in_pluginName;
        줅(in_kind);
        param1 = in_param1;
        param2 = in_param2;
        handler = in_handler;

        // Post-increments the shared counter. If zc is 7, this invocation gets 7 and the next one
        // built gets 8.
        줅(InvocationSequence.zc++);
    }

    public int 죗() => priority;
    public void 줅(int a) => priority = a;
    public long 줅() => sequence;
    public void 줅(long a) => sequence = a;
    [global::System.Runtime.CompilerServices.SpecialName]
    public 줅.PluginEventKind 죛() => kind;
    private void 줅(줅.PluginEventKind a) => kind = a;

    /// <summary>
    /// Awaits the handler with the stored arguments. A null handler finishes at once.
    /// ConfigureAwait(false) lets the continuation run without the caller's context.
    /// </summary>
    public async Task 죭()
    {
        if (handler != null)
            await handler(
                param1,
                param2)
                .ConfigureAwait(false);
    }
}
