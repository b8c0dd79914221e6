namespace CLIQAPI.Types.Communication
{
    /// <summary>
    /// Uses the same numbers as the matching CLIQAPIPDPort members, so casts between the two keep
    /// their meaning.
    /// </summary>
    public enum DebuggableElement
    {
        SystemKey = 1,
        Key = 2,
        Cylinder = 3,
        /// <summary>
        /// The three element families of the ASIC2 function codes, by the port their elements sit in.
        /// </summary>
        PDCU2 = SystemKey,
        CustomerCoin = Key,
        PDCU3 = Cylinder
    }
}
