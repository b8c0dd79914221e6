using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Services;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's DiagnosticsDispatcher.
    /// </summary>
    public class DiagnosticsEntityContainer : TransceiverEntityContainer, IDiagnosticsEntityContainer
    {
        public DiagnosticsEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public ISystemContext SystemContext { get; set; }

        public Task<byte[]> GetSIQFileAsync(int idInstallation, int idSystem)
        {
            return Transceiver.DiagnosticsDispatcher.GetSIQFileAsync(idInstallation, idSystem);
        }
    }
}
