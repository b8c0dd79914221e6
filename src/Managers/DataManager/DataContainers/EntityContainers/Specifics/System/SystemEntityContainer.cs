using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Managers.DataManager.DataContainers.EntityContainers.Base;
using System.Threading.Tasks;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics.System
{
    /// <summary>
    /// Keeps the system read by LoadSystemAsync; the getters return it when it is the requested
    /// one and read from the server otherwise. Field changes go to the server at once, so there
    /// are never pending changes here.
    /// </summary>
    public class SystemEntityContainer : TransceiverEntityContainer, ISystemEntityContainer
    {
        private ISystem _System;

        public SystemEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public ISystemContext SystemContext { get; set; }

        public new void ClearData()
        {
            _System = null;
        }

        public async Task LoadSystemAsync(int idInstallation, int idSystem)
        {
            _System = await Transceiver.SystemsDispatcher.GetSystemByIDAsync(idInstallation, idSystem);
        }

        public bool AreTherePendingChanges()
        {
            return false;
        }

        public async Task<ISystem> GetSystemAsync(int idInstallation, int idSystem)
        {
            return IsLoaded(idInstallation, idSystem) ? _System : await Transceiver.SystemsDispatcher.GetSystemByIDAsync(idInstallation, idSystem);
        }

        public ISystem GetSystem(int idInstallation, int idSystem)
        {
            return IsLoaded(idInstallation, idSystem) ? _System : Transceiver.SystemsDispatcher.GetSystemByID(idInstallation, idSystem);
        }

        private bool IsLoaded(int idInstallation, int idSystem)
        {
            return _System != null && _System.ID == idSystem && _System.Ref_IDInstallation == idInstallation;
        }
    }
}
