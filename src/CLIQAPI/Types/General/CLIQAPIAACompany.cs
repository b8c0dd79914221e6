namespace CLIQAPI.Types.General
{
    /// <summary>
    /// Password Company Code or "AACompany"
    /// </summary>
    public enum CLIQAPIAACompany
    {
        /// <summary>
        /// 255 is the largest byte value, so None fits the one-byte field alongside codes 0 to 29.
        /// Values are explicit and must not be renumbered.
        /// </summary>
        None = 255,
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
        BelderiaUS = 29,
        /// <summary>
        /// The generic company under the name the identity callers use.
        /// </summary>
        AAGENERIC = Generic
    }
}
