/*
 * Exposes the inherited standard username validation through the interface with an explicit
 * implementation that forwards to the base class.
 */
using Interfaces.Security;
using OnlineSOUtils.Utils;

namespace DesktopLibrary.Security
{
    public class UsernameValidationPolicy : StandardUsernameValidationPolicy, IUsernameValidationPolicy
    {
        void IUsernameValidationPolicy.ValidateUsername(string username)
        {
            base.ValidateUsername(username);
        }
    }
}
