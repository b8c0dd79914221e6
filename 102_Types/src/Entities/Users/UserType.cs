namespace Types.Entities.Users
{
    /// <summary>
    /// Unknown is 0. Roles are numbered 1 to 4.
    /// </summary>
    public enum UserType
    {
        Unknown = 0,
        Administrator = 1,
        SuperUser = 2,
        User = 3,
        MasterAdminTool = 4
    }
}
