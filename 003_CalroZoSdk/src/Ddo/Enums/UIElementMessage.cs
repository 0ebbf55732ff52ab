/*
 * Maps UI element message names to fixed unsigned 32-bit codes. Each member carries a Description
 * string identical to its own name, so the text label and the member name stay in step.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums
{
    [CalroZo.Sdk.Properties.EnumSource(587202668)]
    public enum UIElementMessage : uint
    {
        /// <summary>
        /// The codes are explicit and leave gaps, for example 268435460 then 268435465, so new
        /// members must not shift existing values.
        /// </summary>
        [Description("intro_stop")] intro_stop = 268435458,
        [Description("play")] play = 268435459,
        [Description("epilogue_stop")] epilogue_stop = 268435460,
        [Description("AppearanceUI_selection_changed")] AppearanceUI_selection_changed = 268435465,
        [Description("AppearanceUI_selection_cycleforward")] AppearanceUI_selection_cycleforward = 268435466,
        [Description("AppearanceUI_selection_cycleback")] AppearanceUI_selection_cycleback = 268435467,
        [Description("AbilityBuy_increase_changed")] AbilityBuy_increase_changed = 268435468,
        [Description("progress_stop")] progress_stop = 268435469,
        [Description("Billboard_ShowText_Done")] Billboard_ShowText_Done = 268435470,
        /// <summary>
        /// RemoveFeat takes the lower code here, but the spell pair reverses that order, so match
        /// these by value.
        /// </summary>
        [Description("FeatMarkerList_RemoveFeat")] FeatMarkerList_RemoveFeat = 268435474,
        [Description("FeatMarkerList_AddFeat")] FeatMarkerList_AddFeat = 268435475,
        [Description("SpellMarkerList_AddSpell")] SpellMarkerList_AddSpell = 268435478,
        [Description("SpellMarkerList_RemoveSpell")] SpellMarkerList_RemoveSpell = 268435479,
        [Description("ActionDisplay_SizeChanged")] ActionDisplay_SizeChanged = 268435482,
    }
}
