namespace Types.Entities.General
{
    /// <summary>
    /// Identifies an edited field of an AA key card (an edit conflict names it by this number). Starts at
    /// 1, so 0 names no field.
    /// </summary>
    public enum AAKeyField
    {
        Name = 1,
        Notes,
        IsActive
    }
}
