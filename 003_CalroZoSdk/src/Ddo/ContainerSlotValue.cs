using System;
using System.Numerics;
using CalroZo.Sdk;

namespace CalroZo.Sdk.Ddo
{
    /// <summary>
    /// Encodes and decodes container slot values.
    /// The top two bits mark the value as a backpack or an equipment slot; the low 30 bits hold
    /// the backpack index or a single bit for the equipment slot.
    /// </summary>
    public static class ContainerSlotValue
    {
        /// <summary>Flag that marks a backpack slot.</summary>
        public const uint BackpackFlag = 0x_8000_0000;
        /// <summary>Flag that marks an equipment slot.</summary>
        public const uint EquipmentFlag = 0x_4000_0000;

        private const uint TypeMask = 0xC000_0000u;
        private const uint PayloadMask = 0x3FFF_FFFFu;

        /// <summary>
        /// Creates a value for a backpack slot.
        /// </summary>
        /// <param name="index">A zero-based backpack index.</param>
        public static uint FromBackpackIndex(uint index)
        {
            // The index must fit in the low 30 bits; 0x3FFFFFFF is the largest allowed value.
            if (index > PayloadMask)
            {
                throw new ArgumentOutOfRangeException(f.bs.콧콘());
            }
            return BackpackFlag | index;
        }

        /// <summary>
        /// Creates a value for an equipped slot.
        /// </summary>
        /// <param name="containerSlot">One-based slot, from 1 to 30.</param>
        public static uint FromEquipment(uint containerSlot)
        {
            if (containerSlot < 1 || containerSlot > 30)
            {
                throw new ArgumentOutOfRangeException(f.bs.콧켄());
            }
            // One bit per slot. For example, slot 3 gives 0x40000000 | 0b100 = 0x40000004.
            return EquipmentFlag | ((uint)1 << (int)(containerSlot - 1));
        }

        /// <summary>
        /// Decodes a backpack source, returning false for an equipment value.
        /// </summary>
        public static bool TryGetBackpackIndex(uint value, out uint index)
        {
            // index is filled even when the function returns false, so read it only on success.
            index = value & PayloadMask;
            // Both top bits set (0xC0000000) count as neither type and return false.
            return (value & TypeMask) == BackpackFlag;
        }

        /// <summary>
        /// Decodes an equipped source, returning false for a backpack value or
        /// corrupt equipment payload.
        /// </summary>
        public static bool TryGetEquipment(uint value, out uint containerSlot)
        {
            containerSlot = 0;
            if ((value & TypeMask) != EquipmentFlag)
            {
                return false;
            }

            var payload = value & PayloadMask;
            // The payload must hold exactly one set bit; zero or several bits count as corrupt.
            if (payload == 0 || (payload & (payload - 1)) != 0)
            {
                return false;
            }

            // Inverse of FromEquipment. For example, payload 0x4 has two trailing zeros, giving
            // slot 3.
            containerSlot = (uint)BitOperations.TrailingZeroCount(payload) + 1;
            return true;
        }
    }
}
