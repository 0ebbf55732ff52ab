/*
 * Ids of the game's UI windows, by the hash the client gives each window. Only the id a file of the
 * project holds is listed (the shortcut bar; InputCoordinator redirects the same hash).
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    internal enum UIElementID : uint
    {
        ShortcutsBar = 0x10000CDD
    }
}
