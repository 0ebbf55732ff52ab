/*
 * Classifies entities and raw 64-bit entity ids by a kind byte, read as byte 7 of
 * BitConverter.GetBytes. On little-endian machines that is the most significant byte of the id.
 * The ulong overloads test only that byte. The NPC and monster checks on an IEntity also read enum
 * property 287 and compare its value with fixed faction constants, so one entity can pass at most
 * one of the two.
 */
using System;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Helpers {
    public static class EntityExtensions {
        /// <summary>
        /// This property id is fetched from the entity, and its UInt32Value is matched against the
        /// faction constants below.
        /// </summary>
        private const uint EnemyTeamProperty = 287;
        private const uint EnemyForPlayersFaction = 131151;
        private const uint GoodPlayersFaction = 79;
        private const uint EnemyForPlayers2Faction = 196687;
        private const uint MonsterFaction = 65615;

        /// <summary>
        /// Returns false for null, for a kind byte other than 3, or for a missing or non-enum team
        /// property.
        /// </summary>
        public static bool IsNpc(this IEntity entity) {
            if (entity == null)
                return false;
            // For example, an id whose top byte is 3 passes this check on a little-endian machine,
            // whatever its lower 56 bits are.
            uint species = BitConverter.GetBytes(entity.InstanceId)[7];
            if (species != 3)
                return false;
            // The `as` cast yields null both when the property is absent and when it is some other
            // property type, and both cases end as false.
            IEnumProperty enemyTeam = entity.GetProperty(EnemyTeamProperty) as IEnumProperty;
            if (enemyTeam == null)
                return false;
            // Any one of the three listed faction values counts as an NPC.
            if (enemyTeam.UInt32Value == EnemyForPlayersFaction ||
                enemyTeam.UInt32Value == GoodPlayersFaction ||
                enemyTeam.UInt32Value == EnemyForPlayers2Faction)
                return true;
            return false;
        }

        /// <summary>
        /// Same kind-byte and property checks as IsNpc, but only MonsterFaction qualifies.
        /// </summary>
        public static bool IsMonster(this IEntity entity) {
            if (entity == null)
                return false;
            uint species = BitConverter.GetBytes(entity.InstanceId)[7];
            if (species != 3)
                return false;
            IEnumProperty enemyTeam = entity.GetProperty(EnemyTeamProperty) as IEnumProperty;
            if (enemyTeam == null)
                return false;
            if (enemyTeam.UInt32Value == MonsterFaction)
                return true;
            return false;
        }
        /// <summary>
        /// Players are recognized from the kind byte alone (2); no property is read.
        /// </summary>
        public static bool IsPlayer(this IEntity entity) {
            if (entity == null)
                return false;
            uint species = BitConverter.GetBytes(entity.InstanceId)[7];
            if (species != 2)
                return false;
            return true;
        }

        /// <summary>
        /// Same test as the IEntity overload, for callers that hold only the id.
        /// </summary>
        public static bool IsPlayer(this ulong entityId) {
            uint species = BitConverter.GetBytes(entityId)[7];
            if (species != 2)
                return false;
            return true;
        }

        public static bool IsEffect(this ulong entityId) {
            uint species = BitConverter.GetBytes(entityId)[7];
            if (species != 1)
                return false;
            return true;
        }

        public static bool IsScenery(this ulong entityId) {
            uint species = BitConverter.GetBytes(entityId)[7];
            if (species != 5)
                return false;
            return true;
        }

        /// <summary>
        /// Kind byte 129 has its high bit set, so it cannot equal any of the other kind values
        /// tested here.
        /// </summary>
        public static bool IsClientTemporary(this ulong entityId) {
            uint species = BitConverter.GetBytes(entityId)[7];
            if (species != 129)
                return false;
            return true;
        }
    }
}
