/*
 * The game side of the host (see Program): the Ddo layer's action queue is what the native bridge
 * drains with GetCommand, and each client frame pumps the Ddo layer's listeners. Created with the
 * client's memory (IDdoClientMemory) and the game data provider the plugins get, whose Party,
 * Guild, Friends, Trade and Quest are the Ddo layer's providers.
 */
using CalroZo.Sdk.Ddo;
using FenraVex.Core;
using FenraVex.Ddo.Sync;

namespace FenraVex.Ddo.Game;

internal class DdoClientHost : Program
{
    public DdoClientHost(IDdoGameDataProvider gameData, IDdoClientMemory memory) : base(gameData)
    {
        DdoClient.Memory = memory;
    }

    public override ulong GetCommand() => DdoClient.Dequeue();

    public override void GameLoop() => ShareManager.Instance.Pump();
}
