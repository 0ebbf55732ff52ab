/*
 * The game side of the host (see Program): NativeProvider, the game data provider the plugins get,
 * serves every entry point of the client's bridge from its own queues and handlers: actions
 * (GetCommand, shared with the Ddo layer's providers), UI events (GetInput), examine requests,
 * hotbar writes, window messages and input actions, game messages (through its message hook to
 * the dispatcher) and the world-draw batches. Each client frame runs NativeProvider's frame work
 * and pumps the Ddo layer's listeners. The client's memory (IDdoClientMemory) is read by both: in
 * the client it is NativeProvider itself, under the stand-in its world and memory files.
 */
using CalroZo.Sdk.Ddo;
using FenraVex.Core;
using FenraVex.Ddo.Sync;
using 줅;

namespace FenraVex.Ddo.Game;

internal class DdoClientHost : Program
{
    private readonly NativeProvider provider;

    public DdoClientHost(NativeProvider provider, IDdoClientMemory memory) : base(provider)
    {
        this.provider = provider;
        DdoClient.Memory = memory;
    }

    public override ulong GetCommand() => provider.DequeueAction();

    public override ulong GetExamineRequest() => provider.GetNextExamineRequest();

    public override ulong GetInput() => provider.DequeueUiEvent();

    public override ulong GetHotbarRequest() => provider.GetNextHotbarWrite();

    public override void ReleasePointer(ulong pointer)
    {
        if (pointer != 0)
            provider.FreeQueuedItem(pointer);
    }

    public override void GameLoop()
    {
        provider.OnFrame();
        ShareManager.Instance.Pump();
    }

    public override unsafe void OnDeliverLocal(NativeEvent* message, long objectId) => provider.OnDeliver(message, objectId);

    public override unsafe void OnDeliverRemote(NativeEvent* message) => provider.OnDeliverRemote(message);

    public override void OnUserInput(uint action, uint state, long objectId) => provider.OnInputAction(action, state, objectId);

    public override void OnUseObject(long objectId) => provider.OnUseObject(objectId);

    public override void OnReceiveInput(uint message, ulong wParam, long lParam) => provider.OnWindowMessage(message, wParam, lParam);

    public override ulong GetWorldDrawGeometry() => provider.GetWorldDrawBatch();

    public override void SetWorldDrawStatus(int status) => provider.ReleaseWorldDrawBatch(status);
}
