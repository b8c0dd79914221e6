namespace CLIQAPI.Types.IDCards
{
    /// <summary>
    /// Enumerated type CLIQAPIIDCardStatus [TD1587].
    /// </summary>
    /// 
    public enum CLIQAPIIDCardStatus
    {
        /// <summary>
        /// Value Active = 0x01
        /// </summary>
        Active = 1,

        /// <summary>
        /// Value Disabled = 0x02
        /// </summary>
        Disabled = 2,
    }
}
