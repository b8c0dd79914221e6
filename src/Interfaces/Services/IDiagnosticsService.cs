/*
 * Fetches an SIQ file as bytes for an installation's system.
 */
using System.Threading.Tasks;

namespace Interfaces.Services
{
    public interface IDiagnosticsService
    {
        Task<byte[]> GetSIQFileAsync(int idInstallation, int idSystem);
    }
}
