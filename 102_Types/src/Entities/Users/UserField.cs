namespace Types.Entities.Users
{
    /// <summary>
    /// Identifies an edited field of a user card (an edit conflict names it by this number). Starts at
    /// 1, so 0 names no field.
    /// </summary>
    public enum UserField
    {
        Title = 1,
        Firstname,
        MiddleName,
        Surname,
        Suffix,
        Language,
        Notes,
        UserIsActive,
        ImageUpdated
    }
}
