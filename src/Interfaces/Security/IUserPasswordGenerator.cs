using OnlineSOs.Misc;

namespace Interfaces.Security
{
    /// <summary>
    /// Interface for a UserPasswordGenerator.
    /// </summary>
    public interface IUserPasswordGenerator
    {
        /// <summary>
        /// Generates a new user password.
        /// </summary>
        /// <returns>The new user password as a protected string.</returns>
        ProtectedString GenerateUserPassword();
    }
}
