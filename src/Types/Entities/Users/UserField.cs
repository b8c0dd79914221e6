namespace Types.Entities.Users
{
    /// <summary>
    /// Identifies an edited field of a user card (an edit conflict names it by this number), in the
    /// numbering the user edit conflicts read the reloaded user by. Starts at 1, so 0 names no field.
    /// </summary>
    public enum UserField
    {
        Title = 1,
        Firstname,
        Surname,
        MiddleName,
        Suffix,
        Notes,
        Language,
        UserIsActive,
        ImageUpdated = 100
    }
}
