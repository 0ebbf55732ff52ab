using System.Runtime.InteropServices;
using FenraVex.Native.Codes;

namespace FenraVex.Native.Codes
{
    internal enum GameCode01 : ushort
    {
        Code0 = 0,
        Code1 = 1,
        Code20 = 20,
        Code28 = 28,
        Code36 = 36,
        Code40 = 40,
        Code46 = 46,
        Code49 = 49,
        Code58 = 58,
        Code59 = 59,
        Code71 = 71,
        Code72 = 72,
        Code81 = 81,
        Code87 = 87,
        Code90 = 90,
        Code92 = 92,
        Code93 = 93,
        Code94 = 94,
        Code95 = 95,
        Code96 = 96,
        Code97 = 97,
        Code100 = 100,
        Code104 = 104,
        Code105 = 105,
        Code107 = 107,
        Code110 = 110,
        Code113 = 113,
        Code114 = 114,
        Code115 = 115,
        Code116 = 116,
        Code118 = 118,
        Code120 = 120,
        Code121 = 121,
        Code122 = 122,
        Code123 = 123,
        Code124 = 124,
        Code125 = 125,
        Code126 = 126,
        Code128 = 128,
        Code146 = 146,
        Code148 = 148,
        Code149 = 149,
        Code153 = 153,
        Code154 = 154,
        Code159 = 159,
        Code164 = 164,
        Code167 = 167,
        Code168 = 168,
        Code171 = 171,
        Code172 = 172,
        Code173 = 173,
        Code174 = 174,
        Code175 = 175,
        Code176 = 176,
        Code177 = 177,
        Code178 = 178,
        Code187 = 187,
        Code191 = 191,
        Code192 = 192,
        Code193 = 193,
        Code195 = 195,
        Code197 = 197,
        Code198 = 198,
        Code199 = 199,
        Code200 = 200,
        Code206 = 206,
        Code207 = 207,
        Code208 = 208,
        Code209 = 209,
        Code210 = 210,
        Code211 = 211,
        Code212 = 212,
        Code213 = 213,
        Code214 = 214,
        Code216 = 216,
        Code217 = 217,
        Code218 = 218,
        Code219 = 219,
        Code221 = 221,
        Code223 = 223,
        Code224 = 224,
        Code225 = 225,
        Code226 = 226,
        Code227 = 227,
        Code228 = 228,
        Code230 = 230,
        Code231 = 231,
        Code232 = 232,
        Code233 = 233,
        Code234 = 234,
        Code235 = 235,
        Code237 = 237,
        Code238 = 238,
        Code239 = 239,
        Code240 = 240,
        Code247 = 247,
        Code248 = 248,
        Code254 = 254,
        Code255 = 255,
        Code256 = 256,
        Code257 = 257,
        Code258 = 258,
        Code259 = 259,
        Code260 = 260,
        Code261 = 261,
        Code262 = 262,
        Code263 = 263,
        Code266 = 266,
        Code267 = 267,
        Code268 = 268,
        Code269 = 269,
        Code270 = 270,
        Code271 = 271,
        Code277 = 277,
        Code278 = 278,
        Code282 = 282,
        Code283 = 283,
        Code284 = 284,
        Code285 = 285,
        Code286 = 286,
        Code287 = 287,
        Code288 = 288,
        Code302 = 302,
        Code313 = 313,
        Code314 = 314,
        Code315 = 315,
        Code318 = 318,
        Code320 = 320,
        Code321 = 321,
        Code322 = 322,
        Code323 = 323
    }

    internal enum GameCode02 : ushort
    {
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code7 = 7,
        Code8 = 8
    }

    internal enum GameCode03 : ushort
    {
        Code1 = 1,
        Code2 = 2,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8
    }

    internal enum GameCode04 : ushort
    {
        Code1 = 1,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code12 = 12,
        Code21 = 21,
        Code22 = 22,
        Code23 = 23,
        Code42 = 42,
        Code43 = 43,
        Code48 = 48,
        Code50 = 50,
        Code57 = 57,
        Code59 = 59,
        Code60 = 60,
        Code61 = 61,
        Code64 = 64,
        Code66 = 66,
        Code68 = 68,
        Code69 = 69,
        Code70 = 70,
        Code71 = 71,
        Code72 = 72,
        Code73 = 73,
        Code74 = 74,
        Code75 = 75,
        Code77 = 77,
        Code78 = 78,
        Code79 = 79,
        Code82 = 82,
        Code83 = 83,
        Code84 = 84,
        Code85 = 85,
        Code86 = 86
    }

    internal enum GameCode05 : ushort
    {
        Code1 = 1,
        Code2 = 2
    }

    internal enum GameCode06 : ushort
    {
        Code1 = 1,
        Code2 = 2
    }

    internal enum GameCode07 : ushort
    {
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6
    }

    internal enum GameCode08 : ushort
    {
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code11 = 11,
        Code13 = 13,
        Code14 = 14,
        Code16 = 16,
        Code17 = 17,
        Code18 = 18
    }

    internal enum GameCode09 : ushort
    {
        Code1 = 1,
        Code2 = 2,
        Code4 = 4,
        Code5 = 5
    }

    internal enum GameCode10 : ushort
    {
        Code1 = 1
    }

    internal enum GameCode11 : ushort
    {
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code17 = 17,
        Code18 = 18,
        Code19 = 19,
        Code20 = 20
    }

    internal enum GameCode12 : ushort
    {
        Code2 = 2,
        Code3 = 3,
        Code5 = 5,
        Code8 = 8,
        Code9 = 9,
        Code11 = 11,
        Code13 = 13
    }

    internal enum GameCode13 : ushort
    {
        Code4 = 4,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code14 = 14,
        Code15 = 15,
        Code16 = 16,
        Code17 = 17,
        Code18 = 18,
        Code19 = 19,
        Code21 = 21,
        Code22 = 22,
        Code23 = 23,
        Code24 = 24,
        Code25 = 25,
        Code26 = 26,
        Code27 = 27
    }

    internal enum GameCode14 : ushort
    {
        Code1 = 1,
        Code2 = 2,
        Code4 = 4,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code14 = 14,
        Code15 = 15,
        Code16 = 16,
        Code17 = 17,
        Code19 = 19,
        Code20 = 20,
        Code21 = 21,
        Code23 = 23,
        Code25 = 25,
        Code26 = 26,
        Code27 = 27,
        Code28 = 28,
        Code29 = 29,
        Code30 = 30
    }

    internal enum GameCode15 : ushort
    {
        Code7 = 7,
        Code10 = 10,
        Code12 = 12,
        Code13 = 13,
        Code15 = 15,
        Code16 = 16,
        Code18 = 18,
        Code19 = 19,
        Code20 = 20,
        Code21 = 21,
        Code22 = 22,
        Code27 = 27,
        Code28 = 28,
        Code29 = 29,
        Code30 = 30,
        Code31 = 31,
        Code34 = 34,
        Code35 = 35,
        Code36 = 36,
        Code39 = 39,
        Code40 = 40,
        Code41 = 41,
        Code42 = 42
    }

    internal enum GameCode16 : ushort
    {
        Code2 = 2,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code13 = 13,
        Code14 = 14,
        Code15 = 15,
        Code22 = 22,
        Code26 = 26,
        Code28 = 28,
        Code31 = 31,
        Code32 = 32,
        Code33 = 33,
        Code34 = 34,
        Code38 = 38,
        Code39 = 39
    }

    internal enum GameCode17 : ushort
    {
        Code3 = 3,
        Code5 = 5,
        Code11 = 11,
        Code13 = 13
    }

    internal enum GameCode18 : ushort
    {
        Code1 = 1,
        Code2 = 2,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code17 = 17,
        Code18 = 18,
        Code19 = 19,
        Code20 = 20,
        Code21 = 21,
        Code22 = 22,
        Code26 = 26,
        Code27 = 27,
        Code28 = 28,
        Code29 = 29,
        Code32 = 32
    }

    internal enum GameCode19 : ushort
    {
        Code2 = 2,
        Code8 = 8,
        Code15 = 15,
        Code30 = 30,
        Code34 = 34,
        Code35 = 35,
        Code37 = 37,
        Code40 = 40,
        Code62 = 62,
        Code66 = 66,
        Code68 = 68,
        Code69 = 69,
        Code70 = 70,
        Code71 = 71,
        Code73 = 73,
        Code75 = 75,
        Code78 = 78,
        Code79 = 79,
        Code80 = 80,
        Code81 = 81,
        Code82 = 82,
        Code83 = 83,
        Code87 = 87,
        Code88 = 88,
        Code89 = 89,
        Code91 = 91,
        Code98 = 98,
        Code116 = 116,
        Code141 = 141,
        Code143 = 143,
        Code144 = 144
    }

    internal enum GameCode20 : ushort
    {
        Code0 = 0,
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code14 = 14,
        Code15 = 15,
        Code16 = 16,
        Code17 = 17,
        Code18 = 18,
        Code19 = 19,
        Code20 = 20,
        Code21 = 21,
        Code22 = 22,
        Code23 = 23,
        Code24 = 24,
        Code25 = 25,
        Code26 = 26,
        Code27 = 27,
        Code28 = 28,
        Code29 = 29,
        Code30 = 30,
        Code31 = 31,
        Code32 = 32,
        Code33 = 33,
        Code34 = 34,
        Code35 = 35,
        Code36 = 36,
        Code37 = 37,
        Code38 = 38,
        Code39 = 39,
        Code40 = 40,
        Code41 = 41,
        Code42 = 42,
        Code43 = 43,
        Code44 = 44,
        Code45 = 45,
        Code46 = 46,
        Code47 = 47,
        Code48 = 48,
        Code49 = 49,
        Code50 = 50,
        Code51 = 51,
        Code52 = 52,
        Code53 = 53,
        Code54 = 54,
        Code55 = 55,
        Code56 = 56,
        Code57 = 57,
        Code58 = 58,
        Code59 = 59,
        Code60 = 60,
        Code61 = 61,
        Code62 = 62,
        Code63 = 63,
        Code64 = 64,
        Code65 = 65,
        Code66 = 66,
        Code67 = 67,
        Code68 = 68,
        Code69 = 69,
        Code70 = 70,
        Code71 = 71,
        Code72 = 72,
        Code73 = 73,
        Code74 = 74,
        Code75 = 75,
        Code77 = 77
    }

    internal enum GameCode21 : ushort
    {
        Code1 = 1,
        Code2 = 2,
        Code11 = 11,
        Code18 = 18
    }

    internal enum GameCode22 : ushort
    {
        Code19 = 19,
        Code21 = 21,
        Code22 = 22,
        Code23 = 23,
        Code24 = 24,
        Code25 = 25,
        Code27 = 27,
        Code28 = 28,
        Code29 = 29,
        Code30 = 30,
        Code31 = 31,
        Code32 = 32,
        Code33 = 33,
        Code36 = 36,
        Code37 = 37,
        Code38 = 38,
        Code39 = 39,
        Code40 = 40,
        Code41 = 41,
        Code42 = 42,
        Code45 = 45,
        Code46 = 46,
        Code57 = 57,
        Code58 = 58
    }

    internal enum GameCode23 : ushort
    {
        Code1 = 1,
        Code2 = 2,
        Code8 = 8,
        Code9 = 9
    }

    internal enum GameCode24 : ushort
    {
        Code1 = 1,
        Code2 = 2,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code13 = 13,
        Code15 = 15,
        Code17 = 17,
        Code18 = 18,
        Code19 = 19,
        Code23 = 23,
        Code27 = 27,
        Code28 = 28,
        Code29 = 29,
        Code34 = 34,
        Code35 = 35,
        Code37 = 37,
        Code48 = 48,
        Code53 = 53,
        Code61 = 61,
        Code63 = 63,
        Code65 = 65,
        Code66 = 66,
        Code67 = 67,
        Code69 = 69,
        Code72 = 72,
        Code74 = 74,
        Code76 = 76,
        Code77 = 77,
        Code78 = 78,
        Code79 = 79,
        Code80 = 80,
        Code81 = 81,
        Code82 = 82,
        Code83 = 83,
        Code84 = 84,
        Code85 = 85,
        Code86 = 86,
        Code87 = 87,
        Code88 = 88,
        Code89 = 89,
        Code90 = 90,
        Code92 = 92,
        Code93 = 93,
        Code94 = 94,
        Code95 = 95,
        Code96 = 96,
        Code97 = 97,
        Code99 = 99
    }

    internal enum GameCode25 : ushort
    {
        Code1 = 1,
        Code2 = 2,
        Code4 = 4
    }

    internal enum GameCode26 : ushort
    {
        Code1 = 1,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code9 = 9,
        Code10 = 10
    }

    internal enum GameCode27 : ushort
    {
        Code1 = 1,
        Code2 = 2,
        Code5 = 5,
        Code6 = 6,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10
    }

    internal enum GameCode28 : ushort
    {
        Code3 = 3,
        Code4 = 4
    }

    internal enum GameCode29 : ushort
    {
        Code0 = 0,
        Code2 = 2,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code21 = 21,
        Code22 = 22,
        Code23 = 23,
        Code25 = 25,
        Code26 = 26,
        Code28 = 28,
        Code29 = 29,
        Code30 = 30,
        Code31 = 31,
        Code36 = 36,
        Code37 = 37,
        Code39 = 39,
        Code41 = 41,
        Code43 = 43,
        Code44 = 44,
        Code45 = 45,
        Code46 = 46,
        Code47 = 47,
        Code48 = 48,
        Code49 = 49,
        Code50 = 50,
        Code51 = 51,
        Code52 = 52,
        Code53 = 53,
        Code54 = 54,
        Code55 = 55,
        Code56 = 56,
        Code57 = 57,
        Code58 = 58,
        Code59 = 59,
        Code60 = 60,
        Code62 = 62,
        Code64 = 64,
        Code65 = 65,
        Code66 = 66,
        Code67 = 67,
        Code68 = 68,
        Code69 = 69,
        Code70 = 70,
        Code71 = 71,
        Code72 = 72,
        Code73 = 73,
        Code74 = 74,
        Code80 = 80,
        Code82 = 82,
        Code83 = 83,
        Code84 = 84,
        Code85 = 85,
        Code86 = 86,
        Code87 = 87,
        Code88 = 88,
        Code89 = 89,
        Code90 = 90,
        Code91 = 91,
        Code92 = 92,
        Code93 = 93,
        Code94 = 94
    }

    internal delegate object BinaryObjectReader(System.IO.BinaryReader reader);

    internal enum GameCode30 : ushort
    {
        Code1 = 1,
        Code2 = 2
    }

    internal enum GameCode31 : ushort
    {
        Code62 = 62,
        Code65 = 65,
        Code66 = 66,
        Code67 = 67,
        Code68 = 68,
        Code73 = 73,
        Code74 = 74,
        Code75 = 75,
        Code76 = 76,
        Code77 = 77,
        Code79 = 79,
        Code80 = 80,
        Code86 = 86,
        Code87 = 87,
        Code88 = 88,
        Code89 = 89,
        Code90 = 90,
        Code93 = 93,
        Code94 = 94,
        Code98 = 98,
        Code99 = 99,
        Code102 = 102,
        Code104 = 104,
        Code107 = 107,
        Code109 = 109,
        Code113 = 113,
        Code114 = 114,
        Code115 = 115,
        Code121 = 121,
        Code123 = 123,
        Code124 = 124,
        Code127 = 127,
        Code135 = 135,
        Code137 = 137,
        Code138 = 138,
        Code139 = 139,
        Code140 = 140,
        Code141 = 141,
        Code144 = 144,
        Code145 = 145,
        Code146 = 146,
        Code148 = 148,
        Code149 = 149,
        Code150 = 150,
        Code151 = 151,
        Code152 = 152
    }

    internal enum GameCode32 : ushort
    {
        Code0 = 0,
        Code1 = 1,
        Code4 = 4,
        Code5 = 5,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code13 = 13,
        Code16 = 16,
        Code18 = 18,
        Code20 = 20,
        Code21 = 21,
        Code23 = 23,
        Code25 = 25,
        Code29 = 29,
        Code30 = 30,
        Code32 = 32,
        Code33 = 33,
        Code35 = 35,
        Code36 = 36,
        Code37 = 37,
        Code38 = 38,
        Code39 = 39,
        Code43 = 43,
        Code46 = 46,
        Code48 = 48,
        Code49 = 49,
        Code52 = 52,
        Code53 = 53,
        Code59 = 59,
        Code64 = 64,
        Code65 = 65,
        Code66 = 66,
        Code68 = 68,
        Code69 = 69,
        Code70 = 70,
        Code71 = 71,
        Code72 = 72,
        Code73 = 73,
        Code77 = 77,
        Code78 = 78,
        Code79 = 79,
        Code81 = 81,
        Code82 = 82,
        Code85 = 85,
        Code88 = 88,
        Code90 = 90,
        Code91 = 91,
        Code94 = 94,
        Code95 = 95,
        Code96 = 96,
        Code97 = 97,
        Code99 = 99,
        Code100 = 100,
        Code101 = 101,
        Code103 = 103,
        Code108 = 108,
        Code109 = 109,
        Code110 = 110,
        Code112 = 112,
        Code113 = 113,
        Code114 = 114,
        Code115 = 115,
        Code118 = 118,
        Code119 = 119,
        Code123 = 123,
        Code124 = 124,
        Code125 = 125,
        Code126 = 126,
        Code127 = 127,
        Code128 = 128,
        Code130 = 130,
        Code131 = 131,
        Code133 = 133,
        Code134 = 134,
        Code135 = 135,
        Code136 = 136,
        Code139 = 139,
        Code142 = 142,
        Code143 = 143,
        Code144 = 144,
        Code145 = 145,
        Code146 = 146,
        Code148 = 148,
        Code150 = 150,
        Code152 = 152,
        Code156 = 156,
        Code161 = 161,
        Code162 = 162,
        Code163 = 163,
        Code164 = 164,
        Code166 = 166,
        Code168 = 168,
        Code171 = 171,
        Code172 = 172,
        Code174 = 174,
        Code175 = 175,
        Code181 = 181,
        Code183 = 183,
        Code184 = 184,
        Code185 = 185,
        Code189 = 189,
        Code191 = 191,
        Code192 = 192,
        Code193 = 193,
        Code194 = 194,
        Code195 = 195,
        Code196 = 196,
        Code199 = 199,
        Code200 = 200,
        Code203 = 203,
        Code206 = 206,
        Code207 = 207,
        Code208 = 208,
        Code209 = 209,
        Code210 = 210,
        Code211 = 211,
        Code213 = 213,
        Code214 = 214,
        Code215 = 215,
        Code216 = 216,
        Code218 = 218,
        Code219 = 219,
        Code220 = 220,
        Code221 = 221,
        Code225 = 225,
        Code226 = 226,
        Code227 = 227,
        Code229 = 229,
        Code230 = 230,
        Code234 = 234,
        Code235 = 235,
        Code237 = 237,
        Code238 = 238,
        Code240 = 240,
        Code241 = 241,
        Code242 = 242,
        Code243 = 243,
        Code244 = 244,
        Code245 = 245,
        Code246 = 246,
        Code249 = 249,
        Code251 = 251,
        Code252 = 252,
        Code253 = 253,
        Code257 = 257,
        Code258 = 258,
        Code259 = 259,
        Code260 = 260,
        Code261 = 261,
        Code262 = 262,
        Code263 = 263,
        Code265 = 265,
        Code266 = 266,
        Code269 = 269,
        Code271 = 271,
        Code276 = 276,
        Code278 = 278,
        Code279 = 279,
        Code280 = 280,
        Code281 = 281,
        Code282 = 282,
        Code283 = 283,
        Code284 = 284,
        Code286 = 286,
        Code287 = 287,
        Code294 = 294,
        Code299 = 299,
        Code300 = 300,
        Code307 = 307,
        Code308 = 308,
        Code313 = 313,
        Code315 = 315,
        Code318 = 318,
        Code319 = 319,
        Code320 = 320,
        Code322 = 322,
        Code323 = 323,
        Code324 = 324,
        Code326 = 326,
        Code327 = 327,
        Code328 = 328,
        Code329 = 329,
        Code330 = 330,
        Code332 = 332,
        Code333 = 333,
        Code334 = 334,
        Code336 = 336,
        Code338 = 338,
        Code339 = 339,
        Code340 = 340,
        Code343 = 343,
        Code344 = 344,
        Code345 = 345,
        Code346 = 346,
        Code347 = 347,
        Code348 = 348,
        Code349 = 349,
        Code350 = 350,
        Code351 = 351,
        Code352 = 352
    }

    internal enum GameCode33 : ushort
    {
        Code0 = 0,
        Code2 = 2,
        Code6 = 6,
        Code8 = 8,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code15 = 15,
        Code16 = 16,
        Code18 = 18
    }

    internal enum GameCode34 : ushort
    {
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code11 = 11,
        Code12 = 12
    }

    internal enum GameCode35 : ushort
    {
        Code2 = 2,
        Code4 = 4
    }

    internal enum GameCode36 : ushort
    {
        Code2 = 2
    }

    internal enum GameCode37 : ushort
    {
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code4 = 4,
        Code6 = 6,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code14 = 14,
        Code15 = 15,
        Code19 = 19,
        Code20 = 20
    }

    internal enum GameCode38 : ushort
    {
        Code0 = 0,
        Code1 = 1,
        Code2 = 2,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code15 = 15,
        Code17 = 17,
        Code18 = 18,
        Code19 = 19,
        Code20 = 20,
        Code21 = 21,
        Code22 = 22,
        Code23 = 23,
        Code24 = 24,
        Code25 = 25,
        Code26 = 26,
        Code27 = 27,
        Code28 = 28,
        Code30 = 30,
        Code31 = 31,
        Code32 = 32,
        Code33 = 33,
        Code34 = 34,
        Code35 = 35,
        Code36 = 36,
        Code37 = 37,
        Code38 = 38,
        Code39 = 39,
        Code40 = 40,
        Code41 = 41,
        Code43 = 43,
        Code44 = 44,
        Code45 = 45,
        Code46 = 46,
        Code47 = 47,
        Code48 = 48,
        Code50 = 50,
        Code51 = 51,
        Code52 = 52,
        Code53 = 53,
        Code54 = 54,
        Code55 = 55,
        Code56 = 56,
        Code57 = 57,
        Code58 = 58,
        Code59 = 59,
        Code60 = 60,
        Code61 = 61,
        Code62 = 62,
        Code63 = 63,
        Code64 = 64,
        Code65 = 65,
        Code66 = 66
    }

    internal enum GameCode39 : ushort
    {
        Code2 = 2,
        Code3 = 3,
        Code4 = 4
    }

    internal enum GameCode40 : ushort
    {
        Code0 = 0,
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code12 = 12,
        Code13 = 13,
        Code14 = 14,
        Code15 = 15,
        Code16 = 16,
        Code17 = 17,
        Code18 = 18,
        Code19 = 19,
        Code21 = 21,
        Code23 = 23,
        Code24 = 24,
        Code25 = 25,
        Code26 = 26,
        Code27 = 27,
        Code28 = 28,
        Code29 = 29,
        Code35 = 35
    }

    internal enum GameCode41 : ushort
    {
        Code10 = 10,
        Code11 = 11,
        Code12 = 12,
        Code14 = 14,
        Code15 = 15,
        Code20 = 20,
        Code21 = 21,
        Code22 = 22,
        Code23 = 23,
        Code32 = 32,
        Code39 = 39,
        Code40 = 40,
        Code41 = 41,
        Code42 = 42,
        Code43 = 43,
        Code44 = 44,
        Code45 = 45,
        Code46 = 46,
        Code47 = 47,
        Code50 = 50,
        Code51 = 51,
        Code53 = 53,
        Code60 = 60,
        Code62 = 62,
        Code64 = 64,
        Code67 = 67,
        Code72 = 72,
        Code75 = 75,
        Code76 = 76,
        Code77 = 77,
        Code78 = 78,
        Code79 = 79,
        Code85 = 85,
        Code86 = 86,
        Code88 = 88,
        Code89 = 89,
        Code90 = 90,
        Code91 = 91,
        Code92 = 92,
        Code95 = 95,
        Code96 = 96,
        Code97 = 97,
        Code98 = 98,
        Code99 = 99,
        Code110 = 110,
        Code111 = 111,
        Code113 = 113,
        Code114 = 114,
        Code116 = 116,
        Code121 = 121,
        Code122 = 122,
        Code123 = 123,
        Code126 = 126,
        Code127 = 127,
        Code129 = 129,
        Code137 = 137,
        Code138 = 138,
        Code140 = 140,
        Code141 = 141,
        Code150 = 150,
        Code151 = 151,
        Code152 = 152,
        Code153 = 153,
        Code154 = 154,
        Code155 = 155,
        Code156 = 156,
        Code157 = 157,
        Code158 = 158,
        Code159 = 159,
        Code160 = 160,
        Code161 = 161,
        Code162 = 162,
        Code163 = 163,
        Code165 = 165,
        Code166 = 166,
        Code169 = 169,
        Code170 = 170,
        Code171 = 171,
        Code172 = 172,
        Code174 = 174,
        Code175 = 175,
        Code176 = 176,
        Code177 = 177
    }

    internal enum GameCode42 : ushort
    {
        Code3 = 3,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8
    }

    internal enum GameCode43 : ushort
    {
        Code1 = 1,
        Code2 = 2
    }

    internal enum GameCode44 : ushort
    {
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10
    }

    internal enum GameCode45 : ushort
    {
        Code14 = 14,
        Code17 = 17,
        Code30 = 30,
        Code39 = 39,
        Code46 = 46,
        Code51 = 51,
        Code81 = 81,
        Code82 = 82,
        Code89 = 89,
        Code98 = 98,
        Code99 = 99,
        Code105 = 105,
        Code106 = 106,
        Code109 = 109,
        Code110 = 110,
        Code111 = 111,
        Code112 = 112,
        Code113 = 113,
        Code114 = 114,
        Code117 = 117,
        Code118 = 118,
        Code122 = 122
    }

    internal enum GameCode46 : ushort
    {
        Code1 = 1,
        Code5 = 5,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10
    }
}

namespace FenraVex.Native
{
    internal static class NativeConstants
    {
        public const uint Magic = 1162037572u;

        public const uint Value0 = 0u;

        public const uint Value1 = 1u;

        public const uint Value2 = 2u;

        public const uint Value3 = 3u;

        public const uint Value4 = 4u;
    }

    [StructLayout(LayoutKind.Explicit, Size = 40)]
    internal struct NativeEntry
    {
        [FieldOffset(0)]
        public NativeBuffer Buffer;

        [FieldOffset(16)]
        public uint Value1;

        [FieldOffset(20)]
        public uint Value2;

        [FieldOffset(24)]
        public GameCode26 Kind;
    }

    [StructLayout(LayoutKind.Explicit, Size = 288)]
    internal struct NativeObject
    {
        [FieldOffset(64)]
        public GameCode35 FirstState;

        [FieldOffset(168)]
        public nint Handle;

        [FieldOffset(200)]
        public GameCode35 SecondState;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal struct NativeBuffer
    {
        [FieldOffset(0)]
        public nint Data;

        [FieldOffset(8)]
        public int Length;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal struct NativePair
    {
        [FieldOffset(0)]
        public uint First;

        [FieldOffset(4)]
        public uint Second;

        [FieldOffset(8)]
        public nuint Pointer;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal struct NativeVariant
    {
        [FieldOffset(0)]
        public uint Key;

        [FieldOffset(4)]
        public uint Type;

        [FieldOffset(8)]
        public byte ByteValue;

        [FieldOffset(8)]
        public ulong ULongValue;

        [FieldOffset(8)]
        public uint UIntValue;

        [FieldOffset(8)]
        public long LongValue;

        [FieldOffset(8)]
        public int IntValue;

        [FieldOffset(8)]
        public float FloatValue;

        [FieldOffset(8)]
        public double DoubleValue;

        [FieldOffset(8)]
        public nuint PointerValue;
    }

    [StructLayout(LayoutKind.Explicit, Size = 312)]
    internal struct NativeRecord
    {
        [FieldOffset(120)]
        public GameCode35 State;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct NativeInt32
    {
        public int Value;
    }

    [StructLayout(LayoutKind.Explicit, Size = 328)]
    internal struct NativeContext
    {
        [FieldOffset(8)]
        public unsafe GameCode30* Mode;

        [FieldOffset(72)]
        public unsafe GameCode17* Status;

        [FieldOffset(192)]
        public unsafe DescriptionRecord* Details;

        [FieldOffset(280)]
        public ulong Id;
    }

    [StructLayout(LayoutKind.Explicit, Size = 696)]
    internal struct NativeTable
    {
        [FieldOffset(120)]
        public nint Pointer1;

        [FieldOffset(216)]
        public nint Pointer2;

        [FieldOffset(240)]
        public nint Pointer3;

        [FieldOffset(256)]
        public nint Pointer4;

        [FieldOffset(264)]
        public nint Pointer5;

        [FieldOffset(312)]
        public nint Pointer6;

        [FieldOffset(328)]
        public nint Pointer7;

        [FieldOffset(400)]
        public unsafe NativeObject* Object;
    }
}
