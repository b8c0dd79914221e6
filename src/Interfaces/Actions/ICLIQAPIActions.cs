/*
 * Declares readiness checks for a key or a cylinder. The login check is synchronous. The
 * programming checks are awaited and take two optional flags, both false by default.
 */
using CLIQAPI.Types.Diagnostics;
using System.Threading.Tasks;

namespace Interfaces.Actions
{
    public interface ICLIQAPIActions
    {
        CLIQAPIElementIdentityExtended CheckKeyIsReadyForUseForLogin();
        Task<CLIQAPIElementIdentityExtended> CheckKeyIsReadyForUseForProgram(bool isRemoving = false, bool isBucle = false);
        Task<CLIQAPIElementIdentityExtended> CheckCylinderIsReadyForUseForProgram(bool isRemoving = false, bool isBucle = false);
    }
}
