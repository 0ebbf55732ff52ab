/*
 * The client's property master, loaded once from the game's .dat files (NativeProvider.LoadData)
 * and read by every class that turns ids into property collections or names.
 */
using CalroZo.Sdk.Properties;

namespace 죮;

internal static class PropertyMasterHolder
{
    private static volatile IPropertyMaster _master;

    public static void 줅(IPropertyMaster master) => _master = master;

    public static IPropertyMaster 줅() => _master;

    /// <summary>The property's name, or its id in hex while no master is loaded.</summary>
    public static string 줅(uint propertyId) => _master?.GetSafePropertyName(propertyId) ?? $"0x{propertyId:X8}";
}
