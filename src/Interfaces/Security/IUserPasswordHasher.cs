using OnlineSOs.Misc;

namespace Interfaces.Security
{
    /// <summary>
    /// Interface for a UserPasswordHasher.
    /// </summary>
    public interface IUserPasswordHasher
    {
        /// <summary>
        /// Hashes the given password.
        /// </summary>
        /// <param name="protectedPassword">The password to hash.</param>
        /// <param name="salt">The salt.</param>
        /// <returns>The hashed password.</returns>
        string HashUserPassword(ProtectedString protectedPassword, string salt);
    }
}
