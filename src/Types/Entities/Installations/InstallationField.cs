namespace Types.Entities.Installations
{
    /// <summary>
    /// Identifies an edited field of an installation card (an edit conflict names it by this number). Starts at
    /// 1, so 0 names no field.
    /// </summary>
    public enum InstallationField
    {
        Name = 1,
        Notes,
        IsActive
    }
}
