/*
 * Measures how far the player must reach for an item, and reads ownership and recipient flags from
 * game properties. Probe treats an item that has a located instance as lying on the ground.
 * Otherwise it resolves the owning container through the game data provider, classifies it as
 * reward container, open chest or other container, and measures to the container instead. A
 * missing position or an unresolved container gives float.MaxValue, which puts the item beyond any
 * range. The remaining members are standalone property readers used by rule matching and
 * classification.
 */
using Scooper.Assignment;
using Scooper.Configuration;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Properties;

#pragma warning disable SA1649

namespace Scooper.Rules;

/// <summary>
/// Resolves how far an item is from the player along the route its containment implies,
/// and classifies item ownership and containers.
/// </summary>
internal static class RouteProber
{
    /// <summary>
    /// Returns float.MaxValue instead of failing when either side lacks a position, so an item or
    /// player that cannot be placed fails every range comparison.
    /// </summary>
    internal static float ComputeMeters( ILocation? from, ILocation? to )
    {
        if ( from?.Position is null || to?.Position is null )
            return float.MaxValue;

        return RangeMatcher.DistanceMeters( from.LandblockX, from.LandblockY, from.Position.Value,
                                            to.LandblockX, to.LandblockY, to.Position.Value );
    }

    internal static RouteProbe Probe( IEntity player, IEntity item, Rule rule, RuleOptions ruleOptions,
                                      IDdoGameDataProvider entityResolver )
    {
        // UsablePickupRange is copied from the rule first so that every return path below carries
        // it.
        RouteProbe probe = new RouteProbe { UsablePickupRange = rule.UsablePickupRange };

        // A location whose instance id is zero counts as no world placement, and the item falls
        // through to container resolution.
        if ( item.Location is not null && item.Location.InstanceId != 0 )
        {
            probe.Kind = ContainmentKind.Ground;
            probe.DistanceMeters = ComputeMeters( player.Location, item.Location );
            // Reads float property 268_439_595 from the item. The result is null when the item has
            // no weenie properties or lacks that property.
            probe.ItemPropertyRangeWhenKnown = item.WeeniePropertyCollection?.GetFloatPropertyValue( 268_439_595 );
            probe.InContainer = false;

            return probe;
        }

        IEntity? container = ResolveOwningContainer( item, entityResolver, out ulong containerId );

        // An unresolved container, or one with no placed location, gives OtherContainer with
        // InContainer false and infinite distance, so range checks reject the item.
        if ( container is null || container.Location is null || container.Location.InstanceId == 0 )
        {
            probe.Kind = ContainmentKind.OtherContainer;
            probe.InContainer = false;
            probe.DistanceMeters = float.MaxValue;

            return probe;
        }

        probe.InContainer = true;
        probe.DistanceMeters = ComputeMeters( player.Location, container.Location );
        // For a contained item this property is read from the container, not from the item.
        probe.ItemPropertyRangeWhenKnown = container.WeeniePropertyCollection?.GetFloatPropertyValue( 268_439_595 );

        // The reward test runs before the personal-container test, so an id equal to both
        // RewardContainerId and PersonalContainerId is classified as RewardContainer. Zero ids in
        // the options never match.
        if ( container.WeenieId == 1_879_064_939u || IsPlayerRevenant( container ) ||
             (ruleOptions.RewardContainerId is { } rewardContainerId && rewardContainerId != 0 &&
              containerId == rewardContainerId) )
        {
            probe.Kind = ContainmentKind.RewardContainer;
        }
        else if ( ruleOptions.PersonalContainerId is { } personalContainerId && personalContainerId != 0 &&
                  containerId == personalContainerId )
        {
            probe.Kind = ContainmentKind.OpenChest;
        }
        else
        {
            probe.Kind = ContainmentKind.OtherContainer;
        }

        return probe;
    }

    /// <summary>
    /// Resolves the live container entity that owns <paramref name="item"/>.
    /// Prefers the explicit <see cref="IEntity.OwnerId"/>, then falls back to
    /// <see cref="IEntityExtensions.ContainerId"/>. Returns null if neither identifies
    /// a resolvable container.
    /// </summary>
    private static IEntity? ResolveOwningContainer( IEntity item, IDdoGameDataProvider entityResolver, out ulong candidateId )
    {
        candidateId = item.OwnerId ?? 0UL;

        if ( candidateId == 0 )
            candidateId = item.ContainerId();

        if ( candidateId == 0 )
            return null;

        // Blocks the calling thread until the asynchronous lookup completes, which keeps Probe
        // synchronous.
        return entityResolver.GetEntityAsync( candidateId ).GetAwaiter().GetResult();
    }

    /// <summary>
    /// True when bitfield property 1991 exists and has flag 26 set. Only the instance properties
    /// are consulted, not the combined collection.
    /// </summary>
    private static bool IsPlayerRevenant( IEntity container )
    {
        IBitFieldProperty? nodeState = container.InstanceProperties?.GetBitFieldProperty( 1991 );

        return nodeState is not null && nodeState.HasEnumFlag( 26 );
    }

    internal static EntityClassification Classify( IEntity entity, WeenieType? weenieType, bool inContainer,
                                                   string label = "" )
    {
        IPropertyCollection? props = entity.GetCombinedPropertyCollection();
        // A flag counts as set only when its byte equals exactly 1. Any other value, or a missing
        // property, reads as false.
        byte? ownerOnly = props?.GetBytePropertyValue( 268_437_754 );
        byte? personal = props?.GetBytePropertyValue( 268_439_175 );

        return new EntityClassification
               {
                   OwnerOnly = ownerOnly == 1,
                   Personal = personal == 1,
                   WeenieType = weenieType,
                   InContainer = inContainer,
                   IsCraftingStation = IsCraftingStation( entity ),
                   Label = label
               };
    }

    /// <summary>
    /// True when bitfield property 1991 in the combined properties is present, has a nonzero raw
    /// value and lacks flag 32. A bitfield with no flags set never counts.
    /// </summary>
    internal static bool IsCraftingStation( IEntity item )
    {
        IBitFieldProperty? nodeFlags = item.GetCombinedPropertyCollection()?.GetBitFieldProperty( 1991 );
        
        return nodeFlags is not null && nodeFlags.RawValue != 0 && nodeFlags.HasEnumFlag( 32 ) is false;
    }

    internal static long? GetRewardToken( IEntity? item )
    {
        IPropertyCollection? props = item?.GetCombinedPropertyCollection();

        if ( props is null )
            return null;

        // The 64-bit form of property 268_440_728 takes precedence. The 32-bit form is passed
        // through PropertyReader.FromPropertyIntValue only when no 64-bit value exists.
        if ( props.GetInt64PropertyValue( 268_440_728 ) is { } int64 )
            return int64;

        if ( props.GetInt32PropertyValue( 268_440_728 ) is { } int32 )
            return PropertyReader.FromPropertyIntValue( int32 );

        return null;
    }

    /// <summary>
    /// True when an item's loot state restricts it, or its properties name a recipient
    /// other than the player.
    /// </summary>
    internal static bool IsForOtherRecipient( IEntity item, ulong playerInstanceId )
    {
        IPropertyCollection? props = item.GetCombinedPropertyCollection();
        byte? lootState = props?.GetBytePropertyValue( 268_437_683 );
        bool ownerOnly = props?.GetBytePropertyValue( 268_437_754 ) == 1;
        bool personal = props?.GetBytePropertyValue( 268_439_175 ) == 1;

        // A restricting loot state, or an owner-only or personal flag, rejects the item before any
        // recipient id is compared.
        if ( RecipientRules.IsRestricted( lootState, ownerOnly, personal ) )
            return true;

        // Both the combined and the detailed property collections are checked, and a recipient
        // other than the player named in either one rejects the item.
        return RecipientRules.NamesOtherRecipient( item.GetCombinedPropertyCollection(), playerInstanceId ) ||
               RecipientRules.NamesOtherRecipient( item.DetailedProperties, playerInstanceId );
    }

    internal static bool IsOwnedContainer( IEntity item )
    {
        // Any nonzero byte counts as owned, unlike the exactly-1 tests elsewhere. A missing
        // detailed collection or property reads as not owned.
        return item.DetailedProperties?.GetBytePropertyValue( 268_438_588 ) is { } v && v != 0;
    }
}
