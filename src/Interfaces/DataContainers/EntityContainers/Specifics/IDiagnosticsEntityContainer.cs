/*
 * Fetches a SIQ file as raw bytes for one system within an installation, with a settable
 * ISystemContext.
 */
using Interfaces.Services;
using System.Threading.Tasks;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface IDiagnosticsEntityContainer
    {
        ISystemContext SystemContext { get; set; }

        Task<byte[]> GetSIQFileAsync(int idInstallation, int idSystem);

        void ClearData();
    }
}
