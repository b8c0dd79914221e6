using System;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.Systems;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Mechanical positions online. The business services hold no mechanical positions service
    /// contract, so every call but CancelLoad says which operation is missing.
    /// </summary>
    public class MechanicalPositionsOnlineDispatcher : IMechanicalPositionsTransceiverDispatcher
    {
        public MechanicalPositionsOnlineDispatcher(IClassFactory classFactory)
        {
        }

        /// <summary>
        /// No load runs here, so there is nothing to stop.
        /// </summary>
        public void CancelLoad()
        {
        }

        public Task<IEntityList<IMechanicalPosition>> GetAllMechanicalPositionsByIDSystemAsync(int idInstallation, int idSystem)
        {
            throw new NotSupportedException("There is no mechanical positions service operation GetAllMechanicalPositionsByIDSystem.");
        }

        public Task UpdateMechanicalPositionAsync(IMechanicalPosition mechanicalPosition)
        {
            throw new NotSupportedException("There is no mechanical positions service operation UpdateMechanicalPosition.");
        }

        public Task CreateMechanicalPositionAsync(IMechanicalPosition mechanicalPosition)
        {
            throw new NotSupportedException("There is no mechanical positions service operation CreateMechanicalPosition.");
        }

        public Task DeleteMechanicalPositionAsync(int idInstallation, int idSystem, int id)
        {
            throw new NotSupportedException("There is no mechanical positions service operation DeleteMechanicalPosition.");
        }

        public Task DeleteMechanicalPositionBySystemAsync(int idInstallation, int idSystem)
        {
            throw new NotSupportedException("There is no mechanical positions service operation DeleteMechanicalPositionBySystem.");
        }
    }
}
