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
    }
}
