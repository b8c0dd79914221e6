namespace Types.Entities.Resellers
{
    /// <summary>
    /// Identifies an edited field of a reseller card (an edit conflict names it by this number). Starts at
    /// 1, so 0 names no field.
    /// </summary>
    public enum ResellerField
    {
        ResellerMail = 1,
        ResellerMobilePrefix,
        ResellerMobile
    }
}
