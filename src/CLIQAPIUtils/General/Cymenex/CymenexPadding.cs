namespace CLIQAPIUtils.General.Cymenex
{
    /// <summary>
    /// Characters that fill a CYMENEX up to its field length: a space by default, 0xFF in the
    /// factory CYMENEX of ASIC2 elements.
    /// </summary>
    public static class CymenexPadding
    {
        public const char DefaultFactoryCymenexPaddingCharacter = ' ';
        public const char A2FactoryCymenexPaddingCharacter = '\u00FF';
    }
}
