namespace Interfaces.Security
{
    /// <summary>
    /// Interface for a WindowsIdentity.
    /// </summary>
    public interface IWindowsIdentity
    {
        /// <summary>
        /// The Windows account name and whether it is an administrator.
        /// </summary>
        string Name { get; }

        bool IsAdministrator { get; }
    }
}
