namespace CalroZo.Sdk.Lotro
{
    /// <summary>The game service a plugin for the other game receives; it adds nothing to the common one.</summary>
    public interface ILotroGameDataProvider : IGameDataProvider
    {
    }
}
