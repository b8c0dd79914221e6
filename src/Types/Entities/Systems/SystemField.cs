namespace Types.Entities.Systems
{
    /// <summary>
    /// Identifies an edited field of a system card (an edit conflict names it by this number). Starts at
    /// 1, so 0 names no field.
    /// </summary>
    public enum SystemField
    {
        Project = 1,
        Address1,
        Address2,
        City,
        Country,
        State,
        Zipcode,
        BrandingName,
        MaxNumberOfCLIQGoCylinders,
        Notes,
        CreationInfo,
        SystemTimeZone,
        Image
    }
}
