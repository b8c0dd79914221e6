using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics.System
{
    /// <summary>
    /// Forwards every call to the transceiver's KeyAccessesDispatcher.
    /// </summary>
    public class KeyAccessesEntityContainer : TransceiverEntityContainer, IKeyAccessesEntityContainer
    {
        public KeyAccessesEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public bool NeedsToRemoveDynamicFullAccesses(int idInstallation, int idSystem, int[] keyIds)
        {
            return Transceiver.KeyAccessesDispatcher.NeedsToRemoveDynamicFullAccesses(idInstallation, idSystem, keyIds);
        }
    }
}
