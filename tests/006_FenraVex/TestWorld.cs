using System;
using System.Reflection;
using System.Threading.Tasks;
using CalroZo.Sdk.Ddo;

namespace FenraVex.Tests
{
    /// <summary>
    /// Test helper: a game data provider that answers the two things the host's jobs ask of the game here (who is
    /// logged in, print a chat line into the host's queue) and nothing else.
    /// </summary>
    public class TestWorld : DispatchProxy
    {
        public ulong? CharacterId { get; set; } = 42;

        public static IDdoGameDataProvider Create(ulong? characterId = 42)
        {
            IDdoGameDataProvider world = Create<IDdoGameDataProvider, TestWorld>();
            ((TestWorld)(object)world).CharacterId = characterId;
            return world;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            switch (targetMethod.Name)
            {
                case nameof(IDdoGameDataProvider.GetCurrentCharacterId):
                    return CharacterId;
                case nameof(IDdoGameDataProvider.Print):
                    return 죭.ChatPrintQueue.TryEnqueue((uint?)args[1] ?? 4u, (string)args[0]);
                default:
                    throw new NotSupportedException(targetMethod.Name);
            }
        }
    }
}
