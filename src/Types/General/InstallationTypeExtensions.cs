namespace Types.General
{
    /// <summary>
    /// What kind of installation or program a value names.
    /// </summary>
    public static class InstallationTypeExtensions
    {
        public static bool IsFactory(this InstallationType type) => type == InstallationType.Factory;

        public static bool IsExpress(this InstallationType type) => type == InstallationType.CLIQExpress;
    }
}
