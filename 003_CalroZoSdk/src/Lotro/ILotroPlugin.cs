/*
 * Extends IPlugin with a setup call that passes a game data provider and a folder.
 */
namespace CalroZo.Sdk.Lotro
{
    public interface ILotroPlugin : IPlugin
    {
        void Initialize(ILotroGameDataProvider gameDataProvider, string folder);
    }
}
