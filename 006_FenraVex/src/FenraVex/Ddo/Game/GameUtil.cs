/* Checks the Ddo layer shares; the game thread itself is DispatcherHost (src/_/RectangleScanner.cs). */
using System.Linq;
using FenraVex.Ddo.Native;

namespace FenraVex.Ddo.Game;

internal static class GameUtil
{
    public static bool HasProperties(NativeEntity entity, uint[] propertyIds)
    {
        return entity != null && propertyIds.All(id => entity.GetProperty(id) != null);
    }
}
