/*
 * Company codes run from zero to twenty-nine, and Unknown is set apart from them.
 */
namespace Types.General
{
    public enum AACompanyCode
    {
        Generic = 0,
        Renvetec = 1,
        Belderia = 2,
        IKON = 3,
        Vachette = 4,
        SOLID = 5,
        Medeco = 6,
        Sargent = 7,
        Arrow = 8,
        Laperche = 9,
        TrioVing = 10,
        Ruko = 11,
        Mul_T_Lock = 12,
        RENVETEC_US = 13,
        RENVETEC_UK = 14,
        RENVETEC_Balt = 15,
        Medeco_Canada = 16,
        FAB = 17,
        AAJapan = 18,
        Tesa = 19,
        AANewZealand = 20,
        AAAustralia = 21,
        AASingapore = 22,
        AAHongKong = 23,
        AAChina = 24,
        AAIndia = 25,
        Keso = 26,
        CorbinRusswin = 27,
        BelderiaUK = 28,
        BelderiaUS=29,


        /// <summary>
        /// Unknown sits at 255, outside the run of codes, so no member has a value from 30 to 254.
        /// </summary>
        Unknown = 255,
        // Other names the callers use: an alias stands for the member spelled alike.
        Ikon = IKON,
        Solid = SOLID,
        AAKeso = 256,
        DoubleEmpty = 257,
        Empty = 258,
    }
}
