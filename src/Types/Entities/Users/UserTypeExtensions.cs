namespace Types.Entities.Users
{
    /// <summary>
    /// What a user type may do.
    /// </summary>
    public static class UserTypeExtensions
    {
        public static bool IsAdmin(this UserType type) => type == UserType.Administrator || type == UserType.Admin;
    }
}
