using OnlineSOs.Misc;

namespace Interfaces.Security
{
    /// <summary>
    /// Interface for a UserPasswordValidationPolicy.
    /// </summary>
    public interface IUserPasswordValidationPolicy
    {
        /// <summary>
        /// Gets the minimum length of the password.
        /// </summary>
        int MinPasswordLength { get; }

        /// <summary>
        /// Gets the maximum length of the password.
        /// </summary>
        int MaxPasswordLength { get; }

        /// <summary>
        /// Validates the given password.
        /// </summary>
        /// <param name="password">The password.</param>
        void ValidateUserPassword(ProtectedString password);
    }
}
