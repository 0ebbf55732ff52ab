/*
 * Gives bone names fixed uint values that start at 268435457 and mostly rise by one, and each
 * Description text is spelled exactly like its member. The explicit numbers, not the declaration
 * order, set each value, so moving members changes nothing, but editing a number does. No member
 * is 0, so default(BoneType) and zero-filled data hold an unnamed value. The values 268435460,
 * 268435504 and 268435517 to 268435519 also have no name.
 */
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202603)]
public enum BoneType : uint
{
    /// <summary>
    /// Member names keep their mixed casing (eyes, neck, head, back and mouth are lowercase,
    /// RShoulder is not), and the Description strings copy it, so any lookup that matches names or
    /// descriptions with exact case must use these spellings.
    /// </summary>
    [System.ComponentModel.Description("eyes")]
    eyes = 268435457,

    [System.ComponentModel.Description("Rweaponholder")]
    Rweaponholder = 268435458,

    [System.ComponentModel.Description("Lweaponholder")]
    Lweaponholder = 268435459,

    /// <summary>
    /// Lowerback is 268435461 because 268435460 has no member; casting 268435460 gives a BoneType
    /// for which Enum.IsDefined returns false and which ToString prints as the bare number.
    /// </summary>
    [System.ComponentModel.Description("Lowerback")]
    Lowerback = 268435461,

    [System.ComponentModel.Description("Lumbar")]
    Lumbar = 268435462,

    [System.ComponentModel.Description("Thorax")]
    Thorax = 268435463,

    [System.ComponentModel.Description("Rfemur")]
    Rfemur = 268435464,

    [System.ComponentModel.Description("Lfemur")]
    Lfemur = 268435465,

    [System.ComponentModel.Description("Rknee")]
    Rknee = 268435466,

    [System.ComponentModel.Description("Lknee")]
    Lknee = 268435467,

    [System.ComponentModel.Description("Rankle")]
    Rankle = 268435468,

    [System.ComponentModel.Description("Lankle")]
    Lankle = 268435469,

    [System.ComponentModel.Description("Rcollar")]
    Rcollar = 268435470,

    [System.ComponentModel.Description("Lcollar")]
    Lcollar = 268435471,

    [System.ComponentModel.Description("RShoulder")]
    RShoulder = 268435472,

    [System.ComponentModel.Description("LShoulder")]
    LShoulder = 268435473,

    [System.ComponentModel.Description("Relbow")]
    Relbow = 268435474,

    [System.ComponentModel.Description("Lelbow")]
    Lelbow = 268435475,

    [System.ComponentModel.Description("Rulna")]
    Rulna = 268435476,

    [System.ComponentModel.Description("Lulna")]
    Lulna = 268435477,

    [System.ComponentModel.Description("Rwrist")]
    Rwrist = 268435478,

    [System.ComponentModel.Description("Lwrist")]
    Lwrist = 268435479,

    [System.ComponentModel.Description("TailBase")]
    TailBase = 268435480,

    /// <summary>
    /// Tail1 to Tail6 run from 268435481 to 268435486, but Tail7 resumes at 268435520, so no single
    /// base gives Tail n: Tail1 plus 6 is 268435487, which is Generic1.
    /// </summary>
    [System.ComponentModel.Description("Tail1")]
    Tail1 = 268435481,

    [System.ComponentModel.Description("Tail2")]
    Tail2 = 268435482,

    [System.ComponentModel.Description("Tail3")]
    Tail3 = 268435483,

    [System.ComponentModel.Description("Tail4")]
    Tail4 = 268435484,

    [System.ComponentModel.Description("Tail5")]
    Tail5 = 268435485,

    [System.ComponentModel.Description("Tail6")]
    Tail6 = 268435486,

    /// <summary>
    /// Generic1 to Generic12 are consecutive, so in that range Generic n equals 268435486 plus n,
    /// for example Generic5 = 268435486 + 5 = 268435491.
    /// </summary>
    [System.ComponentModel.Description("Generic1")]
    Generic1 = 268435487,

    [System.ComponentModel.Description("Generic2")]
    Generic2 = 268435488,

    [System.ComponentModel.Description("Generic3")]
    Generic3 = 268435489,

    [System.ComponentModel.Description("Generic4")]
    Generic4 = 268435490,

    [System.ComponentModel.Description("Generic5")]
    Generic5 = 268435491,

    [System.ComponentModel.Description("Generic6")]
    Generic6 = 268435492,

    [System.ComponentModel.Description("Generic7")]
    Generic7 = 268435493,

    [System.ComponentModel.Description("Generic8")]
    Generic8 = 268435494,

    [System.ComponentModel.Description("Generic9")]
    Generic9 = 268435495,

    [System.ComponentModel.Description("Generic10")]
    Generic10 = 268435496,

    [System.ComponentModel.Description("Generic11")]
    Generic11 = 268435497,

    [System.ComponentModel.Description("Generic12")]
    Generic12 = 268435498,

    [System.ComponentModel.Description("LFoot")]
    LFoot = 268435499,

    [System.ComponentModel.Description("RFoot")]
    RFoot = 268435500,

    [System.ComponentModel.Description("neck")]
    neck = 268435501,

    [System.ComponentModel.Description("head")]
    head = 268435502,

    /// <summary>
    /// back is 268435503 and the next member starts at 268435505, so 268435504 is unnamed.
    /// </summary>
    [System.ComponentModel.Description("back")]
    back = 268435503,

    /// <summary>
    /// The twelve cloak members fill 268435505 to 268435516 with no gap, but they are not ordered
    /// by side or by Top, Mid, Base and Tip. A range test on these values can find a cloak member,
    /// but it cannot find a side or a position.
    /// </summary>
    [System.ComponentModel.Description("MidCloakMid")]
    MidCloakMid = 268435505,

    [System.ComponentModel.Description("RCloakTop")]
    RCloakTop = 268435506,

    [System.ComponentModel.Description("MidCloakTip")]
    MidCloakTip = 268435507,

    [System.ComponentModel.Description("LCloakMid")]
    LCloakMid = 268435508,

    [System.ComponentModel.Description("LCloakTip")]
    LCloakTip = 268435509,

    [System.ComponentModel.Description("LCloakBase")]
    LCloakBase = 268435510,

    [System.ComponentModel.Description("MidCloakTop")]
    MidCloakTop = 268435511,

    [System.ComponentModel.Description("RCloakMid")]
    RCloakMid = 268435512,

    [System.ComponentModel.Description("MidCloakBase")]
    MidCloakBase = 268435513,

    [System.ComponentModel.Description("RCloakBase")]
    RCloakBase = 268435514,

    [System.ComponentModel.Description("RCloakTip")]
    RCloakTip = 268435515,

    [System.ComponentModel.Description("LCloakTop")]
    LCloakTop = 268435516,

    /// <summary>
    /// Because 268435517 to 268435519 have no member, Tail7 starts the second tail run at
    /// 268435520. Tail7 to Tail16 are consecutive, so Tail n equals 268435513 plus n for n from 7
    /// to 16; for example, Tail10 = 268435523.
    /// </summary>
    [System.ComponentModel.Description("Tail7")]
    Tail7 = 268435520,

    [System.ComponentModel.Description("Tail8")]
    Tail8 = 268435521,

    [System.ComponentModel.Description("Tail9")]
    Tail9 = 268435522,

    [System.ComponentModel.Description("Tail10")]
    Tail10 = 268435523,

    [System.ComponentModel.Description("Tail11")]
    Tail11 = 268435524,

    [System.ComponentModel.Description("Tail12")]
    Tail12 = 268435525,

    [System.ComponentModel.Description("Tail13")]
    Tail13 = 268435526,

    [System.ComponentModel.Description("Tail14")]
    Tail14 = 268435527,

    [System.ComponentModel.Description("Tail15")]
    Tail15 = 268435528,

    [System.ComponentModel.Description("Tail16")]
    Tail16 = 268435529,

    /// <summary>
    /// The finger and thumb members fill 268435530 to 268435559 with no gap, but not in side, digit
    /// or joint order. For example, LFinger_Ring_Mid is 268435530, LFinger_Ring_Tip is 268435539
    /// and LFinger_Ring_Base is 268435553, so each must be looked up by name and cannot be derived
    /// from a neighbour.
    /// </summary>
    [System.ComponentModel.Description("LFinger_Ring_Mid")]
    LFinger_Ring_Mid = 268435530,

    [System.ComponentModel.Description("RThumb_Tip")]
    RThumb_Tip = 268435531,

    [System.ComponentModel.Description("RFinger_Pointer_Tip")]
    RFinger_Pointer_Tip = 268435532,

    [System.ComponentModel.Description("RFinger_Ring_Tip")]
    RFinger_Ring_Tip = 268435533,

    [System.ComponentModel.Description("LFinger_Middle_Base")]
    LFinger_Middle_Base = 268435534,

    [System.ComponentModel.Description("LThumb_Mid")]
    LThumb_Mid = 268435535,

    [System.ComponentModel.Description("RThumb_Base")]
    RThumb_Base = 268435536,

    [System.ComponentModel.Description("LThumb_Tip")]
    LThumb_Tip = 268435537,

    [System.ComponentModel.Description("LFinger_Middle_Mid")]
    LFinger_Middle_Mid = 268435538,

    [System.ComponentModel.Description("LFinger_Ring_Tip")]
    LFinger_Ring_Tip = 268435539,

    [System.ComponentModel.Description("RFinger_Pinky_Tip")]
    RFinger_Pinky_Tip = 268435540,

    [System.ComponentModel.Description("RFinger_Ring_Mid")]
    RFinger_Ring_Mid = 268435541,

    [System.ComponentModel.Description("RFinger_Pointer_Base")]
    RFinger_Pointer_Base = 268435542,

    [System.ComponentModel.Description("LFinger_Pinky_Base")]
    LFinger_Pinky_Base = 268435543,

    [System.ComponentModel.Description("RFinger_Pinky_Mid")]
    RFinger_Pinky_Mid = 268435544,

    [System.ComponentModel.Description("LFinger_Pointer_Base")]
    LFinger_Pointer_Base = 268435545,

    [System.ComponentModel.Description("LFinger_Middle_Tip")]
    LFinger_Middle_Tip = 268435546,

    [System.ComponentModel.Description("LFinger_Pointer_Mid")]
    LFinger_Pointer_Mid = 268435547,

    [System.ComponentModel.Description("RFinger_Middle_Mid")]
    RFinger_Middle_Mid = 268435548,

    [System.ComponentModel.Description("RFinger_Ring_Base")]
    RFinger_Ring_Base = 268435549,

    [System.ComponentModel.Description("RThumb_Mid")]
    RThumb_Mid = 268435550,

    [System.ComponentModel.Description("RFinger_Pointer_Mid")]
    RFinger_Pointer_Mid = 268435551,

    [System.ComponentModel.Description("LFinger_Pinky_Tip")]
    LFinger_Pinky_Tip = 268435552,

    [System.ComponentModel.Description("LFinger_Ring_Base")]
    LFinger_Ring_Base = 268435553,

    [System.ComponentModel.Description("LFinger_Pinky_Mid")]
    LFinger_Pinky_Mid = 268435554,

    [System.ComponentModel.Description("RFinger_Pinky_Base")]
    RFinger_Pinky_Base = 268435555,

    [System.ComponentModel.Description("RFinger_Middle_Tip")]
    RFinger_Middle_Tip = 268435556,

    [System.ComponentModel.Description("RFinger_Middle_Base")]
    RFinger_Middle_Base = 268435557,

    [System.ComponentModel.Description("LThumb_Base")]
    LThumb_Base = 268435558,

    [System.ComponentModel.Description("LFinger_Pointer_Tip")]
    LFinger_Pointer_Tip = 268435559,

    /// <summary>
    /// The members from mouth at 268435560 to RNostril at 268435567 also mix sides and parts, and
    /// RNostril is the highest value in the enum.
    /// </summary>
    [System.ComponentModel.Description("mouth")]
    mouth = 268435560,

    [System.ComponentModel.Description("Tongue_End")]
    Tongue_End = 268435561,

    [System.ComponentModel.Description("LNostril")]
    LNostril = 268435562,

    [System.ComponentModel.Description("Tongue_Mid")]
    Tongue_Mid = 268435563,

    [System.ComponentModel.Description("REyeBall")]
    REyeBall = 268435564,

    [System.ComponentModel.Description("LEyeBall")]
    LEyeBall = 268435565,

    [System.ComponentModel.Description("Tongue_Base")]
    Tongue_Base = 268435566,

    [System.ComponentModel.Description("RNostril")]
    RNostril = 268435567
}
