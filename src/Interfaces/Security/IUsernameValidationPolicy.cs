using OnlineSOs.Misc;

namespace Interfaces.Security
{
    /// <summary>
    /// Interface for a UsernameValidationPolicy.
    /// </summary>
    public interface IUsernameValidationPolicy
    {
        /// <summary>
        /// Validates the given username.
        /// </summary>
        /// <param name="username">The username to validate.</param>
        void ValidateUsername(string username);
    }
}
