/*
 * Declares nine 16-bit identifier sets and a 64-bit property contract. Each enum maps numeric
 * identifiers to members named Value plus their number, so name and value always agree and only
 * membership carries meaning. The sets overlap (102 is in both IdSetG and IdSetB), so a raw number
 * means something only once it is cast to a specific set. Casting never checks membership:
 * (IdSetJ)7 is allowed although 7 is not listed, Enum.IsDefined returns false for it, and ToString
 * gives "7".
 */
using System.Runtime.CompilerServices;

#pragma warning disable IDE1006

namespace FenraVex.Sdk.Windows {
    /// <summary>
    /// Eight values between 2 and 14, with 7, 8, 11, 12 and 13 as gaps inside the range.
    /// </summary>
    internal enum IdSetJ : ushort {
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value9 = 9,
        Value10 = 10,
        Value14 = 14,
    }

    /// <summary>
    /// Members rise in ascending order up to 614, well within ushort's limit of 65535. The gaps are
    /// irregular, so no member can be inferred from its neighbours, and (IdSetG)616 is simply an
    /// unnamed value.
    /// </summary>
    internal enum IdSetG : ushort {
        Value4 = 4,
        Value5 = 5,
        Value8 = 8,
        Value15 = 15,
        Value20 = 20,
        Value26 = 26,
        Value59 = 59,
        Value60 = 60,
        Value61 = 61,
        Value62 = 62,
        Value102 = 102,
        Value117 = 117,
        Value120 = 120,
        Value121 = 121,
        Value122 = 122,
        Value140 = 140,
        Value185 = 185,
        Value186 = 186,
        Value188 = 188,
        Value189 = 189,
        Value191 = 191,
        Value192 = 192,
        Value195 = 195,
        Value203 = 203,
        Value209 = 209,
        Value210 = 210,
        Value211 = 211,
        Value212 = 212,
        Value213 = 213,
        Value214 = 214,
        Value215 = 215,
        Value217 = 217,
        Value220 = 220,
        Value238 = 238,
        Value248 = 248,
        Value267 = 267,
        Value268 = 268,
        Value269 = 269,
        Value270 = 270,
        Value271 = 271,
        Value285 = 285,
        Value287 = 287,
        Value292 = 292,
        Value299 = 299,
        Value303 = 303,
        Value304 = 304,
        Value305 = 305,
        Value306 = 306,
        Value307 = 307,
        Value308 = 308,
        Value311 = 311,
        Value312 = 312,
        Value313 = 313,
        Value314 = 314,
        Value331 = 331,
        Value333 = 333,
        Value334 = 334,
        Value335 = 335,
        Value336 = 336,
        Value338 = 338,
        Value343 = 343,
        Value348 = 348,
        Value349 = 349,
        Value350 = 350,
        Value354 = 354,
        Value356 = 356,
        Value357 = 357,
        Value358 = 358,
        Value361 = 361,
        Value362 = 362,
        Value364 = 364,
        Value366 = 366,
        Value367 = 367,
        Value368 = 368,
        Value392 = 392,
        Value394 = 394,
        Value396 = 396,
        Value397 = 397,
        Value398 = 398,
        Value399 = 399,
        Value406 = 406,
        Value407 = 407,
        Value409 = 409,
        Value410 = 410,
        Value411 = 411,
        Value420 = 420,
        Value423 = 423,
        Value427 = 427,
        Value430 = 430,
        Value440 = 440,
        Value442 = 442,
        Value451 = 451,
        Value459 = 459,
        Value470 = 470,
        Value473 = 473,
        Value476 = 476,
        Value477 = 477,
        Value479 = 479,
        Value484 = 484,
        Value485 = 485,
        Value496 = 496,
        Value498 = 498,
        Value514 = 514,
        Value515 = 515,
        Value516 = 516,
        Value517 = 517,
        Value518 = 518,
        Value521 = 521,
        Value524 = 524,
        Value525 = 525,
        Value526 = 526,
        Value527 = 527,
        Value528 = 528,
        Value529 = 529,
        Value530 = 530,
        Value531 = 531,
        Value533 = 533,
        Value535 = 535,
        Value536 = 536,
        Value538 = 538,
        Value539 = 539,
        Value540 = 540,
        Value541 = 541,
        Value542 = 542,
        Value543 = 543,
        Value547 = 547,
        Value549 = 549,
        Value551 = 551,
        Value559 = 559,
        Value567 = 567,
        Value570 = 570,
        Value571 = 571,
        Value585 = 585,
        Value586 = 586,
        Value592 = 592,
        Value602 = 602,
        Value603 = 603,
        Value604 = 604,
        Value605 = 605,
        Value610 = 610,
        Value614 = 614,
    }

    /// <summary>
    /// A contiguous run from 4 to 12, so the check 4 &lt;= value &lt;= 12 gives the same answer as
    /// Enum.IsDefined.
    /// </summary>
    internal enum IdSetA : ushort {
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
        Value10 = 10,
        Value11 = 11,
        Value12 = 12,
    }

    /// <summary>
    /// One isolated value, 16, then a contiguous run from 27 to 30.
    /// </summary>
    internal enum IdSetI : ushort {
        Value16 = 16,
        Value27 = 27,
        Value28 = 28,
        Value29 = 29,
        Value30 = 30,
    }

    /// <summary>
    /// Reaches 635, the highest number in these sets, and shares 102, 117, 209, 210 and 220 with
    /// IdSetG, so each of those numbers names a member of both.
    /// </summary>
    internal enum IdSetB : ushort {
        Value3 = 3,
        Value6 = 6,
        Value10 = 10,
        Value23 = 23,
        Value30 = 30,
        Value56 = 56,
        Value77 = 77,
        Value79 = 79,
        Value86 = 86,
        Value91 = 91,
        Value96 = 96,
        Value97 = 97,
        Value100 = 100,
        Value101 = 101,
        Value102 = 102,
        Value105 = 105,
        Value117 = 117,
        Value157 = 157,
        Value158 = 158,
        Value159 = 159,
        Value160 = 160,
        Value198 = 198,
        Value208 = 208,
        Value209 = 209,
        Value210 = 210,
        Value220 = 220,
        Value222 = 222,
        Value241 = 241,
        Value242 = 242,
        Value243 = 243,
        Value244 = 244,
        Value264 = 264,
        Value265 = 265,
        Value270 = 270,
        Value275 = 275,
        Value281 = 281,
        Value283 = 283,
        Value293 = 293,
        Value297 = 297,
        Value302 = 302,
        Value312 = 312,
        Value317 = 317,
        Value337 = 337,
        Value340 = 340,
        Value342 = 342,
        Value343 = 343,
        Value344 = 344,
        Value345 = 345,
        Value347 = 347,
        Value348 = 348,
        Value349 = 349,
        Value352 = 352,
        Value370 = 370,
        Value372 = 372,
        Value373 = 373,
        Value378 = 378,
        Value404 = 404,
        Value407 = 407,
        Value433 = 433,
        Value443 = 443,
        Value447 = 447,
        Value448 = 448,
        Value449 = 449,
        Value450 = 450,
        Value472 = 472,
        Value490 = 490,
        Value506 = 506,
        Value507 = 507,
        Value508 = 508,
        Value512 = 512,
        Value525 = 525,
        Value526 = 526,
        Value546 = 546,
        Value570 = 570,
        Value576 = 576,
        Value587 = 587,
        Value588 = 588,
        Value593 = 593,
        Value603 = 603,
        Value605 = 605,
        Value606 = 606,
        Value607 = 607,
        Value608 = 608,
        Value613 = 613,
        Value627 = 627,
        Value629 = 629,
        Value635 = 635,
    }

    /// <summary>
    /// Fifteen values from 4 to 138; 66 through 69 form the only run of more than two consecutive
    /// numbers.
    /// </summary>
    internal enum IdSetD : ushort {
        Value4 = 4,
        Value5 = 5,
        Value19 = 19,
        Value29 = 29,
        Value36 = 36,
        Value37 = 37,
        Value44 = 44,
        Value47 = 47,
        Value66 = 66,
        Value67 = 67,
        Value68 = 68,
        Value69 = 69,
        Value131 = 131,
        Value136 = 136,
        Value138 = 138,
    }

    /// <summary>
    /// Only 7, 9 and 16 are named; any other ushort cast to this type is an unnamed value.
    /// </summary>
    internal enum IdSetF : ushort {
        Value7 = 7,
        Value9 = 9,
        Value16 = 16,
    }

    /// <summary>
    /// Runs of 3 to 8, 13 to 15, 17 to 19 and 21 to 25, leaving 9 to 12, 16 and 20 as the gaps.
    /// </summary>
    internal enum IdSetC : ushort {
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value17 = 17,
        Value18 = 18,
        Value19 = 19,
        Value21 = 21,
        Value22 = 22,
        Value23 = 23,
        Value24 = 24,
        Value25 = 25,
    }

    /// <summary>
    /// A contiguous run from 6 to 10, so a bounds check matches membership exactly.
    /// </summary>
    internal enum IdSetE : ushort {
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
        Value10 = 10,
    }

    /// <summary>
    /// Extends the library's IProperty with a 64-bit integer that can be read and assigned. It is
    /// nullable, so readers must handle null before using it as a long.
    /// </summary>
    internal interface IInt64Property : CalroZo.Sdk.Properties.IProperty {
        long? Int64Value { get; set; }
    }
}
