using System.Threading.Tasks;
using Types.General;

namespace Interfaces.Actions
{
    /// <summary>
    /// Starts the login flow.
    /// </summary>
    public interface IUserAuthenticationActions
    {
        /// <summary>
        /// isPuk selects a PUK login; the result tells whether login succeeded.
        /// </summary>
        Task<bool> LaunchLogin(InstallationType programType, bool isPuk);

        /// <summary>
        /// Asks for the key's PIN to sign in; the PIN typed starts the login process.
        /// </summary>
        void ShowLogin();
    }
}
