/*
 * Declares the shared codes, flag masks, interfaces and callback shapes that the rest of the
 * program uses to describe native objects, property readers and Windows hook events. The namespace
 * 죮 holds ushort-backed enums whose sparse members are named after their own values, a class of
 * uint constants, and interfaces for objects located by a 64-bit address and for properties read
 * from a BinaryReader. The namespace 줅 holds a single-bit byte mask, the low-level keyboard flag
 * bits, two callback delegate shapes, and EnumTypeId, which pairs numeric codes with types through
 * the 줍 attribute. Nothing here holds state or runs logic: every member is a compile-time constant
 * or a contract. A change is felt only by code that casts numbers into these types, switches on
 * them, or implements the interfaces.
 */
using System.Runtime.CompilerServices;
using System;
using System.IO;
using CalroZo.Sdk.Properties;
using CalroZo.Sdk.Windows;

namespace 죮
{
    /// <summary>
    /// Each member is named after its own number, so a raw code maps to a member by a plain cast:
    /// (Enum359)171 is Value171. A cast from an unlisted number such as 170 still succeeds, but
    /// Enum.IsDefined returns false and ToString yields "170", so code that must reject unknown
    /// codes has to check for that itself. The ushort base is needed because the top member, 439,
    /// does not fit in a byte. EnumTypeId.Enum359 (359) names this type through its attribute.
    /// </summary>
    enum Enum359 : ushort
    {
        /// <summary>
        /// Value0 is the zero member, so default(Enum359) and a zero-filled field both read back as
        /// a named member rather than as a bare number.
        /// </summary>
        Value0 = 0,
        Value23 = 23,
        Value41 = 41,
        Value71 = 71,
        Value101 = 101,
        Value118 = 118,
        Value119 = 119,
        Value120 = 120,
        Value121 = 121,
        Value146 = 146,
        Value147 = 147,
        Value171 = 171,
        Value172 = 172,
        Value176 = 176,
        Value185 = 185,
        Value193 = 193,
        Value194 = 194,
        Value202 = 202,
        Value203 = 203,
        Value212 = 212,
        Value213 = 213,
        Value222 = 222,
        Value223 = 223,
        Value238 = 238,
        Value239 = 239,
        Value240 = 240,
        Value241 = 241,
        Value257 = 257,
        Value259 = 259,
        Value261 = 261,
        Value268 = 268,
        Value272 = 272,
        Value273 = 273,
        Value276 = 276,
        Value278 = 278,
        Value279 = 279,
        Value280 = 280,
        Value286 = 286,
        Value288 = 288,
        Value289 = 289,
        Value290 = 290,
        Value297 = 297,
        Value298 = 298,
        Value299 = 299,
        Value314 = 314,
        Value315 = 315,
        Value321 = 321,
        Value322 = 322,
        Value324 = 324,
        Value327 = 327,
        Value331 = 331,
        Value336 = 336,
        Value337 = 337,
        Value339 = 339,
        Value340 = 340,
        Value341 = 341,
        Value344 = 344,
        Value345 = 345,
        Value346 = 346,
        Value349 = 349,
        Value351 = 351,
        Value355 = 355,
        Value357 = 357,
        Value358 = 358,
        Value360 = 360,
        Value361 = 361,
        Value362 = 362,
        Value363 = 363,
        Value364 = 364,
        Value369 = 369,
        Value371 = 371,
        Value372 = 372,
        Value373 = 373,
        Value374 = 374,
        Value375 = 375,
        Value376 = 376,
        Value377 = 377,
        Value378 = 378,
        Value379 = 379,
        Value380 = 380,
        Value381 = 381,
        Value382 = 382,
        Value385 = 385,
        Value386 = 386,
        Value390 = 390,
        Value391 = 391,
        Value395 = 395,
        Value396 = 396,
        Value397 = 397,
        Value401 = 401,
        Value412 = 412,
        Value413 = 413,
        Value414 = 414,
        Value427 = 427,
        Value434 = 434,
        Value439 = 439
    }
    /// <summary>
    /// This is the widest set in the file, running from 194 to 686 with many gaps. It has no zero
    /// member, so default(Enum764) is 0, which prints as "0" and fails Enum.IsDefined.
    /// EnumTypeId.Enum764 (764) refers to this type.
    /// </summary>
    enum Enum764 : ushort
    {
        Value194 = 194,
        Value216 = 216,
        Value217 = 217,
        Value218 = 218,
        Value222 = 222,
        Value239 = 239,
        Value243 = 243,
        Value245 = 245,
        Value248 = 248,
        Value249 = 249,
        /// <summary>
        /// Value255 is the last member that fits in a byte. From Value257 on, narrowing to byte
        /// drops the high bits: (byte)257 is 1, which would silently alias a different code.
        /// </summary>
        Value255 = 255,
        Value257 = 257,
        Value260 = 260,
        Value268 = 268,
        Value269 = 269,
        Value270 = 270,
        Value271 = 271,
        Value272 = 272,
        Value274 = 274,
        Value276 = 276,
        Value277 = 277,
        Value278 = 278,
        Value279 = 279,
        Value280 = 280,
        Value281 = 281,
        Value282 = 282,
        Value300 = 300,
        Value301 = 301,
        Value302 = 302,
        Value307 = 307,
        Value313 = 313,
        Value314 = 314,
        Value315 = 315,
        Value318 = 318,
        Value320 = 320,
        Value321 = 321,
        Value322 = 322,
        Value323 = 323,
        Value326 = 326,
        Value328 = 328,
        Value329 = 329,
        Value330 = 330,
        Value336 = 336,
        Value338 = 338,
        Value339 = 339,
        Value343 = 343,
        Value344 = 344,
        Value345 = 345,
        Value346 = 346,
        Value347 = 347,
        Value352 = 352,
        Value353 = 353,
        Value358 = 358,
        Value361 = 361,
        Value362 = 362,
        Value363 = 363,
        Value365 = 365,
        Value367 = 367,
        Value368 = 368,
        Value370 = 370,
        Value371 = 371,
        Value372 = 372,
        Value374 = 374,
        Value375 = 375,
        Value376 = 376,
        Value388 = 388,
        Value389 = 389,
        Value391 = 391,
        Value392 = 392,
        Value393 = 393,
        Value394 = 394,
        Value399 = 399,
        Value400 = 400,
        Value402 = 402,
        Value403 = 403,
        Value404 = 404,
        Value406 = 406,
        Value413 = 413,
        Value414 = 414,
        Value415 = 415,
        Value418 = 418,
        Value419 = 419,
        Value423 = 423,
        Value424 = 424,
        Value426 = 426,
        Value427 = 427,
        Value428 = 428,
        Value430 = 430,
        Value433 = 433,
        Value438 = 438,
        Value440 = 440,
        Value441 = 441,
        Value445 = 445,
        Value446 = 446,
        Value450 = 450,
        Value451 = 451,
        Value452 = 452,
        Value454 = 454,
        Value455 = 455,
        Value457 = 457,
        Value459 = 459,
        Value460 = 460,
        Value478 = 478,
        Value479 = 479,
        Value488 = 488,
        Value489 = 489,
        Value490 = 490,
        Value491 = 491,
        Value493 = 493,
        Value495 = 495,
        Value496 = 496,
        Value505 = 505,
        Value506 = 506,
        Value507 = 507,
        Value510 = 510,
        Value512 = 512,
        Value513 = 513,
        Value514 = 514,
        Value518 = 518,
        Value520 = 520,
        Value524 = 524,
        Value529 = 529,
        Value530 = 530,
        Value531 = 531,
        Value532 = 532,
        Value536 = 536,
        Value537 = 537,
        Value538 = 538,
        Value539 = 539,
        Value540 = 540,
        Value557 = 557,
        Value558 = 558,
        Value565 = 565,
        Value566 = 566,
        Value572 = 572,
        Value573 = 573,
        Value574 = 574,
        Value575 = 575,
        Value576 = 576,
        Value579 = 579,
        Value585 = 585,
        Value588 = 588,
        Value589 = 589,
        Value591 = 591,
        Value592 = 592,
        Value593 = 593,
        Value597 = 597,
        Value599 = 599,
        Value600 = 600,
        Value602 = 602,
        Value603 = 603,
        Value604 = 604,
        Value605 = 605,
        Value607 = 607,
        Value608 = 608,
        Value609 = 609,
        Value610 = 610,
        Value618 = 618,
        Value630 = 630,
        Value635 = 635,
        Value636 = 636,
        Value637 = 637,
        Value638 = 638,
        Value640 = 640,
        Value657 = 657,
        Value664 = 664,
        Value666 = 666,
        Value667 = 667,
        Value668 = 668,
        Value676 = 676,
        Value677 = 677,
        Value678 = 678,
        Value680 = 680,
        Value681 = 681,
        Value682 = 682,
        Value683 = 683,
        Value685 = 685,
        Value686 = 686
    }
    /// <summary>
    /// Every value from 35 to 212 would fit in a byte, but the underlying type is still ushort, so
    /// sizeof gives 2 and a cast from a byte widens without loss. It has no zero member, so
    /// default(Enum1455) is an unnamed 0.
    /// </summary>
    enum Enum1455 : ushort
    {
        Value35 = 35,
        Value36 = 36,
        Value37 = 37,
        Value43 = 43,
        Value44 = 44,
        Value45 = 45,
        Value46 = 46,
        Value59 = 59,
        Value60 = 60,
        Value67 = 67,
        Value72 = 72,
        Value78 = 78,
        Value81 = 81,
        Value84 = 84,
        Value88 = 88,
        Value95 = 95,
        Value98 = 98,
        Value100 = 100,
        Value103 = 103,
        Value106 = 106,
        Value108 = 108,
        Value110 = 110,
        Value115 = 115,
        Value116 = 116,
        Value117 = 117,
        Value118 = 118,
        Value123 = 123,
        Value125 = 125,
        Value132 = 132,
        Value133 = 133,
        Value135 = 135,
        Value136 = 136,
        Value167 = 167,
        Value169 = 169,
        Value171 = 171,
        Value172 = 172,
        Value178 = 178,
        Value180 = 180,
        Value182 = 182,
        Value183 = 183,
        Value187 = 187,
        Value190 = 190,
        Value191 = 191,
        Value195 = 195,
        Value198 = 198,
        Value200 = 200,
        Value212 = 212
    }
    /// <summary>
    /// The members run Value1 to Value10 without a gap, then become sparse up to 94. Zero is not a
    /// member, so an unset value is distinguishable from every listed code.
    /// </summary>
    enum Enum2238 : ushort
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
        Value10 = 10,
        Value13 = 13,
        Value16 = 16,
        Value17 = 17,
        Value22 = 22,
        Value23 = 23,
        Value24 = 24,
        Value27 = 27,
        Value28 = 28,
        Value29 = 29,
        Value30 = 30,
        Value31 = 31,
        Value33 = 33,
        Value35 = 35,
        Value37 = 37,
        Value40 = 40,
        Value43 = 43,
        Value44 = 44,
        Value49 = 49,
        Value50 = 50,
        Value56 = 56,
        Value59 = 59,
        Value60 = 60,
        Value66 = 66,
        Value67 = 67,
        Value79 = 79,
        Value80 = 80,
        Value83 = 83,
        Value84 = 84,
        Value85 = 85,
        Value90 = 90,
        Value92 = 92,
        Value93 = 93,
        Value94 = 94
    }
    /// <summary>
    /// This is the contract for a wrapper around native data located by a ulong address. GetAddress
    /// and SetAddress expose the location, GetData returns an unmanaged pointer typed as 죭.죞, and
    /// GetEnabled with SetEnabled carries an on/off state. Nothing in the contract pins, allocates
    /// or frees the memory behind the address, so ownership and lifetime belong to implementers and
    /// callers.
    /// </summary>
    interface INativeObject
    {
        /// <summary>
        /// [SpecialName] only sets the specialname metadata flag, the one accessors carry. C#
        /// callers still invoke GetData and its neighbours as ordinary methods, not as properties.
        /// </summary>
        [SpecialName]
        unsafe global::죭.죞* GetData();
        [SpecialName]
        ulong GetAddress();
        [SpecialName]
        bool GetEnabled();
        [SpecialName]
        void SetEnabled(bool value);
        /// <summary>
        /// This is the only member that writes the location. Because the type is a plain ulong,
        /// zero is an ordinary value here, so any test for an unset address must be made by callers
        /// or implementers.
        /// </summary>
        void SetAddress(ulong address);
        /// <summary>
        /// This returns an IProperty, the base that IIdentifiedProperty extends and that
        /// IPropertyReader.Read produces.
        /// </summary>
        [SpecialName]
        IProperty GetProperty();
    }
    /// <summary>
    /// The set has five codes: 19, 20 and 21 in a row, then 25 and 44. EnumTypeId.Enum1908 (1908)
    /// names this type.
    /// </summary>
    enum Enum1908 : ushort
    {
        Value19 = 19,
        Value20 = 20,
        Value21 = 21,
        Value25 = 25,
        Value44 = 44
    }
    /// <summary>
    /// The codes run from 1 to 28 with gaps at 3, 7, 8, 12, 18 and more. A cast of any gap number,
    /// such as (Enum2741)3, is still legal but undefined.
    /// </summary>
    enum Enum2741 : ushort
    {
        Value1 = 1,
        Value2 = 2,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value9 = 9,
        Value10 = 10,
        Value11 = 11,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value16 = 16,
        Value17 = 17,
        Value19 = 19,
        Value20 = 20,
        Value24 = 24,
        Value27 = 27,
        Value28 = 28
    }
    /// <summary>
    /// The codes run from 5 to 145. There is a dense run from 104 to 126, with 105 and 112 to 117
    /// absent, so range checks on this enum do not match the defined members.
    /// </summary>
    enum Enum933 : ushort
    {
        Value5 = 5,
        Value13 = 13,
        Value24 = 24,
        Value25 = 25,
        Value27 = 27,
        Value31 = 31,
        Value33 = 33,
        Value37 = 37,
        Value46 = 46,
        Value66 = 66,
        Value70 = 70,
        Value73 = 73,
        Value74 = 74,
        Value94 = 94,
        Value95 = 95,
        Value104 = 104,
        Value106 = 106,
        Value107 = 107,
        Value108 = 108,
        Value109 = 109,
        Value110 = 110,
        Value111 = 111,
        Value118 = 118,
        Value119 = 119,
        Value120 = 120,
        Value121 = 121,
        Value122 = 122,
        Value123 = 123,
        Value124 = 124,
        Value125 = 125,
        Value126 = 126,
        Value130 = 130,
        Value131 = 131,
        Value132 = 132,
        Value134 = 134,
        Value135 = 135,
        Value137 = 137,
        Value139 = 139,
        Value140 = 140,
        Value141 = 141,
        Value142 = 142,
        Value143 = 143,
        Value145 = 145
    }
    /// <summary>
    /// This set contains a zero member, like Enum359, so its default value is named. The other
    /// codes run sparsely from 2 to 196.
    /// </summary>
    enum Enum1207 : ushort
    {
        /// <summary>
        /// Because 0 is Value0, a zero-initialised field or a failed parse that yields 0 cannot be
        /// told apart from a deliberate Value0.
        /// </summary>
        Value0 = 0,
        Value2 = 2,
        Value26 = 26,
        Value30 = 30,
        Value48 = 48,
        Value79 = 79,
        Value93 = 93,
        Value95 = 95,
        Value107 = 107,
        Value108 = 108,
        Value109 = 109,
        Value111 = 111,
        Value113 = 113,
        Value114 = 114,
        Value121 = 121,
        Value123 = 123,
        Value124 = 124,
        Value125 = 125,
        Value132 = 132,
        Value133 = 133,
        Value134 = 134,
        Value135 = 135,
        Value138 = 138,
        Value139 = 139,
        Value141 = 141,
        Value142 = 142,
        Value148 = 148,
        Value149 = 149,
        Value153 = 153,
        Value154 = 154,
        Value155 = 155,
        Value156 = 156,
        Value157 = 157,
        Value158 = 158,
        Value159 = 159,
        Value166 = 166,
        Value173 = 173,
        Value177 = 177,
        Value179 = 179,
        Value181 = 181,
        Value182 = 182,
        Value183 = 183,
        Value184 = 184,
        Value185 = 185,
        Value187 = 187,
        Value189 = 189,
        Value196 = 196
    }
    /// <summary>
    /// The set holds seventeen sparse codes between 16 and 216, several of them in adjacent pairs
    /// such as 87 and 88, 145 and 146, and 215 and 216.
    /// </summary>
    enum Enum1709 : ushort
    {
        Value16 = 16,
        Value57 = 57,
        Value66 = 66,
        Value75 = 75,
        Value79 = 79,
        Value87 = 87,
        Value88 = 88,
        Value110 = 110,
        Value115 = 115,
        Value145 = 145,
        Value146 = 146,
        Value155 = 155,
        Value156 = 156,
        Value177 = 177,
        Value180 = 180,
        Value215 = 215,
        Value216 = 216
    }
    /// <summary>
    /// The set holds six codes: 1, 5, 6 and 10 to 12. Zero is not among them.
    /// </summary>
    enum Enum1395 : ushort
    {
        Value1 = 1,
        Value5 = 5,
        Value6 = 6,
        Value10 = 10,
        Value11 = 11,
        Value12 = 12
    }
    /// <summary>
    /// The codes here are nearly contiguous from 2 to 263 with short gaps, so a range test such as
    /// 2 &lt;= v &lt;= 263 accepts unlisted numbers like 9, 10 and 20. Members above 255 are why
    /// the base must stay ushort.
    /// </summary>
    enum Enum1745 : ushort
    {
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value11 = 11,
        Value12 = 12,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value16 = 16,
        Value17 = 17,
        Value18 = 18,
        Value19 = 19,
        Value21 = 21,
        Value22 = 22,
        Value23 = 23,
        Value24 = 24,
        Value25 = 25,
        Value26 = 26,
        Value27 = 27,
        Value28 = 28,
        Value29 = 29,
        Value30 = 30,
        Value31 = 31,
        Value32 = 32,
        Value33 = 33,
        Value34 = 34,
        Value35 = 35,
        Value36 = 36,
        Value37 = 37,
        Value38 = 38,
        Value39 = 39,
        Value40 = 40,
        Value41 = 41,
        Value42 = 42,
        Value43 = 43,
        Value44 = 44,
        Value45 = 45,
        Value46 = 46,
        Value47 = 47,
        Value48 = 48,
        Value49 = 49,
        Value50 = 50,
        Value51 = 51,
        Value52 = 52,
        Value53 = 53,
        Value54 = 54,
        Value55 = 55,
        Value56 = 56,
        Value57 = 57,
        Value58 = 58,
        Value59 = 59,
        Value60 = 60,
        Value61 = 61,
        Value62 = 62,
        Value63 = 63,
        Value64 = 64,
        Value65 = 65,
        Value66 = 66,
        Value67 = 67,
        Value68 = 68,
        Value71 = 71,
        Value72 = 72,
        Value73 = 73,
        Value74 = 74,
        Value77 = 77,
        Value78 = 78,
        Value79 = 79,
        Value80 = 80,
        Value81 = 81,
        Value82 = 82,
        Value83 = 83,
        Value84 = 84,
        Value85 = 85,
        Value86 = 86,
        Value89 = 89,
        Value90 = 90,
        Value91 = 91,
        Value92 = 92,
        Value93 = 93,
        Value94 = 94,
        Value95 = 95,
        Value96 = 96,
        Value97 = 97,
        Value98 = 98,
        Value99 = 99,
        Value100 = 100,
        Value103 = 103,
        Value104 = 104,
        Value108 = 108,
        Value109 = 109,
        Value110 = 110,
        Value111 = 111,
        Value112 = 112,
        Value113 = 113,
        Value114 = 114,
        Value115 = 115,
        Value116 = 116,
        Value117 = 117,
        Value118 = 118,
        Value119 = 119,
        Value120 = 120,
        Value121 = 121,
        Value126 = 126,
        Value128 = 128,
        Value134 = 134,
        Value135 = 135,
        Value136 = 136,
        Value137 = 137,
        Value138 = 138,
        Value139 = 139,
        Value140 = 140,
        Value141 = 141,
        Value148 = 148,
        Value149 = 149,
        Value150 = 150,
        Value151 = 151,
        Value153 = 153,
        Value159 = 159,
        Value162 = 162,
        Value163 = 163,
        Value164 = 164,
        Value165 = 165,
        Value168 = 168,
        Value169 = 169,
        Value170 = 170,
        Value171 = 171,
        Value172 = 172,
        Value173 = 173,
        Value174 = 174,
        Value175 = 175,
        Value176 = 176,
        Value177 = 177,
        Value178 = 178,
        Value179 = 179,
        Value180 = 180,
        Value181 = 181,
        Value182 = 182,
        Value183 = 183,
        Value184 = 184,
        Value185 = 185,
        Value186 = 186,
        Value187 = 187,
        Value188 = 188,
        Value189 = 189,
        Value190 = 190,
        Value191 = 191,
        Value192 = 192,
        Value194 = 194,
        Value195 = 195,
        Value198 = 198,
        Value199 = 199,
        Value200 = 200,
        Value201 = 201,
        Value202 = 202,
        Value203 = 203,
        Value204 = 204,
        Value205 = 205,
        Value206 = 206,
        Value207 = 207,
        Value210 = 210,
        Value211 = 211,
        Value212 = 212,
        Value213 = 213,
        Value214 = 214,
        Value215 = 215,
        Value216 = 216,
        Value217 = 217,
        Value218 = 218,
        Value219 = 219,
        Value220 = 220,
        Value221 = 221,
        Value224 = 224,
        Value225 = 225,
        Value226 = 226,
        Value227 = 227,
        Value228 = 228,
        Value229 = 229,
        Value230 = 230,
        Value231 = 231,
        Value232 = 232,
        Value233 = 233,
        Value242 = 242,
        Value243 = 243,
        Value244 = 244,
        Value245 = 245,
        Value246 = 246,
        Value247 = 247,
        Value248 = 248,
        Value249 = 249,
        Value250 = 250,
        Value251 = 251,
        Value252 = 252,
        Value253 = 253,
        Value254 = 254,
        Value255 = 255,
        /// <summary>
        /// Value256 is the first member past the byte range. (byte)Value256 is 0, and
        /// (byte)Value263 is 7, which collides with Value7.
        /// </summary>
        Value256 = 256,
        Value257 = 257,
        Value258 = 258,
        Value259 = 259,
        Value260 = 260,
        Value261 = 261,
        Value262 = 262,
        Value263 = 263
    }
    /// <summary>
    /// These are uint constants. Because they are const, each use is copied into the calling
    /// assembly at compile time, so editing a value here takes effect only in code rebuilt against
    /// it. Several names share a value: Id1, Id10 and Id18 are all 120997941, and Id9 and Id17 are
    /// both 7561204. An equality test therefore cannot tell those names apart, and two of them
    /// cannot both be case labels in one switch.
    /// </summary>
    static class KnownIds
    {
        public const uint Id1 = 120997941u;
        public const uint Id2 = 120997540u;
        public const uint Id3 = 240031137u;
        public const uint Id4 = 262998356u;
        public const uint Id5 = 109609339u;
        public const uint Id6 = 184089569u;
        public const uint Id7 = 121014165u;
        public const uint Id8 = 237018079u;
        public const uint Id9 = 7561204u;
        /// <summary>
        /// Id10 has the same value as Id1 and Id18.
        /// </summary>
        public const uint Id10 = 120997941u;
        public const uint Id11 = 111034629u;
        public const uint Id12 = 56806604u;
        public const uint Id13 = 42814836u;
        public const uint Id14 = 156771634u;
        public const uint Id15 = 143264837u;
        public const uint Id16 = 261836917u;
        /// <summary>
        /// Id17 has the same value as Id9.
        /// </summary>
        public const uint Id17 = 7561204u;
        /// <summary>
        /// Id18 is the third name for 120997941, alongside Id1 and Id10.
        /// </summary>
        public const uint Id18 = 120997941u;
    }
    /// <summary>
    /// The set holds ten codes between 17 and 46, mostly in adjacent pairs such as 17 and 18, 25
    /// and 26, 39 and 40, and 45 and 46.
    /// </summary>
    enum Enum1190 : ushort
    {
        Value17 = 17,
        Value18 = 18,
        Value22 = 22,
        Value25 = 25,
        Value26 = 26,
        Value28 = 28,
        Value39 = 39,
        Value40 = 40,
        Value45 = 45,
        Value46 = 46
    }
    /// <summary>
    /// The codes run sparsely from 2 to 496. Values from 257 upward need the ushort base, and there
    /// is no zero member, so default(Enum327) is an unnamed 0. EnumTypeId.Enum327 (327) refers to
    /// this type.
    /// </summary>
    enum Enum327 : ushort
    {
        Value2 = 2,
        Value3 = 3,
        Value18 = 18,
        Value19 = 19,
        Value31 = 31,
        Value37 = 37,
        Value83 = 83,
        Value84 = 84,
        Value85 = 85,
        Value87 = 87,
        Value88 = 88,
        Value101 = 101,
        Value102 = 102,
        Value106 = 106,
        Value109 = 109,
        Value111 = 111,
        Value112 = 112,
        Value115 = 115,
        Value116 = 116,
        Value128 = 128,
        Value129 = 129,
        Value131 = 131,
        Value133 = 133,
        Value139 = 139,
        Value140 = 140,
        Value142 = 142,
        Value143 = 143,
        Value146 = 146,
        Value147 = 147,
        Value148 = 148,
        Value149 = 149,
        Value150 = 150,
        Value152 = 152,
        Value153 = 153,
        Value154 = 154,
        Value155 = 155,
        Value167 = 167,
        Value170 = 170,
        Value171 = 171,
        Value172 = 172,
        Value173 = 173,
        Value174 = 174,
        Value175 = 175,
        Value179 = 179,
        Value180 = 180,
        Value183 = 183,
        Value186 = 186,
        Value189 = 189,
        Value199 = 199,
        Value215 = 215,
        Value216 = 216,
        Value217 = 217,
        Value218 = 218,
        Value219 = 219,
        Value220 = 220,
        Value222 = 222,
        Value223 = 223,
        Value224 = 224,
        Value226 = 226,
        Value227 = 227,
        Value228 = 228,
        Value229 = 229,
        Value230 = 230,
        Value231 = 231,
        Value232 = 232,
        Value233 = 233,
        Value234 = 234,
        Value235 = 235,
        Value237 = 237,
        Value238 = 238,
        Value239 = 239,
        Value240 = 240,
        Value241 = 241,
        Value244 = 244,
        Value245 = 245,
        Value246 = 246,
        Value247 = 247,
        Value248 = 248,
        Value249 = 249,
        Value250 = 250,
        Value251 = 251,
        Value252 = 252,
        Value257 = 257,
        Value261 = 261,
        Value263 = 263,
        Value264 = 264,
        Value265 = 265,
        Value272 = 272,
        Value273 = 273,
        Value278 = 278,
        Value281 = 281,
        Value283 = 283,
        Value286 = 286,
        Value290 = 290,
        Value291 = 291,
        Value292 = 292,
        Value295 = 295,
        Value305 = 305,
        Value308 = 308,
        Value309 = 309,
        Value311 = 311,
        Value312 = 312,
        Value313 = 313,
        Value319 = 319,
        Value343 = 343,
        Value344 = 344,
        Value345 = 345,
        Value346 = 346,
        Value348 = 348,
        Value349 = 349,
        Value353 = 353,
        Value363 = 363,
        Value364 = 364,
        Value366 = 366,
        Value372 = 372,
        Value385 = 385,
        Value386 = 386,
        Value387 = 387,
        Value388 = 388,
        Value389 = 389,
        Value402 = 402,
        Value403 = 403,
        Value404 = 404,
        Value406 = 406,
        Value407 = 407,
        Value409 = 409,
        Value417 = 417,
        Value418 = 418,
        Value420 = 420,
        Value421 = 421,
        Value425 = 425,
        Value428 = 428,
        Value429 = 429,
        Value430 = 430,
        Value431 = 431,
        Value442 = 442,
        Value443 = 443,
        Value444 = 444,
        Value445 = 445,
        Value451 = 451,
        Value469 = 469,
        Value475 = 475,
        Value476 = 476,
        Value490 = 490,
        Value491 = 491,
        Value492 = 492,
        Value493 = 493,
        Value495 = 495,
        Value496 = 496
    }
    /// <summary>
    /// This adds a uint id to IProperty. The id is read through the PropertyId property but written
    /// through the separate SetPropertyId method, so the value can be assigned after construction
    /// through the interface alone.
    /// </summary>
    interface IIdentifiedProperty : IProperty
    {
        uint PropertyId { get; }
        [SpecialName]
        void SetPropertyId(uint value);
    }
    interface IPropertyReader
    {
        /// <summary>
        /// Read is static abstract, so it cannot be called on an instance. Callers reach it through
        /// a generic parameter constrained to IPropertyReader, as T.Read(reader). An omitted
        /// propertyId arrives as null rather than 0, which lets an implementation tell "no id
        /// supplied" from an id of zero. How far the reader advances depends entirely on the
        /// implementing type.
        /// </summary>
        static abstract IProperty Read(BinaryReader reader, uint? propertyId = default);
    }
    /// <summary>
    /// The set holds ten codes from 12 to 70, including the run 19 to 21 and the pair 59 and 60.
    /// </summary>
    enum Enum1906 : ushort
    {
        Value12 = 12,
        Value19 = 19,
        Value20 = 20,
        Value21 = 21,
        Value23 = 23,
        Value52 = 52,
        Value56 = 56,
        Value59 = 59,
        Value60 = 60,
        Value70 = 70
    }
    /// <summary>
    /// The set holds twenty-five sparse codes from 18 to 107. There is no zero member.
    /// </summary>
    enum Enum1274 : ushort
    {
        Value18 = 18,
        Value23 = 23,
        Value27 = 27,
        Value29 = 29,
        Value39 = 39,
        Value40 = 40,
        Value45 = 45,
        Value48 = 48,
        Value63 = 63,
        Value65 = 65,
        Value68 = 68,
        Value70 = 70,
        Value71 = 71,
        Value72 = 72,
        Value75 = 75,
        Value76 = 76,
        Value82 = 82,
        Value86 = 86,
        Value89 = 89,
        Value90 = 90,
        Value91 = 91,
        Value93 = 93,
        Value94 = 94,
        Value106 = 106,
        Value107 = 107
    }
    /// <summary>
    /// This is the only fully contiguous enum here. Its codes are exactly 3 through 8, so the test
    /// 3 &lt;= v &amp;&amp; v &lt;= 8 accepts precisely the defined members.
    /// </summary>
    enum Enum1579 : ushort
    {
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8
    }
}

namespace 줅
{
    /// <summary>
    /// There is one member per bit of a byte, Bit0 = 1 through Bit7 = 128, so a bit is tested as
    /// (value &amp; (byte)BitMask.Bit3) != 0. The type is not marked [Flags], so a combination such
    /// as Bit0 | Bit2 (5) prints as "5" rather than as member names.
    /// </summary>
    enum BitMask : byte
    {
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        /// <summary>
        /// Bit7 is the top bit of the byte. Read through an sbyte, it is the sign bit, so 128
        /// becomes -128.
        /// </summary>
        Bit7 = 128
    }
    /// <summary>
    /// This delegate has the shape of the Win32 EnumWindowsProc, taking a window handle and a
    /// caller-supplied parameter. Returning false stops the enumeration, and returning true
    /// continues it. A delegate handed to native code must stay referenced from managed code until
    /// the native call returns, or the garbage collector may reclaim it mid-enumeration.
    /// </summary>
    delegate bool EnumWindowsCallback(nint handle, nint parameter);
    /// <summary>
    /// These values match the low-level keyboard hook flag bits: 0x01 extended key, 0x10 injected,
    /// 0x20 Alt held, 0x80 key released. [Flags] makes a combined value print as names: 0x81 is
    /// "Extended, Up", the release of an extended key. Any other set bit still round-trips but
    /// prints as a number.
    /// </summary>
    [Serializable]
    [Flags]
    enum KeyboardHookFlags : uint
    {
        Extended = 1u,
        /// <summary>
        /// Bit 4 (0x10) is set when the event was generated in software rather than by the keyboard
        /// device.
        /// </summary>
        Injected = 16u,
        /// <summary>
        /// Bit 5 (0x20) reports that an Alt key was held while this key event occurred.
        /// </summary>
        AltDown = 32u,
        /// <summary>
        /// Bit 7 (0x80) is set on key release and clear on key press, so (flags &amp; Up) == 0
        /// identifies a key-down event.
        /// </summary>
        Up = 128u
    }
    /// <summary>
    /// This maps numeric codes to types: each member carries the 줍 attribute with a typeof
    /// argument, which can be read back through reflection on the member's field. Where the
    /// argument is one of the enums in this file, the member value equals the number in that enum's
    /// name: Enum327 = 327 names 죮.Enum327. The values rise from 42 to 3397, all within ushort, and
    /// the named types come from both the 죮 and 죗 namespaces.
    /// </summary>
    enum EnumTypeId : ushort
    {
        /// <summary>
        /// Enum42 is the lowest code in the map. Default(EnumTypeId) is 0, which names no member
        /// and so carries no attribute.
        /// </summary>
        [줍(typeof(global::죮.죑))]
        Enum42 = 42,
        [줍(typeof(global::죮.죌))]
        Enum206 = 206,
        [줍(typeof(global::죮.좿))]
        Enum289 = 289,
        [줍(typeof(global::죮.좷))]
        Enum303 = 303,
        [줍(typeof(global::죮.Enum327))]
        Enum327 = 327,
        [줍(typeof(global::죮.죁))]
        Enum332 = 332,
        [줍(typeof(global::죮.Enum359))]
        Enum359 = 359,
        [줍(typeof(global::죮.죛))]
        Enum490 = 490,
        [줍(typeof(global::죮.Enum764))]
        Enum764 = 764,
        [줍(typeof(global::죮.죇))]
        Enum926 = 926,
        [줍(typeof(global::죮.죘))]
        Enum927 = 927,
        [줍(typeof(global::죮.좶))]
        Enum929 = 929,
        [줍(typeof(global::죮.Enum933))]
        Enum933 = 933,
        /// <summary>
        /// Enum937 names 죮.죞, which is a different type from the 죭.죞 pointer returned by
        /// INativeObject.GetData.
        /// </summary>
        [줍(typeof(global::죮.죞))]
        Enum937 = 937,
        [줍(typeof(global::죮.좙))]
        Enum938 = 938,
        [줍(typeof(global::죮.죀))]
        Enum939 = 939,
        /// <summary>
        /// Enum947 is the first entry naming a type from namespace 죗. From here the map mixes the
        /// two namespaces freely.
        /// </summary>
        [줍(typeof(global::죗.줕))]
        Enum947 = 947,
        [줍(typeof(global::죗.죻))]
        Enum949 = 949,
        [줍(typeof(global::죮.죃))]
        Enum960 = 960,
        [줍(typeof(global::죮.죟))]
        Enum1042 = 1042,
        [줍(typeof(global::죮.좵))]
        Enum1089 = 1089,
        [줍(typeof(global::죮.Enum1190))]
        Enum1190 = 1190,
        [줍(typeof(global::죮.죗))]
        Enum1195 = 1195,
        [줍(typeof(global::죗.죔))]
        Enum1198 = 1198,
        [줍(typeof(global::죗.죜))]
        Enum1206 = 1206,
        [줍(typeof(global::죮.Enum1207))]
        Enum1207 = 1207,
        [줍(typeof(global::죗.좤))]
        Enum1242 = 1242,
        [줍(typeof(global::죮.Enum1274))]
        Enum1274 = 1274,
        [줍(typeof(global::죮.좹))]
        Enum1304 = 1304,
        [줍(typeof(global::죗.좚))]
        Enum1338 = 1338,
        [줍(typeof(global::죗.죊))]
        Enum1352 = 1352,
        [줍(typeof(global::죮.Enum1395))]
        Enum1395 = 1395,
        [줍(typeof(global::죗.죄))]
        Enum1440 = 1440,
        [줍(typeof(global::죮.Enum1455))]
        Enum1455 = 1455,
        [줍(typeof(global::죗.죯))]
        Enum1463 = 1463,
        [줍(typeof(global::죮.좠))]
        Enum1484 = 1484,
        /// <summary>
        /// The argument here is 죗.줍, a type in namespace 죗 that shares its name with the attribute.
        /// The global:: qualification keeps the typeof pointing at 죗.줍, whatever the bare attribute
        /// name resolves to.
        /// </summary>
        [줍(typeof(global::죗.줍))]
        Enum1511 = 1511,
        [줍(typeof(global::죗.줆))]
        Enum1514 = 1514,
        [줍(typeof(global::죗.죖))]
        Enum1517 = 1517,
        [줍(typeof(global::죗.죶))]
        Enum1528 = 1528,
        /// <summary>
        /// Enum1579 maps to the contiguous 3 to 8 enum declared in 죮 above, following the same
        /// number-equals-name pattern.
        /// </summary>
        [줍(typeof(global::죮.Enum1579))]
        Enum1579 = 1579,
        [줍(typeof(global::죗.좽))]
        Enum1581 = 1581,
        [줍(typeof(global::죗.죙))]
        Enum1583 = 1583,
        [줍(typeof(global::죮.죆))]
        Enum1608 = 1608,
        [줍(typeof(global::죗.주))]
        Enum1613 = 1613,
        [줍(typeof(global::죗.죬))]
        Enum1619 = 1619,
        [줍(typeof(global::죗.줂))]
        Enum1629 = 1629,
        [줍(typeof(global::죗.좢))]
        Enum1666 = 1666,
        [줍(typeof(global::죮.죅))]
        Enum1706 = 1706,
        [줍(typeof(global::죮.Enum1709))]
        Enum1709 = 1709,
        [줍(typeof(global::죗.죎))]
        Enum1712 = 1712,
        [줍(typeof(global::죗.죏))]
        Enum1732 = 1732,
        [줍(typeof(global::죮.죨))]
        Enum1739 = 1739,
        [줍(typeof(global::죮.Enum1745))]
        Enum1745 = 1745,
        [줍(typeof(global::죗.좪))]
        Enum1759 = 1759,
        [줍(typeof(global::죗.죉))]
        Enum1782 = 1782,
        [줍(typeof(global::죗.줒))]
        Enum1785 = 1785,
        [줍(typeof(global::죗.중))]
        Enum1798 = 1798,
        [줍(typeof(global::죗.죪))]
        Enum1816 = 1816,
        [줍(typeof(global::죮.좮))]
        Enum1848 = 1848,
        [줍(typeof(global::죗.줘))]
        Enum1873 = 1873,
        [줍(typeof(global::죮.죠))]
        Enum1885 = 1885,
        [줍(typeof(global::죮.Enum1906))]
        Enum1906 = 1906,
        [줍(typeof(global::죮.Enum1908))]
        Enum1908 = 1908,
        [줍(typeof(global::죗.좴))]
        Enum1936 = 1936,
        [줍(typeof(global::죗.죴))]
        Enum1950 = 1950,
        [줍(typeof(global::죮.죡))]
        Enum2039 = 2039,
        [줍(typeof(global::죗.좥))]
        Enum2041 = 2041,
        [줍(typeof(global::죮.죒))]
        Enum2111 = 2111,
        [줍(typeof(global::죗.좶))]
        Enum2126 = 2126,
        [줍(typeof(global::죮.좸))]
        Enum2188 = 2188,
        [줍(typeof(global::죗.좰))]
        Enum2214 = 2214,
        [줍(typeof(global::죗.죫))]
        Enum2228 = 2228,
        [줍(typeof(global::죮.Enum2238))]
        Enum2238 = 2238,
        [줍(typeof(global::죗.죝))]
        Enum2340 = 2340,
        [줍(typeof(global::죗.죿))]
        Enum2368 = 2368,
        [줍(typeof(global::죮.죣))]
        Enum2394 = 2394,
        [줍(typeof(global::죮.죢))]
        Enum2395 = 2395,
        [줍(typeof(global::죗.좲))]
        Enum2436 = 2436,
        [줍(typeof(global::죗.죧))]
        Enum2437 = 2437,
        [줍(typeof(global::죗.좞))]
        Enum2491 = 2491,
        [줍(typeof(global::죗.죾))]
        Enum2493 = 2493,
        [줍(typeof(global::죮.죥))]
        Enum2507 = 2507,
        [줍(typeof(global::죗.죕))]
        Enum2600 = 2600,
        [줍(typeof(global::죗.줃))]
        Enum2609 = 2609,
        [줍(typeof(global::죮.죝))]
        Enum2616 = 2616,
        [줍(typeof(global::죗.줊))]
        Enum2619 = 2619,
        [줍(typeof(global::죗.좱))]
        Enum2650 = 2650,
        [줍(typeof(global::죗.죦))]
        Enum2666 = 2666,
        [줍(typeof(global::죗.좯))]
        Enum2692 = 2692,
        [줍(typeof(global::죮.Enum2741))]
        Enum2741 = 2741,
        [줍(typeof(global::죗.죳))]
        Enum2757 = 2757,
        [줍(typeof(global::죗.좜))]
        Enum2760 = 2760,
        [줍(typeof(global::죗.죷))]
        Enum2783 = 2783,
        [줍(typeof(global::죮.죂))]
        Enum2785 = 2785,
        [줍(typeof(global::죗.줎))]
        Enum2791 = 2791,
        [줍(typeof(global::죗.줌))]
        Enum2794 = 2794,
        [줍(typeof(global::죗.좾))]
        Enum2832 = 2832,
        [줍(typeof(global::죗.좻))]
        Enum2842 = 2842,
        [줍(typeof(global::죗.죐))]
        Enum2854 = 2854,
        [줍(typeof(global::죗.좳))]
        Enum2912 = 2912,
        [줍(typeof(global::죮.좼))]
        Enum2926 = 2926,
        [줍(typeof(global::죗.좟))]
        Enum2949 = 2949,
        [줍(typeof(global::죗.좡))]
        Enum2962 = 2962,
        [줍(typeof(global::죗.좧))]
        Enum2972 = 2972,
        [줍(typeof(global::죗.죚))]
        Enum3007 = 3007,
        [줍(typeof(global::죗.좣))]
        Enum3048 = 3048,
        [줍(typeof(global::죗.좛))]
        Enum3066 = 3066,
        [줍(typeof(global::죗.좭))]
        Enum3093 = 3093,
        [줍(typeof(global::죗.죱))]
        Enum3094 = 3094,
        [줍(typeof(global::죗.죃))]
        Enum3146 = 3146,
        [줍(typeof(global::죗.죹))]
        Enum3168 = 3168,
        [줍(typeof(global::죗.줇))]
        Enum3173 = 3173,
        [줍(typeof(global::죗.죤))]
        Enum3250 = 3250,
        [줍(typeof(global::죗.죇))]
        Enum3273 = 3273,
        [줍(typeof(global::죗.죩))]
        Enum3296 = 3296,
        [줍(typeof(global::죮.좨))]
        Enum3301 = 3301,
        [줍(typeof(global::죗.죘))]
        Enum3338 = 3338,
        /// <summary>
        /// Enum3397 is the highest code in the map. Any new entry must keep its value within
        /// ushort, at most 65535.
        /// </summary>
        [줍(typeof(global::죗.죍))]
        Enum3397 = 3397
    }
    /// <summary>
    /// This callback receives a handle, an integer message code and the MSLLHOOKSTRUCT hook data.
    /// The struct is passed by value, so the callback works on a copy, and changes made inside it
    /// do not reach the caller's instance.
    /// </summary>
    delegate bool MouseHookCallback(nint handle, int message, MSLLHOOKSTRUCT hookData);
}
