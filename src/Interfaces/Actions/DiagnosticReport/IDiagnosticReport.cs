/*
 * Declares awaitable generation of a diagnostic report for a given CLIQAPIPDPort.
 */
using CLIQAPI.Types.Communication;
using System.Threading.Tasks;

namespace Interfaces.Actions.DiagnosticReport
{
    public interface IDiagnosticReport
    {
        Task GenerateAsync(CLIQAPIPDPort cliqPort);
    }
}
