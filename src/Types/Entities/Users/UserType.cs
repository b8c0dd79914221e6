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
        MasterAdminTool = 4,
        // Other names the callers use: an alias stands for the member spelled alike, or for the
        // member whose code the server's user type (UserSOType) gives it.
        Superuser = SuperUser,
        Admin = 5,
        CLIQServer = 6,
        Client = SuperUser,
        Delivery = User,
        Expired = 9,
        HomeMaster = 10,
        IndependentAdmin = 11,
        InstallationLocksmith = 12,
        Locked = 13,
        Locksmith = 14,
        Manager = 15,
        Normal = 16,
        NormalUser = 17,
        OTPPresentationInMapUser = 18,
        OTPUser = 19,
        OfflineUser = 20,
        OnlineUser = 21,
        Standard = 22,
    }
}
