/*
 * Gives a plugin four trade event registrars. Opened carries a ulong and a string, changed an int,
 * and completed and closed a ulong each. Each registrar is bound to the plugin and its own event
 * kind. The SDK interface properties and the hub-facing methods return the same constructor-made
 * instances, so handlers added through OnOpened and the others are the ones the hub turns into
 * invocations.
 */
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using 죮;

namespace 줅;

/// <summary> 거래 이벤트 묶음 — CalroZo.Sdk.Ddo.ITradeEventProvider 구현. </summary>
internal sealed class TradeEventProvider : ITradeEventProvider
{
    private readonly EventRegistrar<ulong, string> opened;
    private readonly EventRegistrar<int> changed;
    private readonly EventRegistrar<ulong> completed;
    private readonly EventRegistrar<ulong> closed;

    /// <summary>
    /// Each registrar is created once here and never replaced, so references handed out stay valid
    /// for the provider's lifetime.
    /// </summary>
    public TradeEventProvider(IPlugin in_plugin)
    {
        opened = new EventRegistrar<ulong, string>(in_plugin, PluginEventKind.죪);
        changed = new EventRegistrar<int>(in_plugin, PluginEventKind.좩);
        completed = new EventRegistrar<ulong>(in_plugin, PluginEventKind.죜);
        closed = new EventRegistrar<ulong>(in_plugin, PluginEventKind.좺);
    }

    /// <summary>
    /// Returns the stored instance rather than a new one, so repeated reads share handlers.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public EventRegistrar<ulong, string> Opened() => opened;
    
    IEventRegistrar<ulong, string> ITradeEventProvider.OnOpened {
        get => Opened();
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public EventRegistrar<int> Changed() => changed;
    
    IEventRegistrar<int> ITradeEventProvider.OnChanged => Changed();

    [global::System.Runtime.CompilerServices.SpecialName]
    public EventRegistrar<ulong> Completed() => completed;
    
    IEventRegistrar<ulong> ITradeEventProvider.OnCompleted => Completed();

    [global::System.Runtime.CompilerServices.SpecialName]
    public EventRegistrar<ulong> Closed() => closed;
    
    IEventRegistrar<ulong> ITradeEventProvider.OnClosed => Closed();

    // The registrars under the names the event hub calls.
    public EventRegistrar<ulong, string> 줅() => opened;
    public EventRegistrar<int> 죮() => changed;
    public EventRegistrar<ulong> 죭() => completed;
    public EventRegistrar<ulong> 줐() => closed;
}
