/*
 * The host's shared game data as the spell text renderers reach it.
 */
namespace FenraVex.Core
{
    internal static class Core
    {
        /// <summary>The property master NativeProvider loads from the game's data files.</summary>
        public static CalroZo.Sdk.Properties.IPropertyMaster PropertyMaster => global::죮.PropertyMasterHolder.줅();
    }
}
