using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using 죮;

namespace 줅;

/// <summary> 거래 이벤트 묶음 — CalroZo.Sdk.Ddo.ITradeEventProvider 구현. </summary>
internal sealed class TradeEventProvider : ITradeEventProvider
{
    /// <summary>
    /// Opened carries two values, so it uses the two-argument registrar; the other events carry one
    /// value through 줔.
    /// </summary>
    private readonly EventRegistrar<ulong, string> opened;
    private readonly 줔<int> changed;
    private readonly 줔<ulong> completed;
    private readonly 줔<ulong> closed;

    public TradeEventProvider(IPlugin in_plugin)
    {
        // Each registrar gets its own kind, which is copied onto every invocation it creates.
        opened = new EventRegistrar<ulong, string>(in_plugin, 죆.죪);
        changed = new 줔<int>(in_plugin, 죆.좩);
        completed = new 줔<ulong>(in_plugin, 죆.죜);
        closed = new 줔<ulong>(in_plugin, 죆.좺);
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public EventRegistrar<ulong, string> Opened() => opened;
    
    /// <summary>
    /// The explicit interface members return the same registrar instances as the public accessors,
    /// so handlers added through either route land in one list.
    /// </summary>
    IEventRegistrar<ulong, string> ITradeEventProvider.OnOpened {
        get => Opened();
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public 줔<int> Changed() => changed;
    
    IEventRegistrar<int> ITradeEventProvider.OnChanged => Changed();

    [global::System.Runtime.CompilerServices.SpecialName]
    public 줔<ulong> Completed() => completed;
    
    IEventRegistrar<ulong> ITradeEventProvider.OnCompleted => Completed();

    [global::System.Runtime.CompilerServices.SpecialName]
    public 줔<ulong> Closed() => closed;
    
    IEventRegistrar<ulong> ITradeEventProvider.OnClosed => Closed();

    // The registrars under the names the event hub calls.
    public EventRegistrar<ulong, string> 줅() => opened;
    public 줔<int> 죮() => changed;
    public 줔<ulong> 죭() => completed;
    public 줔<ulong> 줐() => closed;
}
