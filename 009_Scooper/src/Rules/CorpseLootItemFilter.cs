/*
 * Reports an item as a bindable reward only when byte property 268_442_427 equals exactly 1. A
 * null collection reads as false.
 */
using CalroZo.Sdk.Properties;

namespace Scooper.Rules;

/// <summary>
/// Recognizes bindable reward items from their property collection.
/// </summary>
internal static class CorpseLootItemFilter
{
    internal static bool IsBindableReward( IPropertyCollection? props )
    {
        return props?.GetBytePropertyValue( 268_442_427 ) == 1;
    }
}
