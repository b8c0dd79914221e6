/*
 * Declares read-only lookups and counts for one system in an installation. Mechanical keys and
 * positions are looked up by id. Counts cover mechanical positions and keys, cylinders, key
 * groups, electronic keys, C keys, local PDs and remote PDs of a given type. The mechanical key
 * count has both sync and async forms, and the cylinder count by type comes back as
 * ISystemStatistics.
 */
using System.Threading.Tasks;
using Interfaces.Entities.Systems;
using Types.Entities.CLIQ;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface IGeneralDataTransceiverDispatcher
    {
        IMechanicalKey GetMechanicalKeyByID(int idInstallation, int idSystem, int id);

        Task<int> GetNumMechanicalPositions(int idInstallation, int idSystem);

        Task<int> GetNumMechanicalKeysAsync(int idInstallation, int idSystem);

        int GetNumMechanicalKeys(int idInstallation, int idSystem);

        Task<int> GetNumCylinders(int idInstallation, int idSystem);

        Task<ISystemStatistics> GetNumCylindersByType(int idInstallation, int idSystem);

        IMechanicalPosition GetMechanicalPositionByID(int idInstallation, int idSystem, int idMechanicalPosition);

        Task<int> GetNumKeyGroups(int idInstallation, int idSystem);

        Task<int> GetNumElectronicKeys(int idInstallation, int idSystem);

        Task<int> GetNumCKeys(int idInstallation, int idSystem);

        Task<int> GetNumLocalPDs(int idInstallation, int idSystem);

        Task<int> GetNumRemotePDsByType(int idInstallation, int idSystem, RemotePDType remotePDType);
    }
}
