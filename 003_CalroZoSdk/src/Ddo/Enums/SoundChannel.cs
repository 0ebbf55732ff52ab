/*
 * Maps sound channels to fixed uint codes 1 through 8, each labelled by a Description attribute
 * whose text repeats the member name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x230002B1)]
    public enum SoundChannel : uint
    {
        /// <summary>
        /// No member uses 0, so default(SoundChannel) is an unnamed value and Enum.IsDefined
        /// returns false for it.
        /// </summary>
        [Description("SFX")]
        SFX = 0x00000001,
        [Description("Music")]
        Music = 0x00000002,
        [Description("UI")]
        UI = 0x00000003,
        [Description("DMText")]
        DMText = 0x00000004,
        [Description("Combat")]
        Combat = 0x00000005,
        [Description("Ambient")]
        Ambient = 0x00000006,
        [Description("DMTextQueued")]
        DMTextQueued = 0x00000007,
        [Description("Sentient")]
        Sentient = 0x00000008,
    }
}
