/*
 * Turns equipment container slots into display labels, plus one fixed numeric constant. Cosmetic
 * armor, helmet and cloak reuse their enum names, several slots get hand-written labels, one slot
 * has no label, and the rest fall back to the enum name.
 */
using CalroZo.Sdk.Ddo.Enums;

namespace CalroZo.Sdk.Helpers {
    public static class ContainerSlotHelper {
        public static string GetDescription(this ContainerSlot ContainerSlot) {

            switch (ContainerSlot) {
                case ContainerSlot.Cosmetic_Armor:
                case ContainerSlot.Cosmetic_Helmet:
                case ContainerSlot.Cosmetic_Cloak:
                    // The underscore prefix becomes a space, so Cosmetic_Helmet gives "Cosmetic
                    // Helmet".
                    return ContainerSlot.ToString().Replace("Cosmetic_", "Cosmetic ");
                case ContainerSlot.Finger1:
                    return "Ring 1";
                case ContainerSlot.Finger2:
                    return "Ring 2";
                case ContainerSlot.Weapon1:
                    return "Left Hand";
                case ContainerSlot.Weapon2:
                    return "Right Hand";
                case ContainerSlot.Runearm:
                    return "Ethereal Armor";
                case ContainerSlot.Cosmetic_Weapon1:
                    return "Cosmetic Left Hand";
                case ContainerSlot.Cosmetic_Weapon2:
                    return "Cosmetic Right Hand";
                case ContainerSlot.PetEquipment:
                    // Callers must cope with a null label for pet equipment.
                    return null;
            }
            // Any slot not listed above, including undefined values, returns ToString() unchanged.
            return ContainerSlot.ToString();
        }

        public static uint VisibleValues => 67108863;
    }
}
